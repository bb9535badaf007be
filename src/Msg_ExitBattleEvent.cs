/// <summary>
/// Handles a battle-exit message by finding the unit owned by the given user and calling ExitBattle
/// when it is a Hero; a missing unit or a non-hero unit is ignored.
/// </summary>
[MessageAttribute]
public class Msg_ExitBattleEvent : MsgBase<Proto.Msg_ExitBattleData>
{
    public Msg_ExitBattleEvent()
    {

    }

    public override void Run(Proto.Msg_ExitBattleData cMsg)
    {
        Unit unit = BattleScene.instance.GetUnitByUserId(cMsg.userId);
        if (unit != null)
        {
            Hero hero = unit as Hero;
            if (hero != null)
            {
                hero.ExitBattle();
            }
        }
    }
}
