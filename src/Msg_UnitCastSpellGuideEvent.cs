/// <summary>
/// Starts a guided cast from a message. When targetId names a live unit the guide follows that
/// unit; otherwise it aims at the message's target position. Unknown caster ids are ignored.
/// </summary>
[MessageAttribute]
public class Msg_UnitCastSpellGuideEvent : MsgBase<Proto.Msg_UnitCastSpellGuideData>
{
    public Msg_UnitCastSpellGuideEvent()
    {
    }

    public override void Run(Proto.Msg_UnitCastSpellGuideData cMsg)
    {
        Unit unit = BattleScene.instance.GetUnit(cMsg.unitId);
        if (unit == null)
        {
            return;
        }

        Unit targetUnit = BattleScene.instance.GetUnit(cMsg.targetId);
        if (targetUnit != null)
        {
            unit.unitAttackGuide.StartGuide(cMsg.skillId, targetUnit);
        }
        else
        {
            unit.unitAttackGuide.StartGuide(cMsg.skillId, new SVector3(cMsg.targetPos));
        }


    }
}
