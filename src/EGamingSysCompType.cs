/// <summary>
/// Keys of the match system components (order as in EGamingSysCompTypeWrap).
/// </summary>
public enum EGamingSysCompType
{
    Coin,
    Item,
    Rank,
    StandAlone,
    Team,
    View,
    Statistics,
    MobaOccupy,
}
