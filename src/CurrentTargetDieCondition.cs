/*
 * Reports true when the skill has no current target unit or that unit is dead.
 */
using UnityEngine;

public class CurrentTargetDieCondition : SkillConditionBase {
    
    public CurrentTargetDieCondition(SkillPhase cSkillPhase, SkillConditionData cConditionData) : base(cSkillPhase, cConditionData) 
    {
    }

    protected override bool Check()
    {
        return m_cSkill.targetUnit == null || m_cSkill.targetUnit.isDie;
    }
}
