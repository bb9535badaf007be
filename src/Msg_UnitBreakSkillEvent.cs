/// <summary>
/// Applies a break-skill message by calling BreakSkill on the named unit's attack component, doing
/// nothing when the unit no longer exists.
/// </summary>
[MessageAttribute]
public class Msg_UnitBreakSkillEvent : MsgBase<Proto.Msg_UnitBreakSkillData>
{
    public Msg_UnitBreakSkillEvent()
    {
    }

    public override void Run(Proto.Msg_UnitBreakSkillData cMsg)
    {
        Unit unit = BattleScene.instance.GetUnit(cMsg.unitId);
        if (unit == null)
        {
            return;
        }
        unit.unitAttack.BreakSkill(cMsg.skillId);
    }
}
