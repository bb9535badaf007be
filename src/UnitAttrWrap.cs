/*
 * Exposes the UnitAttr class to Lua scripts through the LuaInterface binding API. Register has to
 * run once on a LuaState before any script touches UnitAttr. It builds a class table that names
 * ChangedContainer as the base type and maps each Lua-visible name to one of the static callbacks
 * below. Each callback gets the raw Lua state, reads its arguments from the Lua stack (index 1 is
 * the UnitAttr instance for member access), does the C# operation, pushes any result and returns
 * how many values it pushed. C# exceptions are turned into Lua errors, and the three events appear
 * to Lua as properties whose getter and setter carry an add or remove request.
 */
using System;
using LuaInterface;
using UnityEngine;

public class UnitAttrWrap {
	public static void Register(LuaState L)
	{
		// Everything registered between BeginClass and EndClass goes into UnitAttr's class table,
		// so new members must be added inside this pair. ChangedContainer is passed as the base
		// type.
		L.BeginClass(typeof(UnitAttr), typeof(ChangedContainer), null);
		L.RegFunction("SetValue", SetValue);
		L.RegFunction("Clear", Clear);
		// Lua creates instances with UnitAttr.New(), which lands in _CreateUnitAttr. The name New
		// is the only constructor route registered here.
		L.RegFunction("New", _CreateUnitAttr);
		// Lua's tostring on an instance is routed through ToLua.op_ToString.
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("hp", get_hp, set_hp);
		// A null setter makes hpLmt read-only from Lua. Scripts can write hpLmtBase and hpLmtAdd,
		// registered next, but an assignment to hpLmt itself has no setter to call. moveSpeed,
		// attack, defenceReduce and coolDown follow the same read-only pattern.
		L.RegVar("hpLmt", get_hpLmt, null);
		L.RegVar("hpLmtBase", get_hpLmtBase, set_hpLmtBase);
		L.RegVar("hpLmtAdd", get_hpLmtAdd, set_hpLmtAdd);
		L.RegVar("moveSpeed", get_moveSpeed, null);
		L.RegVar("moveSpeedBase", get_moveSpeedBase, set_moveSpeedBase);
		L.RegVar("moveSpeedAdd", get_moveSpeedAdd, set_moveSpeedAdd);
		L.RegVar("rotateSpeed", get_rotateSpeed, set_rotateSpeed);
		L.RegVar("attack", get_attack, null);
		L.RegVar("attackBase", get_attackBase, set_attackBase);
		L.RegVar("attackAdd", get_attackAdd, set_attackAdd);
		L.RegVar("defenceReduce", get_defenceReduce, null);
		L.RegVar("defenceReduceBase", get_defenceReduceBase, set_defenceReduceBase);
		L.RegVar("defenceReduceAdd", get_defenceReduceAdd, set_defenceReduceAdd);
		L.RegVar("aiRange", get_aiRange, set_aiRange);
		L.RegVar("energy", get_energy, set_energy);
		L.RegVar("coin", get_coin, set_coin);
		L.RegVar("coinLossRate", get_coinLossRate, set_coinLossRate);
		L.RegVar("coinLossMin", get_coinLossMin, set_coinLossMin);
		L.RegVar("coolDown", get_coolDown, null);
		L.RegVar("coolDownBase", get_coolDownBase, set_coolDownBase);
		L.RegVar("coolDownAdd", get_coolDownAdd, set_coolDownAdd);
		L.RegVar("coinLevelID", get_coinLevelID, set_coinLevelID);
		L.RegVar("attackSpeed", get_attackSpeed, set_attackSpeed);
		// Events are registered as variables because Lua has no += operator. Reading goes to
		// get_OnHpChange and assigning goes to set_OnHpChange, which decides between subscribe and
		// unsubscribe.
		L.RegVar("OnHpChange", get_OnHpChange, set_OnHpChange);
		L.RegVar("OnCoinChange", get_OnCoinChange, set_OnCoinChange);
		L.RegVar("OnCoinLevelIDChange", get_OnCoinLevelIDChange, set_OnCoinLevelIDChange);
		// UnitAttrHandler is exposed as a function that wraps a Lua function, optionally with a
		// self table, into the C# delegate type the three events expect.
		L.RegFunction("UnitAttrHandler", UnitAttr_UnitAttrHandler);
		L.EndClass();
	}

