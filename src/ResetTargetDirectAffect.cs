/*
 * Points the skill at the affected unit by passing the vector from the owner to that unit to
 * ResetTargetDirect.
 */
using UnityEngine;

public class ResetTargetDirectAffect : EventAffectBase
{
	public ResetTargetDirectAffect(SkillEventBase cSkillEvent, EventAffectData cAffectData) : base(cSkillEvent, cAffectData)
	{
		
	}
	
    public override void Execute(Unit cUnit)
    {
        SVector3 sTargetDir = cUnit.curPosition - m_cSkillEvent.skill.owner.curPosition;
        // When the unit shares the owner's xz position, the owner's facing is used instead.
        if (sTargetDir.x == 0 && sTargetDir.z == 0)
        {
            sTargetDir = m_cSkillEvent.skill.owner.curForward;
        }
        m_cSkillEvent.skill.ResetTargetDirect(sTargetDir);
    }
}
