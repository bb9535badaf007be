/// <summary>
/// Revives the unit owned by the given user id when it exists and is a Hero; anything else is
/// ignored.
/// </summary>
[MessageAttribute]
public class Msg_UnitReviveEvent : MsgBase<Proto.Msg_UnitReviveData>
{
    public Msg_UnitReviveEvent()
    {
    }

    public override void Run(Proto.Msg_UnitReviveData cMsg)
    {
        Unit unit = BattleScene.instance.GetUnitByUserId(cMsg.userId);
        if (unit != null)
        {
            Hero hero = unit as Hero;
            if(hero != null)
            {
                hero.Revive();
            }
        }
    }
}
