/*
 * Exposes CGStatisticsData to Lua as a class derived from BaseStatisticsData, with a New
 * constructor that takes no arguments and a __tostring metamethod.
 */
using System;
using LuaInterface;

public class CGStatisticsDataWrap
{
	public CGStatisticsDataWrap()
	{
	}

	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(CGStatisticsData), typeof(BaseStatisticsData), null);
		L.RegFunction("New", new LuaCSFunction(CGStatisticsDataWrap._CreateCGStatisticsData));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateCGStatisticsData(IntPtr L)
	{
		int result;
		try
		{
			int num = LuaDLL.lua_gettop(L);
			// New accepts only an empty call; any argument, such as New(1), raises a Lua error
			// instead of constructing an object.
			if (num == 0)
			{
				CGStatisticsData o = new CGStatisticsData();
				ToLua.PushObject(L, o);
				result = 1;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to ctor method: CGStatisticsData.New");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}
}
