/*
 * Puts a comma-separated list of skill ids, one after another, into the active slot of the cast
 * skill. Casting the skill that was just swapped in swaps in the next one. The event ends when the
 * list runs out, the slot isn't found, or m_nDuration passes. End can put the original skill back.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class SwapActiveSkillPositionEvent : SkillEventBase
{
    private List<int> m_lstSkillId;

    private int m_nDuration;

    private bool m_bRevertSkill;

    private int m_nStartFrameTime;

    private int m_nCurIndex;

    private int m_nSwapSkillIndex;

    public SwapActiveSkillPositionEvent(SkillPhase cSkillPhase, SkillEventData cEventData)
        : base(cSkillPhase, cEventData)
    {
        string str = (string)cEventData.mParamer1;
        int[] idArr = CUility.ParseArrayToInt(str, ',');
        m_lstSkillId = new List<int>(idArr);

        m_nDuration = (int)cEventData.mParamer2;
        m_bRevertSkill = (bool)m_cEventData.mParamer3;
    }

    public override void Start()
    {
        // SwapSkill treats -1 as the slot not being found.
        m_nCurIndex = m_cOwner.unitAttack.GetActiveSkillIdx(m_cSkill.id);

        m_cOwner.unitAttack.OnSkillStart += OnSkillStart;

        m_nSwapSkillIndex = 0;
        
        // 初始化交换时间
        m_nStartFrameTime = FrameSyncSys.time;

        // The event ends at once only when the first swap worked and the duration is 0; a failed
        // swap has already ended it.
        if(SwapSkill() && m_nDuration == 0)
        {
            End();
        }
    }

    private bool SwapSkill()
    {
        if (m_nCurIndex > -1 && m_nSwapSkillIndex < m_lstSkillId.Count)
        {
            // 交换当前技能位置
            m_cOwner.unitAttack.SwapActiveSkillPosition(m_nCurIndex, m_lstSkillId[m_nSwapSkillIndex]);
            // This advances past the id just placed; OnSkillStart compares against index minus
            // one.
            m_nSwapSkillIndex++;
            return true;
        }
        else
        {
            End();
            return false;
        }
    }

    /// <summary>
    /// Example: with ids "101,102", Start places 101, casting 101 places 102, and casting 102 finds
    /// the list exhausted and ends.
    /// </summary>
    private void OnSkillStart(Skill skill)
    {
        if(skill.id == m_lstSkillId[m_nSwapSkillIndex - 1])
        {
            SwapSkill();
        }
    }

    public override void UpdateImpl()
    {
        if (FrameSyncSys.time - m_nStartFrameTime > m_nDuration)
        {
            End();
        }
    }

    public override void End()
    {
        m_cOwner.unitAttack.OnSkillStart -= OnSkillStart;

        // With revert set, the slot gets the cast skill's own id back.
        if (m_bRevertSkill && m_nCurIndex > -1)
            m_cOwner.unitAttack.SwapActiveSkillPosition(m_nCurIndex, m_cSkill.id);

        base.End();
    }
}
