/*
 * Base of every timed skill event. The constructor turns each EventAffectData of the event into an
 * EventAffectBase, and Affect later applies them all, in order, to one unit. Each Update call runs
 * Start once after construction or Reset and then UpdateImpl for as long as the event has not
 * ended. Subclasses override Start, UpdateImpl and End; an overriding End has to call base.End,
 * because m_bIsEnd is what stops UpdateImpl from running.
 */
using UnityEngine;
using System.Collections.Generic;


public class SkillEventBase
{
    protected ESkillEventType m_eEventType;

    /// <summary>
    /// 技能事件触发时间
    /// </summary>
    protected int m_nStartTime;

    /// <summary>
    /// Set only by End and cleared only by Reset.
    /// </summary>
    protected bool m_bIsEnd;

    protected SkillPhase m_cSkillPhase;

    protected SkillEventData m_cEventData;

    protected Skill m_cSkill;

    protected Unit m_cOwner;

    /// <summary>
    /// Private so Start runs once per play through Update; Reset is the only way to run it again.
    /// </summary>
    private bool m_bIsStart;

    /// <summary>
    /// Position of this event assigned through InitIndex.
    /// </summary>
    protected int m_nIndex;

    /// <summary>
    /// Built once in the constructor and kept across Reset, so a replayed event reuses the same
    /// affect objects.
    /// </summary>
    protected List<EventAffectBase> m_lstAffect = new List<EventAffectBase>();

    public SkillEventBase(SkillPhase cSkillPhase, SkillEventData cEventData)
    {
        m_eEventType = cEventData.mType;
        m_nStartTime = cEventData.mStartTime;
        m_cEventData = cEventData;
        m_cSkillPhase = cSkillPhase;
        m_cSkill = cSkillPhase.skill;
        m_cOwner = m_cSkill.owner;

        // Each affect learns its own position in m_lstAffect, matching its order in
        // mLstAffectData.
        for (int i = 0; i != cEventData.mLstAffectData.Count; i++)
        {
            EventAffectBase cEventAffect = CreateEventAffect(cEventData.mLstAffectData[i]);
            m_lstAffect.Add(cEventAffect);
            cEventAffect.InitIndex(m_lstAffect.Count - 1);
        }
    }

    public ESkillEventType eventType
    {
        get { return m_eEventType; }
    }

    public int startTime
    {
        get { return m_nStartTime; }
    }

    public bool isEnd
    {
        get { return m_bIsEnd; }
    }

    public SkillPhase skillPhase
    {
        get { return m_cSkillPhase; }
    }

    public SkillEventData eventData
    {
        get { return m_cEventData; }
    }

    public Skill skill
    {
        get { return m_cSkill; }
    }

    public int index
    {
        get { return m_nIndex; }
    }

    public void InitIndex(int index)
    {
        m_nIndex = index;
    }

    /// <summary>
    /// On the first call both Start and UpdateImpl run in the same frame, unless Start already
    /// called End.
    /// </summary>
    public void Update()
    {
        if (!m_bIsStart)
        {
            Start();
            m_bIsStart = true;
        }

        // Once End has run, Update does nothing more until Reset.
        if (!m_bIsEnd)
        {
            UpdateImpl();
        }
    }

    /// <summary>
    /// Clears both flags so the next Update starts the event from scratch.
    /// </summary>
    public virtual void Reset()
    {
        m_bIsStart = false;
        m_bIsEnd = false;
    }

    /// <summary>
    /// Runs every Update while the event is open; the base does nothing, so an event that never
    /// calls End stays open.
    /// </summary>
    public virtual void UpdateImpl()
    {

    }

    public virtual void Start()
    {

    }

    /// <summary>
    /// Marks the event finished; overrides do their cleanup and then call this.
    /// </summary>
    public virtual void End()
    {
        m_bIsEnd = true;
    }

    /// <summary>
    /// Every affect runs against the same unit, in list order.
    /// </summary>
    public void Affect(Unit cUnit)
    {
        for (int i = 0; i != m_lstAffect.Count; i++)
        {
            m_lstAffect[i].Execute(cUnit);
        }
    }

    /// <summary>
    /// Maps each EEventAffectType to its affect class; a type without a case yields null.
    /// </summary>
    private EventAffectBase CreateEventAffect(EventAffectData cAffectData)
    {
        EventAffectBase cEventAffect = null;
        switch (cAffectData.mType)
        {
            case EEventAffectType.EHp:
                cEventAffect = new HpAffect(this, cAffectData);
                break;
            case EEventAffectType.EAddBuff:
                cEventAffect = new AddBuffAffect(this, cAffectData);
                break;
            case EEventAffectType.ERemoveBuff:
                cEventAffect = new RemoveBuffAffect(this, cAffectData);
                break;
            case EEventAffectType.EEffect:
                cEventAffect = new EffectAffect(this, cAffectData);
                break;
            case EEventAffectType.EDispelBuff:
                cEventAffect = new DispelBuffAffect(this, cAffectData);
                break;
            case EEventAffectType.EAudio:
                cEventAffect = new AudioAffect(this, cAffectData);
                break;
            case EEventAffectType.EResetTarget:
                cEventAffect = new ResetTargetAffect(this, cAffectData);
                break;
            case EEventAffectType.EResetTargetPosition:
                cEventAffect = new ResetTargetPositionAffect(this, cAffectData);
                break;
            case EEventAffectType.EResetTargetDirect:
                cEventAffect = new ResetTargetDirectAffect(this, cAffectData);
                break;
            case EEventAffectType.EBreakPhase:
                cEventAffect = new BreakPhaseAffect(this, cAffectData);
                break;
            case EEventAffectType.EAnimation:
                cEventAffect = new AnimationAffect(this, cAffectData);
                break;
            case EEventAffectType.EShakeCamera:
                cEventAffect = new ShakeCameraAffect(this, cAffectData);
                break;
        }

        return cEventAffect;
    }
}
