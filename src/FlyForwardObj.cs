/// <summary>
/// 前向飞行道具
/// </summary>
public class FlyForwardObj : FlyObjBase
{
    /// <summary>
    /// Projectile width; zero switches hit tests from a rectangle to a line segment.
    /// </summary>
    private int m_nObjWidth;
    private int m_nAngleOffset;
    /// <summary>
    /// When set, flight follows the owner's hang-point forward; otherwise it follows the skill's
    /// target direction.
    /// </summary>
    private bool m_bUseHangPointDir;

    private SVector3 m_sFlyDir;
    private SVector3 m_sTargetPos;
    private int m_nAccumulateDis;
    private int m_nDeltaFlyDis;
    private bool m_bIsEnd;

    public FlyForwardObj() : base()
    { 
    }

    public override void OnInit()
    {
        m_nObjWidth = (int)m_cEventData.mParamer7;
        m_nAngleOffset = (int)m_cEventData.mParamer8;
        m_bUseHangPointDir = (bool)m_cEventData.mParamer9;
        if (m_bUseHangPointDir)
        {
            m_sFlyDir = m_cOwner.unitView.unitHangPoint.GetForward(m_strHangPoint, m_cOwner.curPosition, m_cOwner.curForward);
        }
        else
        {
            m_sFlyDir = m_cSkill.targetDir;
        }
        // The random spread around the up axis, up to m_nAngleOffset either way, applies only when
        // the offset is positive.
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
        // A zero direction is not assigned as the view's forward, so the view keeps its previous
        // orientation.
        if (m_sFlyDir != SVector3.zero)
        {
            m_cFlyObjView.transform.forward = m_sFlyDir.ToUnity();
        }
        m_sTargetPos = m_sCurPosition + m_cSkill.attackDis * m_sFlyDir / 1000;
        m_nAccumulateDis = 0;
        m_bIsEnd = false;
        m_cFlyObjView.SetTargetPosition(m_sTargetPos.ToUnity(), m_nFlySpeed / 1000F);
    }

    public override void Update(int nMillisecond)
    {
        base.Update(nMillisecond);

        //受击数量限制
        if (m_lstHurtedUnit.Count >= m_nMaxHurtCount)
        {
            m_bIsEnd = true;
        }
        if (m_bIsEnd)
        {
            End();
        }
    }


    public override void UpdatePosition(int nMillisecond)
    {
        // Each step covers nMillisecond * m_nFlySpeed / 1000; for example, speed 12000 over 50 ms
        // is 600. Once the total would reach attackDis, the position snaps to m_sTargetPos and the
        // flight ends.
        m_nDeltaFlyDis = nMillisecond * m_nFlySpeed / 1000;
        if (m_nAccumulateDis + m_nDeltaFlyDis >= m_cSkill.attackDis)
        {
            m_sCurPosition = m_sTargetPos;
            m_bIsEnd = true;
        }
        else
        {
            m_sCurPosition += m_sFlyDir * m_nDeltaFlyDis / 1000;
        }

        m_nAccumulateDis += m_nDeltaFlyDis;
    }

    public override bool CheckSingleTarget(Unit cCurUnit)
    {
        //打击位置
        SVector3 hitPos = m_sPrePosition + m_sFlyDir * m_nDeltaFlyDis / 2000;

        //比较距离残忍，先判断在不在范围之内
        int dist = CMath.Max(m_nObjWidth, m_nDeltaFlyDis) + cCurUnit.radius;
        // A coarse circle of max(width, step) plus the unit radius rejects distant units before
        // the exact shape test.
        bool bComCicle = CPhysics.CheckCicleAndPos(hitPos, dist, cCurUnit.curPosition);
        
        if (!bComCicle)
        {
            return false;
        }
        //碰撞检测
        if (m_nObjWidth > 0)
        {
            return CPhysics.CheckRectangleAndCircle(hitPos, m_sFlyDir, m_nObjWidth/2, m_nDeltaFlyDis/2,
            cCurUnit.curPosition, cCurUnit.radius);
        }
        else
        {
            SVector3 endPosition = m_nDeltaFlyDis * m_sFlyDir/1000;
            return CPhysics.CheckCicleAndLine(m_sPrePosition, ref endPosition, cCurUnit.curPosition, cCurUnit.radius);
        }
    }
}
