/*
 * Sets the cast skill's leave time on its active slot for parameter 1 milliseconds, then resets it
 * to 0 when it ends.
 */
using UnityEngine;

/// <summary>
/// 技能冷却时间变化
/// </summary>
public class SkillLeaveTimeEvent : SkillEventBase
{
    int m_nTime;

    int m_nSkillIndex;

    int m_nStartTime;

    public SkillLeaveTimeEvent(SkillPhase cSkillPhase, SkillEventData cEventData)
        : base(cSkillPhase, cEventData)
    {
        m_nTime = (int)cEventData.mParamer1;
    }

    public override void Start()
    {
        m_nSkillIndex = m_cOwner.unitAttack.GetActiveSkillIdx(m_cSkill.id);
        m_cOwner.unitAttack.UpdateSkillLeaveTime(m_cSkill.id, m_nSkillIndex, m_nTime);

        // A time of 0 ends at once; End then resets the value to 0 again.
        if (m_nTime == 0)
            End();

        m_nStartTime = FrameSyncSys.time;
    }

    public override void UpdateImpl()
    {
        if (FrameSyncSys.time - m_nStartTime >= m_nTime)
            End();
    }

    public override void End()
    {
        // This resets even when Start set a value of 0, and m_nSkillIndex -1 marks the slot as
        // released.
        m_cOwner.unitAttack.UpdateSkillLeaveTime(m_cSkill.id, m_nSkillIndex, 0);

        m_nSkillIndex = -1;

        base.End();
    }
}
