/*
 * A projectile that flies straight from its owner's hang point until it hits a unit of
 * m_eTargetType, reaches the skill's attack distance, or its skill owner dies. The first end frame
 * shows the end effect once and destroys the flying view. After m_nDelayHurtTime milliseconds, End
 * calls UpdateHurt and removes the object. Flight uses CheckHit's swept shape, while
 * CheckSingleTarget tests a circle of m_nExplodeRadius.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 前飞爆炸飞行道具
/// </summary>
public class FlyForwardExplodeObj : FlyObjBase
{
    private int m_nObjWidth;
    private int m_nAngleOffset;
    private int m_nExplodeRadius;
    private int m_nDelayHurtTime;

    private SVector3 m_sFlyDir;
    private SVector3 m_sTargetPos;
    private int m_nAccumulateDis;
    private int m_nDeltaFlyDis;
    private bool m_bIsEnd;
    private bool m_bShowEndEffect;

    public FlyForwardExplodeObj() : base()
    {
    }

    public override void OnInit()
    {
        m_nObjWidth = (int)m_cEventData.mParamer7;
        m_nAngleOffset = (int)m_cEventData.mParamer8;
        m_nExplodeRadius = (int)m_cEventData.mParamer9;
        m_nDelayHurtTime = (int)m_cEventData.mParamer10;
        // Unlike the other forward projectiles, the direction always comes from the hang point's
        // forward, never from the skill's target direction.
        m_sFlyDir = m_cOwner.unitView.unitHangPoint.GetForward(m_strHangPoint, m_cOwner.curPosition, m_cOwner.curForward);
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
            m_cFlyObjView.transform.forward = m_sFlyDir.ToUnity();
        }
        m_sTargetPos = m_sCurPosition + m_cSkill.attackDis * m_sFlyDir / 1000;
        m_nAccumulateDis = 0;
        m_bIsEnd = false;
        m_cFlyObjView.SetTargetPosition(m_sTargetPos.ToUnity(), m_nFlySpeed / 1000F);
        m_bShowEndEffect = false;
    }

    public override void Update(int nMillisecond)
    {
        // Nothing happens in the frame the projectile was created, when m_nStartTime equals the
        // current frame-sync time.
        if (m_nStartTime == FrameSyncSys.time)
        {
            return;
        }

        if (m_cSkillEvent.skill.owner.isDie)
        {
            m_bIsEnd = true;
        }
        //不结束的时候做碰撞检测
        if (!m_bIsEnd)
        {
            // Saving the previous position before moving lets CheckHit sweep the segment covered
            // in this step.
            m_sPrePosition = m_sCurPosition;
            UpdatePosition(nMillisecond);
            List<Unit> lstTargets = m_cSkill.GetTarget(m_eTargetType);
            // The first unit hit ends the flight; later units in the list are not tested.
            for (int i = 0; i != lstTargets.Count; ++i)
            {
                Unit cCurUnit = lstTargets[i];
                if (CheckHit(cCurUnit))
                {
                    m_bIsEnd = true;
                    break;
                }
            }
        }
        if (m_bIsEnd)
        {
            if (!m_bShowEndEffect)
            {
                if (!string.IsNullOrEmpty(m_strEndEffectName))
                {
                    GameObject go =  Singleton<EffectManager>.instance.Create(m_strEndEffectName, true);
                    go.transform.position = m_sCurPosition.ToUnity();
                }
                Singleton<EffectManager>.instance.Destory(m_cFlyObjView.gameObject);
                m_bShowEndEffect = true;
            }

            // The delay counts down across updates. With 300 ms and 100 ms frames it reads 200,
            // 100, then 0 on the first three end frames, and End runs on the fourth.
            if (m_nDelayHurtTime > 0)
            {
                m_nDelayHurtTime -= nMillisecond;
            }
            else
            {
                End();
            }
        }
    }

    public override void End()
    {
        UpdateHurt();
        Singleton<FlyObjManager>.instance.Destory(this);
    }

    public override void UpdatePosition(int nMillisecond)
    {
        m_nDeltaFlyDis = nMillisecond * m_nFlySpeed / 1000;
        // Reaching attackDis snaps to the precomputed target and ends the flight, so the explosion
        // happens there even when nothing was hit.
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

    private bool CheckHit(Unit cCurUnit)
    {
        //打击位置
        SVector3 hitPos = m_sPrePosition + m_sFlyDir * m_nDeltaFlyDis / 2000;

        //比较距离残忍，先判断在不在范围之内
        int dist = CMath.Max(m_nObjWidth, m_nDeltaFlyDis) + cCurUnit.radius;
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
            SVector3 endPosition = m_nDeltaFlyDis * m_sFlyDir / 1000;
            return CPhysics.CheckCicleAndLine(m_sPrePosition, ref endPosition, cCurUnit.curPosition, cCurUnit.radius);
        }
    }

	/// <summary>
	/// The explosion test is an overlap between a circle of m_nExplodeRadius at the current
	/// position and each unit's radius.
	/// </summary>
	public override bool CheckSingleTarget (Unit cCurUnit)
    {
        SVector3 hitPos = m_sCurPosition;
        //碰撞检测
        return CPhysics.CheckCircleAndCircle(hitPos,m_nExplodeRadius,cCurUnit.curPosition,cCurUnit.radius);
    }
}
