/*
 * Exposes the EGamingSysCompType enum to Lua as a read-only table. Register opens an enum scope
 * and binds each member name to a getter that pushes that value. It then adds IntToEnum for
 * converting numbers and closes the scope. Only after the table is built does it install CheckType
 * and Push into the generic type and stack trait hooks, so other bound methods can test and push
 * values of this enum. Register must run against a live LuaState before Lua code reads these
 * names.
 */
using System;
using LuaInterface;

public class EGamingSysCompTypeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(EGamingSysCompType));
		// Each getter is passed with a null setter, so the name can be read from Lua but has no
		// write path.
		L.RegVar("Coin", new LuaCSFunction(EGamingSysCompTypeWrap.get_Coin), null);
		L.RegVar("Item", new LuaCSFunction(EGamingSysCompTypeWrap.get_Item), null);
		L.RegVar("Rank", new LuaCSFunction(EGamingSysCompTypeWrap.get_Rank), null);
		L.RegVar("StandAlone", new LuaCSFunction(EGamingSysCompTypeWrap.get_StandAlone), null);
		L.RegVar("Team", new LuaCSFunction(EGamingSysCompTypeWrap.get_Team), null);
		L.RegVar("View", new LuaCSFunction(EGamingSysCompTypeWrap.get_View), null);
		L.RegVar("Statistics", new LuaCSFunction(EGamingSysCompTypeWrap.get_Statistics), null);
		L.RegVar("MobaOccupy", new LuaCSFunction(EGamingSysCompTypeWrap.get_MobaOccupy), null);
		L.RegFunction("IntToEnum", new LuaCSFunction(EGamingSysCompTypeWrap.IntToEnum));
		L.EndEnum();
		// These assignments set static generic fields, so they are shared by every LuaState rather
		// than stored in the Lua table built above.
		TypeTraits<EGamingSysCompType>.Check = new Func<IntPtr, int, bool>(EGamingSysCompTypeWrap.CheckType);
		StackTraits<EGamingSysCompType>.Push = new Action<IntPtr, EGamingSysCompType>(EGamingSysCompTypeWrap.Push);
	}

	private static void Push(IntPtr L, EGamingSysCompType arg)
	{
		ToLua.Push(L, arg);
	}

	private static bool CheckType(IntPtr L, int pos)
	{
		return TypeChecker.CheckEnumType(typeof(EGamingSysCompType), L, pos);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Coin(IntPtr L)
	{
		ToLua.Push(L, EGamingSysCompType.Coin);
		// Returns the count of values left on the Lua stack, here the one pushed enum value.
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Item(IntPtr L)
	{
		ToLua.Push(L, EGamingSysCompType.Item);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Rank(IntPtr L)
	{
		ToLua.Push(L, EGamingSysCompType.Rank);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_StandAlone(IntPtr L)
	{
		ToLua.Push(L, EGamingSysCompType.StandAlone);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Team(IntPtr L)
	{
		ToLua.Push(L, EGamingSysCompType.Team);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_View(IntPtr L)
	{
		ToLua.Push(L, EGamingSysCompType.View);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Statistics(IntPtr L)
	{
		ToLua.Push(L, EGamingSysCompType.Statistics);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_MobaOccupy(IntPtr L)
	{
		ToLua.Push(L, EGamingSysCompType.MobaOccupy);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L)
	{
		// Reads argument 1 as a number and truncates it toward zero, so 2.9 becomes 2; a value Lua
		// cannot convert to a number reads as 0.
		int arg = (int)LuaDLL.lua_tonumber(L, 1);
		EGamingSysCompType arg2 = (EGamingSysCompType)arg;
		ToLua.Push(L, arg2);
		return 1;
	}
}
