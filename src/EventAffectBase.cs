/*
 * Base for the effects a skill event applies. It records the owning event, the affect type and the
 * target type from the data, plus an index set through InitIndex. Subclasses override Execute,
 * which does nothing here; several of them act on the passed unit for ESkillTarget and on the
 * skill owner otherwise.
 */
using UnityEngine;

public class EventAffectBase
{
    protected EEventAffectType m_eAffectType;
    protected EAffectTargetType m_eAffectTargetType;
    protected SkillEventBase m_cSkillEvent;
    protected int m_nIndex;
    public EventAffectBase(SkillEventBase cSkillEvent, EventAffectData cAffectData)
    {
        m_cSkillEvent = cSkillEvent;
        m_eAffectType = cAffectData.mType;
        m_eAffectTargetType = cAffectData.mTargetType;
    }
    public EEventAffectType affectType
    {
        get
        {
            return m_eAffectType;
        }
    }
    public EAffectTargetType affectTargetType
    {
        get
        {
            return m_eAffectTargetType;
        }
    }
    public SkillEventBase skillEvent
    {
        get
        {
            return m_cSkillEvent;
        }
    }

    public int index
    {
        get
        {
            return m_nIndex;
        }
    }

    /// <summary>
    /// HpAffect builds its formula name from this index, which stays 0 unless set before Execute.
    /// </summary>
    public void InitIndex(int index)
    {
        m_nIndex = index;
    }

    public virtual void Execute(Unit cUnit)
    {

    }
}
