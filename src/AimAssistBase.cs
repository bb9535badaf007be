/// <summary>
/// Base for skill aim assists: it keeps the skill and the assist type from the data. Its Use
/// returns false and leaves the ref arguments untouched; LockAimAssist overrides it to retarget.
/// </summary>
public class AimAssistBase
{
    protected EAimAssistType m_eAimAssistType;
    protected Skill m_cSkill;
    public AimAssistBase(Skill skill, SkillAimAssistData cAimAssistData)
    {
        m_cSkill = skill;
        m_eAimAssistType = cAimAssistData.mType;
    }
    public EAimAssistType aimAssistType
    {
        get
        {
            return m_eAimAssistType;
        }
    }
    public Skill skill
    {
        get
        {
            return m_cSkill;
        }
    }
    public virtual bool Use(ref Unit unit, ref SVector3 sTargetPos, ref SVector3 sTargetDir)
    {
        return false;
    }
}
