/*
 * Publishes the ECamp enum to Lua in the same pattern as EBuffActionTypeWrap: read-only members
 * pushed by getters, an IntToEnum converter, and type-check and push hooks stored in ToLua's
 * per-type trait slots during Register.
 */
using System;
using LuaInterface;

public class ECampWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(ECamp));
		L.RegVar("EBlue", get_EBlue, null);
		L.RegVar("ERed", get_ERed, null);
		L.RegVar("ENeutral", get_ENeutral, null);
		// ECount and EMax are exposed like the camp members, so Lua sees them as ordinary enum
		// values.
		L.RegVar("ECount", get_ECount, null);
		L.RegVar("EMax", get_EMax, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		TypeTraits<ECamp>.Check = CheckType;
		StackTraits<ECamp>.Push = Push;
	}

	static void Push(IntPtr L, ECamp arg)
	{
		ToLua.Push(L, arg);
	}

	static bool CheckType(IntPtr L, int pos)
	{
		return TypeChecker.CheckEnumType(typeof(ECamp), L, pos);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EBlue(IntPtr L)
	{
		ToLua.Push(L, ECamp.EBlue);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ERed(IntPtr L)
	{
		ToLua.Push(L, ECamp.ERed);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ENeutral(IntPtr L)
	{
		ToLua.Push(L, ECamp.ENeutral);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ECount(IntPtr L)
	{
		ToLua.Push(L, ECamp.ECount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EMax(IntPtr L)
	{
		ToLua.Push(L, ECamp.EMax);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// A non-number yields 0 and fractions truncate, with no check that the result is a named
		// ECamp member.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		ECamp o = (ECamp)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
