/// <summary>
/// How a match ended: ENormal by win coin or timer, EMidwayExit when the main hero has no coin left.
/// </summary>
public enum GameEndType
{
    ENormal,
    EMidwayExit,
}
