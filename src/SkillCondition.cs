#region 输入施法方式条件
/// <summary>
/// 输入施法方式条件
/// </summary>
public class InputCastCondition : SkillConditionBase {
	private ECastType m_eCastType;
	private bool m_bIsMeet;
	public InputCastCondition(SkillPhase cSkillPhase,SkillConditionData cConditionData) : base(cSkillPhase,cConditionData) {
		m_eCastType = (ECastType)cConditionData.mParamer1;
	}
	/// <summary>
	/// Subscribes and clears the flag, so the condition stays unmet until an OnSkillInputCast event
	/// carries the ECastType read from mParamer1.
	/// </summary>
	public override void Begin(){
		Singleton<EventSys>.instance.AddEvent(EEventType.OnSkillInputCast, new EventHandler(OnSkillInputCast), EventEntry.EntryPriority.NORMAL);
		m_bIsMeet = false;
	}
	private void OnSkillInputCast(int nEventId, object args){
		ECastType eCastType = (ECastType)args;
		// A match latches the flag; later non-matching casts do not clear it, only Begin or End
		// do.
		if (eCastType == m_eCastType) {
			m_bIsMeet = true;
		}
	}
	protected override bool Check(){
		return m_bIsMeet;
	}
	public override void End(){
		// Unsubscribes the handler and clears the latch, so a reopened condition starts unmet
		// again.
		Singleton<EventSys>.instance.RemoveEvent(EEventType.OnSkillInputCast, new EventHandler(OnSkillInputCast));
		m_bIsMeet = false;
	}
}
#endregion

#region 技能释放次数条件
/// <summary>
/// 技能释放次数条件
/// </summary>
public class SkillCastTimesCondition : SkillConditionBase {
	private EConditionCompareType m_eCompareType;
	private int m_nSkillId;
	private int m_nTimes;
	private int m_nCurTimes;
	public SkillCastTimesCondition(SkillPhase cSkillPhase,SkillConditionData cConditionData) : base(cSkillPhase,cConditionData) {
		// The three parameters are the compare type, the skill id whose casts are counted, and the
		// threshold.
		m_eCompareType = (EConditionCompareType)cConditionData.mParamer1;
		m_nSkillId     = (int)cConditionData.mParamer2;
		m_nTimes       = (int)cConditionData.mParamer3;
	}
	/// <summary>
	/// The count restarts at zero on every Begin, so it covers only casts of m_nSkillId seen while
	/// this condition is open.
	/// </summary>
	public override void Begin(){
		m_cOwner.unitAttack.OnSkillStart += new UnitAttack.UnitAttackHandler(OnSkillStart);
		m_nCurTimes = 0;
	}
	protected override bool Check(){
		if (m_eCompareType == EConditionCompareType.Equal) {
			return m_nCurTimes == m_nTimes;
		}
		if (m_eCompareType == EConditionCompareType.Great) {
			return m_nCurTimes > m_nTimes;
		}
		// Any compare type other than Equal and Great falls through to less-than. Example:
		// m_nTimes 2 with Great is met from the third counted cast on.
		return m_nCurTimes < m_nTimes;
	}
	private void OnSkillStart(Skill cSkill){
		if (cSkill.id == m_nSkillId) {
			++m_nCurTimes;
		}
	}
	public override void End(){
		// A delegate built from the same instance method removes the one added in Begin, since C#
		// delegate equality compares target and method.
		m_cOwner.unitAttack.OnSkillStart -= new UnitAttack.UnitAttackHandler(OnSkillStart);
	}
}
#endregion
