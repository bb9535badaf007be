/*
 * Stores the skill level in the Lua global skillLv before formulas run.
 */
using UnityEngine;

public static class DamageCalcVar
{
    public static void SetValue(int nSkillLv)
    {
        Singleton<LuaManager>.instance.lua["skillLv"] = nSkillLv;
    }
}
