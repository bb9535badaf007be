/*
 * Drives one skill of a unit through its phases, cooldown, swing timing, targeting and
 * experience-based level. Start queues every phase, turns the owner and starts the first one.
 * Update advances the frontswing and backswing flags and, whenever the current phase finishes,
 * moves to the next queued phase if it can cast; it returns false once none can continue. While
 * one phase runs, the next phase's cast condition is kept listening. Break and End close the
 * phases and, when mIsEndCD is set, start the cooldown. AddExp and ReduceExp change experience and
 * call SetLevel, which recomputes level exp and cooldown through LuaManager formulas.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// 技能
/// </summary>
public class Skill
{
    public delegate void ExpChangeHandler(EConsumeType consumeType, int oldValue, int newValue, int maxValue);
    public event ExpChangeHandler OnExpChange; //技能经验更新

    private SkillData m_cSkillData; //技能数据
    private int m_nAttackDis;    // 攻击距离
    private bool m_bIsNormalSkill;   // 是否为普通技能

    private Unit m_cOwner;    // 技能释放者
    private int m_nStartTime;    // 技能开始时间
    private int m_nCdEndTime;    // 冷却结束时间 
    private Unit m_cTargetUnit;  // 目标单位 
    private SVector3 m_sTargetPos;   // 目标位置 
    private SVector3 m_sTargetDir;   // 目标朝向

    private EConsumeType m_eConsumeType;    // 消耗类型
    private int m_nTotalExp;  // 累计AP.
    private int m_nCurExp;  // 当前AP.
    private int m_nLevelExp;  // 等级AP.


    private ESkillParamType m_eParamType;   // 技能参数类型
    private ECastType m_eCastType;  // 技能施法类型
    private int m_nLevel;    // 技能等级
    private int m_nCd;   // 冷却时间
    private int m_nJoinBackswingTime;    // 参与后摇的时间
    private int m_nSkillSwingStartTime;  // 前后摇开始时间
    private bool m_bIsBackswing = true;    // 是否只剩下后摇
    private bool m_bIsFrontswing = true;   // 是否还处于前摇
    private SkillPhase m_cCurPhase;  // 当前阶段
    private List<SkillPhase> m_lstPhase = new List<SkillPhase>(); // 当前技能阶段
    private Queue<SkillPhase> m_queRunPhase = new Queue<SkillPhase>();   // 剩下还需要运行的Phase
    private long m_lAttackDisSpr;    // 攻击距离的平方
    private bool m_bIsEnd = true;    // 是否结束

    private bool m_bHasChangeForward;   // 是否转身
    private bool m_bIsWaitChangeForward;    // 等待转身

    private List<AimAssistBase> m_lstAimAssist = new List<AimAssistBase>(); // 瞄准辅助

    /// <summary>
    /// Holds the cumulative experience needed to finish each level, seeded with 0 for level 0.
    /// Entry n equals entry n-1 plus the level exp computed when level n was first set.
    /// </summary>
    private Dictionary<int, int> m_dicLevelToExp = new Dictionary<int, int>(); // 记录每个技能需要的经验值，<等级，持有的技能经验>
    private List<uint> m_lstHitUnit = new List<uint>();    // 记录已被击中单位

    public Skill(Unit cUnit, int nId, bool bIsNormal = false)
    {
        m_cOwner = cUnit;
        m_bIsNormalSkill = bIsNormal;
        m_cSkillData = SkillDataMgr.instance.Get(nId);
        // With no data the constructor stops before InitSkill, leaving phases, cooldown and level
        // unset.
        if (m_cSkillData == null)
        {
            Debug.LogError("无法找到技能：" + nId);
            return;
        }

        InitSkill();
    }

    public SkillData skillData { get { return m_cSkillData; } }

    public int id { get { return m_cSkillData.mId; } }
    public int attackDis { get { return m_nAttackDis; } }
    public bool isNormalSkill { get { return m_bIsNormalSkill; } }

    public Unit owner { get { return m_cOwner; } }
    public int startTime { get { return m_nStartTime; } }
    public int cdEndTime { get { return m_nCdEndTime; } }
    public bool isBackswing { get { return m_bIsBackswing; } }
    public bool isFrontswing { get { return m_bIsFrontswing; } }
    public Unit targetUnit { get { return m_cTargetUnit; } }
    public SVector3 targetPos { get { return m_sTargetPos; } }
    public SVector3 targetDir { get { return m_sTargetDir; } }

    public EConsumeType consumeType { get { return m_eConsumeType; } }
    public int totalExp { get { return m_nTotalExp; } }
    public int curExp { get { return m_nCurExp; } }
    public int levelExp { get { return m_nLevelExp; } }

    public ESkillParamType paramType { get { return m_eParamType; } }
    public ECastType castType { get { return m_eCastType; } }
    public int maxLevel { get { return m_cSkillData.mMaxLevel; } }
    public int level { get { return m_nLevel; } }

    /// <summary>
    /// 冷却时间.
    /// </summary>
    public int cd { get { return m_nCd; } }

    public int joinBackswingTime { get { return m_nJoinBackswingTime; } }

    public bool needindicator { get { return skillData.mNeedIndicator; } }

    public bool isDirectIndicator { get { return skillData.mNeedIndicator && !string.IsNullOrEmpty(skillData.mIndicatorEffect); } }

    // 标记已被击中单位 
    public List<uint> lstHitUnit { get { return m_lstHitUnit; } }

    /// <summary>
    /// 开始这个技能
    /// 如果有转身，转身结束后才进入前摇状态
    /// </summary>
    /// <param name="cTargetUnit">目标单位</param>
    /// <param name="sTargetPos">目标位置</param>
    public void Start(Unit cTargetUnit, SVector3 sTargetPos, SVector3 sTargetDir)
    {
        m_cTargetUnit = cTargetUnit;
        m_sTargetPos = sTargetPos;
        m_sTargetDir = sTargetDir;

        m_bIsEnd = false;

        m_nStartTime = FrameSyncSys.time;
        // The cooldown starts now unless the data says it starts when the skill ends (see End).
        if (!m_cSkillData.mIsEndCD)
        {
            m_nCdEndTime = FrameSyncSys.time + m_nCd;
        }

        m_queRunPhase.Clear();
        // Every phase is queued afresh and the first is taken at once, so a skill needs at least
        // one phase or Dequeue throws.
        for (int i = 0; i != m_lstPhase.Count; ++i)
        {
            m_queRunPhase.Enqueue(m_lstPhase[i]);
        }
        m_cCurPhase = m_queRunPhase.Dequeue();

        // 设置转身时机
        if (m_eParamType == ESkillParamType.ETargetUnit && cTargetUnit != null)
        {
            // A target-unit skill with no unit falls through to the last branch and turns toward
            // the given direction.
            m_cOwner.SetForward(cTargetUnit.curPosition - m_cOwner.curPosition, m_cSkillData.mForwardImmediately, EForwardType.ESkill);
        }
        else if (m_eParamType == ESkillParamType.ETargetPos)
        {
            m_cOwner.SetForward(targetPos - m_cOwner.curPosition, m_cSkillData.mForwardImmediately, EForwardType.ESkill);
        }
        else
        {
            m_cOwner.SetForward(targetDir, m_cSkillData.mForwardImmediately, EForwardType.ESkill);
        }

        // When the first phase turns the owner, swing timing waits for ChangeForwardFinish.
        // Otherwise the swing starts now: backswing is reached at once if its join time is 0, and
        // frontswing applies only if a pre-attack time is set.
        if (m_bHasChangeForward)
        {
            m_bIsWaitChangeForward = true;
            m_bIsBackswing = false;
            m_bIsFrontswing = true;
        }
        else
        {
            m_bIsWaitChangeForward = false;
            m_bIsBackswing = 0 == m_nJoinBackswingTime;
            m_bIsFrontswing = skillData.mBeforeAtkTime > 0;
            m_nSkillSwingStartTime = m_nStartTime;
        }

        m_lstHitUnit.Clear();

        // 若开启第二阶段时间监听
        if (m_queRunPhase.Count > 0)
        {
            // The next phase's cast condition starts while this phase runs, and Update checks that
            // phase's CanCast before starting it.
            m_queRunPhase.Peek().BeginCastCondition();
        }

        m_cCurPhase.Start();
    }

    /// <summary>
    /// 转身结束，开始技能逻辑
    /// </summary>
    public void ChangeForwardFinish()
    {
        // This only acts while a turn is pending, and then restarts the swing timers from the
        // current time.
        if (m_bIsWaitChangeForward)
        {
            m_bIsWaitChangeForward = false;
            m_nSkillSwingStartTime = FrameSyncSys.time;
            m_bIsBackswing = 0 == m_nJoinBackswingTime;
            m_bIsFrontswing = skillData.mBeforeAtkTime > 0;
        }
    }

    /// <summary>
    /// 改变目标
    /// </summary>
    /// <param name="cTargetUnit"></param>
    public void ResetTarget(Unit cTargetUnit)
    {
        m_cTargetUnit = cTargetUnit;
    }

    /// <summary>
    /// 改变目标位置
    /// </summary>
    public void ResetTargetPosition(SVector3 targetPosition)
    {
        m_sTargetPos = targetPosition;
    }

    public void ResetTargetDirect(SVector3 targetDirect)
    {
        // Unlike Start, which stores the direction as given, this stores it normalized.
        m_sTargetDir = targetDirect.normalized;
    }

    /// <summary>
    /// 是被打断的.
    /// </summary>
    public void Break()
    {
        // Ends each queued phase that never started, then finishes like a natural end. Because the
        // queue is now empty, End skips stopping a pending cast condition.
        while (m_queRunPhase.Count > 0)
        {
            m_queRunPhase.Dequeue().End();
        }

        End();
    }

    /// <summary>
    /// 自然结束.
    /// </summary>
    public void End()
    {
        if (m_cCurPhase != null)
        {
            m_cCurPhase.End();
            m_cCurPhase = null;
        }

        // 关闭第二阶段时间监听
        if (m_queRunPhase.Count > 0)
        {
            // On a natural end, the next phase's cast condition, begun in Start or Update, is
            // still listening and is stopped here.
            m_queRunPhase.Peek().EndCastCondition();
        }

        m_bIsEnd = true;

        m_cTargetUnit = null;
        m_lstHitUnit.Clear();

        if (m_cSkillData.mIsEndCD)
        {
            // Cooldown counted from the end: a cd of 4000 at time 10000 gives a cdEndTime of
            // 14000.
            m_nCdEndTime = FrameSyncSys.time + m_nCd;
        }
    }

    public bool Update()
    {
        if (m_bIsEnd)
        {
            return false;
        }

        // 判断技能从前后摇过度到后摇
        if (!m_bIsWaitChangeForward)
        {
            // Both timers are measured from the swing start time, which follows any turn at cast time.
            if (!m_bIsBackswing && FrameSyncSys.time - m_nSkillSwingStartTime > m_nJoinBackswingTime)
            {
                m_bIsBackswing = true;
            }

            // 判断前摇是否已结束
            if (m_bIsFrontswing && FrameSyncSys.time - m_nSkillSwingStartTime > skillData.mBeforeAtkTime)
            {
                // The comparison is strict: with a swing start of 1000 and a pre-attack time of
                // 300, frontswing clears at 1301, not at 1300.
                m_bIsFrontswing = false;
            }
        }

        // 若当前Phase已执行完毕；
        while (!m_cCurPhase.Update())
        {
            // Runs each time a phase reports it is done, so several short phases can finish in one
            // Update call.
            m_cCurPhase.End();
            m_cCurPhase = null;

            if (m_queRunPhase.Count > 0)
            {
                m_cCurPhase = m_queRunPhase.Dequeue();

                if (!m_cCurPhase.CanCast())
                {
                    // Update returns false with this phase dequeued but not started, and m_bIsEnd
                    // stays false until End is called.
                    return false;
                }

                // 结束上一段xxx监听器
                m_cCurPhase.EndCastCondition();

                // 若开启技能第二段xx监听
                if (m_queRunPhase.Count > 0)
                {
                    // The phase after the new one begins listening, keeping one phase ahead as
                    // Start does.
                    m_queRunPhase.Peek().BeginCastCondition();
                }

                m_cCurPhase.Start();
            }
            else
            {
                return false;
            }
        }

        return true;
    }

    public void Clear()
    {
        for (int i=0;i!=m_lstPhase.Count;++i)
        {
            m_lstPhase[i].Clear();
        }
    }

    public bool CanMove()
    {
        // Movement is blocked only while the current phase forbids it and frontswing is still
        // running; once frontswing ends, moving is always allowed.
        if (!m_cCurPhase.canMove && m_bIsFrontswing)
        {
            return false;
        }

        return true;
    }

    public bool CanForward()
    {
        if (!m_cCurPhase.canForward && m_bIsFrontswing)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// 能否释放这个技能
    /// </summary>
    /// <returns></returns>
    public bool CanCast()
    {
        // Only the first phase's cast check matters here; later phases are checked in Update as
        // they are reached.
        if (IsCding() || !m_lstPhase[0].CanCast())
        {
            return false;
        }

        return true;
    }

    public bool CanReceiveInputCast()
    {
        if (m_bIsEnd || m_cCurPhase == null)
        {
            return false;
        }
        return m_cCurPhase.CanReceiveInputCast();
    }

    public bool CanReceiveInputCast(ECastType castType)
    {
        if (m_bIsEnd || m_cCurPhase == null)
        {
            return false;
        }
        return m_cCurPhase.CanReceiveInputCast(castType);
    }

    public void ReceiveInputCast(ECastType castType)
    {
        if (m_bIsEnd || m_cCurPhase == null)
        {
            return;
        }
        m_cCurPhase.ReceiveInputCast(castType);
    }

    public void AddHitUnit(uint unitId)
    {
        m_lstHitUnit.Add(unitId);
    }


    protected static List<Unit> m_lstTarget = new List<Unit>();
    public List<Unit> GetTarget(ETargetType eTargetType)
    {
        // m_lstTarget is static and shared by every Skill, so a list returned for ESelf, ECurrent
        // or EOurUnit is emptied by the next GetTarget call on any skill. EEnemyAll and EOurAll
        // return the unit field's own lists. An unlisted type gives an empty list.
        m_lstTarget.Clear();

        List<Unit> sourceTarget = m_lstTarget;

        switch (eTargetType)
        {
            case ETargetType.ESelf:
                m_lstTarget.Add(m_cOwner);
                break;
            case ETargetType.ECurrent:
                if (m_cTargetUnit != null)
                {
                    m_lstTarget.Add(m_cTargetUnit);
                }
                break;
            case ETargetType.EEnemyAll:
                sourceTarget = m_cOwner.unitField.mLstEnemyUnit;
                break;
            case ETargetType.EOurAll:
                sourceTarget = m_cOwner.unitField.mLstOurUnit;
                break;
            case ETargetType.EOurUnit:
                m_lstTarget.AddRange(m_cOwner.unitField.mLstOurUnit);
                // The owner is removed from the copy, so the unit field's list is left unchanged.
                m_lstTarget.Remove(m_cOwner);
                break;
        }

        return sourceTarget;
    }

    public void UseAimAssist(ref Unit unit, ref SVector3 sTargetPos, ref SVector3 sTargetDir)
    {
        for (int i = 0; i != m_lstAimAssist.Count; ++i)
        {
            // Assists are tried in order, and the first that reports success ends the search.
            if (m_lstAimAssist[i].Use(ref unit, ref sTargetPos, ref sTargetDir))
            {
                break;
            }
        }
    }

    /// <summary>
    /// 减少技能经验，并按累计经验重新计算等级
    /// </summary>
    /// <param name="nExp"></param>
    public void ReduceExp(int nExp)
    {
        m_nTotalExp -= nExp;

        // Picks the first level whose cumulative requirement exceeds the new total. With entries
        // 0:0, 1:100 and 2:250 and a total of 180, level 2 is chosen and current exp becomes 180 -
        // 100 = 80. SetLevel finds that key already present, so the dictionary is not changed
        // during enumeration. If no entry exceeds the total, the level and exp stay as they were.
        foreach (var skillLevelExp in m_dicLevelToExp)
        {
            if (skillLevelExp.Value > m_nTotalExp)
            {
                //等级变更
                SetLevel(skillLevelExp.Key);
                int nPreExp = m_nCurExp;
                m_nCurExp = m_nTotalExp - m_dicLevelToExp[skillLevelExp.Key - 1];

                if (OnExpChange != null)
                {
                    OnExpChange(m_eConsumeType, nPreExp, m_nCurExp, m_nLevelExp);
                }

                break;
            }
        }
    }

    /// <summary>
    /// 根据技能类型获取技能经验
    /// </summary>
    /// <param name="nExp1"></param>
    /// <param name="nExp2"></param>
    /// <param name="nExp3"></param>
    public void AddExp(int nExp1, int nExp2, int nExp3)
    {
        if (m_nLevel >= m_cSkillData.mMaxLevel)
        {
            return;
        }

        int nPreExp = m_nCurExp;
        int nPreLevel = m_nLevel;
        // Only the energy kind matching this skill's consume type counts; any other consume type
        // adds nothing.
        switch (m_eConsumeType)
        {
            case EConsumeType.EEnergy1:
                m_nCurExp += nExp1;
                m_nTotalExp += nExp1;
                break;
            case EConsumeType.EEnergy2:
                m_nCurExp += nExp2;
                m_nTotalExp += nExp2;
                break;
            case EConsumeType.EEnergy3:
                m_nCurExp += nExp3;
                m_nTotalExp += nExp3;
                break;
        }

        // At most one level is gained per call. With level exp 100, current exp 90 and a gain of
        // 150, current exp becomes 140 and the level rises by one, even if 140 already covers the
        // new level's requirement.
        if (m_nCurExp >= m_nLevelExp)
        {
            m_nCurExp -= m_nLevelExp;
            SetLevel(m_nLevel + 1);
        }
        if (m_nLevel >= m_cSkillData.mMaxLevel)
        {
            // Reaching max level discards any leftover experience.
            m_nCurExp = 0;
        }

        if (nPreExp != m_nCurExp || nPreLevel != m_nLevel)
        {
            if (OnExpChange != null)
            {
                OnExpChange(m_eConsumeType, nPreExp, m_nCurExp, m_nLevelExp);
            }
        }
    }

    /// <summary>
    /// 升级接口.
    /// </summary>
    /// <param name="nNewLevel"></param>
    public void SetLevel(int nNewLevel)
    {
        if (nNewLevel <= 0)
        {
            return;
        }

        m_nLevel = nNewLevel;
        DamageCalcVar.SetValue(m_nLevel);

        CalcConsume();
        CalcCd();

        // 计算level需要技能经验 （的增长量）
        int nLevel = 0;
        // The entry for nNewLevel - 1 must already exist, so levels are recorded one step at a
        // time from the 0 entry seeded in InitSkill. m_nLevelExp here is the value CalcConsume
        // just computed, and a level already recorded keeps its first value.
        if (!m_dicLevelToExp.TryGetValue(nNewLevel, out nLevel))
        {
            m_dicLevelToExp.Add(nNewLevel, m_dicLevelToExp[nNewLevel - 1] + m_nLevelExp);
        }
    }

    public bool IsCding()
    {
        return FrameSyncSys.time < m_nCdEndTime;
    }

    /// <summary>
    /// 初始化技能.
    /// </summary>
    private void InitSkill()
    {
        // Set far in the past, so a new skill is not cooling down.
        m_nStartTime = -1000000;
        m_nCdEndTime = -1000000;


        // 施法范围计算
        m_nAttackDis = m_cSkillData.mAttackDistance;
        // Squared as long so the product cannot overflow int.
        m_lAttackDisSpr = (long)m_nAttackDis * m_nAttackDis;


        //技能消耗类型
        m_eConsumeType = m_cSkillData.mConsumeType;
        m_eParamType = m_cSkillData.mParamType;
        m_eCastType = m_cSkillData.mCastType;
        // The join time is the larger of the two times: a backswing time of 200 with a pre-attack
        // time of 300 gives 300. The backswing flag therefore never turns on while frontswing is
        // still running.
        m_nJoinBackswingTime = (m_cSkillData.mBackswingAtkTime < m_cSkillData.mBeforeAtkTime) ? m_cSkillData.mBeforeAtkTime : m_cSkillData.mBackswingAtkTime;

        //Phase初始化
        for (int i = 0; i != m_cSkillData.mLstPhaseData.Count; ++i)
        {
            SkillPhase cSkillPhase = new SkillPhase(this, m_cSkillData.mLstPhaseData[i]);
            m_lstPhase.Add(cSkillPhase);
        }

        //瞄准辅助
        for (int i = 0; i != m_cSkillData.mLstAimAssistData.Count; ++i)
        {
            m_lstAimAssist.Add(CreateAimAssist(m_cSkillData.mLstAimAssistData[i]));
        }

        //技能等级
        m_dicLevelToExp.Add(0, 0);
        SetLevel(1);

        m_bHasChangeForward = false;
        if (m_lstPhase.Count > 0)
        {
            // Only the first phase decides whether Start waits for a turn.
            m_bHasChangeForward = m_lstPhase[0].HasChangeForward();
        }
    }

    //创建瞄准辅助
    private AimAssistBase CreateAimAssist(SkillAimAssistData aimAssistData)
    {
        AimAssistBase cAimAssist = null;
        if (aimAssistData != null)
        {
            switch (aimAssistData.mType)
            {
                case EAimAssistType.Adsorb:
                    cAimAssist = new AdsorbAimAssist(this, aimAssistData);
                    break;
                case EAimAssistType.Lock:
                    cAimAssist = new LockAimAssist(this, aimAssistData);
                    break;
            }
        }

        return cAimAssist;
    }

    /// <summary>
    /// 计算技能消耗.
    /// </summary>
    private void CalcConsume()
    {
        if (!string.IsNullOrEmpty(m_cSkillData.mConsume))
        {
            string fomulaName = LuaManager.instance.GetFomulaName(id, "Skill_Consume");
            // The result becomes the experience needed for the current level. With no formula it
            // is 0, and AddExp then raises the level on every call below max.
            m_nLevelExp = LuaManager.instance.CallFomula(fomulaName, m_cSkillData.mConsume, m_cOwner.unitAttr, null);
        }
        else
        {
            m_nLevelExp = 0;
        }
    }

    /// <summary>
    /// 计算技能CD.
    /// </summary>
    public void CalcCd()
    {
        if (!string.IsNullOrEmpty(m_cSkillData.mCd))
        {
            string fomulaName = LuaManager.instance.GetFomulaName(id, "Skill_Cd");
            m_nCd = LuaManager.instance.CallFomula(fomulaName, m_cSkillData.mCd, m_cOwner.unitAttr);
        }
        else
        {
            m_nCd = 0;
        }

        // coolDown cuts the cooldown in ten-thousandths: a coolDown of 2000 on a 5000 cooldown
        // gives 8000 * 5000 / 10000 = 4000.
        m_nCd = (10000 - m_cOwner.unitAttr.coolDown) * m_nCd / 10000;
    }
}
