/*
 * Turns the owner to the skill's target direction once at Start, instantly or not according to
 * parameter 1, then ends in the same call.
 */
using UnityEngine;


public class SetTargetDirEvent : SkillEventBase
{
    private bool m_bImmediately;

    public SetTargetDirEvent(SkillPhase cSkillPhase, SkillEventData cEventData)
        : base(cSkillPhase, cEventData)
    {
        m_bImmediately = (bool)cEventData.mParamer1;
    }

    public override void Start()
    {
        m_cOwner.SetForward(m_cSkill.targetDir, m_bImmediately, EForwardType.ESkill);
        End();
    }
}
