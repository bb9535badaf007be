/*
 * Runs one phase of a skill. The constructor builds event objects and two condition lists, cast
 * and early-end, from SkillPhaseData. Start resets every event into the run list and begins the
 * early-end conditions. Update is then called each tick: it returns false once the phase is ended
 * or broken, or an early-end condition is met. Otherwise it updates the events that are due, drops
 * finished ones and returns true while any remain. End stops both condition lists and the events
 * still running. Cast conditions are begun separately through BeginCastCondition and checked by
 * CanCast.
 */
using System.Collections.Generic;

public class SkillPhase
{
    Skill                       m_cSkill;                   //技能
    int                         m_nStartTime;               //开始时间
    SkillPhaseData          	m_cPhaseData;               //阶段配置
    Unit                        m_cOwner;                   //使用者
    /// <summary>
    /// This holds every event that was built, in config order. Each event's index from InitIndex
    /// equals its position in this list.
    /// </summary>
    List<SkillEventBase>        m_lstEvent = new List<SkillEventBase>();        //事件列表
    /// <summary>
    /// This is rebuilt on every Start in reverse config order, and Update shrinks it as events
    /// finish.
    /// </summary>
    List<SkillEventBase>        m_lstRunEvent = new List<SkillEventBase>();     //正在运行的事件列表
    List<SkillConditionBase>    m_lstCastCondition = new List<SkillConditionBase>();   //释放条件
    List<SkillConditionBase>    m_lstEarlyEndCondition = new List<SkillConditionBase>();   //提前结束条件

	bool						m_bIsEnd;					//是否结束
	bool						m_bIsBreak;					//是否打断 

    public SkillPhase(Skill cSkill, SkillPhaseData cPhaseData)
    {
        m_cSkill = cSkill;
        m_cOwner = cSkill.owner;
        m_cPhaseData = cPhaseData;

        //初始事件
        for (int i = 0; i != cPhaseData.mLstEventData.Count; i++)
        {
            // Event types with no case return null and are left out, so indices stay contiguous.
            // For example, if the second entry is unknown, the third gets index 1.
            SkillEventBase cSkillEvent = CreateSkillEvent(cPhaseData.mLstEventData[i]);
            if (cSkillEvent != null)
            {
                m_lstEvent.Add(cSkillEvent);
                cSkillEvent.InitIndex(m_lstEvent.Count - 1);
            }
        }

        for (int i = 0; i != cPhaseData.mLstCastCondition.Count; i++)
        {
            // Condition types with no case return null and are left out. This applies to both
            // condition lists.
            SkillConditionBase cSkillCondition = CreateSkillCondition(cPhaseData.mLstCastCondition[i]);
            if (cSkillCondition != null)
            {
                m_lstCastCondition.Add(cSkillCondition);
            }
        }

        for (int i = 0; i != cPhaseData.mLstEarlyEndCondition.Count; i++)
        {
            SkillConditionBase cSkillCondition = CreateSkillCondition(cPhaseData.mLstEarlyEndCondition[i]);
            if (cSkillCondition != null)
            {
                m_lstEarlyEndCondition.Add(cSkillCondition);
            }
        }
    }

    /// <summary>
    /// 技能
    /// </summary>
    public Skill skill { get { return m_cSkill; } }
    /// <summary>
    /// 是否能移动
    /// </summary>
    public bool canMove { get { return m_cPhaseData.mCanMove; } }
    /// <summary>
    /// 能前进
    /// </summary>
    public bool canForward { get { return m_cPhaseData.mCanForward; } }
    /// <summary>
    /// 开始时间
    /// </summary>
    public int startTime { get { return m_nStartTime; } }
    /// <summary>
    /// 技能阶段数据
    /// </summary>
    public SkillPhaseData phaseData { get { return m_cPhaseData; } }

    /// <summary>
    /// 开始释放条件
    /// </summary>
    public void BeginCastCondition()
    {
        // Each condition is begun here and must be paired with EndCastCondition; Start does not
        // call this.
        for (int i = 0; i != m_lstCastCondition.Count; i++)
        {
            m_lstCastCondition[i].Begin();
        }
    }
    /// <summary>
    /// 结束释放条件
    /// </summary>
    public void EndCastCondition()
    {
        for (int i = 0; i != m_lstCastCondition.Count; i++)
        {
            m_lstCastCondition[i].End();
        }
    }
    /// <summary>
    /// 开始提前结束条件
    /// </summary>
    public void BeginEarlyEndCondition()
    {
        for (int i = 0; i != m_lstEarlyEndCondition.Count; i++)
        {
            m_lstEarlyEndCondition[i].Begin();
        }
    }
    /// <summary>
    /// 结束提前结束条件
    /// </summary>
    public void EndEarlyEndCondition()
    {
        for (int i = 0; i != m_lstEarlyEndCondition.Count; i++)
        {
            m_lstEarlyEndCondition[i].End();
        }
    }
    /// <summary>
    /// 是否能释放
    /// </summary>
    /// <returns></returns>
    public bool CanCast()
    {
        // Every cast condition must be met. With no cast conditions, the phase can always be cast.
        for (int i = 0; i != m_lstCastCondition.Count; i++)
        {
            if (!m_lstCastCondition[i].IsMeet())
            {
                return false;
            }
        }
        return true;
    }
    
