/*
 * Exposes BattleTeam to Lua scripts through ToLua. Register declares the class with System.Object
 * as its base and binds each Lua-visible name to one of the static callbacks below. Each callback
 * reads its arguments from the Lua stack L, calls the matching BattleTeam member, and returns how
 * many results it pushed back. Register must run on a LuaState before Lua code can call
 * BattleTeam.New or any method. The four fields are read-only from Lua because no setter is
 * registered.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

public class BattleTeamWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// BeginClass and EndClass bracket the registrations, so every RegFunction and RegVar
		// between them is attached to the BattleTeam table.
		L.BeginClass(typeof(BattleTeam), typeof(System.Object), null);
		L.RegFunction("ChangeCaptain", ChangeCaptain);
		L.RegFunction("Add", Add);
		L.RegFunction("Get", Get);
		L.RegFunction("Remove", Remove);
		L.RegFunction("Clear", Clear);
		// Lua constructs a team with BattleTeam.New(id), which routes to _CreateBattleTeam.
		L.RegFunction("New", _CreateBattleTeam);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// Passing null as the setter leaves captain read-only from Lua, and the same holds for the
		// three fields that follow.
		L.RegVar("captain", get_captain, null);
		L.RegVar("teamId", get_teamId, null);
		L.RegVar("teamCount", get_teamCount, null);
		L.RegVar("lstTeam", get_lstTeam, null);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateBattleTeam(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Exactly one argument is accepted. Zero or two arguments fall through to luaL_throw.
			if (count == 1)
			{
				// The Lua number is cast to int, so a fractional value is truncated toward zero;
				// for example, 3.7 becomes team id 3.
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
				BattleTeam obj = new BattleTeam(arg0);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: BattleTeam.New");
			}
		}
		catch (Exception e)
		{
			// Any C# exception is turned into a Lua error here instead of escaping through the
			// native callback.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ChangeCaptain(IntPtr L)
	{
		try
		{
			// Requires the team at index 1 (self in a colon call) plus one Unit. A missing or
			// wrong-typed argument raises a Lua error.
			ToLua.CheckArgsCount(L, 2);
			BattleTeam obj = (BattleTeam)ToLua.CheckObject<BattleTeam>(L, 1);
			Unit arg0 = (Unit)ToLua.CheckObject<Unit>(L, 2);
			obj.ChangeCaptain(arg0);
			// Returns 0 because ChangeCaptain gives nothing back to Lua.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Add(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			BattleTeam obj = (BattleTeam)ToLua.CheckObject<BattleTeam>(L, 1);
			Unit arg0 = (Unit)ToLua.CheckObject<Unit>(L, 2);
			bool o = obj.Add(arg0);
			// The bool result of BattleTeam.Add is the single value Lua receives.
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Get(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			BattleTeam obj = (BattleTeam)ToLua.CheckObject<BattleTeam>(L, 1);
			// The index arrives as a Lua number and is cast to UInt32, so 2.0 looks up entry 2.
			UInt32 arg0 = (UInt32)LuaDLL.luaL_checknumber(L, 2);
			Unit o = obj.Get(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Remove(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			BattleTeam obj = (BattleTeam)ToLua.CheckObject<BattleTeam>(L, 1);
			Unit arg0 = (Unit)ToLua.CheckObject<Unit>(L, 2);
			obj.Remove(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Clear(IntPtr L)
	{
		try
		{
			// Clear takes only self, so any extra argument fails the count check.
			ToLua.CheckArgsCount(L, 1);
			BattleTeam obj = (BattleTeam)ToLua.CheckObject<BattleTeam>(L, 1);
			obj.Clear();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_captain(IntPtr L)
	{
		object o = null;

		try
		{
			// Field getters use ToObject without a type check. If index 1 is nil, obj is null and
			// reading captain throws; if it is another type, the cast throws. Either way the catch
			// reports the error together with o.
			o = ToLua.ToObject(L, 1);
			BattleTeam obj = (BattleTeam)o;
			Unit ret = obj.captain;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index captain on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_teamId(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BattleTeam obj = (BattleTeam)o;
			int ret = obj.teamId;
			// teamId is handed to Lua as an integer, not a float.
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index teamId on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_teamCount(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BattleTeam obj = (BattleTeam)o;
			int ret = obj.teamCount;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index teamCount on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_lstTeam(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BattleTeam obj = (BattleTeam)o;
			List<Unit> ret = obj.lstTeam;
			// The List<Unit> reaches Lua as a single value pushed with PushSealed.
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index lstTeam on a nil value");
		}
	}

}
