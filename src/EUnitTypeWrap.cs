/*
 * Binds EUnitType into Lua as an enum table with three named constants and an IntToEnum helper. It
 * also registers CheckType and Push as the trait hooks used when this enum crosses the Lua
 * boundary.
 */
using System;
using LuaInterface;

public class EUnitTypeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(EUnitType));
		L.RegVar("ESoldier", new LuaCSFunction(EUnitTypeWrap.get_ESoldier), null);
		L.RegVar("EHero", new LuaCSFunction(EUnitTypeWrap.get_EHero), null);
		L.RegVar("EBase", new LuaCSFunction(EUnitTypeWrap.get_EBase), null);
		L.RegFunction("IntToEnum", new LuaCSFunction(EUnitTypeWrap.IntToEnum));
		L.EndEnum();
		TypeTraits<EUnitType>.Check = new Func<IntPtr, int, bool>(EUnitTypeWrap.CheckType);
		StackTraits<EUnitType>.Push = new Action<IntPtr, EUnitType>(EUnitTypeWrap.Push);
	}

	private static void Push(IntPtr L, EUnitType arg)
	{
		ToLua.Push(L, arg);
	}

	private static bool CheckType(IntPtr L, int pos)
	{
		// Installed as TypeTraits<EUnitType>.Check; reports whether slot pos holds this enum
		// without popping it.
		return TypeChecker.CheckEnumType(typeof(EUnitType), L, pos);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_ESoldier(IntPtr L)
	{
		ToLua.Push(L, EUnitType.ESoldier);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_EHero(IntPtr L)
	{
		ToLua.Push(L, EUnitType.EHero);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_EBase(IntPtr L)
	{
		ToLua.Push(L, EUnitType.EBase);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L)
	{
		// Truncates the numeric argument before casting, so -1.5 becomes -1; any int, declared as
		// a member or not, is pushed back as EUnitType.
		int arg = (int)LuaDLL.lua_tonumber(L, 1);
		EUnitType arg2 = (EUnitType)arg;
		ToLua.Push(L, arg2);
		return 1;
	}
}
