/*
 * Finds the nearest enemy that is alive, not in a revive area, not on the unit's own team and
 * inside the AI range, and stores it as the AI's target. The task succeeds only when such an enemy
 * exists.
 */
using UnityEngine;

using BehaviorDesigner;
using BehaviorDesigner.Runtime.Tasks;
using System.Collections.Generic;

[TaskDescription("检测目标")]
[TaskCategory("Custom")]
public class CheckTargetConditional : BaseUnitConditional
{
    public const int AI_DISTANCE_SQR = 100000000;//AI有效范围,单位厘米  目的为了限制仇恨表现和搜索对象最大的检测范围
    public override TaskStatus OnUpdate()
    {
        Unit target = FindTarget();
        if (target != null)
        {
            m_cUnitAI.SetTargetUnit(target);
            return TaskStatus.Success;
        }
        else
        {
            return TaskStatus.Failure;
        }
    }
    private Unit FindTarget()
    {
        // The start value is int.MaxValue, so a candidate must also be closer than that squared
        // distance. The range check that actually applies uses unitAI.aiRangeSqr.
        long nMinDis = int.MaxValue;
        Unit cTarget = null;

        List<Unit> lstEnemy = m_cUnit.unitField.mLstEnemyUnit;
        for (int i = 0; i != lstEnemy.Count; i++)
        {
            Unit cUnit = lstEnemy[i];
            // A unit is skipped on team grounds only when both units have a team and the ids
            // match. An enemy with no team is never skipped for that reason.
            if (cUnit.isDie || cUnit.reviveAreaId > 0 || (cUnit.hasTeam && m_cUnit.hasTeam && (cUnit.teamId == m_cUnit.teamId)))
            {
                continue;
            }
            long nDis = (cUnit.curPosition - m_cUnit.curPosition).sqrMagnitudeXz;
            // The strict less-than means that on equal distances the earlier list entry stays the
            // target.
            if (nDis < m_cUnit.unitAI.aiRangeSqr && nDis < nMinDis)
            {
                nMinDis = nDis;
                cTarget = cUnit;
            }
        }
        return cTarget;
    }

}
