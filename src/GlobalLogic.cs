/// <summary>
/// 逻辑常量: fixed-point scales of the battle (1000 = one unit / scale 1.0).
/// </summary>
public static class GlobalLogic
{
    public const int VALUE_1000 = 1000;

    public const int VALUE_5000 = 5000;
}
