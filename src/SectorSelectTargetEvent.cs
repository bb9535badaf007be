/*
 * Sector-shaped target check. The angle comes from parameter 8, and the sector is centred on the
 * origin the base class picks.
 */
using UnityEngine;

public class SectorSelectTargetEvent : SelectTargetEventBase
{
    private int m_nAngle;

    public SectorSelectTargetEvent(SkillPhase cSkillPhase, SkillEventData cEventData)
        : base(cSkillPhase, cEventData)
    {
        m_nAngle = (int)cEventData.mParamer8;
    }

    protected override bool CheckSingleTarget(Unit cUnit, SVector3 sOrgPos)
    {
        // The radius is scaled by localScale in thousandths through long math to avoid int
        // overflow; for example, radius 3000 at scale 1500 gives 4500.
        return CPhysics.CheckCircleAndSector(cUnit.curPosition, cUnit.radius, sOrgPos, m_cOwner.curForward, (int)((long)m_nRadius * m_cOwner.localScale / 1000L), m_nAngle);
    }
}
