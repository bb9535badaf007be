/*
 * Client-side display of a game unit. It attaches animation, hang points and hit feedback to the
 * model, and smooths movement and turning between authoritative updates. For movement,
 * SetTargetPosition works out a speed from the horizontal distance and the time left. BeginMove
 * and EndMove mark the start and end of a move, and Update steps toward the target, with a start
 * factor applied during the first part of a move. For turning, SetForward records the remaining
 * angle and its direction, and Update turns by the unit's rotate speed until that angle is used
 * up. Init must run first, because nearly every method reads the components or the Unit it sets.
 */
using UnityEngine;
using DG.Tweening;
public class UnitView : MonoBehaviour
{
    // 动画
    private UnitAnimation m_cUnitAnimation;
    public UnitAnimation unitAnim { get { return m_cUnitAnimation; } }

    // 挂架
    private UnitHangPoint m_cUnitHangPoint;
    public UnitHangPoint unitHangPoint { get { return m_cUnitHangPoint; } }

    // 被击
    private UnitHit m_cUnitHit;
    public UnitHit unitHit { get { return m_cUnitHit; } }

    // owner
    private Unit m_cUnit;

    // 比例
    private float m_fCurScale;
    /// <summary>
    /// Killed with completion in Clear and ChangeScale, so the scale lands on the tween's end
    /// value.
    /// </summary>
    private Tweener m_cTweener;

    private bool m_bIsMove;
    private float m_fMoveEffectTime;

    private Transform m_cTransform;
    private Renderer[] m_arrRenderer;
    private bool m_bIsActive;

    // 移动
    private Vector3 m_sTargetPos;
    private float m_fMoveSpeed;
    /// <summary>
    /// Multiplies m_fMoveSpeed while m_fCurStartSpeedTime is below m_fStartSpeedTime.
    /// </summary>
    private float m_fStartSpeedFactor;
    private float m_fStartSpeedTime;
    /// <summary>
    /// Time elapsed in the current move. Setting it to m_fStartSpeedTime skips the start phase.
    /// </summary>
    private float m_fCurStartSpeedTime;

    // 旋转
    private Vector3 m_sTargetForward;
    /// <summary>
    /// Degrees still to turn, always stored as a positive value. The direction is kept in
    /// m_bIsClockwise.
    /// </summary>
    private float m_fRemainAngle;
    private bool m_bIsClockwise;
    private bool m_bRotating;

    public delegate void UnitPositionChange(UnitView unit);
    /// <summary>
    /// Raised by SetPosition and by each UpdateMove step, but not on the step that snaps onto the
    /// target.
    /// </summary>
    public event UnitPositionChange OnPositionChange;

    public bool isSelfActive
    {
        get { return m_bIsActive; }
    }

    /// <summary>
    /// Adds an empty UnitHangPoint when the model has none, since its SetActive is called unguarded. The
    /// UnitAnimation instance is reused across Init calls.
    /// </summary>
    public void Init(Unit unit)
    {
        m_cUnit = unit;

        // 初始化动画组件
        Animator anim = GameObjectUtil.FindFirstComponentRecursively<Animator>(gameObject);
        // An existing UnitAnimation is reused and only given the newly found Animator.
        if (m_cUnitAnimation == null)
        {
            m_cUnitAnimation = new UnitAnimation();
        }
        m_cUnitAnimation.Init(anim);

        // 初始化挂架
        m_cUnitHangPoint = gameObject.AddComponentOnce<UnitHangPoint>();

        // 初始化被击
        m_cUnitHit = gameObject.AddComponentOnce<UnitHit>();
        // UnitHit.Init reads this view, so the hit component is set up after m_cUnit and before
        // the renderers are enabled.
        m_cUnitHit.Init(this);

        m_fCurScale = 1.0f;
        transform.localScale = Vector3.one;

        m_cTransform = transform;
        m_arrRenderer = gameObject.GetComponentsInChildren<SkinnedMeshRenderer>();

        // A factor of 1 and a time of 0 turn the start phase off until SetStartSpeedFactor is
        // called.
        m_fStartSpeedFactor = 1;
        m_fStartSpeedTime = 0;

        // The view is forced on directly here, because going through SetActive would return early
        // whenever m_bIsActive was already true.
        m_bIsActive = true;
        m_cUnitHangPoint.SetActive(m_bIsActive);
        for (int i = 0; i != m_arrRenderer.Length; ++i)
        {
            m_arrRenderer[i].enabled = m_bIsActive;
        }
    }

    public void Clear()
    {
        if (m_cTweener != null)
        {
            // Kill(true) completes the tween before it is dropped.
            m_cTweener.Kill(true);
            m_cTweener = null;
        }
        m_cUnit = null;
        m_cUnitHit.Clear();
    }

    public void UpdateScale(float scale)
    {
        m_fCurScale = scale;
        // This is the only caller of ChangeScale, and it always applies the scale at once.
        ChangeScale(scale, true);
    }

