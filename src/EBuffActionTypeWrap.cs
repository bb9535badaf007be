/*
 * Publishes the EBuffActionType enum to Lua as a table of read-only members, each backed by a
 * getter that pushes the matching value, plus an IntToEnum converter. Register also installs
 * CheckType and Push into ToLua's TypeTraits and StackTraits slots for this type. Once Register
 * has run, generic ToLua code that checks or pushes an EBuffActionType goes through these hooks.
 */
using System;
using LuaInterface;

public class EBuffActionTypeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(EBuffActionType));
		// Passing null as the setter leaves each member read-only from Lua.
		L.RegVar("ENone", get_ENone, null);
		L.RegVar("EBanMove", get_EBanMove, null);
		L.RegVar("EBanNormalSpell", get_EBanNormalSpell, null);
		L.RegVar("EBanSpell", get_EBanSpell, null);
		L.RegVar("EBanHit", get_EBanHit, null);
		L.RegVar("EBanGround", get_EBanGround, null);
		L.RegVar("EBanForward", get_EBanForward, null);
		L.RegVar("ESuperArmor", get_ESuperArmor, null);
		L.RegVar("EBanAttack", get_EBanAttack, null);
		L.RegVar("EBanLock", get_EBanLock, null);
		L.RegVar("EBanBeTarget", get_EBanBeTarget, null);
		L.RegVar("EBanSpecialAnim", get_EBanSpecialAnim, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		TypeTraits<EBuffActionType>.Check = CheckType;
		StackTraits<EBuffActionType>.Push = Push;
	}

	/// <summary>
	/// Wraps ToLua's enum push so it fits the StackTraits delegate signature.
	/// </summary>
	static void Push(IntPtr L, EBuffActionType arg)
	{
		ToLua.Push(L, arg);
	}

	static bool CheckType(IntPtr L, int pos)
	{
		return TypeChecker.CheckEnumType(typeof(EBuffActionType), L, pos);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ENone(IntPtr L)
	{
		ToLua.Push(L, EBuffActionType.ENone);
		// Returning 1 tells Lua that one value, the enum member, was pushed.
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EBanMove(IntPtr L)
	{
		ToLua.Push(L, EBuffActionType.EBanMove);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EBanNormalSpell(IntPtr L)
	{
		ToLua.Push(L, EBuffActionType.EBanNormalSpell);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EBanSpell(IntPtr L)
	{
		ToLua.Push(L, EBuffActionType.EBanSpell);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EBanHit(IntPtr L)
	{
		ToLua.Push(L, EBuffActionType.EBanHit);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EBanGround(IntPtr L)
	{
		ToLua.Push(L, EBuffActionType.EBanGround);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EBanForward(IntPtr L)
	{
		ToLua.Push(L, EBuffActionType.EBanForward);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ESuperArmor(IntPtr L)
	{
		ToLua.Push(L, EBuffActionType.ESuperArmor);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EBanAttack(IntPtr L)
	{
		ToLua.Push(L, EBuffActionType.EBanAttack);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EBanLock(IntPtr L)
	{
		ToLua.Push(L, EBuffActionType.EBanLock);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EBanBeTarget(IntPtr L)
	{
		ToLua.Push(L, EBuffActionType.EBanBeTarget);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EBanSpecialAnim(IntPtr L)
	{
		ToLua.Push(L, EBuffActionType.EBanSpecialAnim);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// lua_tonumber yields 0 for a non-numeric argument, which maps to the enum value 0, and
		// the cast truncates, so 3.7 becomes 3.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		// The cast does not check membership, so an integer with no named member is still pushed
		// as an EBuffActionType.
		EBuffActionType o = (EBuffActionType)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
