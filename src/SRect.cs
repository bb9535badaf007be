/// <summary>
/// 定点矩形 on the XZ plane: x,y are the low corner, "y" is world z. Each edge can be set on its
/// own without moving the opposite one.
/// </summary>
public struct SRect
{
    public int x;

    public int y;

    public int width;

    public int height;

    public SRect(int nX, int nY, int nWidth, int nHeight)
    {
        x = nX;
        y = nY;
        width = nWidth;
        height = nHeight;
    }

    public int xMin
    {
        get { return x; }
        set { width += x - value; x = value; }
    }

    public int xMax
    {
        get { return x + width; }
        set { width = value - x; }
    }

    public int yMin
    {
        get { return y; }
        set { height += y - value; y = value; }
    }

    public int yMax
    {
        get { return y + height; }
        set { height = value - y; }
    }

    public int xCenter
    {
        get { return x + width / 2; }
    }

    public int yCenter
    {
        get { return y + height / 2; }
    }
}
