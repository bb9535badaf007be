/*
 * Line-shaped target check: a unit is picked when its circle meets a segment drawn from the origin
 * along the owner's forward.
 */
using UnityEngine;

public class LineSelectTargetEvent : SelectTargetEventBase
{
    public LineSelectTargetEvent(SkillPhase cSkillPhase, SkillEventData cEventData)
        : base(cSkillPhase, cEventData)
    {

    }

    protected override bool CheckSingleTarget(Unit cUnit, SVector3 sOrgPos)
    {
        // Multiplying before dividing scales the forward by m_nRadius thousandths.
        SVector3 sDir = m_cOwner.curForward * m_nRadius / 1000;

        return CPhysics.CheckCicleAndLine(sOrgPos, ref sDir, cUnit.curPosition, cUnit.radius);
    }
}