    /// <summary>
    /// 是否有转向事件
    /// </summary>
    public bool HasChangeForward()
    {
        // Only the first event is checked, so a change-forward event later in the list is not
        // reported.
        if (m_lstEvent.Count > 0)
        {
            return m_lstEvent[0].eventType == ESkillEventType.EChangeForward;
        }
        return false;
    }

    /// <summary>
    /// 接受输入释放
    /// </summary>
    public bool CanReceiveInputCast()
    {
        // This scans every event that was built, including ones that have already finished this
        // run.
        for (int i = 0; i != m_lstEvent.Count; i++)
        {
            if (m_lstEvent[i].eventType == ESkillEventType.EInputCast)
            {
                return true;
            }
        }
        return false;
    }
    public bool CanReceiveInputCast(ECastType castType)
    {
        for (int i = 0; i != m_lstEvent.Count; i++)
        {
            if (m_lstEvent[i].eventType == ESkillEventType.EInputCast)
            {
                // The cast is valid because CreateSkillEvent builds an InputCastEvent for every
                // EInputCast entry.
                InputCastEvent cEvent = (InputCastEvent)m_lstEvent[i];
                if (cEvent.castType == castType)
                {
                    return true;
                }
            }
        }
        return false;
    }
    /// <summary>
    /// 接受输入释放
    /// </summary>
    public void ReceiveInputCast(ECastType castType)
    {
        // Only events still in the run list get the input, so an input event that has already
        // finished ignores it.
        for (int i = 0; i != m_lstRunEvent.Count; i++)
        {
            if (m_lstRunEvent[i].eventType == ESkillEventType.EInputCast)
            {
                InputCastEvent cEvent = (InputCastEvent)m_lstRunEvent[i];
                if (cEvent.castType == castType)
                {
                    cEvent.ReceiveInputCast();
                }
            }
        }
    }

    /// <summary>
    /// 开始
    /// </summary>
    public void Start()
    {
        // Movement is stopped only when the phase forbids moving.
        if (!canMove && m_cOwner.unitMove.IsMoving())
        {
            m_cOwner.unitMove.Stop();
        }

        m_bIsEnd = false;
		m_bIsBreak = false;

        // Each event's startTime is measured from this moment.
        m_nStartTime = FrameSyncSys.time;

        m_lstRunEvent.Clear();
        // The list is filled in reverse so that Update, which walks from the end, handles events
        // in config order. Removing the current entry then leaves the lower indices it has not yet
        // visited unchanged.
        for (int i = m_lstEvent.Count - 1; i > -1; i--)
        {
            // Resetting each event keeps state from an earlier run of this phase from carrying
            // over.
            m_lstEvent[i].Reset();
            m_lstRunEvent.Add(m_lstEvent[i]);
        }

        // Only the early-end conditions are begun here; cast conditions need BeginCastCondition.
        BeginEarlyEndCondition();
    }
	
	/// <summary>
	/// 技能打断
	/// </summary>
	public void Break()
	{
		// This only sets the flag. The next Update returns false, and if an event calls this
		// during Update, that Update stops at once. Cleanup still needs End.
		m_bIsBreak = true;
	}
    
    /// <summary>
    /// 结束
    /// </summary>
    public void End()
    {
        // Events that Update already removed from the run list are not ended here again.
        m_bIsEnd = true;

        EndCastCondition();
        EndEarlyEndCondition();

        for (int i = 0; i != m_lstRunEvent.Count; i++)
        {
            m_lstRunEvent[i].End();
        }
        m_lstRunEvent.Clear();
    }