	/// <summary>
	/// The MonoPInvokeCallback attribute lets this static method be called back from native Lua
	/// code under ahead-of-time compilation. Every callback here carries it for that reason.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUnitAttr(IntPtr L)
	{
		try {
		    // lua_gettop returns the number of arguments Lua passed. UnitAttr.New() gives 0, so
		    // one new object is pushed and 1 is returned. UnitAttr.New(5) gives 1 and raises an
		    // error.
		    int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				UnitAttr obj = new UnitAttr();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// luaL_throw raises the Lua error. The int return exists only to satisfy the
				// callback signature.
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: UnitAttr.New");
			}
		}
        catch(Exception e) {
            // The exception is converted into a Lua error instead of escaping into native code.
            return LuaDLL.toluaL_exception(L, e);
        }
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetValue(IntPtr L)
	{
		try {
			// The three stack slots are self, then the two values. A call like obj:SetValue(a, b)
			// supplies self through the colon syntax. obj.SetValue(a, b) supplies only 2 arguments
			// and fails this check.
			ToLua.CheckArgsCount(L, 3);
			UnitAttr obj = (UnitAttr)ToLua.CheckObject<UnitAttr>(L, 1);
			// luaL_checknumber yields a double, and the int cast truncates toward zero: 2.9
			// becomes 2 and -2.9 becomes -2. Under C#'s default unchecked conversion, a double
			// outside int range produces an unspecified value.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			obj.SetValue(arg0, arg1);
			// Nothing is pushed, so 0 tells Lua the call returns no values.
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Clear(IntPtr L)
	{
		try {
			// Clear accepts only self. Any extra argument makes the count check fail.
			ToLua.CheckArgsCount(L, 1);
			UnitAttr obj = (UnitAttr)ToLua.CheckObject<UnitAttr>(L, 1);
			obj.Clear();
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_hp(IntPtr L)
	{
		// o is declared outside the try so the catch block can pass whatever was read, possibly
		// null, to toluaL_exception together with the nil-index message.
		object o = null;

		try {
			// ToObject does not check the type. A receiver of another type fails at the cast on
			// the next line with InvalidCastException. A nil receiver casts to null and then
			// throws NullReferenceException on the member read. Both are caught below.
			o = ToLua.ToObject(L, 1);
			UnitAttr obj = (UnitAttr)o;
			int ret = obj.hp;
			// The int is pushed as a Lua integer, and returning 1 makes it the single result of
			// the field read. Every getter below follows the same read, push, return-1 pattern.
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index hp on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_hpLmt(IntPtr L)
	{
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			UnitAttr obj = (UnitAttr)o;
			// hpLmt has no set_ counterpart, so this getter is the only Lua access to it.
			int ret = obj.hpLmt;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index hpLmt on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_hpLmtBase(IntPtr L)
	{
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			UnitAttr obj = (UnitAttr)o;
			int ret = obj.hpLmtBase;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index hpLmtBase on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_hpLmtAdd(IntPtr L)
	{
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			UnitAttr obj = (UnitAttr)o;
			int ret = obj.hpLmtAdd;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index hpLmtAdd on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_moveSpeed(IntPtr L)
	{
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			UnitAttr obj = (UnitAttr)o;
			// moveSpeed is readable only. Lua adjusts it only through the writable moveSpeedBase
			// and moveSpeedAdd entries.
			int ret = obj.moveSpeed;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index moveSpeed on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_moveSpeedBase(IntPtr L)
	{
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			UnitAttr obj = (UnitAttr)o;
			int ret = obj.moveSpeedBase;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index moveSpeedBase on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_moveSpeedAdd(IntPtr L)
	{
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			UnitAttr obj = (UnitAttr)o;
			int ret = obj.moveSpeedAdd;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index moveSpeedAdd on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_rotateSpeed(IntPtr L)
	{
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			UnitAttr obj = (UnitAttr)o;
			int ret = obj.rotateSpeed;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index rotateSpeed on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_attack(IntPtr L)
	{
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			UnitAttr obj = (UnitAttr)o;
			// attack is read-only from Lua, like hpLmt. Its Base and Add entries are writable.
			int ret = obj.attack;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index attack on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_attackBase(IntPtr L)
	{
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			UnitAttr obj = (UnitAttr)o;
			int ret = obj.attackBase;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index attackBase on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_attackAdd(IntPtr L)
	{
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			UnitAttr obj = (UnitAttr)o;
			int ret = obj.attackAdd;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index attackAdd on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_defenceReduce(IntPtr L)
	{
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			UnitAttr obj = (UnitAttr)o;
			// defenceReduce is read-only from Lua. defenceReduceBase and defenceReduceAdd have
			// setters.
			int ret = obj.defenceReduce;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index defenceReduce on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_defenceReduceBase(IntPtr L)
	{
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			UnitAttr obj = (UnitAttr)o;
			int ret = obj.defenceReduceBase;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index defenceReduceBase on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_defenceReduceAdd(IntPtr L)
	{
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			UnitAttr obj = (UnitAttr)o;
			int ret = obj.defenceReduceAdd;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index defenceReduceAdd on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_aiRange(IntPtr L)
	{
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			UnitAttr obj = (UnitAttr)o;
			int ret = obj.aiRange;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index aiRange on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_energy(IntPtr L)
	{
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			UnitAttr obj = (UnitAttr)o;
			int ret = obj.energy;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index energy on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_coin(IntPtr L)
	{
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			UnitAttr obj = (UnitAttr)o;
			// coin is exchanged with Lua as an int in both directions, so any fractional Lua value
			// is lost on the way in (see set_coin).
			int ret = obj.coin;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index coin on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_coinLossRate(IntPtr L)
	{
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			UnitAttr obj = (UnitAttr)o;
			int ret = obj.coinLossRate;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index coinLossRate on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_coinLossMin(IntPtr L)
	{
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			UnitAttr obj = (UnitAttr)o;
			int ret = obj.coinLossMin;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index coinLossMin on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_coolDown(IntPtr L)
	{
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			UnitAttr obj = (UnitAttr)o;
			// coolDown is read-only from Lua. Only coolDownBase and coolDownAdd can be assigned.
			int ret = obj.coolDown;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index coolDown on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_coolDownBase(IntPtr L)
	{
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			UnitAttr obj = (UnitAttr)o;
			int ret = obj.coolDownBase;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index coolDownBase on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_coolDownAdd(IntPtr L)
	{
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			UnitAttr obj = (UnitAttr)o;
			int ret = obj.coolDownAdd;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index coolDownAdd on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_coinLevelID(IntPtr L)
	{
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			UnitAttr obj = (UnitAttr)o;
			int ret = obj.coinLevelID;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index coinLevelID on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_attackSpeed(IntPtr L)
	{
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			UnitAttr obj = (UnitAttr)o;
			int ret = obj.attackSpeed;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index attackSpeed on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnHpChange(IntPtr L)
	{
		// Reading an event never exposes its current subscribers. Each read pushes a fresh
		// EventObject tagged only with the handler type, and the instance at index 1 is not looked
		// at.
		ToLua.Push(L, new EventObject(typeof(UnitAttr.UnitAttrHandler)));
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnCoinChange(IntPtr L)
	{
		ToLua.Push(L, new EventObject(typeof(UnitAttr.UnitAttrHandler)));
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnCoinLevelIDChange(IntPtr L)
	{
		ToLua.Push(L, new EventObject(typeof(UnitAttr.UnitAttrHandler)));
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_hp(IntPtr L)
	{
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			UnitAttr obj = (UnitAttr)o;
			// Stack slot 2 holds the assigned value. luaL_checknumber rejects a non-numeric value,
			// and the int cast truncates fractions as in SetValue.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			// Each setter returns 0 because an assignment yields no Lua values.
			obj.hp = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index hp on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_hpLmtBase(IntPtr L)
	{
		object o = null;

		try {
			// Setters share the getters' receiver handling: no type check before the cast, and the
			// nil-index message on failure.
			o = ToLua.ToObject(L, 1);
			UnitAttr obj = (UnitAttr)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.hpLmtBase = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index hpLmtBase on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_hpLmtAdd(IntPtr L)
	{
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			UnitAttr obj = (UnitAttr)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.hpLmtAdd = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index hpLmtAdd on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_moveSpeedBase(IntPtr L)
	{
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			UnitAttr obj = (UnitAttr)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.moveSpeedBase = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index moveSpeedBase on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_moveSpeedAdd(IntPtr L)
	{
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			UnitAttr obj = (UnitAttr)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.moveSpeedAdd = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index moveSpeedAdd on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_rotateSpeed(IntPtr L)
	{
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			UnitAttr obj = (UnitAttr)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.rotateSpeed = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index rotateSpeed on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_attackBase(IntPtr L)
	{
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			UnitAttr obj = (UnitAttr)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.attackBase = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index attackBase on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_attackAdd(IntPtr L)
	{
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			UnitAttr obj = (UnitAttr)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.attackAdd = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index attackAdd on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_defenceReduceBase(IntPtr L)
	{
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			UnitAttr obj = (UnitAttr)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.defenceReduceBase = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index defenceReduceBase on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_defenceReduceAdd(IntPtr L)
	{
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			UnitAttr obj = (UnitAttr)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.defenceReduceAdd = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index defenceReduceAdd on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_aiRange(IntPtr L)
	{
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			UnitAttr obj = (UnitAttr)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.aiRange = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index aiRange on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_energy(IntPtr L)
	{
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			UnitAttr obj = (UnitAttr)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.energy = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index energy on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_coin(IntPtr L)
	{
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			UnitAttr obj = (UnitAttr)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			// A Lua value such as 10.7 is stored as 10 because of the truncating cast above.
			obj.coin = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index coin on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_coinLossRate(IntPtr L)
	{
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			UnitAttr obj = (UnitAttr)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			// coinLossRate is an int here, so a Lua value such as 0.5 arrives as 0.
			obj.coinLossRate = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index coinLossRate on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_coinLossMin(IntPtr L)
	{
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			UnitAttr obj = (UnitAttr)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.coinLossMin = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index coinLossMin on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_coolDownBase(IntPtr L)
	{
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			UnitAttr obj = (UnitAttr)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.coolDownBase = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index coolDownBase on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_coolDownAdd(IntPtr L)
	{
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			UnitAttr obj = (UnitAttr)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.coolDownAdd = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index coolDownAdd on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_coinLevelID(IntPtr L)
	{
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			UnitAttr obj = (UnitAttr)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.coinLevelID = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index coinLevelID on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_attackSpeed(IntPtr L)
	{
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			UnitAttr obj = (UnitAttr)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			// attackSpeed, unlike attack, has a setter, so Lua can assign it directly.
			obj.attackSpeed = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index attackSpeed on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OnHpChange(IntPtr L)
	{
		try {
			// Unlike the property accessors, event setters check the receiver's type up front with
			// CheckObject. Their catch blocks report the exception without a nil-index message.
			UnitAttr obj = (UnitAttr)ToLua.CheckObject(L, 1, typeof(UnitAttr));
			EventObject op = null;

			// Only userdata is accepted as the right-hand side. Assigning a plain Lua function
			// directly, as in obj.OnHpChange = fn, takes the error branch below.
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				// If the userdata wraps some object other than an EventObject, this cast throws
				// InvalidCastException and the catch turns it into a Lua error.
				op = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'UnitAttr.OnHpChange' can only appear on the left hand side of += or -= when used outside of the type 'UnitAttr'");
			}

			// Only Add and Sub do anything. An EventObject carrying any other op falls through
			// both branches, and the call returns 0 with the event unchanged.
			if (op.op == EventOp.Add)
			{
				// The stored func must be a UnitAttrHandler. A delegate of another type fails this
				// cast and is reported as a Lua error.
				UnitAttr.UnitAttrHandler ev = (UnitAttr.UnitAttrHandler)op.func;
				obj.OnHpChange += ev;
			}
			else if (op.op == EventOp.Sub)
			{
				UnitAttr.UnitAttrHandler ev = (UnitAttr.UnitAttrHandler)op.func;
				// Under C# delegate removal rules, removing a handler that isn't subscribed leaves
				// the event unchanged without error.
				obj.OnHpChange -= ev;
			}

			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OnCoinChange(IntPtr L)
	{
		try {
			UnitAttr obj = (UnitAttr)ToLua.CheckObject(L, 1, typeof(UnitAttr));
			EventObject op = null;

			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				op = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'UnitAttr.OnCoinChange' can only appear on the left hand side of += or -= when used outside of the type 'UnitAttr'");
			}

			if (op.op == EventOp.Add)
			{
				UnitAttr.UnitAttrHandler ev = (UnitAttr.UnitAttrHandler)op.func;
				// OnCoinChange uses the same add or remove handling as OnHpChange, on a separate
				// subscriber list.
				obj.OnCoinChange += ev;
			}
			else if (op.op == EventOp.Sub)
			{
				UnitAttr.UnitAttrHandler ev = (UnitAttr.UnitAttrHandler)op.func;
				obj.OnCoinChange -= ev;
			}

			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OnCoinLevelIDChange(IntPtr L)
	{
		try {
			UnitAttr obj = (UnitAttr)ToLua.CheckObject(L, 1, typeof(UnitAttr));
			EventObject op = null;

			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				op = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'UnitAttr.OnCoinLevelIDChange' can only appear on the left hand side of += or -= when used outside of the type 'UnitAttr'");
			}

			if (op.op == EventOp.Add)
			{
				UnitAttr.UnitAttrHandler ev = (UnitAttr.UnitAttrHandler)op.func;
				// OnCoinLevelIDChange shares the UnitAttrHandler delegate type with the other two
				// events, so one wrapped handler can be added to any of them.
				obj.OnCoinLevelIDChange += ev;
			}
			else if (op.op == EventOp.Sub)
			{
				UnitAttr.UnitAttrHandler ev = (UnitAttr.UnitAttrHandler)op.func;
				obj.OnCoinLevelIDChange -= ev;
			}

			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnitAttr_UnitAttrHandler(IntPtr L)
	{
		try {
			int count = LuaDLL.lua_gettop(L);
			// Argument 1 must be a Lua function. Anything else fails here before the count is
			// examined.
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			// With one argument the delegate calls the function alone. UnitAttrHandler(fn) gives
			// count 1 and takes this branch.
			if (count == 1)
			{
				Delegate arg0 = DelegateTraits<UnitAttr.UnitAttrHandler>.Create(func);
				ToLua.Push(L, arg0);
			}
			else
			{
				// Any count above 1 takes this branch and requires argument 2 to be a table, which
				// Create binds as self. UnitAttrHandler(fn, tbl) gives count 2. A third argument
				// would be ignored, since only slots 1 and 2 are read.
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg0 = DelegateTraits<UnitAttr.UnitAttrHandler>.Create(func, self);
				ToLua.Push(L, arg0);
			}

			// Both branches push exactly one delegate, so a successful call always returns one
			// value.
			return 1;
		}
		catch(Exception e) {
			// Failures, such as a non-function first argument or a non-table second argument,
			// become Lua errors here.
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
