/*
 * Applies a Lua formula's result as damage or healing when a skill event fires. The formula text
 * comes from the first parameter. Execute sets the skill level for Lua, names the formula, and
 * evaluates it with the owner's and the affected unit's attributes.
 */
using UnityEngine;

public class HpAffect : EventAffectBase
{
    private string m_strHpAffect;
    public HpAffect(SkillEventBase cSkillEvent, EventAffectData cAffectData) : base(cSkillEvent, cAffectData)
    {
        try
        {
            m_strHpAffect = (string)cAffectData.mParamer1;
        }
        catch (System.Exception )
        {
            // A non-string parameter is logged with the skill id and leaves the formula text null.
            CUility.LogError("技能id="+m_cSkillEvent.skill.id+",HpAffect的参数类型配置错误");
        }
    }

    public override void Execute(Unit cUnit)
    {
        Unit unit = m_eAffectTargetType == EAffectTargetType.ESkillTarget ? cUnit : m_cSkillEvent.skill.owner;

        DamageCalcVar.SetValue(m_cSkillEvent.skill.level);

        // The formula name is keyed by skill id, phase index, event index and effect index, e.g.
        // "HpAffect1_2_1": the event index counts within its phase only, so without the phase two
        // phases would share (and reuse) one compiled formula.
        int nPhaseIdx = m_cSkillEvent.skill.skillData.mLstPhaseData.IndexOf(m_cSkillEvent.skillPhase.phaseData);
        string funName = Singleton<LuaManager>.instance.GetFomulaName(m_cSkillEvent.skill.id, "HpAffect" + nPhaseIdx + "_" + m_cSkillEvent.index + "_"+index);
        int calcValue = Singleton<LuaManager>.instance.CallFomula(funName, m_strHpAffect, m_cSkillEvent.skill.owner.unitAttr, unit.unitAttr);
        //伤害
        if (calcValue > 0)
        {
            Unit attack = m_cSkillEvent.skillPhase.skill.owner;
            // defenceReduce is in ten-thousandths: 1000 damage against 2500 gives 1000 - 250 =
            // 750, and any result of zero or less becomes 1.
            int damage = calcValue - calcValue*unit.unitAttr.defenceReduce/10000;
            damage = damage <= 0 ? 1 : damage;
            DamageInfo cDamage = Singleton<CObjectPool<DamageInfo>>.instance.GetObject();
            cDamage.attack = attack;
            cDamage.defence = unit;
            cDamage.damage = damage;
            unit.OnHurt(cDamage);
            // The pooled DamageInfo returns to the pool right after OnHurt, so it is valid only
            // during that call.
            Singleton<CObjectPool<DamageInfo>>.instance.SaveObject(cDamage);
        }
        //回复
        else if (calcValue < 0)
        {
            Unit attack = m_cSkillEvent.skillPhase.skill.owner;
            DamageInfo cDamage = Singleton<CObjectPool<DamageInfo>>.instance.GetObject();
            cDamage.attack = attack;
            cDamage.defence = unit;
            // Healing uses the negated result with no defence reduction; a result of exactly zero
            // neither hurts nor heals.
            cDamage.damage = -calcValue;
            unit.OnRecovery(cDamage);
            Singleton<CObjectPool<DamageInfo>>.instance.SaveObject(cDamage);
        }
    }
}
