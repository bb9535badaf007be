// 射线（方向、原点）
[System.Serializable]
public struct SRay
{
    // 方向
    public SVector3 direction;

    // 原点
    public SVector3 origin;

    /// <summary>
    /// 结构体构造函数
    /// </summary>
    /// <param name="sOrigin">原点</param>
    /// <param name="sDirection">方向(请以单位1的标量值先单位化方向)</param>
    public SRay(SVector3 sOrigin, SVector3 sDirection)
    {
        // 赋值
        origin = sOrigin;

        // 赋值
        direction = sDirection;
    }

    /// <summary>
    /// 函数
    /// </summary>
    /// <param name="nDistance">方程参数</param>
    /// <returns>方程结果</returns>
    public SVector3 GetPoint(int nDistance)
    {
        //  返回
        return origin + direction * nDistance;
    }

    /// <summary>
    /// The output lists origin first, then direction, which is the reverse of the field order.
    /// GetPoint uses origin + direction * distance, so distance is measured in units of direction's
    /// length.
    /// </summary>
    public override string ToString()
    {
        return origin.ToString() + ", " + direction.ToString();
    }
}
