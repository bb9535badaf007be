using System.Collections.Generic;

/// <summary>
/// 技能数据
/// </summary>
public class SkillData  {
	/// <summary>
	/// mId must be unique across loaded skills, because Add rejects duplicates and keeps the first
	/// one. Preloading iterates mLstPhaseData without a null check.
	/// </summary>
	public int  mId;
	public string mName;
	public int	mBeforeAtkTime;				//前摇
	public int	mBackswingAtkTime;				//后摇
    public int mAttackDistance;             //攻击范围
    public int mPriority = 1;               //优先级
    public int mMaxLevel = 1;               //最大技能等级
    public bool mBreakByPriority;           //优先级高的技能打断低的技能
    public EConsumeType mConsumeType;       //技能消耗方
    public string mConsume;                 //技能消耗值
    public bool mNeedIndicator = true;      //是否需要指示标
    /// <summary>
    /// The cost and cooldown fields are kept as strings, not numbers.
    /// </summary>
    public string mCd;                      //技能cd时间
    public bool mIsEndCD;                   //是否结束产生CD时间
    public ESkillParamType mParamType;      //技能参数
    public ECastType mCastType;             //施法方式
    public bool mForwardImmediately = true; //是否需要瞬时转向
	public string mIndicatorEffect;			//指示标特效
	public int  mIndicatorRadius;			//指示标半径
	public int  mIndicatorDamageRadius;		//指示标伤害显示半径
    public int mIndicatorWidthScale;        //指示标宽度缩放比例
	public List<SkillPhaseData> mLstPhaseData;
    public List<SkillAimAssistData> mLstAimAssistData;   //瞄准辅助数据
}
