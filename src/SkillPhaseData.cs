/*
 * One skill phase: movement and turning permissions, cast conditions, timed events, early-end
 * conditions and end events.
 */
using System.Collections.Generic;

/// <summary>
/// 技能阶段数据
/// </summary>
public class SkillPhaseData{
    public bool mCanMove = true;
    public bool mCanForward = true;
	public List<SkillConditionData> mLstCastCondition;		//使用条件
	public List<SkillEventData>		mLstEventData;			//事件
	public List<SkillConditionData> mLstEarlyEndCondition;	//提前结束条件
	public List<SkillEventData>		mLstEndEventData;		//结束事件
}
