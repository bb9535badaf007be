/// <summary>
/// Grants up to four buffs when a skill event fires. The constructor reads one buff id from each of
/// the four affect parameters. Execute applies the buffs to the unit it is given when the target
/// type is ESkillTarget, and to the skill's owner otherwise. An id of zero or below leaves its slot
/// empty, and each added buff gets a fresh id from PvpTool.GenerateBuffId and is passed the skill.
/// </summary>
public class AddBuffAffect : EventAffectBase
{
    private int m_nBuffId1;
    private int m_nBuffId2;
    private int m_nBuffId3;
    private int m_nBuffId4;
    public AddBuffAffect(SkillEventBase cSkillEvent, EventAffectData cAffectData) : base(cSkillEvent, cAffectData)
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
            unit.unitBuff.Add(PvpTool.GenerateBuffId(), m_nBuffId1, m_cSkillEvent.skill);
        }
        if (m_nBuffId2 > 0)
        {
            unit.unitBuff.Add(PvpTool.GenerateBuffId(), m_nBuffId2, m_cSkillEvent.skill);
        }
        if (m_nBuffId3 > 0)
        {
            unit.unitBuff.Add(PvpTool.GenerateBuffId(), m_nBuffId3, m_cSkillEvent.skill);
        }
        if (m_nBuffId4 > 0)
        {
            unit.unitBuff.Add(PvpTool.GenerateBuffId(), m_nBuffId4, m_cSkillEvent.skill);
        }
    }
}
