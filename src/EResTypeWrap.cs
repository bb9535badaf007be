/*
 * Makes the EResType enum reachable from Lua as a table of ten read-only named values plus an
 * IntToEnum converter. Register builds the table between BeginEnum and EndEnum. It then assigns
 * CheckType and Push to the generic trait hooks that checks and pushes of EResType go through.
 * Each getter pushes one fixed member and reports one result.
 */
using System;
using LuaInterface;

public class EResTypeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(EResType));
		// Names are bound with a getter and a null setter; the order of these calls does not
		// affect the numeric values, which come from the enum declaration itself.
		L.RegVar("ENone", new LuaCSFunction(EResTypeWrap.get_ENone), null);
		L.RegVar("EUnit", new LuaCSFunction(EResTypeWrap.get_EUnit), null);
		L.RegVar("EConfig", new LuaCSFunction(EResTypeWrap.get_EConfig), null);
		L.RegVar("ETable", new LuaCSFunction(EResTypeWrap.get_ETable), null);
		L.RegVar("EShader", new LuaCSFunction(EResTypeWrap.get_EShader), null);
		L.RegVar("EIcon", new LuaCSFunction(EResTypeWrap.get_EIcon), null);
		L.RegVar("EView", new LuaCSFunction(EResTypeWrap.get_EView), null);
		L.RegVar("EItem", new LuaCSFunction(EResTypeWrap.get_EItem), null);
		L.RegVar("EEffect", new LuaCSFunction(EResTypeWrap.get_EEffect), null);
		L.RegVar("EAudio", new LuaCSFunction(EResTypeWrap.get_EAudio), null);
		L.RegFunction("IntToEnum", new LuaCSFunction(EResTypeWrap.IntToEnum));
		L.EndEnum();
		TypeTraits<EResType>.Check = new Func<IntPtr, int, bool>(EResTypeWrap.CheckType);
		StackTraits<EResType>.Push = new Action<IntPtr, EResType>(EResTypeWrap.Push);
	}

	private static void Push(IntPtr L, EResType arg)
	{
		ToLua.Push(L, arg);
	}

	/// <summary>
	/// Asks the type checker whether stack slot pos holds an EResType; it returns a bool and pushes
	/// nothing.
	/// </summary>
	private static bool CheckType(IntPtr L, int pos)
	{
		return TypeChecker.CheckEnumType(typeof(EResType), L, pos);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_ENone(IntPtr L)
	{
		ToLua.Push(L, EResType.ENone);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_EUnit(IntPtr L)
	{
		ToLua.Push(L, EResType.EUnit);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_EConfig(IntPtr L)
	{
		ToLua.Push(L, EResType.EConfig);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_ETable(IntPtr L)
	{
		ToLua.Push(L, EResType.ETable);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_EShader(IntPtr L)
	{
		ToLua.Push(L, EResType.EShader);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_EIcon(IntPtr L)
	{
		ToLua.Push(L, EResType.EIcon);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_EView(IntPtr L)
	{
		ToLua.Push(L, EResType.EView);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_EItem(IntPtr L)
	{
		ToLua.Push(L, EResType.EItem);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_EEffect(IntPtr L)
	{
		ToLua.Push(L, EResType.EEffect);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_EAudio(IntPtr L)
	{
		ToLua.Push(L, EResType.EAudio);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L)
	{
		// A non-numeric argument reads as 0 and a fractional one is truncated toward zero, so 3.6
		// maps to 3; the C# cast does not check that the int names a declared member.
		int arg = (int)LuaDLL.lua_tonumber(L, 1);
		EResType arg2 = (EResType)arg;
		ToLua.Push(L, arg2);
		return 1;
	}
}
