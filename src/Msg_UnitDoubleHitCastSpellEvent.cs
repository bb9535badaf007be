/// <summary>
/// Hands a double-hit skill, with its target id, position and direction, to the unit's double-hit
/// component through SetNextSkill; unknown units are ignored.
/// </summary>
[MessageAttribute]
public class Msg_UnitDoubleHitCastSpellEvent : MsgBase<Proto.Msg_UnitDoubleHitCastSpellData>
{
    public Msg_UnitDoubleHitCastSpellEvent()
    {
    }

    public override void Run(Proto.Msg_UnitDoubleHitCastSpellData cMsg)
    {
        Unit unit = BattleScene.instance.GetUnit(cMsg.unitId);
        if (unit == null)
        {
            return;
        }

        unit.unitDoubleHit.SetNextSkill(cMsg.skillId, cMsg.targetId, new SVector3(cMsg.targetPos), new SVector3(cMsg.targetDir));
    }
}
