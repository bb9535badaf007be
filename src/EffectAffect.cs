/*
 * Spawns a visual effect on a hang point of the unit passed in for ESkillTarget, or of the skill
 * owner otherwise. When the hang point has no transform, Execute places, orients and scales the
 * effect itself. The direction from the skill owner to that unit drives the optional facing and
 * the optional pull-back by the unit's radius.
 */
using UnityEngine;

public class EffectAffect : EventAffectBase
{
    private string m_strEffectName;
    private string m_strHangPoint;
    private bool m_bOffsetUnitRadius;
    private bool m_bOffsetUnitForward;

    public EffectAffect(SkillEventBase cSkillEvent, EventAffectData cAffectData) : base(cSkillEvent, cAffectData)
    {
        m_strEffectName = (string)cAffectData.mParamer1;
        m_strHangPoint = (string)cAffectData.mParamer2;
        m_bOffsetUnitRadius = cAffectData.mParamer3 == null ? false : (bool)cAffectData.mParamer3;
        m_bOffsetUnitForward = cAffectData.mParamer4 == null ? false : (bool)cAffectData.mParamer4;
    }

    public override void Execute(Unit cUnit)
    {
        Unit ownnerUnit = m_eAffectTargetType == EAffectTargetType.ESkillTarget ? cUnit : m_cSkillEvent.skill.owner;
        Transform hangT = ownnerUnit.unitView.unitHangPoint.GetTransform(m_strHangPoint); 
        GameObject goEffect = Singleton<EffectManager>.instance.Create(m_strEffectName, true, hangT);

        Unit skillOwner = m_cSkillEvent.skillPhase.skill.owner;
        SVector3 forward = ownnerUnit.curPosition - skillOwner.curPosition;
        forward.Normalize();
        // If the unit is the skill owner or shares its position, the normalized vector is zero, so
        // the owner's facing is used instead.
        if (forward == SVector3.zero)
            forward = skillOwner.curForward;
        if (null == hangT)
        {
            SVector3 worldPos = ownnerUnit.unitView.unitHangPoint.GetPosition(m_strHangPoint, ownnerUnit.curPosition,
                ownnerUnit.curForward, ownnerUnit.localScale);
            goEffect.transform.position = worldPos.ToUnity();
            if (m_bOffsetUnitForward)
            {
                goEffect.transform.forward = forward.ToUnity();
            }
            // localScale is divided by 1000, so a value of 1500 gives a uniform scale of 1.5.
            float effectScale = ownnerUnit.localScale / 1000f;
            goEffect.transform.localScale = new Vector3(effectScale, effectScale, effectScale);
        }
        else if (m_bOffsetUnitForward)
        {
            goEffect.transform.forward = forward.ToUnity();
        }

        //特效偏移一段距离
        if (m_bOffsetUnitRadius)
        {
            float meter = ownnerUnit.radius / 1000f;
            // Moving against the forward direction shifts the effect back toward the skill owner;
            // for example, radius 500 moves it 0.5 units.
            goEffect.transform.position += -(forward.ToUnity() * meter);
        }
    }
}
