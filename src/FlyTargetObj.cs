/*
 * Homing projectile that chases the skill's target unit, captured at init, and re-aims at that
 * unit's current position every tick. It hits any unit of the configured target type that comes
 * within horizontal distance 100. It ends once it reaches its maximum hit count, or immediately if
 * there was no target.
 */
using UnityEngine;

/// <summary>
/// 飞向目标的飞行物.
/// </summary>
public class FlyTargetObj : FlyObjBase
{
    private Unit m_cTargetUnit; // 目标单位

    public FlyTargetObj() { ; }

    public override void OnInit()
    {
        m_cTargetUnit = m_cSkill.targetUnit;

        if (m_cTargetUnit != null)
        {
            m_cFlyObjView.transform.LookAt(m_cTargetUnit.curPosition.ToUnity(0.001f));
        }
    }

    public override void Update(int nMillisecond)
    {
        if (m_cTargetUnit == null)
        {
            End();
            return;
        }

        base.Update(nMillisecond);

        if (m_lstHurtedUnit.Count >= m_nMaxHurtCount)
        {
            End();
        }
    }

    /// <summary>
    /// 更新位置.
    /// </summary>
    /// <param name="nMillisecond">时间增量</param>
    public override void UpdatePosition(int nMillisecond)
    {
        // 目标位置
        SVector3 sTargetPos = m_cTargetUnit.curPosition;

        // 朝向目标的方向
        SVector3 sTargetDir = sTargetPos - m_sCurPosition;
        int nMagnitude = sTargetDir.magnitudeXz;

        int nDeltaFlyDis = nMillisecond * m_nFlySpeed / 1000;

        // 更新位置
        if (nDeltaFlyDis >= nMagnitude)
        {
            // Snaps onto the target when this step would reach or pass it, so the projectile never
            // overshoots the unit.
            m_sCurPosition = sTargetPos;
        }
        else
        {
            m_sCurPosition += sTargetDir.normalizedXz * nDeltaFlyDis / 1000;
        }

        m_cFlyObjView.SetTargetPosition(sTargetPos.ToUnity(0.001f), m_nFlySpeed / 1000f);
        m_cFlyObjView.transform.LookAt(sTargetPos.ToUnity(0.001f));
    }

    /// <summary>
    /// 检查目标单位。
    /// 检查规则：水平距离判断
    /// </summary>
    public override bool CheckSingleTarget(Unit cCurUnit)
    {
        // 可以命中
        if ((m_sCurPosition - cCurUnit.curPosition).sqrMagnitudeXz <= 10000)
        {
            return true;
        }

        return false;
    }
}
