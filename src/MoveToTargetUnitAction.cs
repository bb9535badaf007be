/*
 * Chases the AI's target unit. The task fails when there is no target or it shares the unit's
 * team, and succeeds once the two are closer than their combined radii. Otherwise it paths again
 * when the unit is standing still or the target has drifted from the last path goal. It waits
 * m_nWaitTime after a blocked or failed path attempt.
 */
using UnityEngine;

using BehaviorDesigner;
using BehaviorDesigner.Runtime.Tasks;
using System.Collections.Generic;

[TaskDescription("移动到目标单位")]
[TaskCategory("Custom")]
public class MoveToTargetUnitAction : BaseUnitAction
{
    /// <summary>
    /// This is compared with a squared distance, so a new path is planned once the target drifts
    /// more than 1000 from the goal of the last path.
    /// </summary>
    public const int RE_PATH_DIS = 1000 * 1000;
    /// <summary>
    /// This static list is shared by every instance and reused each time a path is planned.
    /// </summary>
    static List<SVector3> m_lstPath = new List<SVector3>();

    int m_nBeginWaitTime;
    SVector3 m_sTargetPos;
    int m_nWaitTime = 500;

    public override void OnStart()
    {
        base.OnStart();
        // With the wait start at 0, the wait check passes on any tick once FrameSyncSys.time
        // reaches m_nWaitTime.
        m_nBeginWaitTime = 0;
    }

    public override TaskStatus OnUpdate()
    {
        if (m_cUnitAI.targetUnit == null || (m_cUnitAI.targetUnit.hasTeam && m_cUnitAI.targetUnit.teamId == m_cUnit.teamId))
        {
            return TaskStatus.Failure;
        }
        if ((FrameSyncSys.time - m_nBeginWaitTime) < m_nWaitTime)
        {
            return TaskStatus.Running;
        }

        SVector3 targetPos = m_cUnitAI.targetUnit.curPosition;

        int targetDis = m_cUnitAI.targetUnit.radius + m_cUnit.radius;
        // For example, radii of 60 and 40 give 100, so a squared distance under 10000 counts as
        // reached.
        if ((targetPos - m_cUnit.curPosition).sqrMagnitudeXz < targetDis * targetDis)
        {
            return TaskStatus.Success;
        }

        if (m_cUnit.unitMove.CanMove())
        {
            // m_sTargetPos is updated before the cell check, so a blocked attempt still records
            // this goal.
            if (!m_cUnit.IsMoving() || (m_sTargetPos - targetPos).sqrMagnitudeXz > RE_PATH_DIS)
            {
                m_sTargetPos = targetPos;

                byte maxPassWeight = 255;
                Cell cell = Singleton<BattleScene>.instance.map.GetCellByWorldPos(m_cUnit.curPosition);
                List<Unit> lstUnit = cell.lstUnit;
                for (int i = 0; i != lstUnit.Count; i++)
                {
                    if (m_cUnit != lstUnit[i])
                    {
                        if (lstUnit[i].IsMoving())
                        {
                            m_nBeginWaitTime = FrameSyncSys.time;
                            return TaskStatus.Running;
                        }
                        // Sharing the cell with any unit that is standing still lowers the allowed
                        // pass weight from 255 to 1.
                        maxPassWeight = (byte)(1);
                    }
                }

                // The goal is snapped within 5000 here, against 10000 in
                // MoveToTargetPositionAction.
                Singleton<BattleScene>.instance.pathFind.SamplePosition(ref targetPos, 5000, m_cUnit);
                if (Singleton<BattleScene>.instance.pathFind.CalculatePath(m_cUnit, targetPos, m_lstPath, 0, maxPassWeight))
                {
                    m_lstPath.RemoveAt(0);
                    m_cUnit.ReqMove(m_lstPath);
                }
                else
                {
                    m_nBeginWaitTime = FrameSyncSys.time;
                    return TaskStatus.Running;
                }
            }
        }

        // Success is returned after a move request, and also when the unit cannot move or is
        // already moving toward a goal that is still close enough.
        return TaskStatus.Success;
    }
}
