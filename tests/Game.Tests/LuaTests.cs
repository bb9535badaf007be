/*
 * Tests the Lua bridge on the unpacked bundles: CallFomula compiling formula text by name, scripts
 * using C# types, properties, enums and delegates, and EventSys carrying events both ways. Every
 * test starts by unpacking and initialising the shared LuaManager instance through InitLua.
 */
using System.Collections.Generic;
using LuaInterface;
using Xunit;

public class LuaTests
{
    // LuaManager.Init on the unpacked bundles: the lua bundle, LuaBinder, DelegateFactory, Config.lua.
    private static LuaManager InitLua()
    {
        TestEnv.Unpack();
        LuaManager.instance.Init();
        return LuaManager.instance;
    }

    [Fact]
    public void FormulaReadsTwoUnitAttrsCompilesOnceAndEmptyIsZero()
    {
        LuaManager cLua = InitLua();
        UnitAttr cCaster = new UnitAttr();
        cCaster.attackBase = 100;
        cCaster.attackAdd = 20;
        UnitAttr cDefender = new UnitAttr();
        cDefender.defenceReduceBase = 30;
        DamageCalcVar.SetValue(3);

        // a.attack is attackBase + attackAdd = 120, so 120*2 = 240. defenceReduce is 30, and the
        // skillLv term adds 30 after DamageCalcVar.SetValue(3), giving 240.
        Assert.Equal(240 - 30 + 30, cLua.CallFomula("F_1Dmg", "a.attack*2 - b.defenceReduce + skillLv*10", cCaster, cDefender));
        // The name is compiled once: another text under the same name runs the first formula.
        Assert.Equal(240, cLua.CallFomula("F_1Dmg", "0", cCaster, cDefender));
        // An empty formula text gives 0 instead of a compile error.
        Assert.Equal(0, cLua.CallFomula("F_2Cd", "", cCaster));
        // Skill's three-argument form: the defender is nil, so reading it is a Lua error.
        Assert.Equal(50, cLua.CallFomula("F_3Cd", "a.attackBase / 2", cCaster));
        Assert.Throws<LuaException>(() => cLua.CallFomula("F_4Cd", "b.hp", cCaster));
    }

    [Fact]
    public void ScriptCallsMethodsPropertiesEnumsAndDelegatesAndGetsErrors()
    {
        LuaState L = InitLua().lua;
        // a.attack reads 7 + 5 = 12. GetValue(1004) reads back the 9 written through RotateSpeed's
        // int value. r_enum is "ERed" only if the IntToEnum comparison holds, and false otherwise.
        // OnHp sees hp set to 40 and is removed before hp is set to 10. Each pcall records a
        // failure instead of stopping the script.
        L.DoString(@"
            local a = UnitAttr.New()
            a.attackBase = 7
            a.attackAdd = 5
            r_attack = a.attack
            a:SetValue(UnitAttrType.RotateSpeed:ToInt(), 9)
            r_rotate = a:GetValue(1004)
            r_enum = UnitAttrType.IntToEnum(1004) == UnitAttrType.RotateSpeed and tostring(ECamp.ERed)
            r_hp = 0
            local function OnHp(old, new) r_hp = new end
            a.OnHpChange = a.OnHpChange + OnHp
            a.hpLmtBase = 50
            a.hp = 40
            a.OnHpChange = a.OnHpChange - OnHp
            a.hp = 10
            r_ok, r_err = pcall(function() return a:GetValue('x') end)
            r_ro = pcall(function() a.attack = 1 end)
        ");
        // Lua numbers come back to C# as doubles, so the expected values are written as 12.0 and
        // so on.
        Assert.Equal(12.0, L["r_attack"]);
        Assert.Equal(9.0, L["r_rotate"]);
        Assert.Equal("ERed", L["r_enum"]);
        // 40 rather than 10: the handler was removed before the second hp write.
        Assert.Equal(40.0, L["r_hp"]);
        Assert.False((bool)L["r_ok"]);
        // Passing a string where GetValue needs a number gives a "number expected" error.
        Assert.Contains("number expected", (string)L["r_err"]);
        // attack cannot be assigned from Lua, so the pcall fails.
        Assert.False((bool)L["r_ro"]);
        // A C# function's error surfaces in C# as a LuaException, not a crash.
        Assert.Throws<LuaException>(() => L.DoString("UnitAttr.New():GetValue()"));
    }

    [Fact]
    public void EventSysCarriesEventsBetweenCSharpAndLua()
    {
        LuaState L = InitLua().lua;
        List<object> lstGot = new List<object>();
        // A C# handler on OnUnitAdd receives what the Lua side dispatches.
        EventHandler cHandler = (id, args) => lstGot.Add(args);
        EventSys.instance.AddEvent(EEventType.OnUnitAdd, cHandler);
        try
        {
            L.DoString(@"
                r_die = nil
                function OnDie(id, args) r_die = args end
                EventSys.instance:AddEvent(EEventType.OnUnitDie, OnDie)
                EventSys.instance:AddLuaEvent(3, function(id, args) EventSys.instance:Dispatch(EEventType.OnUnitAdd, args + 1) end)
            ");
            // A C# dispatch reaches the Lua function OnDie, which stores "hero" in r_die.
            EventSys.instance.Dispatch(EEventType.OnUnitDie, "hero");
            // Lua event 3 with 41 dispatches OnUnitAdd with 42 to the C# handler. OnDie is then
            // removed, so the "again" dispatch below leaves r_die unchanged.
            L.DoString("EventSys.instance:DispatchLua(3, 41) EventSys.instance:RemoveEvent(EEventType.OnUnitDie, OnDie)");
            EventSys.instance.Dispatch(EEventType.OnUnitDie, "again");
        }
        finally
        {
            // Removed in finally so the shared EventSys keeps no test handler, even when the
            // script fails.
            EventSys.instance.RemoveEvent(EEventType.OnUnitAdd, cHandler);
        }
        Assert.Equal("hero", L["r_die"]);
        // 41 + 1 was computed in Lua, so the C# side receives the double 42.0.
        Assert.Equal(new object[] { 42.0 }, lstGot);
    }
}
