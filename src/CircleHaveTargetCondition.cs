/*
 * Skill condition that passes when any unit of the configured target type stands within a
 * horizontal radius of a hang point on the owner. An empty target list gives false.
 */
using UnityEngine;
using System.Collections.Generic;

public class CircleHaveTargetCondition : SkillConditionBase {

    protected ETargetType m_eTargetType;
    protected string m_strHangPoint;
    protected int     m_nRadius;
    protected long    m_nSqrtRadius;
    
    public CircleHaveTargetCondition(SkillPhase cSkillPhase, SkillConditionData cConditionData) : base(cSkillPhase, cConditionData) 
    {
        m_eTargetType = (ETargetType)cConditionData.mParamer1;
        m_strHangPoint = (string)cConditionData.mParamer2;
        m_nRadius = (int)cConditionData.mParamer3;
        // Widened to long before multiplying so large radii cannot overflow int; a radius of 3000
        // gives 9,000,000, compared directly with squared XZ distances.
        m_nSqrtRadius = (long)m_nRadius * m_nRadius;
    }

    protected override bool Check()
    {
        List<Unit> units = m_cSkill.GetTarget(m_eTargetType);
        SVector3 sHangPos = m_cOwner.unitView.unitHangPoint.GetPosition(m_strHangPoint, m_cOwner.curPosition, m_cOwner.curForward, m_cOwner.localScale);
        for (int i = 0; i != units.Count; ++i)
        {
            // Measures from the hang point position computed above.
            if((sHangPos - units[i].curPosition).sqrMagnitudeXz <= m_nSqrtRadius)
            {
                return true;
            }
        }

        return false;
    }
}
