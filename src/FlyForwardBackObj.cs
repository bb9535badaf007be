/*
 * A projectile that flies from its owner's hang point for the skill's attack distance, then turns
 * and flies back to where it started. OnInit aims through the effect that InitView creates, so
 * InitView must run first. Update calls base.Update first. It starts the return leg once the hurt
 * count reaches m_nMaxHurtCount and ends the projectile when the return leg reaches the origin.
 */
using UnityEngine;

/// <summary>
/// 前飞后退飞行道具
/// </summary>
public class FlyForwardBackObj : FlyObjBase
{
    private int m_nObjWidth;
    private int m_nAngleOffset;
    private bool m_bUseHangPointDir;
    /// <summary>
    /// 往返时是否检测
    /// </summary>
    private bool m_bBackCheck;

    private SVector3 m_sFlyDir;
    private SVector3 m_sTargetPos;
    private SVector3 m_sOrignPos;
    /// <summary>
    /// Distance flown in the current leg; m_nDeltaFlyDis is the last step's length and m_nDistance
    /// is the current leg's length.
    /// </summary>
    private int m_nAccumulateDis;
    private int m_nDeltaFlyDis;
    private bool m_bIsEnd;

    private bool m_bBack;
    private int m_nDistance;

    private GameObject m_cEffect;

    public FlyForwardBackObj() : base()
    { 
    }

    public override void OnInit()
    {
        m_nObjWidth = (int)m_cEventData.mParamer7;
        m_nAngleOffset = (int)m_cEventData.mParamer8;
        m_bUseHangPointDir = (bool)m_cEventData.mParamer9;
        m_bBackCheck = (bool)m_cEventData.mParamer10;
        if (m_bUseHangPointDir)
        {
            m_sFlyDir = m_cOwner.unitView.unitHangPoint.GetForward(m_strHangPoint, m_cOwner.curPosition, m_cOwner.curForward);
        }
        else
        {
            m_sFlyDir = m_cSkill.targetDir;
        }
        // A random yaw between -m_nAngleOffset and m_nAngleOffset is applied around the up axis;
        // zero or negative values give no spread.
        if (m_nAngleOffset > 0)
        {
            //随机值
            int randDirAngle = PvpTool.Random(-m_nAngleOffset, m_nAngleOffset);
            //绕y轴旋转
            SQuaternion cQuat = SQuaternion.AngleAxis(randDirAngle, SVector3.up);
            //方向叠加旋转
            m_sFlyDir = cQuat * m_sFlyDir;
        }
        //朝向
        m_sFlyDir.NormalizeXz();
        if (m_sFlyDir != SVector3.zero)
        {
            m_cEffect.transform.forward = m_sFlyDir.ToUnity();
        }
        m_sOrignPos = m_sCurPosition;
        m_sTargetPos = m_sCurPosition + m_cSkill.attackDis * m_sFlyDir / 1000;
        m_nAccumulateDis = 0;
        m_bIsEnd = false;
        m_cFlyObjView.SetTargetPosition(m_sTargetPos.ToUnity(), m_nFlySpeed / 1000F);

        m_bBack = false;
        m_nDistance = m_cSkill.attackDis;
    }

    protected override void InitView()
    {
        m_cEffect = Singleton<EffectManager>.instance.Create(m_strEffectName, false);
        m_sCurPosition = m_cOwner.unitView.unitHangPoint.GetPosition(m_strHangPoint, m_cOwner.curPosition, m_cOwner.curForward, m_cOwner.localScale);
        m_sPrePosition = m_sCurPosition;
        // With a StrentchRopeZ, the FlyObjView goes on the rope's mTarget object rather than the
        // effect, and the effect root is fixed at the start position.
        StrentchRopeZ cRope = m_cEffect.GetComponent<StrentchRopeZ>();
        if (null == cRope)
        {
            m_cFlyObjView = GameObjectUtil.AddComponentOnce<FlyObjView>(m_cEffect);
        }
        else
        {
            m_cFlyObjView = GameObjectUtil.AddComponentOnce<FlyObjView>(cRope.mTarget.gameObject);
            m_cEffect.transform.position = m_sCurPosition.ToUnity();
        }
        m_cFlyObjView.Init(m_sCurPosition.ToUnity());
    }

