using System.Collections.Generic;

/// <summary>
/// 事件影响类型
/// </summary>
public class EventAffectData {
    /// <summary>
    /// mType decides how the preload step reads mParamer1..4. For EEffect, mParamer1 is an effect
    /// name string. For EAddBuff, all four slots are unboxed as int buff ids, so none of them may
    /// be null.
    /// </summary>
    public EEventAffectType mType;			//事件影响类型
	public EAffectTargetType mTargetType;   //影响目标类型
	public object mParamer1;				//条件参数
	public object mParamer2;				//条件参数
	public object mParamer3;				//条件参数
    public object mParamer4;				//条件参数
}
/// <summary>
/// 技能事件数据
/// </summary>
public class SkillEventData{
    /// <summary>
    /// The boxed types in mParamer1..10 depend on mType. Preloading unboxes mParamer1 as a string
    /// for effect and fly types, and mParamer6 for ECreateFlyPosition. mLstAffectData must not be
    /// null, because preloading iterates it without a check.
    /// </summary>
    public ESkillEventType mType;								//技能阶段条件类型
	public int mStartTime;		
	public object mParamer1;				//条件参数
	public object mParamer2;				//条件参数
	public object mParamer3;				//条件参数
    public object mParamer4;				//条件参数
    public object mParamer5;				//条件参数
    public object mParamer6;				//条件参数
    public object mParamer7;				//条件参数
    public object mParamer8;				//条件参数
    public object mParamer9;				//条件参数
    public object mParamer10;				//条件参数
    public List<EventAffectData> mLstAffectData;
    public string mDesc;
}
