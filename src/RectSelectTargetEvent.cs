/*
 * Rectangle-shaped target check. Parameter 8 gives the half height, and the base class radius is
 * passed as the other size.
 */
using UnityEngine;
public class RectSelectTargetEvent : SelectTargetEventBase
{
    public int m_nHalfHeight;

    public RectSelectTargetEvent(SkillPhase cSkillPhase, SkillEventData cEventData)
        : base(cSkillPhase, cEventData)
    {
        m_nHalfHeight = (int)cEventData.mParamer8;
    }

    protected override bool CheckSingleTarget(Unit cUnit, SVector3 sOrgPos)
    {
        // The owner's current position is used, not sOrgPos, so hang points and target positions
        // chosen in the base class don't move the rectangle.
        return CPhysics.CheckRectangleAndCircle(m_cOwner.curPosition, m_cOwner.curForward, m_nRadius, m_nHalfHeight, cUnit.curPosition, cUnit.radius);
    }
}
