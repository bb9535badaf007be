/*
 * Paths the unit toward the AI's mTargetPos and succeeds once a move is requested. It pauses for
 * m_nWaitTime whenever another unit in its cell is moving or the path calculation fails.
 */
using UnityEngine;

using BehaviorDesigner;
using BehaviorDesigner.Runtime.Tasks;
using System.Collections.Generic;

[TaskDescription("移动到目标点")]
[TaskCategory("Custom")]
public class MoveToTargetPositionAction : BaseUnitAction
{
    /// <summary>
    /// This static list is shared by every instance and reused on each call: CalculatePath fills it
    /// and ReqMove receives it.
    /// </summary>
    static List<SVector3> lstPath = new List<SVector3>();

    int m_nBeginWaitTime;
    int m_nWaitTime = 500;
    public override TaskStatus OnUpdate()
    {
        // m_nBeginWaitTime starts at 0, so the first wait lasts until FrameSyncSys.time reaches
        // m_nWaitTime.
        if ((FrameSyncSys.time - m_nBeginWaitTime) < m_nWaitTime)
        {
            return TaskStatus.Running;
        }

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
                // Sharing the cell with any unit that is standing still lowers the pass weight
                // allowed in path calculation from 255 to 1.
                maxPassWeight = (byte)(1);
            }
        }

        SVector3 targetPos = m_cUnitAI.mTargetPos;
        // The goal is first snapped onto the navigable area within 10000 of itself.
        Singleton<BattleScene>.instance.pathFind.SamplePosition(ref targetPos, 10000, m_cUnit);
        if (Singleton<BattleScene>.instance.pathFind.CalculatePath(m_cUnit, targetPos, lstPath, 0, maxPassWeight))
        {
            // The first path point is dropped before the path is handed to ReqMove.
            lstPath.RemoveAt(0);
            m_cUnit.ReqMove(lstPath, true, EMoveType.ENormal);
            return TaskStatus.Success;
        }

        m_nBeginWaitTime = FrameSyncSys.time;
        return TaskStatus.Running;
    }
}
