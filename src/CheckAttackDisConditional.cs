/*
 * Succeeds when the AI's target lies within the longest castable skill distance plus the target's
 * radius, comparing squared XZ distances.
 */
using UnityEngine;

using BehaviorDesigner;
using BehaviorDesigner.Runtime.Tasks;

[TaskDescription("检测目标是否位于攻击范围内")]
[TaskCategory("Custom")]
public class CheckAttackDisConditional : BaseUnitConditional
{
	public override TaskStatus OnUpdate()
	{
        int nSkillLongestAttackDis = m_cUnit.unitAttack.GetLongestCastableSkillDis();
        int nCheckDis = nSkillLongestAttackDis + m_cUnitAI.targetUnit.radius;
        // The long cast keeps the square from overflowing int. For example, a reach of 1500 plus a
        // radius of 500 gives 2000, so squared distances up to 4,000,000 succeed.
        if ((long)nCheckDis * nCheckDis < (m_cUnit.curPosition - m_cUnitAI.targetUnit.curPosition).sqrMagnitudeXz)
        {
            return TaskStatus.Failure;
        }
		return TaskStatus.Success;
	}
}
