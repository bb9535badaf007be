/*
 * Shows and steers the on-screen aiming guide for one skill at a time. Show builds a range circle
 * and an optional indicator effect from joystick directions and aim assist, then follows the owner
 * through OnPositionChange until Hide. The joystick callbacks update the stored forward and target
 * offset, which GetTargetForward and GetTargetPosition return to the skill that is cast. Offsets
 * are kept in fixed point (×1000) and mirrored in Unity units (×0.001) for placing effects.
 */
using System;
using UnityEngine;

public class SkillIndicator : Singleton<SkillIndicator>
{
    public const string INDICATOR_RANGE_EFFECT = "indicator_Range_1";

    /// <summary>
    /// Aimed direction in fixed point; it is only returned for direction skills.
    /// </summary>
    SVector3 m_sTargetForward;

    /// <summary>
    /// Target position kept relative to the owner, so the target moves with the owner.
    /// </summary>
    SVector3 m_sTargetOffset;

    /// <summary>
    /// The same offset in Unity units, used to place the indicator effect for position skills.
    /// </summary>
    Vector3 m_sViewOffset;

    int m_nTargetId;

    Skill m_cSkill;

    GameObject m_cRangeEffect;

    GameObject m_cIndicatorEffect;

    /// <summary>
    /// The last joystick directions; they are zeroed on release, so Show falls back to the owner's
    /// forward.
    /// </summary>
    Vector3 m_sMoveJoyDir;

    Vector3 m_sSkillJoyDir;

    /// <summary>
    /// Range in thousandths of a Unity unit: the skill's indicator radius if positive, else its
    /// attack distance.
    /// </summary>
    int m_nIndicatorRadius;

    public Skill skill
    {
        get { return m_cSkill;}
    }

    public void Show(Skill cSkill)
    {
        // Only one guide is shown at a time; this drops the old effects and event hook.
        if(m_cSkill != null)
        {
            Hide();
        }

        if(cSkill == null || !cSkill.skillData.mNeedIndicator)
        {
            return;
        }

        m_cSkill = cSkill;

        Unit cOwner = m_cSkill.owner;

        Unit cTargetUnit = null;
        m_nTargetId = 0;

        SVector3 sTargetPos = cOwner.curPosition;
        SVector3 sTargetForward = cOwner.curForward;

        // Direct-indicator skills aim with the skill joystick. Others aim with the move joystick,
        // unless the owner is locked on.
        if (m_cSkill.isDirectIndicator)
        {
            if(m_sSkillJoyDir != Vector3.zero)
            {
                // The factor 1000 matches the ToUnity(0.001f) conversions back.
                sTargetForward = new SVector3(m_sSkillJoyDir, 1000);
            }
        }
        else if(!cOwner.unitLock.isLock)
        {
            if(m_sMoveJoyDir != Vector3.zero)
            {
                sTargetForward = new SVector3(m_sMoveJoyDir, 1000);
            }
        }

        // Aim assist may replace the target unit, position and forward through the refs.
        cSkill.UseAimAssist(ref cTargetUnit, ref sTargetPos, ref sTargetForward);

        if (cTargetUnit != null)
        {
            m_nTargetId = (int)cTargetUnit.id;
        }

        m_sTargetOffset = sTargetPos - cOwner.curPosition;
        m_sViewOffset = m_sTargetOffset.ToUnity(0.001f);
        m_sTargetForward = sTargetForward;

        m_cRangeEffect = Singleton<EffectManager>.instance.Create(INDICATOR_RANGE_EFFECT, false);

        m_nIndicatorRadius = m_cSkill.skillData.mIndicatorRadius > 0 ? m_cSkill.skillData.mIndicatorRadius : m_cSkill.attackDis;

        LineRenderer lineRenderer = m_cRangeEffect.GetComponent<LineRenderer>();
        // Without a LineRenderer, the effect is scaled to the radius. Otherwise a 72-point circle
        // is drawn, 5° apart, in the xz plane; radius 5000 draws at 5 units.
        if (lineRenderer == null)
            m_cRangeEffect.transform.localScale = Vector3.one * m_nIndicatorRadius / 1000f;
        else
        {
            int Segments = 72;
            lineRenderer.positionCount = Segments;
            float angle = 360f / Segments;
            float curRadius = m_nIndicatorRadius / 1000f;
            for (int i = 0; i < Segments; i++)
            {
                float currentAngle = angle * i;
                lineRenderer.SetPosition(i, new Vector3(curRadius * Mathf.Cos(currentAngle * Mathf.Deg2Rad), 0.0f, curRadius * Mathf.Sin(currentAngle * Mathf.Deg2Rad)));
            }
        }

        m_cRangeEffect.transform.position = cOwner.unitView.transform.position;

        if (!string.IsNullOrEmpty(m_cSkill.skillData.mIndicatorEffect))
        {
            m_cIndicatorEffect = Singleton<EffectManager>.instance.Create(m_cSkill.skillData.mIndicatorEffect, false);


            // Position skills place the effect at the target; other skills place it at the owner.
            Vector3 sPos = m_cSkill.paramType == ESkillParamType.ETargetPos ? sTargetPos.ToUnity(0.001f) : cOwner.curPosition.ToUnity(0.001f);
            // Direction skills stretch the effect to the indicator radius; others use the damage
            // radius.
            int nDamageRadius = m_cSkill.paramType == ESkillParamType.ETargetDir ? m_nIndicatorRadius : m_cSkill.skillData.mIndicatorDamageRadius;
            Vector3 sScale = Vector3.one * nDamageRadius / 1000f;

            if (m_cSkill.skillData.mIndicatorWidthScale > 0)
            {
                sScale.x = m_cSkill.skillData.mIndicatorWidthScale / 1000f;
            }

            m_cIndicatorEffect.transform.position = sPos;
            m_cIndicatorEffect.transform.localScale = sScale;
            m_cIndicatorEffect.transform.forward = m_sTargetForward.ToUnity(0.001f);
        }

        // Hide removes this handler, so each Show must be paired with Hide, which Show does
        // itself.
        cOwner.unitView.OnPositionChange += OnUnitMove;
    }

