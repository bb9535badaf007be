/*
 * Exposes the EEventType enum to Lua scripts through the tolua runtime. Register opens an enum
 * table on the LuaState and binds each member name to a read-only getter that pushes the matching
 * enum value. It also adds an IntToEnum function that turns a Lua number into an EEventType, then
 * closes the table. Last, it installs Push and CheckType into the generic TypeTraits and
 * StackTraits hooks, so other bindings can push and type-check EEventType values without referring
 * to this class. Register has to run on a LuaState before Lua code can read EEventType members
 * there.
 */
using System;
using LuaInterface;
 
public class EEventTypeWrap {
    // 下面的代码由工具生成，不要修改
    public static void Register(LuaState L)
    {
        // Everything registered until EndEnum goes into the table this call opens for EEventType,
        // so the RegVar and RegFunction calls must stay between BeginEnum and EndEnum.
        L.BeginEnum(typeof(EEventType));
        // Passing null as the setter leaves each member read-only from Lua; reading
        // EEventType.EApplicationQuit in Lua runs get_EApplicationQuit, which pushes the value.
        L.RegVar("EApplicationQuit", get_EApplicationQuit, null);
        L.RegVar("EGamePause", get_EGamePause, null);
        L.RegVar("EAwakeFromPauseStart", get_EAwakeFromPauseStart, null);
        L.RegVar("EGameFocus", get_EGameFocus, null);
        L.RegVar("EChannelConnect", get_EChannelConnect, null);
        L.RegVar("EChannelDisconnect", get_EChannelDisconnect, null);
        L.RegVar("EReconnect", get_EReconnect, null);
        L.RegVar("ELoginSuccess", get_ELoginSuccess, null);
        L.RegVar("ELoginFailure", get_ELoginFailure, null);
        L.RegVar("ELogout", get_ELogout, null);
        L.RegVar("EPaySuccess", get_EPaySuccess, null);
        L.RegVar("EPayFailure", get_EPayFailure, null);
        L.RegVar("EFrameShowView", get_EFrameShowView, null);
        L.RegVar("EMainHeroInited", get_EMainHeroInited, null);
        // Names from here on use an On prefix instead of E. The Lua-side names are exactly the
        // strings given in these calls, so Lua code must spell them as written here, not as any
        // other convention would suggest.
        L.RegVar("OnUnitDieBeforeDataReset", get_OnUnitDieBeforeDataReset, null);
        L.RegVar("OnUnitDie", get_OnUnitDie, null);
        L.RegVar("OnUnitAdd", get_OnUnitAdd, null);
        L.RegVar("OnUnitRemove", get_OnUnitRemove, null);
        L.RegVar("OnItemAdd", get_OnItemAdd, null);
        L.RegVar("OnItemRemove", get_OnItemRemove, null);
        L.RegVar("OnUnitHitItem", get_OnUnitHitItem, null);
        L.RegVar("OnUnitRevive", get_OnUnitRevive, null);
        L.RegVar("OnBattleEnd", get_OnBattleEnd, null);
        L.RegVar("OnMainHeroUpdate", get_OnMainHeroUpdate, null);
        L.RegVar("OnUnitExitBattle", get_OnUnitExitBattle, null);
        L.RegVar("OnUnitHurt", get_OnUnitHurt, null);
        L.RegVar("OnUnitRecovery", get_OnUnitRecovery, null);
        L.RegVar("OnUnitVisible", get_OnUnitVisible, null);
        L.RegVar("OnRankUpdate", get_OnRankUpdate, null);
        L.RegVar("OnSpecialItemAdd", get_OnSpecialItemAdd, null);
        L.RegVar("OnSpecialItemRemove", get_OnSpecialItemRemove, null);
        L.RegVar("OnMainHeroJoinBattleArea", get_OnMainHeroJoinBattleArea, null);
        L.RegVar("OnMainHeroLeaveBattleArea", get_OnMainHeroLeaveBattleArea, null);
        L.RegVar("OnMainHeroJoinReviveArea", get_OnMainHeroJoinReviveArea, null);
        L.RegVar("OnMainHeroLeaveReviveArea", get_OnMainHeroLeaveReviveArea, null);
        L.RegVar("OnUnitJoinBattleArea", get_OnUnitJoinBattleArea, null);
        L.RegVar("OnUnitLeaveBattleArea", get_OnUnitLeaveBattleArea, null);
        L.RegVar("OnUnitTeamChange", get_OnUnitTeamChange, null);
        L.RegVar("OnUnitTeamCreate", get_OnUnitTeamCreate, null);
        L.RegVar("OnUnitTeamRemove", get_OnUnitTeamRemove, null);
        L.RegVar("OnUnitTeamCaptainDie", get_OnUnitTeamCaptainDie, null);
        L.RegVar("OnUnitLevelIDChange", get_OnUnitLevelIDChange, null);
        L.RegVar("OnSkillInputCast", get_OnSkillInputCast, null);
        L.RegVar("OnFlyBackObjEnd", get_OnFlyBackObjEnd, null);
        L.RegVar("OnBlueOccupyChange", get_OnBlueOccupyChange, null);
        // ECount is registered like any other member; Lua sees it under this name with whatever
        // value the C# enum gives it.
        L.RegVar("ECount", get_ECount, null);
        // IntToEnum is registered as a function rather than a variable, so Lua calls it as
        // EEventType.IntToEnum(n). With dot syntax the number sits at stack index 1, which is the
        // index IntToEnum reads.
        L.RegFunction("IntToEnum", IntToEnum);
        L.EndEnum();
        // Set after the table is closed. These are static fields of generic types, so they are
        // shared by every LuaState in the process, and registering on a second state assigns the
        // same delegates again.
        TypeTraits<EEventType>.Check = CheckType;
        // Lets generic tolua code push an EEventType through StackTraits<EEventType>.Push, which
        // forwards to the Push method below.
        StackTraits<EEventType>.Push = Push;
    }

