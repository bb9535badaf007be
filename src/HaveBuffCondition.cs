/*
 * Passes only when the owner currently holds every configured buff, looked up by resource id; up
 * to four ids come from the condition data.
 */
using UnityEngine;

public class HaveBuffCondition : SkillConditionBase
{
    private int m_nBuffId1;
    private int m_nBuffId2;
    private int m_nBuffId3;
    private int m_nBuffId4;

    public HaveBuffCondition(SkillPhase cSkillPhase, SkillConditionData cEventData) : base(cSkillPhase, cEventData) 
    {
        m_nBuffId1 = (int)cEventData.mParamer1;
        m_nBuffId2 = (int)cEventData.mParamer2;
        m_nBuffId3 = (int)cEventData.mParamer3;
        m_nBuffId4 = (int)cEventData.mParamer4;
    }

    protected override bool Check()
    {
        // Ids of zero or below mark empty slots and are skipped. With ids 12, 0, 0, 0 only buff 12
        // is required, and with all four empty Check returns true.
        if (m_nBuffId1 > 0 && m_cOwner.unitBuff.GetByResId(m_nBuffId1) == null)
        {
            return false;
        }
        if (m_nBuffId2 > 0 && m_cOwner.unitBuff.GetByResId(m_nBuffId2) == null)
        {
            return false;
        }
        if (m_nBuffId3 > 0 && m_cOwner.unitBuff.GetByResId(m_nBuffId3) == null)
        {
            return false;
        }
        if (m_nBuffId4 > 0 && m_cOwner.unitBuff.GetByResId(m_nBuffId4) == null)
        {
            return false;
        }
        return true;
    }
}