    public void Hide()
    {
        if (m_cSkill == null)
            return;

        Singleton<EffectManager>.instance.Destory(m_cRangeEffect);
        m_cRangeEffect = null;

        Singleton<EffectManager>.instance.Destory(m_cIndicatorEffect);
        m_cIndicatorEffect = null;

        m_cSkill.owner.unitView.OnPositionChange -= OnUnitMove;

        m_cSkill = null;
    }

    public bool IsUsing()
    {
        return null != m_cSkill;
    }

    /// <summary>
    /// Without a shown skill, this falls back to the main hero. Non-direction skills use the
    /// owner's current forward.
    /// </summary>
    public SVector3 GetTargetForward()
    {
        if (m_cSkill == null)
            return Singleton<BattleScene>.instance.mainHero.curForward;

        if (m_cSkill.skillData.mParamType != ESkillParamType.ETargetDir)
            return m_cSkill.owner.curForward;

        return m_sTargetForward;
    }

    public SVector3 GetTargetPosition()
    {
        if (m_cSkill == null)
            return Singleton<BattleScene>.instance.mainHero.curPosition;

        if (m_cSkill.skillData.mParamType != ESkillParamType.ETargetPos)
            return m_cSkill.owner.curPosition;

        // The target is rebuilt from the owner's current position, so it follows any movement
        // since Show.
        return m_cSkill.owner.curPosition + m_sTargetOffset;
    }

    public int GetTargetUnitId()
    {
        // Throws when no skill is shown. It returns the stored id only for unit-target skills.
        if (m_cSkill.skillData.mParamType == ESkillParamType.ETargetUnit)
            return m_nTargetId;

        return 0;
    }

    public void OnJoyMoveStart(Joystick cJoy, bool bIsSkillJoy)
    {
        if(bIsSkillJoy)
            m_sSkillJoyDir = cJoy.joyDir;
        else
            m_sMoveJoyDir = cJoy.joyDir;

        // 重置指示器偏移
        m_sViewOffset = m_sTargetOffset.ToUnity(0.001f);
    }

