/*
 * Each name registered below becomes a field of the Lua table BattleInfo, and every read or write
 * of that field runs one of these methods, which goes straight to the static C# field of the same
 * name, so Lua and C# see one set of values. Each method follows the tolua calling contract: it
 * reads its arguments from the Lua stack, touches BattleInfo, and returns how many values it
 * pushed. Any C# exception is caught and passed to toluaL_exception, which turns it into a Lua
 * error instead of letting it escape through the native call.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding of the static BattleInfo: the lobby scripts fill the match details before the battle
/// state starts.
/// </summary>
public class BattleInfoWrap
{
	/// <summary>
	/// The strings given to RegFunction and RegVar are the names Lua scripts use, so renaming one
	/// here breaks every script that uses the old name; only registrations made between
	/// BeginStaticLibs and EndStaticLibs end up in the BattleInfo table.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("BattleInfo");
		L.RegFunction("Clear", new LuaCSFunction(Clear));
		// gameType goes through ToLua.Push and ToLua.CheckObject as an EStateType object, not
		// through the plain integer calls that the int fields use.
		L.RegVar("gameType", new LuaCSFunction(get_gameType), new LuaCSFunction(set_gameType));
		// userId uses the uint64 push and check so the whole 64-bit value survives, since a plain
		// Lua number, a double, cannot hold every ulong exactly.
		L.RegVar("userId", new LuaCSFunction(get_userId), new LuaCSFunction(set_userId));
		L.RegVar("nickName", new LuaCSFunction(get_nickName), new LuaCSFunction(set_nickName));
		L.RegVar("selectHeroDefineId", new LuaCSFunction(get_selectHeroDefineId), new LuaCSFunction(set_selectHeroDefineId));
		L.RegVar("selectHeroSkinId", new LuaCSFunction(get_selectHeroSkinId), new LuaCSFunction(set_selectHeroSkinId));
		L.RegVar("isStandAlone", new LuaCSFunction(get_isStandAlone), new LuaCSFunction(set_isStandAlone));
		L.RegVar("serverIp", new LuaCSFunction(get_serverIp), new LuaCSFunction(set_serverIp));
		L.RegVar("serverTcpPort", new LuaCSFunction(get_serverTcpPort), new LuaCSFunction(set_serverTcpPort));
		L.RegVar("serverUdpPort", new LuaCSFunction(get_serverUdpPort), new LuaCSFunction(set_serverUdpPort));
		L.RegVar("kcpConv", new LuaCSFunction(get_kcpConv), new LuaCSFunction(set_kcpConv));
		L.RegVar("useTcp", new LuaCSFunction(get_useTcp), new LuaCSFunction(set_useTcp));
		L.RegVar("authCode", new LuaCSFunction(get_authCode), new LuaCSFunction(set_authCode));
		L.RegVar("sceneId", new LuaCSFunction(get_sceneId), new LuaCSFunction(set_sceneId));
		L.RegVar("randomSeed", new LuaCSFunction(get_randomSeed), new LuaCSFunction(set_randomSeed));
		L.RegVar("sessionId", new LuaCSFunction(get_sessionId), new LuaCSFunction(set_sessionId));
		L.RegVar("lastExitFrameIndex", new LuaCSFunction(get_lastExitFrameIndex), new LuaCSFunction(set_lastExitFrameIndex));
		// coreGaming is registered with a null setter, so Lua gets a getter for it but no setter.
		L.RegVar("coreGaming", new LuaCSFunction(get_coreGaming), null);
		L.EndStaticLibs();
	}

	/// <summary>
	/// MonoPInvokeCallback marks the static method so that ahead-of-time targets such as IL2CPP can
	/// hand it to native Lua code as a callback.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Clear(IntPtr L)
	{
		try
		{
			// No argument is allowed, so calling it with the colon form, which passes the table as
			// the first argument, raises a Lua error.
			ToLua.CheckArgsCount(L, 0);
			BattleInfo.Clear();
			// Returns zero because Clear leaves no result on the Lua stack.
			return 0;
		}
		catch (Exception e)
		{
			// The value returned here comes from toluaL_exception, which reports the caught
			// exception to Lua as an error.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_gameType(IntPtr L)
	{
		try
		{
			// Pushes the enum as an object, matching the CheckObject read in set_gameType.
			ToLua.Push(L, BattleInfo.gameType);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_userId(IntPtr L)
	{
		try
		{
			// Pushed as a 64-bit integer, the counterpart of tolua_checkuint64 in set_userId.
			LuaDLL.tolua_pushuint64(L, BattleInfo.userId);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_nickName(IntPtr L)
	{
		try
		{
			// Pushes the current nickName string; each read fetches the field again, so a later
			// change in C# shows up in Lua.
			LuaDLL.lua_pushstring(L, BattleInfo.nickName);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_selectHeroDefineId(IntPtr L)
	{
		try
		{
			// The int fields are pushed with lua_pushinteger and read back in their setters
			// through luaL_checknumber and a cast.
			LuaDLL.lua_pushinteger(L, BattleInfo.selectHeroDefineId);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_selectHeroSkinId(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushinteger(L, BattleInfo.selectHeroSkinId);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isStandAlone(IntPtr L)
	{
		try
		{
			// Booleans are pushed as Lua booleans, so Lua code sees true or false, not 1 or 0.
			LuaDLL.lua_pushboolean(L, BattleInfo.isStandAlone);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_serverIp(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, BattleInfo.serverIp);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_serverTcpPort(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushinteger(L, BattleInfo.serverTcpPort);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_serverUdpPort(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushinteger(L, BattleInfo.serverUdpPort);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_kcpConv(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushinteger(L, BattleInfo.kcpConv);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_useTcp(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushboolean(L, BattleInfo.useTcp);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_authCode(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushinteger(L, BattleInfo.authCode);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_sceneId(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushinteger(L, BattleInfo.sceneId);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_randomSeed(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushinteger(L, BattleInfo.randomSeed);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_sessionId(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushinteger(L, BattleInfo.sessionId);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_lastExitFrameIndex(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushinteger(L, BattleInfo.lastExitFrameIndex);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_coreGaming(IntPtr L)
	{
		try
		{
			// coreGaming is pushed as an object through ToLua.Push, the only way Lua can reach it
			// here.
			ToLua.Push(L, BattleInfo.coreGaming);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_gameType(IntPtr L)
	{
		try
		{
			// For these setters the assigned value is read from stack slot 2, and CheckObject
			// raises a Lua error when that value is not an EStateType.
			EStateType arg0 = (EStateType)ToLua.CheckObject(L, 2, typeof(EStateType));
			BattleInfo.gameType = arg0;
			// Returns zero because a setter pushes nothing back to Lua.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_userId(IntPtr L)
	{
		try
		{
			// Reads the value as a 64-bit unsigned integer, so userId keeps its full range on the
			// way in as well.
			ulong arg0 = LuaDLL.tolua_checkuint64(L, 2);
			BattleInfo.userId = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_nickName(IntPtr L)
	{
		try
		{
			// CheckString raises a Lua error when slot 2 cannot be read as a string, and the field
			// is then left unchanged.
			string arg0 = ToLua.CheckString(L, 2);
			BattleInfo.nickName = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_selectHeroDefineId(IntPtr L)
	{
		try
		{
			// luaL_checknumber returns a double, and the cast to int drops any fraction toward
			// zero, so 3.7 is stored as 3 and -3.7 as -3.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			BattleInfo.selectHeroDefineId = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_selectHeroSkinId(IntPtr L)
	{
		try
		{
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			BattleInfo.selectHeroSkinId = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isStandAlone(IntPtr L)
	{
		try
		{
			// luaL_checkboolean reads slot 2 as a boolean before it is stored.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			BattleInfo.isStandAlone = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_serverIp(IntPtr L)
	{
		try
		{
			string arg0 = ToLua.CheckString(L, 2);
			BattleInfo.serverIp = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_serverTcpPort(IntPtr L)
	{
		try
		{
			// A port set from Lua goes through the same double-to-int cast, so a fractional value
			// is truncated before it is stored.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			BattleInfo.serverTcpPort = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_serverUdpPort(IntPtr L)
	{
		try
		{
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			BattleInfo.serverUdpPort = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_kcpConv(IntPtr L)
	{
		try
		{
			// kcpConv is stored as an int, so a Lua number with a fraction loses that fraction
			// here.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			BattleInfo.kcpConv = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_useTcp(IntPtr L)
	{
		try
		{
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			BattleInfo.useTcp = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_authCode(IntPtr L)
	{
		try
		{
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			BattleInfo.authCode = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_sceneId(IntPtr L)
	{
		try
		{
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			BattleInfo.sceneId = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_randomSeed(IntPtr L)
	{
		try
		{
			// randomSeed is cut to an int the same way, so only its integer part reaches
			// BattleInfo.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			BattleInfo.randomSeed = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_sessionId(IntPtr L)
	{
		try
		{
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			BattleInfo.sessionId = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_lastExitFrameIndex(IntPtr L)
	{
		try
		{
			// lastExitFrameIndex is likewise truncated to an int before it is stored.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			BattleInfo.lastExitFrameIndex = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
