/// <summary>
/// Stops the guided cast of the unit named by the message, and does nothing when that unit no
/// longer exists.
/// </summary>
[MessageAttribute]
public class Msg_UnitStopCastSpellGuideEvent : MsgBase<Proto.Msg_UnitStopCastSpellGuideData>
{
    public Msg_UnitStopCastSpellGuideEvent()
    {
    }

    public override void Run(Proto.Msg_UnitStopCastSpellGuideData cMsg)
    {
        Unit unit = BattleScene.instance.GetUnit(cMsg.unitId);
        if (unit == null)
        {
            return;
        }
        unit.unitAttackGuide.StopGuide();
    }
}
