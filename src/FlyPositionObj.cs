/*
 * Projectile that flies in a straight line to a fixed ground point and applies its hits once, on
 * arrival, to every target within an explosion radius of that point. The point is either a spot at
 * attack distance in front of the owner or the skill's target position.
 */
using UnityEngine;

/// <summary>
/// 飞向指定位置的飞行物.
/// </summary>
public class FlyPositionObj : FlyObjBase
{
    private SVector3 m_sFlyDir;   // 飞行方向
    private SVector3 m_sTargetPos;   // 目标位置
    private int m_nAccumulateDis;    // 累计飞行距离
    private int m_nDeltaFlyDis;  // 飞行物飞行距离
    private int m_nAttackDis;    // 飞行物需要飞行的距离
    private bool m_bIsEnd; // 飞行物是否飞行结束

    private int m_nExplodeRadius; // 爆炸半径
    private bool m_bUseForwardPoint;

    public FlyPositionObj() { ; }

    public override void OnInit()
    {
        m_nExplodeRadius = (int)m_cEventData.mParamer7;
        m_bUseForwardPoint = (bool)m_cEventData.mParamer8;

        if (m_bUseForwardPoint)
        {
            m_sTargetPos = m_cOwner.curPosition + m_cOwner.curForward * m_cSkill.attackDis / 1000;
        }
        else
        {
            m_sTargetPos = m_cSkill.targetPos;
        }
        m_sFlyDir = m_sTargetPos - m_sCurPosition;
        m_nAttackDis = m_sFlyDir.magnitudeXz;
        m_sFlyDir.NormalizeXz();
        m_cFlyObjView.transform.LookAt(m_sTargetPos.ToUnity(0.001f));

        m_nAccumulateDis = 0;
        m_bIsEnd = false;

        m_cFlyObjView.SetTargetPosition(m_sTargetPos.ToUnity(0.001f), m_nFlySpeed / 1000f);
    }

    /// <summary>
    /// Replaces the base update entirely. It does not skip the creation tick, does not check for
    /// the owner's death, and runs UpdateHurt only in the tick it arrives, then ends.
    /// </summary>
    public override void Update(int nMillisecond)
    {
        UpdatePosition(nMillisecond);

        if (m_bIsEnd)
        {
            UpdateHurt();
            End();
        }
    }

    /// <summary>
    /// 更新位置.
    /// </summary>
    /// <param name="nMillisecond">时间增量</param>
    public override void UpdatePosition(int nMillisecond)
    {
        // With speed 10000 and 33 ms ticks, each step is 330. For a distance of 1000 the totals
        // run 330, 660 and 990, and the fourth tick reaches 1320, which snaps the projectile onto
        // the target and marks it ended.
        m_nDeltaFlyDis = nMillisecond * m_nFlySpeed / 1000;

        if (m_nAccumulateDis + m_nDeltaFlyDis >= m_nAttackDis)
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

    /// <summary>
    /// 检查目标单位。
    /// 检查规则：圆碰撞
    /// </summary>
    public override bool CheckSingleTarget(Unit cCurUnit)
    {
        SVector3 sCurPos = m_sCurPosition;
        return CPhysics.CheckCircleAndCircle(sCurPos, m_nExplodeRadius, cCurUnit.curPosition, cCurUnit.radius);
    }
}
