/// <summary>
/// 阻挡类型 of a map cell: UNIT (a unit's dynamic barrier), BasicObstacle (the map's static
/// block), DynamicObstacleSide (a half-plane barrier), EGround (ground a unit may not stand on,
/// the map's static block seen from a unit).
/// </summary>
public enum ObstacleType
{
    UNIT,
    BasicObstacle,
    DynamicObstacleSide,
    EGround,
}
