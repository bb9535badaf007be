/*
 * Each tick, the task fails if the target is missing, reviving or on the unit's team. It keeps
 * running while a current skill may not be chained. Otherwise it requests the first castable
 * active skill in range, falling back to the first normal skill. It returns Running after any cast
 * request and Failure when nothing can be cast.
 */
using UnityEngine;

using BehaviorDesigner;
using BehaviorDesigner.Runtime.Tasks;
using System.Collections.Generic;

[TaskDescription("释放技能")]
[TaskCategory("Custom")]
public class DoSkillAction : BaseUnitAction
{
    public override void OnStart()
    {
    }

    public override TaskStatus OnUpdate()
    {
        if (m_cUnitAI.targetUnit == null || m_cUnitAI.targetUnit.reviveAreaId > 0 || (m_cUnitAI.targetUnit.hasTeam && m_cUnitAI.targetUnit.teamId == m_cUnit.teamId))
        {
            return TaskStatus.Failure;
        }
        UnitAttack cUnitAttack = m_cUnit.unitAttack;

        if (cUnitAttack.IsAttacking())
        {
            List<Skill> CurSkill = cUnitAttack.lstCurSkill;
            // The task waits if any current skill is not a normal attack in backswing, so it moves
            // on only when every current skill is in normal-attack backswing.
            for (int i = 0; i < CurSkill.Count; i++)
            {
                //只有普攻后摇时才能接着释放，其余情况等待当前技能
                if (!CurSkill[i].isNormalSkill || !CurSkill[i].isBackswing)
                {
                    return TaskStatus.Running;
                }
            }            
        }

        int nSkillCount = cUnitAttack.GetActiveSkillCount();
        // Active skills are tried in index order, so the lowest index that passes both CanSpell
        // and the range check is the one cast.
        for (int i = 0; i != nSkillCount; i++)
        {
            Skill cSkill = cUnitAttack.GetActiveSkillByIdx(i);
            if (m_cUnit.unitAttack.CanSpell(cSkill) && CheckDistance(cSkill, m_cUnitAI.targetUnit))
            {
                SVector3 targetPosition = m_cUnitAI.targetUnit.curPosition;
                // The cast direction points from the unit to the target's current position,
                // flattened and normalized on the XZ plane.
                SVector3 dir = targetPosition - m_cUnit.curPosition;
                dir.NormalizeXz();
                m_cUnit.ReqCastSpell(cSkill.id, m_cUnitAI.targetUnit.id, targetPosition, dir);
                return TaskStatus.Running;
            }
        }

        nSkillCount = cUnitAttack.GetNormalSkillCount();
        if (nSkillCount > 0)
        {
            Skill cSkill = cUnitAttack.GetNormalSkillByIdx(0);
            // The normal skill is fetched again from the unit by id, and that instance is the one
            // checked and cast.
            cSkill = m_cUnit.GetSkill(cSkill.id);
            if (m_cUnit.unitAttack.CanSpell(cSkill) && CheckDistance(cSkill, m_cUnitAI.targetUnit))
            {
                SVector3 targetPosition = m_cUnitAI.targetUnit.curPosition;
                SVector3 dir = targetPosition - m_cUnit.curPosition;
                dir.NormalizeXz();
                m_cUnit.ReqCastSpell(cSkill.id, m_cUnitAI.targetUnit.id, targetPosition, dir);
                return TaskStatus.Running;
            }
        }

        return TaskStatus.Failure;
    }

    /// <summary>
    /// The target is in range when the squared XZ distance is at most (attackDis + target radius)
    /// squared, with a long product so the int does not overflow. For example, attackDis 300 and
    /// radius 100 allow squared distances up to 160000.
    /// </summary>
    public bool CheckDistance(Skill cSkill, Unit cTarget)
    {
        int nSkillDis = cSkill.attackDis;
        int nDis = cTarget.radius + nSkillDis;
        if ((m_cUnit.curPosition - cTarget.curPosition).sqrMagnitudeXz > (long)nDis * nDis)
        {
            return false;
        }
        return true;
    }
}