    /// <summary>
    /// Adapter with the delegate shape StackTraits expects; it only forwards the value to
    /// ToLua.Push and adds no conversion of its own.
    /// </summary>
    static void Push(IntPtr L, EEventType arg)
    {
        ToLua.Push(L, arg);
    }

    /// <summary>
    /// Reports whether the Lua value at stack index pos counts as an EEventType, as
    /// TypeChecker.CheckEnumType judges it; generic checks through
    /// TypeTraits&lt;EEventType&gt;.Check end up here.
    /// </summary>
    static bool CheckType(IntPtr L, int pos)
    {
        return TypeChecker.CheckEnumType(typeof(EEventType), L, pos);
    }   

    /// <summary>
    /// The attribute marks each getter as a native callback of the LuaCSFunction shape, which
    /// ahead-of-time compiled Unity builds need so the Lua C library can call a static C# method.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_EApplicationQuit(IntPtr L)
    {
        // Pushes the enum value onto the Lua stack. The return value 1 tells Lua how many results
        // were pushed, so reading the member in Lua yields exactly this one value.
        ToLua.Push(L, EEventType.EApplicationQuit);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_EGamePause(IntPtr L)
    {
        ToLua.Push(L, EEventType.EGamePause);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_EAwakeFromPauseStart(IntPtr L)
    {
        ToLua.Push(L, EEventType.EAwakeFromPauseStart);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_EGameFocus(IntPtr L)
    {
        ToLua.Push(L, EEventType.EGameFocus);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_EChannelConnect(IntPtr L)
    {
        ToLua.Push(L, EEventType.EChannelConnect);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_EChannelDisconnect(IntPtr L)
    {
        ToLua.Push(L, EEventType.EChannelDisconnect);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_EReconnect(IntPtr L)
    {
        ToLua.Push(L, EEventType.EReconnect);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_ELoginSuccess(IntPtr L)
    {
        ToLua.Push(L, EEventType.ELoginSuccess);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_ELoginFailure(IntPtr L)
    {
        ToLua.Push(L, EEventType.ELoginFailure);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_ELogout(IntPtr L)
    {
        ToLua.Push(L, EEventType.ELogout);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_EPaySuccess(IntPtr L)
    {
        ToLua.Push(L, EEventType.EPaySuccess);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_EPayFailure(IntPtr L)
    {
        ToLua.Push(L, EEventType.EPayFailure);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_EFrameShowView(IntPtr L)
    {
        ToLua.Push(L, EEventType.EFrameShowView);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_EMainHeroInited(IntPtr L)
    {
        ToLua.Push(L, EEventType.EMainHeroInited);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_OnUnitDieBeforeDataReset(IntPtr L)
    {
        // Every getter follows the same pattern: push one constant and return 1. No stack input is
        // read, so the result never depends on the call.
        ToLua.Push(L, EEventType.OnUnitDieBeforeDataReset);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_OnUnitDie(IntPtr L)
    {
        ToLua.Push(L, EEventType.OnUnitDie);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_OnUnitAdd(IntPtr L)
    {
        ToLua.Push(L, EEventType.OnUnitAdd);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_OnUnitRemove(IntPtr L)
    {
        ToLua.Push(L, EEventType.OnUnitRemove);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_OnItemAdd(IntPtr L)
    {
        ToLua.Push(L, EEventType.OnItemAdd);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_OnItemRemove(IntPtr L)
    {
        ToLua.Push(L, EEventType.OnItemRemove);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_OnUnitHitItem(IntPtr L)
    {
        ToLua.Push(L, EEventType.OnUnitHitItem);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_OnUnitRevive(IntPtr L)
    {
        ToLua.Push(L, EEventType.OnUnitRevive);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_OnBattleEnd(IntPtr L)
    {
        ToLua.Push(L, EEventType.OnBattleEnd);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_OnMainHeroUpdate(IntPtr L)
    {
        ToLua.Push(L, EEventType.OnMainHeroUpdate);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_OnUnitExitBattle(IntPtr L)
    {
        ToLua.Push(L, EEventType.OnUnitExitBattle);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_OnUnitHurt(IntPtr L)
    {
        ToLua.Push(L, EEventType.OnUnitHurt);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_OnUnitRecovery(IntPtr L)
    {
        ToLua.Push(L, EEventType.OnUnitRecovery);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_OnUnitVisible(IntPtr L)
    {
        ToLua.Push(L, EEventType.OnUnitVisible);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_OnRankUpdate(IntPtr L)
    {
        ToLua.Push(L, EEventType.OnRankUpdate);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_OnSpecialItemAdd(IntPtr L)
    {
        ToLua.Push(L, EEventType.OnSpecialItemAdd);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_OnSpecialItemRemove(IntPtr L)
    {
        ToLua.Push(L, EEventType.OnSpecialItemRemove);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_OnMainHeroJoinBattleArea(IntPtr L)
    {
        // Adding an enum member takes a getter like this plus a RegVar line in Register. A getter
        // without its RegVar is unreachable from Lua, and a RegVar naming a missing getter will
        // not compile.
        ToLua.Push(L, EEventType.OnMainHeroJoinBattleArea);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_OnMainHeroLeaveBattleArea(IntPtr L)
    {
        ToLua.Push(L, EEventType.OnMainHeroLeaveBattleArea);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_OnMainHeroJoinReviveArea(IntPtr L)
    {
        ToLua.Push(L, EEventType.OnMainHeroJoinReviveArea);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_OnMainHeroLeaveReviveArea(IntPtr L)
    {
        ToLua.Push(L, EEventType.OnMainHeroLeaveReviveArea);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_OnUnitJoinBattleArea(IntPtr L)
    {
        ToLua.Push(L, EEventType.OnUnitJoinBattleArea);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_OnUnitLeaveBattleArea(IntPtr L)
    {
        ToLua.Push(L, EEventType.OnUnitLeaveBattleArea);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_OnUnitTeamChange(IntPtr L)
    {
        ToLua.Push(L, EEventType.OnUnitTeamChange);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_OnUnitTeamCreate(IntPtr L)
    {
        ToLua.Push(L, EEventType.OnUnitTeamCreate);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_OnUnitTeamRemove(IntPtr L)
    {
        ToLua.Push(L, EEventType.OnUnitTeamRemove);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_OnUnitTeamCaptainDie(IntPtr L)
    {
        ToLua.Push(L, EEventType.OnUnitTeamCaptainDie);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_OnUnitLevelIDChange(IntPtr L)
    {
        ToLua.Push(L, EEventType.OnUnitLevelIDChange);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_OnSkillInputCast(IntPtr L)
    {
        ToLua.Push(L, EEventType.OnSkillInputCast);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_OnFlyBackObjEnd(IntPtr L)
    {
        ToLua.Push(L, EEventType.OnFlyBackObjEnd);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_OnBlueOccupyChange(IntPtr L)
    {
        ToLua.Push(L, EEventType.OnBlueOccupyChange);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_ECount(IntPtr L)
    {
        // ECount is pushed the same way as the other members.
        ToLua.Push(L, EEventType.ECount);
        return 1;
    }

    /// <summary>
    /// Converts a Lua number to EEventType, for Lua code that holds event values as plain integers.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int IntToEnum(IntPtr L)
    {
        // lua_tonumber reads stack index 1 as a double, and the int cast truncates toward zero, so
        // 3.9 becomes 3 and -1.5 becomes -1. In the standard Lua C API, a value that cannot be
        // converted to a number reads as 0.
        int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
        // C# enum casts accept any int, so a number with no named member, such as 999, still
        // yields an EEventType holding 999 rather than raising an error.
        EEventType o = (EEventType)arg0;
        // Pushed through the same ToLua.Push call as the getters' constants, so the result has the
        // same Lua form as the values the members return.
        ToLua.Push(L, o);
        // Reports the single converted value as the function's only result.
        return 1;
    }
}
