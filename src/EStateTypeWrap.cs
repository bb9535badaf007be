/*
 * Registers EStateType for Lua as an enum table with seven read-only names and IntToEnum. It then
 * hooks CheckType and Push into TypeTraits and StackTraits so generic code can check and push
 * EStateType values. Every getter pushes a constant and returns 1, the number of Lua results.
 */
using System;
using LuaInterface;

public class EStateTypeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(EStateType));
		L.RegVar("None", new LuaCSFunction(EStateTypeWrap.get_None), null);
		L.RegVar("Root", new LuaCSFunction(EStateTypeWrap.get_Root), null);
		L.RegVar("CoreGaming", new LuaCSFunction(EStateTypeWrap.get_CoreGaming), null);
		L.RegVar("GameUpdate", new LuaCSFunction(EStateTypeWrap.get_GameUpdate), null);
		L.RegVar("Lobby", new LuaCSFunction(EStateTypeWrap.get_Lobby), null);
		L.RegVar("SkillTest", new LuaCSFunction(EStateTypeWrap.get_SkillTest), null);
		L.RegVar("MobaGaming", new LuaCSFunction(EStateTypeWrap.get_MobaGaming), null);
		L.RegFunction("IntToEnum", new LuaCSFunction(EStateTypeWrap.IntToEnum));
		L.EndEnum();
		TypeTraits<EStateType>.Check = new Func<IntPtr, int, bool>(EStateTypeWrap.CheckType);
		StackTraits<EStateType>.Push = new Action<IntPtr, EStateType>(EStateTypeWrap.Push);
	}

	private static void Push(IntPtr L, EStateType arg)
	{
		// Handed to StackTraits in Register; forwards to the enum overload of ToLua.Push.
		ToLua.Push(L, arg);
	}

	private static bool CheckType(IntPtr L, int pos)
	{
		return TypeChecker.CheckEnumType(typeof(EStateType), L, pos);
	}

	/// <summary>
	/// The attribute marks these statics as entry points called back from native Lua code, which
	/// ahead-of-time compiled builds need in order to keep and marshal them.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_None(IntPtr L)
	{
		ToLua.Push(L, EStateType.None);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Root(IntPtr L)
	{
		ToLua.Push(L, EStateType.Root);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_CoreGaming(IntPtr L)
	{
		ToLua.Push(L, EStateType.CoreGaming);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_GameUpdate(IntPtr L)
	{
		ToLua.Push(L, EStateType.GameUpdate);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Lobby(IntPtr L)
	{
		ToLua.Push(L, EStateType.Lobby);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_SkillTest(IntPtr L)
	{
		ToLua.Push(L, EStateType.SkillTest);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_MobaGaming(IntPtr L)
	{
		ToLua.Push(L, EStateType.MobaGaming);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L)
	{
		// Reads only the first Lua argument; extra arguments are ignored and a missing one reads
		// as 0.
		int arg = (int)LuaDLL.lua_tonumber(L, 1);
		EStateType arg2 = (EStateType)arg;
		ToLua.Push(L, arg2);
		return 1;
	}
}
