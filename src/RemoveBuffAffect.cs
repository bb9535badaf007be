/// <summary>
/// Removes up to four buffs by resource id when a skill event fires: from the passed unit for
/// ESkillTarget and from the skill owner otherwise. Ids come from the four parameters, and an id of
/// zero or below is skipped. Each remaining id calls RemoveByResId once, in parameter order.
/// </summary>
public class RemoveBuffAffect : EventAffectBase
{
    private int m_nBuffId1;
    private int m_nBuffId2;
    private int m_nBuffId3;
    private int m_nBuffId4;
    public RemoveBuffAffect(SkillEventBase cSkillEvent, EventAffectData cAffectData) : base(cSkillEvent, cAffectData)
    {
        m_nBuffId1 = (int)cAffectData.mParamer1;
        m_nBuffId2 = (int)cAffectData.mParamer2;
        m_nBuffId3 = (int)cAffectData.mParamer3;
        m_nBuffId4 = (int)cAffectData.mParamer4;
    }

    public override void Execute(Unit cUnit)
    {
        Unit unit = m_eAffectTargetType == EAffectTargetType.ESkillTarget ? cUnit : m_cSkillEvent.skill.owner;
        if (m_nBuffId1 > 0)
        {
            unit.unitBuff.RemoveByResId(m_nBuffId1);
        }
        if (m_nBuffId2 > 0)
        {
            unit.unitBuff.RemoveByResId(m_nBuffId2);
        }
        if (m_nBuffId3 > 0)
        {
            unit.unitBuff.RemoveByResId(m_nBuffId3);
        }
        if (m_nBuffId4 > 0)
        {
            unit.unitBuff.RemoveByResId(m_nBuffId4);
        }
    }
}