    private void ChangeScale(float scale, bool immediately)
    {
        // 先杀死
        if (m_cTweener != null)
        {
            m_cTweener.Kill(true);
            m_cTweener = null;
        }
        if (immediately)
        {
            transform.localScale = new Vector3(scale, scale, scale);
        }
        else
        {
            transform.DOScale(new Vector3(scale, scale, scale), 1);
        }
    }

    public void Update()
    {
        UpdateMove();
        UpdateRotate();
    }

    public void SetPosition(Vector3 sPos)
    {
        // Setting the target and the actual position together leaves UpdateMove no distance to
        // cover, so the unit stays put.
        m_sTargetPos = transform.position = sPos;

        if (OnPositionChange != null)
        {
            OnPositionChange(this);
        }
    }

    public void SetForward(Vector3 sForward, bool bImmediately = false)
    {
        if (bImmediately)
        {
            transform.forward = sForward;
            // Clearing the flag stops a turn in progress from later overriding this forward.
            m_bRotating = false;
        }
        else
        {
            m_sTargetForward = sForward;
            // The angle is measured about the up axis. For example, turning from forward (0,0,1)
            // to (1,0,0) gives +90, so the turn is clockwise with 90 degrees remaining.
            m_fRemainAngle = Vector3.SignedAngle(m_cTransform.forward, sForward, Vector3.up);
            m_bIsClockwise = m_fRemainAngle > 0.0f;
            m_fRemainAngle = Mathf.Abs(m_fRemainAngle);
            m_bRotating = true;
        }
    }

    public void BeginMove(bool bIsNormalMove, int nSpeed)
    {
        // A normal move starting from rest restarts the start phase at 0. A move that is already
        // running, or one that is not normal, is set past that phase.
        m_fCurStartSpeedTime = !m_bIsMove && bIsNormalMove ? 0.0f : m_fStartSpeedTime;
        m_bIsMove = true;

        // 非正常移动, 则本次移动不会移动(非客户端表现控制的移动), 目前SkillMove属于此类型. 不需要播放移动动作.
        if (!bIsNormalMove)
        {
            return;
        }

        // 速度翻倍时动作播放速度翻倍
        float speed = 1;
        // There are only two animation rates: 1, and 2 when nSpeed is above
        // GlobalLogic.VALUE_5000.
        if (nSpeed > GlobalLogic.VALUE_5000)
        {
            speed = 2;
        }
        m_cUnitAnimation.SetFloat("speed", speed);
    }

    public void ChangeSpeed(bool bIsNormalMove, int nSpeed)
    {
        // 非正常移动, 则本次移动不会移动(非客户端表现控制的移动), 目前SkillMove属于此类型. 不需要更改移动动作.
        if (!bIsNormalMove || !m_bIsMove)
        {
            // The call is ignored when no move is under way, so a speed change cannot start the
            // run animation.
            return;
        }

        // 速度翻倍时动作播放速度翻倍
        float speed = 1;
        if (nSpeed > GlobalLogic.VALUE_5000)
        {
            speed = 2;
        }
        m_cUnitAnimation.SetFloat("speed", speed);
    }

    public void EndMove(bool bIsNormalMove, Vector3 sEndPos)
    {
        m_bIsMove = false;

        // 非正常移动, 则本次移动不会移动(非客户端表现控制的移动), 目前SkillMove属于此类型.
        if (bIsNormalMove)
        {
            m_cUnitAnimation.SetFloat("speed", 0.0f);
            // Moving the elapsed time to the end of the start phase means no further start factor
            // applies to this move.
            m_fCurStartSpeedTime = m_fStartSpeedTime;

            // 将目标位置设置为服务器传过来的位置，以修正和服务器的误差
            m_sTargetPos = sEndPos;
        }
        else
        {
            // A move that is not normal jumps straight to the end position and raises
            // OnPositionChange.
            SetPosition(sEndPos);
        }
    }

    public void Die()
    {
        m_bIsMove = false;
        m_cUnitAnimation.ResetTrigger();
        m_cUnitAnimation.SetTrigger("die");

        // Death clears the hit tint and stops blinking.
        m_cUnitHit.Reset();
    }

    public void Revive()
    {
        m_cUnitAnimation.ResetParam();
        m_cUnitAnimation.PlayAnim("Idle");
    }

    public void OnHit()
    {
        m_cUnitHit.OnHit();
    }

    public void OnStraight()
    {
        // 眩晕锁技能霸体
        if (m_cUnit.unitBuff.CheckActionState((int)EActionState.EAS_HeroHardness))
        {
            // While the unit has EAS_HeroHardness, neither the straight reaction nor its end
            // trigger is played.
            return;
        }

        m_cUnitAnimation.ResetTrigger();
        m_cUnitAnimation.SetTrigger("straight");
    }

    public void OnStraightEnd()
    {
        // 眩晕锁技能霸体
        if (m_cUnit.unitBuff.CheckActionState((int)EActionState.EAS_HeroHardness))
        {
            return;
        }

        m_cUnitAnimation.SetTrigger("straight_end");
    }

