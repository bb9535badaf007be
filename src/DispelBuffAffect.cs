/// <summary>
/// 驱散buff
/// </summary>
public class DispelBuffAffect : EventAffectBase
{
    /// <summary>
    /// Four buff affect categories to remove. ENone marks an unused slot and is set whenever the
    /// matching parameter is null or empty.
    /// </summary>
    private EBuffAffectType m_eBuffAffectType1;
    private EBuffAffectType m_eBuffAffectType2;
    private EBuffAffectType m_eBuffAffectType3;
    private EBuffAffectType m_eBuffAffectType4;
    public DispelBuffAffect(SkillEventBase cSkillEvent, EventAffectData cAffectData) : base(cSkillEvent, cAffectData)
    {
        // Each parameter holds an EBuffAffectType member name. System.Enum.Parse matches it
        // case-sensitively and throws if the name is not a member, so a misspelt config fails
        // construction.
        string str = (string)cAffectData.mParamer1;
        if (!string.IsNullOrEmpty(str))
        {
            m_eBuffAffectType1 = (EBuffAffectType)System.Enum.Parse(typeof(EBuffAffectType), str);
        }
        else
        {
            m_eBuffAffectType1 = EBuffAffectType.ENone;
        }

        str = (string)cAffectData.mParamer2;
        if (!string.IsNullOrEmpty(str))
        {
            m_eBuffAffectType2 = (EBuffAffectType)System.Enum.Parse(typeof(EBuffAffectType), str);
        }
        else
        {
            m_eBuffAffectType2 = EBuffAffectType.ENone;
        }

        str = (string)cAffectData.mParamer3;
        if (!string.IsNullOrEmpty(str))
        {
            m_eBuffAffectType3 = (EBuffAffectType)System.Enum.Parse(typeof(EBuffAffectType), str);
        }
        else
        {
            m_eBuffAffectType3 = EBuffAffectType.ENone;
        }

        str = (string)cAffectData.mParamer4;
        if (!string.IsNullOrEmpty(str))
        {
            m_eBuffAffectType4 = (EBuffAffectType)System.Enum.Parse(typeof(EBuffAffectType), str);
        }
        else
        {
            m_eBuffAffectType4 = EBuffAffectType.ENone;
        }
    }

    public override void Execute(Unit cUnit)
    {
        // Removal acts on the unit passed in for ESkillTarget and on the skill owner for every
        // other target type.
        Unit unit = m_eAffectTargetType == EAffectTargetType.ESkillTarget ? cUnit : m_cSkillEvent.skill.owner;
        // Each non-empty slot calls RemoveByAffect once, in slot order; naming a category in two
        // slots calls the removal twice for it.
        if (m_eBuffAffectType1 != EBuffAffectType.ENone)
        {
            unit.unitBuff.RemoveByAffect(m_eBuffAffectType1);
        }
        if (m_eBuffAffectType2 != EBuffAffectType.ENone)
        {
            unit.unitBuff.RemoveByAffect(m_eBuffAffectType2);
        }
        if (m_eBuffAffectType3 != EBuffAffectType.ENone)
        {
            unit.unitBuff.RemoveByAffect(m_eBuffAffectType3);
        }
        if (m_eBuffAffectType4 != EBuffAffectType.ENone)
        {
            unit.unitBuff.RemoveByAffect(m_eBuffAffectType4);
        }
    }
}
