/*
 * Manages one unit's skills and decides which of them may run and when. Every skill sits in a
 * master list for lookup by id; normal and active skills are also kept in separate lists whose
 * indexes callers use, and started skills are tracked in a running list. CastSpell runs CanSpell's
 * ordered checks (death, buff action states, the skill's own CanCast, attack-speed gap, priority
 * against running skills), breaks lower-priority breakable skills, then starts the new one and
 * raises events. Update must be called every tick to advance running skills, end finished ones and
 * report backswing transitions. Init must run before casting, because CanSpell reads the owner.
 */
using System.Collections.Generic;
using UnityEngine;

public class UnitAttack
{
    private Unit m_cOwner;
    /// <summary>
    /// Every added skill, support skills included; GetSkill searches only this list, so a skill
    /// missing from it cannot be found by id.
    /// </summary>
    private List<Skill> m_lstSkill = new List<Skill>();
    /// <summary>
    /// Normal skills in the order they were added; index 0 is the range fallback in
    /// GetLongestCastableSkillDis.
    /// </summary>
    private List<Skill> m_lstNormalSkill = new List<Skill>();
    /// <summary>
    /// Active skills in slot order; the indexes used by GetActiveSkillByIdx, GetActiveSkillIdx and
    /// SwapActiveSkillPosition refer to this order.
    /// </summary>
    private List<Skill> m_lstActiveSkill = new List<Skill>();
    /// <summary>
    /// Skills started and not yet ended or broken; several can run at once when their priorities
    /// allow it.
    /// </summary>
    private List<Skill> m_lstCurSkill = new List<Skill>();
    /// <summary>
    /// FrameSyncSys.time at which the last normal skill started; IsAttackSpeedLmt measures the
    /// attack-speed gap from it.
    /// </summary>
    private int m_nLastNormalSkillStartTime;
    private int m_nLastDoSkillId;
    #region 事件回调
    public delegate void UnitAttackHandler(Skill skill);
    /// <summary>
    /// 开始
    /// </summary>
    public event UnitAttackHandler OnSkillStart;
    /// <summary>
    /// 结束
    /// </summary>
    public event UnitAttackHandler OnSkillEnd;
    /// <summary>
    /// 打断
    /// </summary>
    public event UnitAttackHandler OnSkillBreak;
    /// <summary>
    /// 后摇
    /// </summary>
    public event UnitAttackHandler OnSkillBackswing;

    public delegate void UnitAttackSwapSkillHandler(int index, int indexOther, Skill oldSkill, Skill newSkill);
    /// <summary>
    /// 替换技能
    /// </summary>
    public event UnitAttackSwapSkillHandler OnSwapActiveSkillPosition;

    public delegate void UnitAttackSkillTimeHandler(Skill skill, int skillIndex, int time);
    /// <summary>
    /// 技能剩余时间
    /// </summary>
    public event UnitAttackSkillTimeHandler OnSkillLeaveTime;
    #endregion