    public void SetBlink(bool blink)
    {
        m_cUnitHit.SetBlink(blink);
    }

    // 获取当前Active
    public bool IsActive()
    {
        return m_bIsActive;
    }

    // 设置Active
    public void SetActive(bool bEnable)
    {
        // Renderers and hang points are touched only when the state changes.
        if (IsActive() == bEnable)
        {
            return;
        }

        m_bIsActive = bEnable;
        m_cUnitHangPoint.SetActive(m_bIsActive);
        for (int i = 0; i != m_arrRenderer.Length; ++i)
        {
            m_arrRenderer[i].enabled = m_bIsActive;
        }
    }

    // 透明度
    public void SetAlpha(float fValue)
    {
        for (int i = 0; i != m_arrRenderer.Length; ++i)
        {
            Renderer rend = m_arrRenderer[i];
            // Each renderer gets its own material copy, and only its first material's _TintColor
            // alpha is changed.
            Material mat = rend.material;
            Color color = mat.GetColor("_TintColor");
            color.a = fValue;
            mat.SetColor("_TintColor", color);
        }
    }

    // 设置移动
    public void SetTargetPosition(Vector3 sTargetPos, float fTime)
    {
        // The time is converted by the frame-sync time scale. For example, 0.5 s at timeScale 2
        // becomes 0.25 s, so the move keeps pace with the simulation.
        fTime /= Singleton<FrameSyncSys>.instance.timeScale;
        m_sTargetPos = sTargetPos;
        // The target keeps the current height, so smoothed movement is horizontal only.
        m_sTargetPos.y = m_cTransform.position.y;
        if (CMath.IsZero(fTime))
        {
            // An instant move uses the unflattened sTargetPos, so it does take the target's y.
            SetPosition(sTargetPos);
        }
        else
        {
            Vector3 deltaPos = m_sTargetPos - m_cTransform.position;
            deltaPos.y = 0;
            // For example, 3 units to cover in 0.5 s gives a speed of 6 per second.
            m_fMoveSpeed = deltaPos.magnitude / fTime;
        }
    }

    // 设置起步速度系数和时间
    public void SetStartSpeedFactor(float factor, float time)
    {
        m_fStartSpeedFactor = factor;
        m_fStartSpeedTime = time;
    }

    // 更新位置
    private void UpdateMove()
    {
        if (!m_bIsMove)
        {
            return;
        }

        // 判断是否到达
        Vector3 deltaPos = m_sTargetPos - m_cTransform.position;
        // Arrival is judged on x and z only; any difference in y is ignored.
        if (CMath.IsZero(deltaPos.x) && CMath.IsZero(deltaPos.z))
        {
            return;
        }

        deltaPos.y = 0;
        float moveSpeed = m_fMoveSpeed;
        m_fCurStartSpeedTime += Time.deltaTime;
        // For example, with factor 0.5 and start time 0.3, the first 0.3 s of a move run at half
        // speed.
        if (m_fCurStartSpeedTime < m_fStartSpeedTime)
        {
            moveSpeed = m_fMoveSpeed * m_fStartSpeedFactor;
        }

        float distance = moveSpeed * Time.deltaTime;
        // Squared lengths are compared to avoid a square root. If this frame's step would reach or
        // pass the target, the unit snaps onto it.
        if (deltaPos.sqrMagnitude <= distance * distance)
        {
            // 说明将要越过目标, 直接设置位置
            m_cTransform.position = m_sTargetPos;
            // The return skips the OnPositionChange call below.
            return;
        }

        Vector3 remain = distance * deltaPos.normalized;
        m_cTransform.position += remain;

        if (OnPositionChange != null)
        {
            OnPositionChange(this);
        }
    }

    // 更新转向
    private void UpdateRotate()
    {
        if (m_bRotating)
        {
            if (!CMath.IsZero(m_fRemainAngle))
            {
                // AngleAxis takes degrees, so rotateSpeed is in degrees per second.
                float fAngle = Time.deltaTime * m_cUnit.unitAttr.rotateSpeed;
                // For example, with 10 degrees left, a speed of 360 and a frame of 0.033 s, the
                // step of about 11.9 is cut to 10.
                if (m_fRemainAngle > 0.0f && m_fRemainAngle < fAngle)
                {
                    fAngle = m_fRemainAngle;
                }
                m_fRemainAngle -= fAngle;

                Quaternion q;
                if (m_bIsClockwise)
                {
                    // A positive signed angle means turning about +up, so clockwise uses up and
                    // the other direction uses -up.
                    q = Quaternion.AngleAxis(fAngle, Vector3.up);
                }
                else
                {
                    q = Quaternion.AngleAxis(fAngle, -Vector3.up);
                }

                m_cTransform.forward = q * m_cTransform.forward;
            }
            else
            {
                // Once the remaining angle is about zero, the forward snaps exactly onto the
                // target, which clears any drift built up by the small steps.
                m_cTransform.forward = m_sTargetForward;
                m_bRotating = false;
            }
        }
    }
}
