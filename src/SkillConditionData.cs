/// <summary>
/// 技能使用条件数据
/// </summary>
public class SkillConditionData{
    /// <summary>
    /// The meaning and boxed type of each mParamer slot depend on mType. Each condition class
    /// unboxes them with direct casts, so a wrong type in config throws at construction.
    /// </summary>
    public ESkillConditionType mType;
	public bool	 mInvert;				//对结果是否要反相
	public object mParamer1;				//条件参数
	public object mParamer2;				//条件参数
	public object mParamer3;				//条件参数
    public object mParamer4;				//条件参数
}
