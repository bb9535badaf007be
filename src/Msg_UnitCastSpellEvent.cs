/// <summary>
/// Applies a cast message by converting the proto target position and direction to SVector3 and
/// passing them to the unit's attack component; unknown units are skipped.
/// </summary>
[MessageAttribute]
public class Msg_UnitCastSpellEvent : MsgBase<Proto.Msg_UnitCastSpellData>
{
    public Msg_UnitCastSpellEvent()
    {
    }

    public override void Run(Proto.Msg_UnitCastSpellData cMsg)
    {
        Unit unit = BattleScene.instance.GetUnit(cMsg.unitId);
        if (unit == null)
        {
            return;
        }

        unit.unitAttack.CastSpell(cMsg.skillId, cMsg.targetId, new SVector3(cMsg.targetPos), new SVector3(cMsg.targetDir));
    }
}