    /// <summary>
    /// Update
    /// </summary>
    /// <returns>是否已经结束</returns>
    public bool Update()
    {
		// Update never calls End itself. When it returns false, the caller has to end the phase.
		if (m_bIsEnd)
        {
            return false;
        }
		
		if (m_bIsBreak)
        {
            return false;
        }

        // A single met early-end condition stops the phase before any event runs this tick.
        for (int i=0; i<m_lstEarlyEndCondition.Count; ++i)
        {
            if (m_lstEarlyEndCondition[i].IsMeet())
            {
                return false;
            }
        }

        for (int i = m_lstRunEvent.Count-1; i >= 0; --i)
        {
            SkillEventBase eventBase = m_lstRunEvent[i];
            // For example, with the phase started at 1000 and an event startTime of 300, the event
            // updates from time 1300 on. Events not yet due stay in the list and keep the phase
            // alive.
            if (FrameSyncSys.time-m_nStartTime >= eventBase.startTime)
            {
                eventBase.Update();
				// The break flag is checked again after each event, because an event's Update may
				// break the skill. The remaining events are then skipped for this tick.
				if (m_bIsBreak)
				{
					return false;
				}

                if (eventBase.isEnd)
                {
                    m_lstRunEvent.Remove(eventBase);
                }
            }
        }
		
		//技能阶段是否结束原则上由事件是否结束来判定
        if (m_lstRunEvent.Count > 0)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 清理
    /// </summary>
    public void Clear()
    {
        // This drops the skill and owner references and the event list. The run list and the
        // condition lists are left as they are.
        m_cSkill = null;
        m_cOwner = null;
        m_lstEvent.Clear();
    }

    /// <summary>
    /// 创建技能事件
    /// </summary>
    private SkillEventBase CreateSkillEvent(SkillEventData cEventData)
    {
        // Event types not listed below return null.
        SkillEventBase cBase = null;
        switch (cEventData.mType)
        {
            case ESkillEventType.EAnimation:
                cBase = new AnimationEvent(this, cEventData);
                break;
            case ESkillEventType.EEffect:
                cBase = new EffectEvent(this, cEventData);
                break;
            case ESkillEventType.ECircleSelect:
                cBase = new CircleSelectTargetEvent(this, cEventData);
                break;
            case ESkillEventType.EHitCountCircleSelect:
                cBase = new HitCountCircleSelectTargetEvent(this, cEventData);
                break;
            case ESkillEventType.ESectorSelect:
                cBase = new SectorSelectTargetEvent(this, cEventData);
                break;
            case ESkillEventType.ELineSelect:
                cBase = new LineSelectTargetEvent(this, cEventData);
                break;
            case ESkillEventType.ERectSelect:
                cBase = new RectSelectTargetEvent(this, cEventData);
                break;
            case ESkillEventType.ECreateFlyTarget:
                cBase = new CreateFlyTargetEvent(this, cEventData);
                break;
            case ESkillEventType.ECreateFlyForwardExplode:
                cBase = new CreateFlyForwardExplodeEvent(this, cEventData);
                break;
            case ESkillEventType.ECreateFlyForward:
                cBase = new CreateFlyForwardEvent(this, cEventData);
                break;
            case ESkillEventType.ECreateFlyForwardBack:
                cBase = new CreateFlyForwardBackEvent(this, cEventData);
                break;
            case ESkillEventType.ECreateFlyPosition:
                cBase = new CreateFlyPositionEvent(this, cEventData);
                break;
            case ESkillEventType.EFlushForward:
                cBase = new FlushForwardEvent(this, cEventData);
                break;
            case ESkillEventType.EShakeCamera:
                cBase = new ShakeCameraEvent(this, cEventData);
                break;
            case ESkillEventType.EInputCast:
                cBase = new InputCastEvent(this, cEventData);
                break;
            case ESkillEventType.EAudio:
                cBase = new AudioEvent(this, cEventData);
                break;
            case ESkillEventType.EEmpty:
                cBase = new EmptyEvent(this, cEventData);
                break;
            case ESkillEventType.EFlashTarget:
                cBase = new FlashTargetEvent(this, cEventData);
                break;
            case ESkillEventType.ESetTargetDir:
                cBase = new SetTargetDirEvent(this, cEventData);
                break;
            case ESkillEventType.EChangeForward:
                cBase = new ChangeForwardEvent(this, cEventData);
                break;

            case ESkillEventType.EUnitLock:
                cBase = new UnitLockEvent(this, cEventData);
                break;
            case ESkillEventType.ESwapActiveSkillPosition:
                cBase = new SwapActiveSkillPositionEvent(this, cEventData);
                break;
            case ESkillEventType.ESkillLeaveTime:
                cBase = new SkillLeaveTimeEvent(this, cEventData);
                break;
        }
        return cBase;
    }
    /// <summary>
    /// 创建技能条件
    /// </summary>
    private SkillConditionBase CreateSkillCondition(SkillConditionData cConditionData)
    {
        // Condition types not listed below return null.
        SkillConditionBase cBase = null;
        switch (cConditionData.mType)
        {
            case ESkillConditionType.EHaveBuff:
                cBase = new HaveBuffCondition(this, cConditionData);
                break;
            case ESkillConditionType.ECircleHaveTarget:
                cBase = new CircleHaveTargetCondition(this, cConditionData);
                break;
            case ESkillConditionType.EInputCast:
                cBase = new InputCastCondition(this, cConditionData);
                break;
            case ESkillConditionType.ESkillCastTimes:
                cBase = new SkillCastTimesCondition(this, cConditionData);
                break;
            case ESkillConditionType.ECurrentTargetDie:
                cBase = new CurrentTargetDieCondition(this, cConditionData);
                break;
            case ESkillConditionType.EFlyBackObjEnd:
                cBase = new FlyBackObjEndCondition(this, cConditionData);
                break;
        }
        return cBase;
    }      
}
