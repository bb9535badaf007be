/// <summary>
/// 使用技能条件基类
/// </summary>
public class SkillConditionBase  {
	protected ESkillConditionType	m_eConditionType;
	protected Skill					m_cSkill;
	protected Unit					m_cOwner;
	protected SkillConditionData	m_cConditionData;
    protected bool                  m_bInvert;          //对结果是否要反相
	/// <summary>
	/// Takes the skill from the phase and the owner from that skill, so the phase must already have
	/// its skill set.
	/// </summary>
	public SkillConditionBase(SkillPhase cSkillPhase,SkillConditionData cConditionData ) {
		m_eConditionType  =  cConditionData.mType;
        m_bInvert         =  cConditionData.mInvert;
		m_cConditionData  = cConditionData;
		m_cSkill		  =	 cSkillPhase.skill;
		m_cOwner		  = m_cSkill.owner;
	}
	/// <summary>
	/// Gets the type of the condition.
	/// </summary>
	/// <value>The type of the condition.</value>
	public ESkillConditionType conditionType {
		get { return m_eConditionType; }
	}
	public Skill skill {
		get{ return m_cSkill; }
	}
	public Unit owner { 
		get{ return m_cOwner; }
	}
	public virtual void Begin(){ //开启时执行

	}
	public virtual void End(){//关闭时执行

	}
	/// <summary>
	/// Callers test through IsMeet; subclasses override only Check, and the configured mInvert
	/// flips its result here.
	/// </summary>
	public bool IsMeet(){
        if (m_bInvert)
        {
            return !Check();
        }
        else
        {
            return Check();
        }
	}
	/// <summary>
	/// The default is met, so a plain base condition always passes, or with mInvert set never
	/// passes.
	/// </summary>
	protected virtual bool Check(){
		return true;
	}
}
