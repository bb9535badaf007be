/*
 * Breaks the skill phase that owns the triggering event; the unit passed in is ignored.
 */
using UnityEngine;


/// <summary>
/// 打断当前的技能阶段
/// </summary>
public class BreakPhaseAffect : EventAffectBase
{
    public BreakPhaseAffect(SkillEventBase cSkillEvent, EventAffectData cAffectData) : base(cSkillEvent, cAffectData)
    {

    }

    public override void Execute(Unit cUnit)
    {
        m_cSkillEvent.skillPhase.Break();
    }
}