    public void OnJoyMove(Joystick cJoy, bool bIsSkillJoy)
    {
        // A flag is set only when x or z differ beyond Mathf.Approximately, so repeated identical
        // input doesn't re-aim.
        bool bSetSkillForward = false;
        bool bSetMoveForward = false;
        if (bIsSkillJoy)
        {
            bSetSkillForward = !(Mathf.Approximately(m_sSkillJoyDir.x, cJoy.joyDir.x) && Mathf.Approximately(m_sSkillJoyDir.z, cJoy.joyDir.z));
            m_sSkillJoyDir = cJoy.joyDir;
        }
        else
        {
            bSetMoveForward = !(Mathf.Approximately(m_sMoveJoyDir.x, cJoy.joyDir.x) && Mathf.Approximately(m_sMoveJoyDir.z, cJoy.joyDir.z));
            m_sMoveJoyDir = cJoy.joyDir;
        }

        // Directions are recorded even with no skill shown, so the next Show can use them.
        if (m_cSkill == null)
            return;

        if (m_cSkill.skillData.mParamType == ESkillParamType.ETargetDir)
        {
            if (bSetSkillForward && bIsSkillJoy && m_cSkill.isDirectIndicator)
            {
                m_sTargetForward = new SVector3(cJoy.joyDir, 1000);
                if (null != m_cIndicatorEffect)
                    m_cIndicatorEffect.transform.forward = cJoy.joyDir;
            }

            // 移动方向
            if (bSetMoveForward && !bIsSkillJoy && !m_cSkill.isDirectIndicator && !m_cSkill.owner.unitLock.isLock)
            {
                m_sTargetForward = new SVector3(cJoy.joyDir, 1000);
            }
        }
        else if (m_cSkill.skillData.mParamType == ESkillParamType.ETargetPos && bIsSkillJoy && m_cSkill.isDirectIndicator)
        {

            if (null != m_cIndicatorEffect)
            {
                // 处理摇杆的偏移
                Vector3 dir = new Vector3(cJoy.delta.x, 0, cJoy.delta.y);
                // The drag delta moves the effect by 0.05 units per delta unit, and the offset is
                // then clamped to the radius. For example, radius 5000 with offset length 6 is
                // scaled to length 5.
                Vector3 sTarget = m_cIndicatorEffect.transform.position + dir * 0.05f;
                m_sViewOffset = sTarget - m_cSkill.owner.unitView.transform.position;

                if(m_sViewOffset.magnitude > m_nIndicatorRadius / 1000f)
                {
                    m_sViewOffset.Normalize();
                    m_sViewOffset = m_sViewOffset * m_nIndicatorRadius / 1000f;
                }

                m_cIndicatorEffect.transform.position = m_cSkill.owner.unitView.transform.position + m_sViewOffset;
                // The clamped view offset is written back as the fixed-point offset used by
                // GetTargetPosition.
                m_sTargetOffset = new SVector3(m_sViewOffset, 1000);
            }

        }
    }

    public void OnJoyMoveEnd(Joystick cJoy, bool bIsSkillJoy)
    {
        if (bIsSkillJoy)
            m_sSkillJoyDir = Vector3.zero;
        else
            m_sMoveJoyDir = Vector3.zero;
    }

    /// <summary>
    /// Keeps the range circle on the owner. A direction indicator sits on the unit, and a position
    /// indicator keeps its dragged offset.
    /// </summary>
    void OnUnitMove(UnitView cUnitView)
    {
        m_cRangeEffect.transform.position = cUnitView.transform.position;

        if(m_cSkill.skillData.mParamType == ESkillParamType.ETargetDir)
        {
            if(null != m_cIndicatorEffect)
            {
                m_cIndicatorEffect.transform.position = cUnitView.transform.position;
            }

        }
        else if (m_cSkill.skillData.mParamType == ESkillParamType.ETargetPos)
        {
            if (null != m_cIndicatorEffect)
            {
                m_cIndicatorEffect.transform.position = cUnitView.transform.position + m_sViewOffset;
            }
        }
    }
}
