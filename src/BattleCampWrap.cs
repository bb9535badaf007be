/*
 * Exposes BattleCamp to Lua: a zero-argument constructor, seven methods and four fields, all
 * registered in Register. Method callbacks first check the exact argument count and then
 * type-check every slot with CheckObject, counting the camp itself as argument 1. Field accessors
 * instead read slot 1 with ToObject and cast it, reporting a failure with a nil-index message.
 * Collection fields are pushed with PushSealed, while the single Soldier field and method results
 * are pushed with PushObject. Setters replace the camp's field with the object Lua passes.
 */
using System;
using LuaInterface;

public class BattleCampWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(BattleCamp), typeof(object));
		// Lua calls these as camp:Add(unit), so the camp arrives as stack slot 1 and the real
		// arguments follow.
		L.RegFunction("Add", Add);
		L.RegFunction("Get", Get);
		L.RegFunction("GetByUserId", GetByUserId);
		L.RegFunction("Remove", Remove);
		L.RegFunction("Update", Update);
		L.RegFunction("Clear", Clear);
		L.RegFunction("GetHeroCount", GetHeroCount);
		L.RegFunction("New", _CreateBattleCamp);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("mLstHero", get_mLstHero, set_mLstHero);
		L.RegVar("mLstSoldier", get_mLstSoldier, set_mLstSoldier);
		L.RegVar("mBase", get_mBase, set_mBase);
		L.RegVar("mDicAllUnit", get_mDicAllUnit, set_mDicAllUnit);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateBattleCamp(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				BattleCamp obj = new BattleCamp();
				ToLua.PushObject(L, obj);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: BattleCamp.New");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Add(IntPtr L)
	{
		try
		{
			// The count includes the receiver: camp:Add(u) gives 2 and passes, while camp:Add()
			// gives 1 and raises an error.
			ToLua.CheckArgsCount(L, 2);
			BattleCamp obj = (BattleCamp)ToLua.CheckObject<BattleCamp>(L, 1);
			Unit arg0 = (Unit)ToLua.CheckObject<Unit>(L, 2);
			bool o = obj.Add(arg0);
			// Add's bool result goes back to Lua as a boolean.
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Get(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			BattleCamp obj = (BattleCamp)ToLua.CheckObject<BattleCamp>(L, 1);
			// The key arrives as a double and is cast to uint, so 7.9 looks up key 7.
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			Unit o = obj.Get(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetByUserId(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			BattleCamp obj = (BattleCamp)ToLua.CheckObject<BattleCamp>(L, 1);
			// The id is read with a 64-bit integer check instead of luaL_checknumber, whose double
			// result loses precision above 2^53.
			ulong arg0 = LuaDLL.tolua_checkuint64(L, 2);
			Unit o = obj.GetByUserId(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Remove(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			BattleCamp obj = (BattleCamp)ToLua.CheckObject<BattleCamp>(L, 1);
			Unit arg0 = (Unit)ToLua.CheckObject<Unit>(L, 2);
			obj.Remove(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Update(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			BattleCamp obj = (BattleCamp)ToLua.CheckObject<BattleCamp>(L, 1);
			// The Update argument is truncated to int before the call; for example, 16.6 becomes
			// 16.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.Update(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Clear(IntPtr L)
	{
		try
		{
			// Clear takes only the receiver, so the required count is 1.
			ToLua.CheckArgsCount(L, 1);
			BattleCamp obj = (BattleCamp)ToLua.CheckObject<BattleCamp>(L, 1);
			obj.Clear();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetHeroCount(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			BattleCamp obj = (BattleCamp)ToLua.CheckObject<BattleCamp>(L, 1);
			int o = obj.GetHeroCount();
			// The hero count is pushed as a Lua integer, making this the only method here that
			// returns a number.
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_mLstHero(IntPtr L)
	{
		// As in the other field accessors, o sits outside the try so the catch can tell a nil
		// receiver from other failures.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BattleCamp obj = (BattleCamp)o;
			System.Collections.Generic.List<Hero> ret = obj.mLstHero;
			// List and dictionary fields use PushSealed, while mBase below uses PushObject.
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mLstHero on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_mLstSoldier(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BattleCamp obj = (BattleCamp)o;
			System.Collections.Generic.List<Soldier> ret = obj.mLstSoldier;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mLstSoldier on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_mBase(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BattleCamp obj = (BattleCamp)o;
			Soldier ret = obj.mBase;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mBase on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_mDicAllUnit(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BattleCamp obj = (BattleCamp)o;
			System.Collections.Generic.Dictionary<uint,Unit> ret = obj.mDicAllUnit;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mDicAllUnit on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_mLstHero(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BattleCamp obj = (BattleCamp)o;
			// The generic collection type is checked through the overload that takes a
			// System.Type, and a mismatch raises an error before the field changes.
			System.Collections.Generic.List<Hero> arg0 = (System.Collections.Generic.List<Hero>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<Hero>));
			obj.mLstHero = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mLstHero on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_mLstSoldier(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BattleCamp obj = (BattleCamp)o;
			System.Collections.Generic.List<Soldier> arg0 = (System.Collections.Generic.List<Soldier>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<Soldier>));
			obj.mLstSoldier = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mLstSoldier on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_mBase(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BattleCamp obj = (BattleCamp)o;
			// mBase is type-checked as Soldier, matching its getter.
			Soldier arg0 = (Soldier)ToLua.CheckObject<Soldier>(L, 2);
			obj.mBase = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mBase on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_mDicAllUnit(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BattleCamp obj = (BattleCamp)o;
			// The dictionary key type is uint, matching the key that Get reads.
			System.Collections.Generic.Dictionary<uint,Unit> arg0 = (System.Collections.Generic.Dictionary<uint,Unit>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.Dictionary<uint,Unit>));
			obj.mDicAllUnit = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mDicAllUnit on a nil value");
		}
	}
}
