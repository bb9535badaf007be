/*
 * Exposes the ECastType enum to Lua as a table of named values plus an IntToEnum converter. It
 * then hooks the enum into the generic type-check and push traits so other bindings can marshal
 * it.
 */
using System;
using LuaInterface;

public class ECastTypeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(ECastType));
		// A null setter leaves the field without a write path, so Lua scripts can read it but not
		// assign it.
		L.RegVar("EClick", new LuaCSFunction(ECastTypeWrap.get_EClick), null);
		L.RegVar("EClickDown", new LuaCSFunction(ECastTypeWrap.get_EClickDown), null);
		L.RegVar("EClickUp", new LuaCSFunction(ECastTypeWrap.get_EClickUp), null);
		L.RegFunction("IntToEnum", new LuaCSFunction(ECastTypeWrap.IntToEnum));
		L.EndEnum();
		// These assignments run after EndEnum and replace any earlier delegate stored for the same
		// enum type.
		TypeTraits<ECastType>.Check = new Func<IntPtr, int, bool>(ECastTypeWrap.CheckType);
		StackTraits<ECastType>.Push = new Action<IntPtr, ECastType>(ECastTypeWrap.Push);
	}

	private static void Push(IntPtr L, ECastType arg)
	{
		ToLua.Push(L, arg);
	}

	private static bool CheckType(IntPtr L, int pos)
	{
		return TypeChecker.CheckEnumType(typeof(ECastType), L, pos);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_EClick(IntPtr L)
	{
		ToLua.Push(L, ECastType.EClick);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_EClickDown(IntPtr L)
	{
		ToLua.Push(L, ECastType.EClickDown);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_EClickUp(IntPtr L)
	{
		ToLua.Push(L, ECastType.EClickUp);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L)
	{
		int num = (int)LuaDLL.lua_tonumber(L, 1);
		ECastType obj = (ECastType)num;
		ToLua.Push(L, obj);
		return 1;
	}
}
