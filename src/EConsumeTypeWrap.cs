/*
 * Makes EConsumeType usable from Lua, with ENone and three energy values reachable as read-only
 * fields and IntToEnum turning a number into the enum. Register stores the two private helpers in
 * TypeTraits and StackTraits, so generic check and push paths see them only after Register has
 * run.
 */
using System;
using LuaInterface;

public class EConsumeTypeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(EConsumeType));
		L.RegVar("ENone", new LuaCSFunction(EConsumeTypeWrap.get_ENone), null);
		L.RegVar("EEnergy1", new LuaCSFunction(EConsumeTypeWrap.get_EEnergy1), null);
		L.RegVar("EEnergy2", new LuaCSFunction(EConsumeTypeWrap.get_EEnergy2), null);
		L.RegVar("EEnergy3", new LuaCSFunction(EConsumeTypeWrap.get_EEnergy3), null);
		L.RegFunction("IntToEnum", new LuaCSFunction(EConsumeTypeWrap.IntToEnum));
		L.EndEnum();
		TypeTraits<EConsumeType>.Check = new Func<IntPtr, int, bool>(EConsumeTypeWrap.CheckType);
		StackTraits<EConsumeType>.Push = new Action<IntPtr, EConsumeType>(EConsumeTypeWrap.Push);
	}

	private static void Push(IntPtr L, EConsumeType arg)
	{
		ToLua.Push(L, arg);
	}

	private static bool CheckType(IntPtr L, int pos)
	{
		// Accepts the Lua value at pos only when CheckEnumType judges it to be an EConsumeType.
		return TypeChecker.CheckEnumType(typeof(EConsumeType), L, pos);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_ENone(IntPtr L)
	{
		ToLua.Push(L, EConsumeType.ENone);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_EEnergy1(IntPtr L)
	{
		ToLua.Push(L, EConsumeType.EEnergy1);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_EEnergy2(IntPtr L)
	{
		ToLua.Push(L, EConsumeType.EEnergy2);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_EEnergy3(IntPtr L)
	{
		ToLua.Push(L, EConsumeType.EEnergy3);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L)
	{
		int num = (int)LuaDLL.lua_tonumber(L, 1);
		// The cast keeps the integer unchanged, so Lua gets back the member whose underlying value
		// equals the argument.
		EConsumeType obj = (EConsumeType)num;
		ToLua.Push(L, obj);
		return 1;
	}
}
