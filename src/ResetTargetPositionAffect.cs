/*
 * Moves the skill's target position to the affected unit's current position.
 */
using UnityEngine;

public class ResetTargetPositionAffect : EventAffectBase
{
	public ResetTargetPositionAffect(SkillEventBase cSkillEvent, EventAffectData cAffectData) : base(cSkillEvent, cAffectData)
	{
		
	}
	
    public override void Execute(Unit cUnit)
    {
        m_cSkillEvent.skill.ResetTargetPosition(cUnit.curPosition);
    }
}
