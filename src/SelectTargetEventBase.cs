/*
 * Base for area target selection. Start resets counters and the hit table, and UpdateImpl runs
 * CheckTarget in waves every m_nSpaceTime until m_nContinueTime has passed. CheckTarget picks an
 * origin, sorts candidates, and hands each match to OnSelectUnit, capped overall by m_nMaxCount
 * and per unit by m_nSingleMaxCount. Subclasses supply the shape test in CheckSingleTarget, and
 * OnSelectUnit can be overridden.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


public class SelectTargetEventBase : SkillEventBase
{
    // 索敌类型
    protected ETargetType m_eTargetType;
    // 挂点
    protected string m_strHangPoint;
    // 最大索敌数
    protected int m_nMaxCount;
    // 半径
    protected int m_nRadius;
    /// <summary>
    /// 持续时间
    /// </summary>
    protected int m_nContinueTime;
    /// <summary>
    /// 间隔时间
    /// </summary>
    protected int m_nSpaceTime;
    /// <summary>
    /// 每单位允许被索敌次数
    /// </summary>
    protected int m_nSingleMaxCount;
    /// <summary>
    /// 当前索敌次数
    /// </summary>
    protected int m_nCurSelectCount;
    /// <summary>
    /// 索敌开始时间
    /// </summary>
    protected int m_nSelectStartTime;
    /// <summary>
    /// 每波索敌触发时间
    /// </summary>
    protected int m_nSingleSelectStartTime;
    /// <summary>
    /// Unit id to the number of times this event has selected that unit; it is filled by
    /// CanSingleUnitMaxCountSelect and cleared on Start and End.
    /// </summary>
    private Dictionary<uint, int> m_dicHitUnit;

    public SelectTargetEventBase(SkillPhase cSkillPhase, SkillEventData cEventData)
        : base(cSkillPhase, cEventData)
    {
        // If a parameter has the wrong type, the cast throws and the skill id is logged; fields
        // after the failing cast keep their defaults.
        try
        {
            m_eTargetType = (ETargetType)cEventData.mParamer1;
            m_strHangPoint = (string)cEventData.mParamer2;
            m_nMaxCount = (int)cEventData.mParamer3;
            m_nRadius = (int)cEventData.mParamer4;
            m_nContinueTime = (int)cEventData.mParamer5;
            m_nSpaceTime = (int)cEventData.mParamer6;
            m_nSingleMaxCount = (int)cEventData.mParamer7;

            m_dicHitUnit = new Dictionary<uint, int>();
        }
        catch (Exception)
        {
            CUility.LogError("SelectTargetEventBase cEventData error!skillId = " + cSkillPhase.skill.id);
        }
    }

    public override void Start()
    {
        m_nCurSelectCount = 0;
        m_nSelectStartTime = FrameSyncSys.time;
        m_nSingleSelectStartTime = FrameSyncSys.time;
        m_dicHitUnit.Clear();
    }

    /// <summary>
    /// Example: continue 1000 and space 200 run waves at 200, 400, … 1000 after Start, and the
    /// event ends when elapsed equals 1000. If no frame lands exactly on 1000, it ends on the first
    /// later update.
    /// </summary>
    public override void UpdateImpl()
    {
        int nTime = FrameSyncSys.time - this.m_nSelectStartTime;
        if (nTime <= m_nContinueTime)
        {
            if (FrameSyncSys.time - m_nSingleSelectStartTime >= m_nSpaceTime)
            {
                CheckTarget();
                // Stepping by m_nSpaceTime rather than resetting to now keeps waves on a fixed
                // grid. Only one wave runs per update, even if several intervals have passed.
                m_nSingleSelectStartTime += m_nSpaceTime;
            }

            if (nTime == m_nContinueTime)
            {
                End();
            }
        }
        else
        {
            End();
        }
    }

    public override void End()
    {
        base.End();
        m_dicHitUnit.Clear();   
    }

    protected virtual void CheckTarget()
    {
        List<Unit> lstTarget = m_cSkill.GetTarget(m_eTargetType);

        SVector3 sOrgPos = m_cOwner.curPosition;
        // Without a hang point, the origin is the target position for position skills, or the
        // target unit for unit skills when one exists; otherwise it stays at the owner.
        if (string.IsNullOrEmpty(m_strHangPoint))
        {
            if(m_cSkill.paramType == ESkillParamType.ETargetPos)
            {
                sOrgPos = m_cSkill.targetPos;
            }
            else if (m_cSkill.paramType == ESkillParamType.ETargetUnit && m_cSkill.targetUnit != null)
                sOrgPos = m_cSkill.targetUnit.curPosition;
        }
        else
            sOrgPos = m_cOwner.unitView.unitHangPoint.GetPosition(m_strHangPoint, m_cOwner.curPosition, m_cOwner.curForward, m_cOwner.localScale);

        // Candidates with the lowest HP come first, so they claim the limited picks.
        lstTarget.Sort(FunSortByDis);
        for (int i = 0; i != lstTarget.Count; i++)
        {
            // CanSingleUnitMaxCountSelect runs first and registers every candidate with 0 hits,
            // even ones the later checks reject.
            if (CanSingleUnitMaxCountSelect(lstTarget[i].id) && m_nCurSelectCount < m_nMaxCount && CheckSingleTarget(lstTarget[i], sOrgPos))
            {
                OnSelectUnit(lstTarget[i]);
            }
        }
    }

    protected bool CanSingleUnitMaxCountSelect(uint id)
    {
        int nHitCount = 0;
        if (!m_dicHitUnit.TryGetValue(id, out nHitCount))
            m_dicHitUnit.Add(id, 0);

        // Example: with m_nSingleMaxCount 2, a unit is picked in at most two waves.
        return nHitCount < m_nSingleMaxCount;
    }

    protected virtual void OnSelectUnit(Unit unit)
    {
        // This relies on the entry added by CanSingleUnitMaxCountSelect for the same id.
        m_dicHitUnit[unit.id]++;
        Affect(unit);
        m_nCurSelectCount++;

        m_cSkill.AddHitUnit(unit.id);
    }

    /// <summary>
    /// The base shape test rejects every unit, so the base class alone selects nothing.
    /// </summary>
    protected virtual bool CheckSingleTarget(Unit cUnit, SVector3 sOrgPos)
    {
        return false;
    }

    /// <summary>
    /// Orders by HP ascending. Ties go to squared xz distance from the owner, not from the
    /// selection origin, nearest first.
    /// </summary>
    protected int FunSortByDis(Unit lhs, Unit rhs)
    {
        int nlhsHp = lhs.unitAttr.hp;
        int nrhsHp = rhs.unitAttr.hp;

        if (nlhsHp != nrhsHp)
        {
            return nlhsHp - nrhsHp;
        }

        long lhsValue = (m_cOwner.curPosition - lhs.curPosition).sqrMagnitudeXz;
        long rhsValue = (m_cOwner.curPosition - rhs.curPosition).sqrMagnitudeXz;

        return lhsValue.CompareTo(rhsValue);
    }
}