    #region get proptoty
    public Unit owner
    {
        get { return m_cOwner; }
    }
    public List<Skill> lstCurSkill
    {
        get { return m_lstCurSkill; }
    }
    public int lastnormalSkillStartTime
    {
        get { return m_nLastNormalSkillStartTime; }
    }
    public int lastDoSkillId
    {
        get { return m_nLastDoSkillId; }
    }
    #endregion
    #region 初始化
    /// <summary>
    /// 初始化
    /// </summary>
    public void Init(Unit cOwner)
    {
        this.m_cOwner = cOwner;
        m_lstSkill.Clear();
        m_lstActiveSkill.Clear();
        m_lstNormalSkill.Clear();
        // Far in the past so the first normal attack is never held back: at time 0 the gap is 0 -
        // (-9999999) = 9999999, larger than any attackSpeed below that.
        m_nLastNormalSkillStartTime = -9999999;
        m_nLastDoSkillId = -1;
    }
    /// <summary>
    /// 添加技能
    /// </summary>
    public void AddSkill(Skill cSkill)
    {
        //如果技能为空的话,则不加入
        if (cSkill == null)
        {
            return;
        }

        // No duplicate check is made; adding the same skill twice stores it twice, and each
        // List.Remove in RemoveSkill takes out only one occurrence.
        if (cSkill.isNormalSkill)
        {
            m_lstNormalSkill.Add(cSkill);
        }
        else
        {
            m_lstActiveSkill.Add(cSkill);
        }

        m_lstSkill.Add(cSkill);
    }
    /// <summary>
    /// 添加支持技能
    /// </summary>
    public void AddSupportSkill(Skill cSkill)
    {
        //如果技能为空的话,则不加入
        if (cSkill == null)
        {
            return;
        }

        // Support skills go only into the master list, so they can be found and cast by id but are
        // not counted or indexed as normal or active, and AddSkillExp skips them.
        m_lstSkill.Add(cSkill);
    }
    /// <summary>
    /// 移除技能
    /// </summary>
    public void RemoveSkill(int nId)
    {
        RemoveSkill(GetSkill(nId));
    }
    /// <summary>
    /// Breaking first takes the skill out of the running list and raises its break and end events
    /// before it leaves the skill lists.
    /// </summary>
    public void RemoveSkill(Skill cSkill)
    {
        BreakSkill(cSkill);
        m_lstNormalSkill.Remove(cSkill);
        m_lstActiveSkill.Remove(cSkill);
        m_lstSkill.Remove(cSkill);
    }
    /// <summary>
    /// 获取普通技能数量
    /// </summary>
    public int GetNormalSkillCount()
    {
        return m_lstNormalSkill.Count;
    }
    /// <summary>
    /// 通过索引获取普通技能
    /// </summary>
    /// <param name="nIdx"></param>
    /// <returns></returns>
    public Skill GetNormalSkillByIdx(int nIdx)
    {
        if (nIdx >= 0 && nIdx < m_lstNormalSkill.Count)
        {
            return m_lstNormalSkill[nIdx];
        }
        return null;
    }
    /// <summary>
    /// 获取主动技能数量
    /// </summary>
    public int GetActiveSkillCount()
    {
        return m_lstActiveSkill.Count;
    }
    /// <summary>
    /// 通过索引获取主动技能
    /// </summary>
    /// <param name="nIdx"></param>
    /// <returns></returns>
    public Skill GetActiveSkillByIdx(int nIdx)
    {
        if (nIdx >= 0 && nIdx < m_lstActiveSkill.Count)
        {
            return m_lstActiveSkill[nIdx];
        }
        return null;
    }
    /// <summary>
    /// 通过skill id查询出skill所在的下标,找不到返回-1
    /// </summary>
    /// <param name="skillId">技能id</param>
    /// <returns></returns>
    public int GetActiveSkillIdx(int skillId)
    {
        // Linear scan returning the first slot whose skill id matches.
        for (int i = 0; i < m_lstActiveSkill.Count; i++)
        {
            if (skillId == m_lstActiveSkill[i].id)
            {
                return i;
            }
        }
        return -1;
    }
    /// <summary>
    /// 更新技能剩余时间时间用于下一轮回合UI显示
    /// </summary>
    public void UpdateSkillLeaveTime(int skillId, int skillIndex, int time)
    {
        // Only forwards the values to OnSkillLeaveTime listeners; an unknown skill id is ignored
        // without raising the event.
        Skill skill = GetSkill(skillId);
        if (skill == null)
        {
            return;
        }

        if (OnSkillLeaveTime != null)
        {
            OnSkillLeaveTime(skill, skillIndex, time);
        }
    }
    /// <summary>
    /// 交换主动技能位置
    /// </summary>
    public void SwapActiveSkillPosition(int nIdx, int skillId)
    {
        // The skill is looked up in the master list, so it need not already be active. If it
        // already sits in another active slot, the two slots trade skills; otherwise it overwrites
        // slot nIdx and the old skill leaves the active list but stays in the master list.
        // Example: active [A,B,C], call (0, C.id) gives [C,B,A] and the event (0, 2, A, C).
        Skill toSetSkill = GetSkill(skillId);
        if (null == toSetSkill)
        {
            return;
        }

        if (nIdx < 0 || nIdx >= m_lstActiveSkill.Count)
        {
            return;
        }

        int curSkillIdex = -1;
        for (int i = 0; i < m_lstActiveSkill.Count; i++)
        {
            if (m_lstActiveSkill[i].id == skillId)
            {
                if (nIdx == i)
                {
                    // The skill is already in the requested slot, so nothing changes and no event
                    // is raised.
                    return;
                }

                curSkillIdex = i;
                break;
            }
        }

        var oldSkill = m_lstActiveSkill[nIdx];
        // indexOther stays -1 in the overwrite case, which tells listeners that no second slot
        // changed.
        if (curSkillIdex > -1)
        {
            m_lstActiveSkill[nIdx] = m_lstActiveSkill[curSkillIdex];
            m_lstActiveSkill[curSkillIdex] = oldSkill;
        }
        else
        {
            m_lstActiveSkill[nIdx] = toSetSkill;
        }

        if (OnSwapActiveSkillPosition != null)
        {
            OnSwapActiveSkillPosition(nIdx, curSkillIdex, oldSkill, toSetSkill);
        }
    }
    /// <summary>
    /// 获取技能
    /// </summary>
    public Skill GetSkill(int nId)
    {
        // Returns the first skill with the given id, or null if there is none.
        Skill cSkill = m_lstSkill.Find((Skill cCurSkill) => { return cCurSkill.id == nId; });
        return cSkill;
    }
    /// <summary>
    /// 是否能使用技能
    /// </summary>
    /// <param name="cSkill"></param>
    /// <returns></returns>
    public bool CanSpell(Skill cSkill)
    {
        if (m_cOwner.isDie)
        {
            return false;
        }
        if (cSkill.isNormalSkill && m_cOwner.unitBuff.CheckActionState(EBuffActionType.CanNotNormalAttack))
        {
            return false;
        }
        if (!cSkill.isNormalSkill && m_cOwner.unitBuff.CheckActionState(EBuffActionType.CanNotActiveAttack))
        {
            return false;
        }
        if (!cSkill.CanCast())
        {
            return false;
        }
        if (m_lstCurSkill.Contains(cSkill))
        {
            return false;
        }
        if (IsAttackSpeedLmt(cSkill))
        {
            return false;
        }
        // Against each running skill, the new skill is refused if that skill has a higher
        // priority, or an equal priority and is not yet in backswing. Example: running priority 2
        // in backswing, new priority 2 passes; running priority 2 not in backswing is refused;
        // running priority 1 passes, and CastSpell may then break it.
        for (int i = 0; i != m_lstCurSkill.Count; i++)
        {
            Skill cCurSkill = m_lstCurSkill[i];
            if (cSkill.skillData.mPriority < cCurSkill.skillData.mPriority)
            {
                return false;
            }
            else
            {
                if (!cCurSkill.isBackswing && cSkill.skillData.mPriority == cCurSkill.skillData.mPriority)
                {
                    return false;
                }
            }
        }
        return true;
    }
    public bool IsAttackSpeedLmt(int skillId)
    {
        Skill skill = GetSkill(skillId);
        if (skill == null)
        {
            // An unknown id counts as not limited.
            return false;
        }
        else
        {
            return IsAttackSpeedLmt(skill);
        }
    }
    /// <summary>
    /// Only normal skills are limited. Example: attackSpeed 1000, last normal start 5000; at time
    /// 5600 the gap of 600 is under 1000, so the skill is limited; from time 6000 it is not.
    /// </summary>
    public bool IsAttackSpeedLmt(Skill skill)
    {
        if (skill.isNormalSkill && FrameSyncSys.time - m_nLastNormalSkillStartTime < m_cOwner.unitAttr.attackSpeed)
        {
            return true;
        }
        return false;
    }
    public bool CanReceiveInputCast(Skill cSkill)
    {
        if (m_cOwner.isDie)
        {
            return false;
        }
        return cSkill.CanReceiveInputCast();
    }
    public bool CanReceiveInputCast(Skill cSkill, ECastType castType)
    {
        if (m_cOwner.isDie)
        {
            return false;
        }
        return cSkill.CanReceiveInputCast(castType);
    }
    public void ReceiveInputCast(int nId, ECastType castType)
    {
        if (m_cOwner.isDie)
        {
            return;
        }
        Skill cSkill = GetSkill(nId);
        if (cSkill == null)
        {
            return;
        }
        cSkill.ReceiveInputCast(castType);
    }
    /// <summary>
    /// 使用技能
    /// </summary>
    /// <param name="nId">技能ID</param>
    /// <param name="unTargetId">目标ID</param>
    public void CastSpell(int nId, uint unTargetId, SVector3 sTargetPos, SVector3 sTargetDir)
    {
        // Discards the result; callers that need to know whether the cast started must use the
        // Skill overload.
        CastSpell(GetSkill(nId), unTargetId, sTargetPos, sTargetDir);
    }
    public bool CastSpell(Skill cSkill, uint unTargetId, SVector3 sTargetPos, SVector3 sTargetDir)
    {
        if (cSkill == null)
        {
            return false;
        }
        if (!CanSpell(cSkill))
        {
            return false;
        }
        //打断优先级低的技能
        for (int i = m_lstCurSkill.Count - 1; i >= 0; i--)
        {
            Skill cCurSkill = m_lstCurSkill[i];
            if (cSkill.skillData.mPriority > cCurSkill.skillData.mPriority)
            {
                if (cCurSkill.skillData.mBreakByPriority)
                {
                    BreakSkill(cCurSkill);
                }
            }
        }
        // The skill is put in the running list before Start, so it is already counted as running
        // while Start executes.
        m_lstCurSkill.Add(cSkill);
        cSkill.Start(Singleton<BattleScene>.instance.GetUnit(unTargetId), sTargetPos, sTargetDir);
        m_nLastDoSkillId = cSkill.id;
        if (cSkill.isNormalSkill)
        {
            // Only normal skills reset the attack-speed timer, and the timer counts from the start
            // of the cast, not its end.
            m_nLastNormalSkillStartTime = FrameSyncSys.time;
        }
        if (OnSkillStart != null)
        {
            OnSkillStart(cSkill);
        }
        // A skill that is already in backswing when it starts gets its backswing event here,
        // because Update reports only a change from not-backswing to backswing.
        if (OnSkillBackswing != null && cSkill.isBackswing)
        {
            OnSkillBackswing(cSkill);
        }
        return true;
    }
    /// <summary>
    /// 打断技能
    /// </summary>
    public void BreakSkill(int nId)
    {
        BreakSkill(GetSkill(nId));
    }
    /// <summary>
    /// Break is called even when the skill is not running; the break event and then the end event
    /// are raised only when the skill was actually removed from the running list.
    /// </summary>
    public void BreakSkill(Skill cSkill)
    {
        cSkill.Break();
        if (m_lstCurSkill.Remove(cSkill))
        {
            if (OnSkillBreak != null)
            {
                OnSkillBreak(cSkill);
            }
            if (OnSkillEnd != null)
            {
                OnSkillEnd(cSkill);
            }
        }
    }
    public void Update()
    {
        // Walks backwards because finished skills are removed during the loop. A false result from
        // Skill.Update means the skill has finished, so End is called and OnSkillEnd is raised.
        for (int i = m_lstCurSkill.Count - 1; i >= 0; i--)
        {
            Skill cCurSkill = m_lstCurSkill[i];
            // Captured before Skill.Update so the backswing event fires only on the tick where
            // backswing begins.
            bool isLastBackswing = cCurSkill.isBackswing;
            if (!cCurSkill.Update())
            {
                cCurSkill.End();
                if (m_lstCurSkill.Remove(cCurSkill))
                {
                    if (OnSkillEnd != null)
                    {
                        OnSkillEnd(cCurSkill);
                    }
                }
            }
            else
            {
                if (!isLastBackswing && cCurSkill.isBackswing && OnSkillBackswing != null)
                {
                    OnSkillBackswing(cCurSkill);
                }
            }
        }
    }
    public bool IsAttacking()
    {
        return m_lstCurSkill.Count > 0;
    }
    /// <summary>
    /// Movement is refused if any running skill refuses it; with no running skills the result is
    /// true.
    /// </summary>
    public bool CanMove()
    {
        for (int i = m_lstCurSkill.Count - 1; i >= 0; i--)
        {
            Skill cCurSkill = m_lstCurSkill[i];
            if (!cCurSkill.CanMove())
            {
                return false;
            }
        }
        return true;
    }
    /// <summary>
    /// Same rule as CanMove, applied to forward motion.
    /// </summary>
    public bool CanForward()
    {
        for (int i = m_lstCurSkill.Count - 1; i >= 0; i--)
        {
            Skill cCurSkill = m_lstCurSkill[i];
            if (!cCurSkill.CanForward())
            {
                return false;
            }
        }
        return true;
    }
    /// <summary>
    /// 清理数据
    /// </summary>
    public void Clear()
    {
        // Running skills are broken while the handlers are still attached, so listeners still
        // receive their break and end events.
        BreakAllSkill();
        m_lstActiveSkill.Clear();
        m_lstNormalSkill.Clear();
        m_lstSkill.Clear();
        m_cOwner = null;
        OnSkillStart = null;
        OnSkillEnd = null;
        OnSkillBreak = null;
        OnSkillBackswing = null;
        OnSwapActiveSkillPosition = null;
    }
    //打断全部技能
    public void BreakAllSkill()
    {
        // Walks backwards because each BreakSkill call removes the entry it breaks.
        for (int i = m_lstCurSkill.Count - 1; i > -1; i--)
        {
            BreakSkill(m_lstCurSkill[i]);
        }
    }
    /// <summary>
    /// Picks the largest range among active skills whose CanCast is true. If that leaves 0, it
    /// falls back to the first normal skill's range whether or not that skill can cast, and gives 0
    /// when there are no normal skills. Example: active ranges 300 (CanCast false) and 500 (CanCast
    /// true) give 500.
    /// </summary>
    public int GetLongestCastableSkillDis()
    {
        int nMaxDis = 0;
        for (int i = 0; i < m_lstActiveSkill.Count; i++)
        {
            Skill skill = m_lstActiveSkill[i];
            if (skill.CanCast() && skill.attackDis > nMaxDis)
            {
                nMaxDis = skill.attackDis;
            }
        }

        if (nMaxDis == 0 && m_lstNormalSkill.Count != 0)
        {
            nMaxDis = m_lstNormalSkill[0].attackDis;
        }

        return nMaxDis;
    }
    /// <summary>
    /// Only active skills receive the three experience values.
    /// </summary>
    public void AddSkillExp(int nExp1, int nExp2, int nExp3)
    {
        for (int i = 0; i < m_lstActiveSkill.Count; ++i)
        {
            m_lstActiveSkill[i].AddExp(nExp1, nExp2, nExp3);
        }
    }
    public void ReCalCD()
    {
        for (int i = 0; i < m_lstSkill.Count; ++i)
        {
            // Each skill's level is written into DamageCalcVar just before that skill's own CalcCd
            // call, which keeps the two paired per skill.
            DamageCalcVar.SetValue(m_lstSkill[i].level);
            m_lstSkill[i].CalcCd();
        }
    }
    #endregion
}
