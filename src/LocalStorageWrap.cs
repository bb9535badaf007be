/// <summary>
/// Exposes the LocalStorage key-value store to Lua, with Singleton&lt;LocalStorage&gt; declared as
/// its Lua base type. Register builds the class table once. Every callback then takes the
/// LocalStorage instance at stack index 1, converts the remaining Lua arguments to strings, ints or
/// floats, forwards them to the matching LocalStorage method and pushes any result. The Get methods
/// pick an overload by argument count, allowing an optional third argument, while the setters and
/// other calls demand an exact count. Each callback turns a thrown C# exception into a Lua error
/// through toluaL_exception.
/// </summary>
public class LocalStorageWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Singleton<LocalStorage> is declared as the Lua base type; only the members listed below
		// are added to the LocalStorage table itself.
		L.BeginClass(typeof(LocalStorage), typeof(Singleton<LocalStorage>), null);
		L.RegFunction("GetString", new LuaInterface.LuaCSFunction(GetString));
		L.RegFunction("SetString", new LuaInterface.LuaCSFunction(SetString));
		L.RegFunction("GetInt", new LuaInterface.LuaCSFunction(GetInt));
		L.RegFunction("SetInt", new LuaInterface.LuaCSFunction(SetInt));
		L.RegFunction("GetFloat", new LuaInterface.LuaCSFunction(GetFloat));
		L.RegFunction("SetFloat", new LuaInterface.LuaCSFunction(SetFloat));
		L.RegFunction("DeleteKey", new LuaInterface.LuaCSFunction(DeleteKey));
		L.RegFunction("DeleteAllLocalData", new LuaInterface.LuaCSFunction(DeleteAllLocalData));
		L.RegFunction("Save", new LuaInterface.LuaCSFunction(Save));
		L.RegFunction("HasKey", new LuaInterface.LuaCSFunction(HasKey));
		// New accepts zero arguments only and returns a fresh LocalStorage object.
		L.RegFunction("New", _CreateLocalStorage);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.EndClass();
	}

	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateLocalStorage(System.IntPtr L)
	{
		try
		{
			// Any argument passed to New, nil included, makes the count nonzero and raises a Lua
			// error.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				LocalStorage obj = new LocalStorage();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: LocalStorage.New");
			}
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
    }
	
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetString(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Counts include the instance: 2 means only a key, while 3 adds a second string
			// forwarded to the two-parameter GetString; other counts raise a Lua error.
			if (count == 2)
			{
				LocalStorage obj = (LocalStorage)LuaInterface.ToLua.CheckObject<LocalStorage>(L, 1);
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
				System.String o = obj.GetString(arg0);
				// The returned C# string is pushed as a Lua string and counted as one result.
				LuaInterface.LuaDLL.lua_pushstring(L,o);
				return 1;
			}
			else if (count == 3)
			{
				LocalStorage obj = (LocalStorage)LuaInterface.ToLua.CheckObject<LocalStorage>(L, 1);
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
				System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
				System.String o = obj.GetString(arg0,arg1);
				LuaInterface.LuaDLL.lua_pushstring(L,o);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: LocalStorage.GetString");
			}
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetString(System.IntPtr L)
	{
		try
		{
			// Exactly three values are required: instance, key and value, checked in that order.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			LocalStorage obj = (LocalStorage)LuaInterface.ToLua.CheckObject<LocalStorage>(L, 1);
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
			obj.SetString(arg0,arg1);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetInt(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				LocalStorage obj = (LocalStorage)LuaInterface.ToLua.CheckObject<LocalStorage>(L, 1);
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
				System.Int32 o = obj.GetInt(arg0);
				// lua_pushinteger hands the Int32 result to Lua as an integer rather than a
				// floating-point number.
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 3)
			{
				LocalStorage obj = (LocalStorage)LuaInterface.ToLua.CheckObject<LocalStorage>(L, 1);
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
				// luaL_checknumber yields a double and the cast truncates toward zero, so 2.7
				// becomes 2 and -2.7 becomes -2.
				System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Int32 o = obj.GetInt(arg0,arg1);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: LocalStorage.GetInt");
			}
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetInt(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			LocalStorage obj = (LocalStorage)LuaInterface.ToLua.CheckObject<LocalStorage>(L, 1);
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// The same truncation as in GetInt applies here, so SetInt(key, 3.9) stores 3.
			System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.SetInt(arg0,arg1);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetFloat(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				LocalStorage obj = (LocalStorage)LuaInterface.ToLua.CheckObject<LocalStorage>(L, 1);
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
				System.Single o = obj.GetFloat(arg0);
				// The float result is widened to a double for Lua, so a stored 0.1f reads back as
				// about 0.100000001.
				LuaInterface.LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else if (count == 3)
			{
				LocalStorage obj = (LocalStorage)LuaInterface.ToLua.CheckObject<LocalStorage>(L, 1);
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
				// The double from Lua is narrowed to float before it reaches GetFloat.
				System.Single arg1 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Single o = obj.GetFloat(arg0,arg1);
				LuaInterface.LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: LocalStorage.GetFloat");
			}
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetFloat(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			LocalStorage obj = (LocalStorage)LuaInterface.ToLua.CheckObject<LocalStorage>(L, 1);
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// Narrowing to float drops digits beyond float precision; 1.23456789 is stored as
			// about 1.2345679.
			System.Single arg1 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.SetFloat(arg0,arg1);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int DeleteKey(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			LocalStorage obj = (LocalStorage)LuaInterface.ToLua.CheckObject<LocalStorage>(L, 1);
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.DeleteKey(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int DeleteAllLocalData(System.IntPtr L)
	{
		try
		{
			// DeleteAllLocalData takes nothing beyond the instance, so any extra Lua argument is
			// rejected by the count check.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			LocalStorage obj = (LocalStorage)LuaInterface.ToLua.CheckObject<LocalStorage>(L, 1);
			obj.DeleteAllLocalData();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Save(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			LocalStorage obj = (LocalStorage)LuaInterface.ToLua.CheckObject<LocalStorage>(L, 1);
			// None of these wrappers calls Save after a setter, so Lua code decides when it runs.
			obj.Save();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int HasKey(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			LocalStorage obj = (LocalStorage)LuaInterface.ToLua.CheckObject<LocalStorage>(L, 1);
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			System.Boolean o = obj.HasKey(arg0);
			// The C# bool becomes a Lua boolean, so the result can be tested directly in a Lua if
			// statement.
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
