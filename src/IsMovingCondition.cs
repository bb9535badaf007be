/*
 * Succeeds while the owning unit is moving and fails otherwise, as a plain behavior-tree condition
 * check.
 */
using UnityEngine;

using BehaviorDesigner;
using BehaviorDesigner.Runtime.Tasks;

[TaskDescription("判定一个角色是否正处于移动状态")]
[TaskCategory("Custom")]
public class IsMovingCondition : BaseUnitConditional
{

    public override TaskStatus OnUpdate()
    {
        if (m_cUnit.IsMoving())
        {
            return TaskStatus.Success;
        }
        return TaskStatus.Failure;
    }
}
