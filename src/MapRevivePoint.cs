/// <summary>
/// 复活点 read from the map file (world x, z).
/// </summary>
public class MapRevivePoint
{
    public int x;

    public int z;
}
