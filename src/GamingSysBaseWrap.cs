/*
 * Registers GamingSysBase for Lua as a class deriving from CGameSystem. It has one method, an
 * equality operator, a string conversion and three read-only integer fields. Each callback returns
 * how many values it pushed. Any exception inside a callback is turned into a Lua error by
 * toluaL_exception instead of escaping into native code.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding of the running match (BattleInfo.coreGaming): its components (statistics, rank) and
/// its clock.
/// </summary>
public class GamingSysBaseWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(GamingSysBase), typeof(CGameSystem), null);
		L.RegFunction("GetSysComp", new LuaCSFunction(GetSysComp));
		L.RegFunction("__eq", new LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// A null setter makes startTime, runTime and leaveGameTime read-only from Lua.
		L.RegVar("startTime", new LuaCSFunction(get_startTime), null);
		L.RegVar("runTime", new LuaCSFunction(get_runTime), null);
		L.RegVar("leaveGameTime", new LuaCSFunction(get_leaveGameTime), null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSysComp(IntPtr L)
	{
		try
		{
			// Exactly two arguments are required: the system as self, and an EGamingSysCompType
			// checked by type.
			ToLua.CheckArgsCount(L, 2);
			GamingSysBase obj = (GamingSysBase)ToLua.CheckObject<GamingSysBase>(L, 1);
			EGamingSysCompType arg0 = (EGamingSysCompType)ToLua.CheckObject(L, 2, typeof(EGamingSysCompType));
			IGamingSysComponent o = obj.GetSysComp(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// Both operands are cast to UnityEngine.Object and compared with its == operator. A
			// failed cast becomes a Lua error through the catch.
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_startTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GamingSysBase obj = (GamingSysBase)o;
			LuaDLL.lua_pushinteger(L, obj.startTime);
			return 1;
		}
		catch (Exception e)
		{
			// If argument 1 is nil, the cast yields null and reading startTime throws. The catch
			// then reports the nil-index message along with o.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index startTime on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_runTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GamingSysBase obj = (GamingSysBase)o;
			LuaDLL.lua_pushinteger(L, obj.runTime);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index runTime on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_leaveGameTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GamingSysBase obj = (GamingSysBase)o;
			LuaDLL.lua_pushinteger(L, obj.leaveGameTime);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index leaveGameTime on a nil value");
		}
	}
}
