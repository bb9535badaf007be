/*
 * Exposes BaseGamingStatistics to Lua under tolua#, registered with plain object as its base
 * class. Its callbacks cover a no-argument constructor, a statistics lookup by key, the
 * Enter/EnterFinish/Exit/ExitFinish calls and an Update that takes a time step. Each callback
 * checks the exact argument count including self, forwards the call to the instance, and returns
 * the number of values it pushed. Any exception is converted into a Lua error.
 */
using System;
using LuaInterface;

public class BaseGamingStatisticsWrap
{
	public BaseGamingStatisticsWrap()
	{
	}

	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(BaseGamingStatistics), typeof(object), null);
		L.RegFunction("GetStatisticsData", new LuaCSFunction(BaseGamingStatisticsWrap.GetStatisticsData));
		L.RegFunction("Enter", new LuaCSFunction(BaseGamingStatisticsWrap.Enter));
		L.RegFunction("EnterFinish", new LuaCSFunction(BaseGamingStatisticsWrap.EnterFinish));
		L.RegFunction("Exit", new LuaCSFunction(BaseGamingStatisticsWrap.Exit));
		L.RegFunction("ExitFinish", new LuaCSFunction(BaseGamingStatisticsWrap.ExitFinish));
		L.RegFunction("Update", new LuaCSFunction(BaseGamingStatisticsWrap.Update));
		// New accepts no arguments, so it must be called as BaseGamingStatistics.New(); any
		// argument raises the invalid-arguments error.
		L.RegFunction("New", new LuaCSFunction(BaseGamingStatisticsWrap._CreateBaseGamingStatistics));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateBaseGamingStatistics(IntPtr L)
	{
		int result;
		try
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 0)
			{
				BaseGamingStatistics o = new BaseGamingStatistics();
				ToLua.PushObject(L, o);
				result = 1;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to ctor method: BaseGamingStatistics.New");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetStatisticsData(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			BaseGamingStatistics baseGamingStatistics = (BaseGamingStatistics)ToLua.CheckObject<BaseGamingStatistics>(L, 1);
			// The key is read as a Lua number and cast to uint, dropping any fraction, so 7.5
			// looks up key 7.
			uint key = (uint)LuaDLL.luaL_checknumber(L, 2);
			BaseStatisticsData statisticsData = baseGamingStatistics.GetStatisticsData(key);
			// The returned BaseStatisticsData is pushed with PushObject, and the callback returns
			// 1 for that one value.
			ToLua.PushObject(L, statisticsData);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Enter(IntPtr L)
	{
		int result;
		try
		{
			// Enter, EnterFinish, Exit and ExitFinish each take only self and return nothing. This
			// wrapper forwards each call as it comes and does not enforce any order between them.
			ToLua.CheckArgsCount(L, 1);
			BaseGamingStatistics baseGamingStatistics = (BaseGamingStatistics)ToLua.CheckObject<BaseGamingStatistics>(L, 1);
			baseGamingStatistics.Enter();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int EnterFinish(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			BaseGamingStatistics baseGamingStatistics = (BaseGamingStatistics)ToLua.CheckObject<BaseGamingStatistics>(L, 1);
			baseGamingStatistics.EnterFinish();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Exit(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			BaseGamingStatistics baseGamingStatistics = (BaseGamingStatistics)ToLua.CheckObject<BaseGamingStatistics>(L, 1);
			baseGamingStatistics.Exit();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ExitFinish(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			BaseGamingStatistics baseGamingStatistics = (BaseGamingStatistics)ToLua.CheckObject<BaseGamingStatistics>(L, 1);
			baseGamingStatistics.ExitFinish();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Update(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			BaseGamingStatistics baseGamingStatistics = (BaseGamingStatistics)ToLua.CheckObject<BaseGamingStatistics>(L, 1);
			// The time step is truncated to int, so a Lua value of 16.7 reaches Update as 16.
			int dTime = (int)LuaDLL.luaL_checknumber(L, 2);
			baseGamingStatistics.Update(dTime);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
}
