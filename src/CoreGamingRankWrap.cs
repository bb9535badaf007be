/*
 * Exposes CoreGamingRank to Lua with one method, GetRank, plus tostring. GetRank(self, number)
 * returns the rank as a Lua integer.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding of the rank component (GamingSysBase.GetSysComp(EGamingSysCompType.Rank)).
/// </summary>
public class CoreGamingRankWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(CoreGamingRank), typeof(System.Object), null);
		L.RegFunction("GetRank", new LuaCSFunction(GetRank));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRank(IntPtr L)
	{
		try
		{
			// Exactly two Lua arguments: the object first, then a number that is cast to uint.
			ToLua.CheckArgsCount(L, 2);
			CoreGamingRank obj = (CoreGamingRank)ToLua.CheckObject<CoreGamingRank>(L, 1);
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			int o = obj.GetRank(arg0);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			// ToLua turns a C# exception here into a Lua error.
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
