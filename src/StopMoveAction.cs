/*
 * Requests a stop only while the unit is moving, and always succeeds at once so the tree moves on.
 */
using UnityEngine;
using BehaviorDesigner;
using BehaviorDesigner.Runtime.Tasks;

[TaskDescription("停止移动")]
[TaskCategory("Custom")]
public class StopMoveAction : BaseUnitAction
{
    public override TaskStatus OnUpdate()
    {
        if (m_cUnit.IsMoving())
        {
            m_cUnit.ReqMoveStop();
        }
        return TaskStatus.Success;
    }
}
