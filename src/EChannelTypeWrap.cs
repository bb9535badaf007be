/*
 * Registers EChannelType with a Lua state. Between BeginEnum and EndEnum it binds a getter for
 * each of three named values and an IntToEnum function. Afterwards it installs a checker and a
 * pusher that typed marshaling code reads from the static traits.
 */
using System;
using LuaInterface;

public class EChannelTypeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(EChannelType));
		L.RegVar("ELoginChannel", new LuaCSFunction(EChannelTypeWrap.get_ELoginChannel), null);
		L.RegVar("EPvpChannel", new LuaCSFunction(EChannelTypeWrap.get_EPvpChannel), null);
		L.RegVar("EWorldChannel", new LuaCSFunction(EChannelTypeWrap.get_EWorldChannel), null);
		L.RegFunction("IntToEnum", new LuaCSFunction(EChannelTypeWrap.IntToEnum));
		L.EndEnum();
		TypeTraits<EChannelType>.Check = new Func<IntPtr, int, bool>(EChannelTypeWrap.CheckType);
		StackTraits<EChannelType>.Push = new Action<IntPtr, EChannelType>(EChannelTypeWrap.Push);
	}

	private static void Push(IntPtr L, EChannelType arg)
	{
		ToLua.Push(L, arg);
	}

	private static bool CheckType(IntPtr L, int pos)
	{
		return TypeChecker.CheckEnumType(typeof(EChannelType), L, pos);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_ELoginChannel(IntPtr L)
	{
		ToLua.Push(L, EChannelType.ELoginChannel);
		// Returning 1 tells Lua that one value, the pushed enum, is the getter's result.
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_EPvpChannel(IntPtr L)
	{
		ToLua.Push(L, EChannelType.EPvpChannel);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_EWorldChannel(IntPtr L)
	{
		ToLua.Push(L, EChannelType.EWorldChannel);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L)
	{
		// Stack index 1 is the first argument, and the int cast truncates toward zero, so 2.9
		// becomes 2. A non-numeric argument reads as 0.
		int num = (int)LuaDLL.lua_tonumber(L, 1);
		EChannelType obj = (EChannelType)num;
		ToLua.Push(L, obj);
		return 1;
	}
}
