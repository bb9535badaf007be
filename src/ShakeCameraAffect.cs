/*
 * Shakes the chase camera with the configured time, range and speed when a skill event fires. It
 * acts only when the skill's owner is the local main hero, so other units' skills never shake this
 * camera.
 */
using UnityEngine;

public class ShakeCameraAffect : EventAffectBase
{
    protected int m_nShakeTime;
    protected int m_nShakeRange;
    protected int m_nShakeSpeed;
    public ShakeCameraAffect(SkillEventBase cSkillEvent, EventAffectData cAffectData) : base(cSkillEvent, cAffectData)
	{
        m_nShakeTime = (int)cAffectData.mParamer1;
        m_nShakeRange = (int)cAffectData.mParamer2;
        m_nShakeSpeed = (int)cAffectData.mParamer3;
	}
	
    public override void Execute(Unit cUnit)
    {
        if (m_cSkillEvent.skill.owner == Singleton<BattleScene>.instance.mainHero)
        {
            Singleton<ChaseCamera>.instance.Shake(m_nShakeTime, m_nShakeRange, m_nShakeSpeed);
        }
    }
}
