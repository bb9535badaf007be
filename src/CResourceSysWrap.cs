/*
 * Exposes CResourceSys to Lua through the ToLua binding layer. Register builds a Lua class table
 * for CResourceSys with Singleton<CResourceSys> as its base, and binds each Lua name to a static
 * callback here, plus read-only properties and one numeric constant. Each callback checks the
 * argument count and types on the Lua stack, calls the matching CResourceSys member, pushes any
 * result, and returns how many values it pushed. An exception inside a callback is turned into a
 * Lua error by toluaL_exception instead of escaping into native code.
 */
using System;
using LuaInterface;

public class CResourceSysWrap
{
	/// <summary>
	/// All RegFunction, RegVar and RegConstant calls must sit between BeginClass and EndClass,
	/// because they target the class table opened by BeginClass. Every RegVar passes a null setter,
	/// so these properties can be read from Lua but not assigned.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(CResourceSys), typeof(Singleton<CResourceSys>), null);
		L.RegFunction("Init", new LuaCSFunction(CResourceSysWrap.Init));
		L.RegFunction("InitGameConfig", new LuaCSFunction(CResourceSysWrap.InitGameConfig));
		L.RegFunction("SaveGameConfig", new LuaCSFunction(CResourceSysWrap.SaveGameConfig));
		L.RegFunction("GetCacheRoot", new LuaCSFunction(CResourceSysWrap.GetCacheRoot));
		L.RegFunction("GenManifestBundle", new LuaCSFunction(CResourceSysWrap.GenManifestBundle));
		L.RegFunction("Load", new LuaCSFunction(CResourceSysWrap.Load));
		L.RegFunction("LoadTable", new LuaCSFunction(CResourceSysWrap.LoadTable));
		L.RegFunction("LoadBuffFromFile", new LuaCSFunction(CResourceSysWrap.LoadBuffFromFile));
		L.RegFunction("UnloadAsset", new LuaCSFunction(CResourceSysWrap.UnloadAsset));
		L.RegFunction("UnLoadAllAsset", new LuaCSFunction(CResourceSysWrap.UnLoadAllAsset));
		L.RegFunction("Update", new LuaCSFunction(CResourceSysWrap.Update));
		L.RegFunction("New", new LuaCSFunction(CResourceSysWrap._CreateCResourceSys));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.RegVar("GAMECONFIG_PATH", new LuaCSFunction(CResourceSysWrap.get_GAMECONFIG_PATH), null);
		// The value is written here as a double because Lua numbers are floating point. It is a
		// fixed literal and is not read from CResourceSys at run time.
		L.RegConstant("MAX_ASYN_LOAD_COUNT", 200.0);
		L.RegVar("curData", new LuaCSFunction(CResourceSysWrap.get_curData), null);
		L.RegVar("gameConfig", new LuaCSFunction(CResourceSysWrap.get_gameConfig), null);
		L.RegVar("currentAsynLoadCount", new LuaCSFunction(CResourceSysWrap.get_currentAsynLoadCount), null);
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the method as a native-callable LuaCSFunction, which ahead-of-time
	/// compiled builds need in order to call it from Lua. The int returned is the count of values
	/// left on the stack for Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateCResourceSys(IntPtr L)
	{
		int result;
		try
		{
			int num = LuaDLL.lua_gettop(L);
			// Only the zero-argument form is accepted, so CResourceSys.New() builds a fresh
			// instance and any other argument count raises a Lua error.
			if (num == 0)
			{
				CResourceSys obj = new CResourceSys();
				ToLua.PushObject(L, obj);
				result = 1;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to ctor method: CResourceSys.New");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Init(IntPtr L)
	{
		int result;
		try
		{
			// Instance methods receive the object as argument 1 (a colon call), so the count
			// includes self. Init therefore takes exactly one argument.
			ToLua.CheckArgsCount(L, 1);
			CResourceSys resourceSys = (CResourceSys)ToLua.CheckObject<CResourceSys>(L, 1);
			resourceSys.Init();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int InitGameConfig(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CResourceSys resourceSys = (CResourceSys)ToLua.CheckObject<CResourceSys>(L, 1);
			// The second argument is read off the stack as a byte buffer and handed to
			// InitGameConfig.
			byte[] bytes = ToLua.CheckByteBuffer(L, 2);
			resourceSys.InitGameConfig(bytes);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SaveGameConfig(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			CResourceSys resourceSys = (CResourceSys)ToLua.CheckObject<CResourceSys>(L, 1);
			resourceSys.SaveGameConfig();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetCacheRoot(IntPtr L)
	{
		int result;
		try
		{
			// GetCacheRoot is static, so it expects no self and no other arguments; Lua must call
			// it with a dot, not a colon.
			ToLua.CheckArgsCount(L, 0);
			string cacheRoot = CResourceSys.GetCacheRoot();
			LuaDLL.lua_pushstring(L, cacheRoot);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GenManifestBundle(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			CResourceSys resourceSys = (CResourceSys)ToLua.CheckObject<CResourceSys>(L, 1);
			resourceSys.GenManifestBundle();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Load(IntPtr L)
	{
		int result;
		try
		{
			// Load is overloaded by argument count. Three arguments (self, type, name) pass a null
			// callback. Four arguments also turn the Lua function at index 4 into an
			// Action<UnityEngine.Object>. Both forms push what Load returns, and any other count
			// raises an error.
			int num = LuaDLL.lua_gettop(L);
			if (num == 3)
			{
				CResourceSys resourceSys = (CResourceSys)ToLua.CheckObject<CResourceSys>(L, 1);
				// The enum argument is checked against typeof(EResType) and then unboxed.
				EResType eType = (EResType)ToLua.CheckObject(L, 2, typeof(EResType));
				string pkgFileName = ToLua.CheckString(L, 3);
				UnityEngine.Object obj = resourceSys.Load(eType, pkgFileName, null);
				ToLua.Push(L, obj);
				result = 1;
			}
			else if (num == 4)
			{
				CResourceSys resourceSys2 = (CResourceSys)ToLua.CheckObject<CResourceSys>(L, 1);
				EResType eType2 = (EResType)ToLua.CheckObject(L, 2, typeof(EResType));
				string pkgFileName2 = ToLua.CheckString(L, 3);
				Action<UnityEngine.Object> onLoaded = (Action<UnityEngine.Object>)ToLua.CheckDelegate<Action<UnityEngine.Object>>(L, 4);
				UnityEngine.Object obj2 = resourceSys2.Load(eType2, pkgFileName2, onLoaded);
				ToLua.Push(L, obj2);
				result = 1;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: CResourceSys.Load");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LoadTable(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CResourceSys resourceSys = (CResourceSys)ToLua.CheckObject<CResourceSys>(L, 1);
			string filePath = ToLua.CheckString(L, 2);
			byte[] array = resourceSys.LoadTable(filePath);
			// The cast to Array picks the array overload of Push. This differs from get_curData,
			// which pushes its bytes as a Lua string.
			ToLua.Push(L, (Array)array);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LoadBuffFromFile(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CResourceSys resourceSys = (CResourceSys)ToLua.CheckObject<CResourceSys>(L, 1);
			string filePath = ToLua.CheckString(L, 2);
			// Same shape as LoadTable: one string path in, one byte array pushed back.
			byte[] array = resourceSys.LoadBuffFromFile(filePath);
			ToLua.Push(L, (Array)array);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UnloadAsset(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CResourceSys resourceSys = (CResourceSys)ToLua.CheckObject<CResourceSys>(L, 1);
			// The second argument must be a UnityEngine.Object; any other type makes CheckObject
			// throw, and that surfaces as a Lua error.
			UnityEngine.Object o = (UnityEngine.Object)ToLua.CheckObject<UnityEngine.Object>(L, 2);
			resourceSys.UnloadAsset(o);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UnLoadAllAsset(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			CResourceSys resourceSys = (CResourceSys)ToLua.CheckObject<CResourceSys>(L, 1);
			resourceSys.UnLoadAllAsset();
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
			// Takes only self. The call passes straight through to CResourceSys.Update with no
			// result.
			ToLua.CheckArgsCount(L, 1);
			CResourceSys resourceSys = (CResourceSys)ToLua.CheckObject<CResourceSys>(L, 1);
			resourceSys.Update();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_GAMECONFIG_PATH(IntPtr L)
	{
		int result;
		try
		{
			// The path is a literal fixed in the wrapper rather than read from CResourceSys when
			// the getter runs.
			LuaDLL.lua_pushstring(L, "GameConfig/GameConfig");
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_curData(IntPtr L)
	{
		// obj is declared outside the try so the catch can pass it, with the nil-index message, to
		// toluaL_exception.
		object obj = null;
		int result;
		try
		{
			// Self is fetched with ToObject and no type check. A wrong type fails at the cast, and
			// a null curData fails at curData.Length; the catch below turns both exceptions into
			// Lua errors.
			obj = ToLua.ToObject(L, 1);
			CResourceSys resourceSys = (CResourceSys)obj;
			byte[] curData = resourceSys.curData;
			LuaDLL.tolua_pushlstring(L, curData, curData.Length);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index curData on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_gameConfig(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			CResourceSys resourceSys = (CResourceSys)obj;
			GameConfig gameConfig = resourceSys.gameConfig;
			// The GameConfig instance is pushed as an object, so Lua works with the same instance
			// the getter read, not a copy of its fields.
			ToLua.PushObject(L, gameConfig);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index gameConfig on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_currentAsynLoadCount(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			CResourceSys resourceSys = (CResourceSys)obj;
			int num = resourceSys.currentAsynLoadCount;
			// The count is pushed as a Lua integer and is read-only from Lua, like the other
			// properties.
			LuaDLL.lua_pushinteger(L, num);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index currentAsynLoadCount on a nil value");
		}
		return result;
	}
}
