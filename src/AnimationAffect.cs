/*
 * Fires the animator trigger named by the first parameter on the unit passed in for ESkillTarget,
 * or on the skill owner otherwise. Units without a view are skipped.
 */
using UnityEngine;

public class AnimationAffect : EventAffectBase
{
    private string m_sAnimName;
    public AnimationAffect(SkillEventBase cSkillEvent, EventAffectData cAffectData) : base(cSkillEvent, cAffectData)
    {
        m_sAnimName = (string)cAffectData.mParamer1;
    }

    public override void Execute(Unit cUnit)
    {
        Unit unit = m_eAffectTargetType == EAffectTargetType.ESkillTarget ? cUnit : m_cSkillEvent.skill.owner;
        if (null != unit.unitView)
        {
            unit.unitView.unitAnim.SetTrigger(m_sAnimName);
        }
    }
}
