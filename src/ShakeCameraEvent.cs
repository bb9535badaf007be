/*
 * Shakes the chase camera once, using a time, range and speed taken from parameters 1 to 3.
 */
using UnityEngine;

public class ShakeCameraEvent : SkillEventBase
{
	protected int m_nShakeTime;		// 颤抖时间(毫秒)
	protected int m_nShakeRange;	// 颤抖范围(SkillParamConvert.unit_dis)
	protected int m_nShakeSpeed;	// 颤抖速度(SkillParamConvert.unit_dis)

    public ShakeCameraEvent(SkillPhase cSkillPhase, SkillEventData cEventData) : base(cSkillPhase, cEventData)
    {
		m_nShakeTime  = (int)cEventData.mParamer1;
		m_nShakeRange = (int)cEventData.mParamer2;
		m_nShakeSpeed = (int)cEventData.mParamer3;
    }

    public override void Start()
    {
		// The shake runs only when the owner is the main hero, so other units' skills leave this
		// camera still. The event ends right away either way.
		if( m_cOwner == Singleton<BattleScene>.instance.mainHero )
		{
			Singleton<ChaseCamera>.instance.Shake(m_nShakeTime, m_nShakeRange, m_nShakeSpeed);
		}

        End();
    }
}
