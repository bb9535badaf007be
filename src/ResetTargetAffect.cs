/*
 * Hands the affected unit to the owning skill's ResetTarget, whatever the affect target type.
 */
using UnityEngine;

public class ResetTargetAffect : EventAffectBase
{
	public ResetTargetAffect(SkillEventBase cSkillEvent, EventAffectData cAffectData) : base(cSkillEvent, cAffectData)
	{
		
	}
	
    public override void Execute(Unit cUnit)
    {
        m_cSkillEvent.skill.ResetTarget(cUnit);
    }
}
