/*
 * Exposes the UnitAttrType enum to Lua scripts through the ToLua binding layer. Register opens an
 * enum table, attaches one read-only getter per enum member and an IntToEnum converter, then
 * closes the table. Afterwards it installs the type-check and push hooks that generic ToLua code
 * uses for this enum. Each getter is a Lua C function that ignores its arguments, pushes one fixed
 * enum value and reports one result. Register must run against a LuaState before Lua code can read
 * any of these members.
 */
using UnityEngine;
using System;
using LuaInterface;

public class UnitAttrTypeWrap
{
	public static void Register(LuaState L)
	{
		// Every RegVar and RegFunction between BeginEnum and EndEnum lands in the UnitAttrType
		// table. Passing null as the setter registers no setter for that member.
		L.BeginEnum(typeof(UnitAttrType));
		L.RegVar("HP", get_HP, null);
		L.RegVar("HPLmt", get_HPLmt, null);
		L.RegVar("HPLmtBase", get_HPLmtBase, null);
		L.RegVar("HPLmtAdd", get_HPLmtAdd, null);
		L.RegVar("MoveSpeed", get_MoveSpeed, null);
		L.RegVar("MoveSpeedBase", get_MoveSpeedBase, null);
		L.RegVar("MoveSpeedAdd", get_MoveSpeedAdd, null);
		L.RegVar("RotateSpeed", get_RotateSpeed, null);
		L.RegVar("Attack", get_Attack, null);
		L.RegVar("AttackBase", get_AttackBase, null);
		L.RegVar("AttackAdd", get_AttackAdd, null);
		L.RegVar("DefenceReduce", get_DefenceReduce, null);
		L.RegVar("DefenceReduceBase", get_DefenceReduceBase, null);
		L.RegVar("DefenceReduceAdd", get_DefenceReduceAdd, null);
		L.RegVar("AiRange", get_AiRange, null);
		L.RegVar("Energy", get_Energy, null);
		L.RegVar("Coin", get_Coin, null);
		L.RegVar("CoinLossRate", get_CoinLossRate, null);
		L.RegVar("CoinLossMin", get_CoinLossMin, null);
		L.RegVar("CoolDown", get_CoolDown, null);
		L.RegVar("CoolDownBase", get_CoolDownBase, null);
		L.RegVar("CoolDownAdd", get_CoolDownAdd, null);
		L.RegVar("CoinLevelID", get_CoinLevelID, null);
		L.RegVar("AttackSpeed", get_AttackSpeed, null);
		// IntToEnum is registered as a callable function rather than a variable, so Lua invokes it
		// with an argument instead of reading it as a field.
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		// These hooks are set after the table is closed, so generic ToLua code keyed on
		// UnitAttrType routes its checks and pushes through CheckType and Push below.
		TypeTraits<UnitAttrType>.Check = CheckType;
		StackTraits<UnitAttrType>.Push = Push;
	}

	/// <summary>
	/// Installed as the StackTraits push hook; it forwards to ToLua.Push so the value reaches Lua
	/// the same way the getters push theirs.
	/// </summary>
	static void Push(IntPtr L, UnitAttrType arg)
	{
		ToLua.Push(L, arg);
	}

	/// <summary>
	/// Installed as the TypeTraits check hook; it reports whether the Lua value at stack index pos
	/// is accepted as a UnitAttrType.
	/// </summary>
	static bool CheckType(IntPtr L, int pos)
	{
		return TypeChecker.CheckEnumType(typeof(UnitAttrType), L, pos);
	}

	/// <summary>
	/// The callback attribute lets native Lua call this static method on ahead-of-time compiled
	/// platforms. Returning 1 tells Lua one value was pushed, and every getter below follows this
	/// same pattern.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_HP(IntPtr L)
	{
		ToLua.Push(L, UnitAttrType.HP);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_HPLmt(IntPtr L)
	{
		ToLua.Push(L, UnitAttrType.HPLmt);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_HPLmtBase(IntPtr L)
	{
		ToLua.Push(L, UnitAttrType.HPLmtBase);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_HPLmtAdd(IntPtr L)
	{
		ToLua.Push(L, UnitAttrType.HPLmtAdd);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_MoveSpeed(IntPtr L)
	{
		ToLua.Push(L, UnitAttrType.MoveSpeed);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_MoveSpeedBase(IntPtr L)
	{
		ToLua.Push(L, UnitAttrType.MoveSpeedBase);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_MoveSpeedAdd(IntPtr L)
	{
		ToLua.Push(L, UnitAttrType.MoveSpeedAdd);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_RotateSpeed(IntPtr L)
	{
		ToLua.Push(L, UnitAttrType.RotateSpeed);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Attack(IntPtr L)
	{
		ToLua.Push(L, UnitAttrType.Attack);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_AttackBase(IntPtr L)
	{
		ToLua.Push(L, UnitAttrType.AttackBase);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_AttackAdd(IntPtr L)
	{
		ToLua.Push(L, UnitAttrType.AttackAdd);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_DefenceReduce(IntPtr L)
	{
		ToLua.Push(L, UnitAttrType.DefenceReduce);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_DefenceReduceBase(IntPtr L)
	{
		ToLua.Push(L, UnitAttrType.DefenceReduceBase);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_DefenceReduceAdd(IntPtr L)
	{
		ToLua.Push(L, UnitAttrType.DefenceReduceAdd);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_AiRange(IntPtr L)
	{
		ToLua.Push(L, UnitAttrType.AiRange);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Energy(IntPtr L)
	{
		ToLua.Push(L, UnitAttrType.Energy);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Coin(IntPtr L)
	{
		ToLua.Push(L, UnitAttrType.Coin);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_CoinLossRate(IntPtr L)
	{
		ToLua.Push(L, UnitAttrType.CoinLossRate);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_CoinLossMin(IntPtr L)
	{
		ToLua.Push(L, UnitAttrType.CoinLossMin);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_CoolDown(IntPtr L)
	{
		ToLua.Push(L, UnitAttrType.CoolDown);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_CoolDownBase(IntPtr L)
	{
		ToLua.Push(L, UnitAttrType.CoolDownBase);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_CoolDownAdd(IntPtr L)
	{
		ToLua.Push(L, UnitAttrType.CoolDownAdd);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_CoinLevelID(IntPtr L)
	{
		ToLua.Push(L, UnitAttrType.CoinLevelID);
		return 1;
	}

	/// <summary>
	/// Last registered member; adding a member to UnitAttrType needs both a getter like this and a
	/// matching RegVar in Register.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_AttackSpeed(IntPtr L)
	{
		ToLua.Push(L, UnitAttrType.AttackSpeed);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// Reads argument 1 as a Lua number, which is 0 if that value is not convertible, and the
		// int cast truncates toward zero, so 3.7 becomes 3.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
        // No range check is done, so an integer matching no named member still yields a
        // UnitAttrType holding that integer.
        UnitAttrType o = (UnitAttrType)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