    public override void Reset()
    {
        m_cEffect = null;
        base.Reset();
    }

    public override void Update(int nMillisecond)
    {
        base.Update(nMillisecond);

        // The !m_bBack guard makes the hurt-limit turn happen once, even though the count can stay
        // at or above the limit afterwards.
        if (m_lstHurtedUnit.Count >= m_nMaxHurtCount && !m_bBack)
        {
            Back();
        }
        if (m_bIsEnd)
        {
            End();
        }
    }

    public override void End()
    {
        if (!string.IsNullOrEmpty(m_strEndEffectName))
        {
            GameObject go = Singleton<EffectManager>.instance.Create(m_strEndEffectName, true);
            go.transform.position = m_sCurPosition.ToUnity();
        }
        Singleton<EffectManager>.instance.Destory(m_cEffect.gameObject);
        Singleton<FlyObjManager>.instance.Destory(this);
        m_cEffect = null;
    }

    public override void UpdatePosition(int nMillisecond)
    {
        // Step length from elapsed time: speed 10000 over 33 ms gives 330.
        m_nDeltaFlyDis = nMillisecond * m_nFlySpeed / 1000;
        // If this step reaches or passes the leg's end, the position snaps to the target. On the
        // outward leg that starts the return; on the return leg it flags the end for Update.
        if (m_nAccumulateDis + m_nDeltaFlyDis >= m_nDistance)
        {
            m_sCurPosition = m_sTargetPos;
            if (!m_bBack)
            {
                Back();
            }
            else 
            {
                m_bIsEnd = true;
            }
        }
        else
        {
            m_sCurPosition += m_sFlyDir * m_nDeltaFlyDis / 1000;
        }

        // This runs after Back has reset the counter, so the return leg starts already credited
        // with this step. For example, with attackDis 5000 and steps of 330, the sixteenth step
        // snaps to the target and the return count begins at 330.
        m_nAccumulateDis += m_nDeltaFlyDis;
    }

    private void Back()
    {
        m_bBack = true;
        m_sTargetPos = m_sOrignPos;
        // The return length is the xz distance to the origin, which is shorter than attackDis when
        // the turn comes from the hurt limit.
        m_nDistance = (m_sTargetPos - m_sCurPosition).magnitudeXz;
        m_sFlyDir = -m_sFlyDir;
        m_nAccumulateDis = 0;
        m_cFlyObjView.SetTargetPosition(m_sTargetPos.ToUnity(), m_nFlySpeed / 1000F);
    }

    public override bool CheckSingleTarget(Unit cCurUnit)
    {
        //返回阶段不检测
        if (!m_bBackCheck && m_bBack)
        {
            return false;
        }
        //打击位置
        SVector3 hitPos = m_sPrePosition + m_sFlyDir*m_nDeltaFlyDis/2000;

        //比较距离残忍，先判断在不在范围之内
        int dist = CMath.Max(m_nObjWidth, m_nDeltaFlyDis) + cCurUnit.radius;
        // A coarse circle of max(width, step) plus the unit radius rejects distant units before
        // the exact test.
        bool bComCicle = CPhysics.CheckCicleAndPos(hitPos, dist, cCurUnit.curPosition);

        if (!bComCicle)
        {
            return false;
        }
        //碰撞检测
        if (m_nObjWidth > 0)
        {
            return CPhysics.CheckRectangleAndCircle(hitPos, m_sFlyDir, m_nObjWidth / 2, m_nDeltaFlyDis / 2,
            cCurUnit.curPosition, cCurUnit.radius);
        }
        else
        {
            SVector3 endPosition = m_nDeltaFlyDis * m_sFlyDir/1000;
            return CPhysics.CheckCicleAndLine(m_sPrePosition, ref endPosition, cCurUnit.curPosition, cCurUnit.radius);
        }
    }
}
