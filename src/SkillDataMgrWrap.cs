/// <summary>
/// Exposes SkillDataMgr's members to Lua, registering the class with Singleton&lt;SkillDataMgr&gt;
/// as its base. Register maps each Lua name to a static callback. Each instance callback checks the
/// exact argument count and reads the manager from stack index 1. It then calls the matching C#
/// member and returns how many values it pushed back. Any C# exception is turned into a Lua error
/// instead of escaping into native code.
/// </summary>
public class SkillDataMgrWrap
{
    public SkillDataMgrWrap()
	{
	}

	public static void Register(LuaInterface.LuaState L)
	{
        // The base type links these bindings to Singleton<SkillDataMgr>, whose read-only instance
        // property is registered by its own wrapper.
        L.BeginClass(typeof(SkillDataMgr), typeof(Singleton<SkillDataMgr>), null);		
        L.RegFunction("LoadData", LoadData);
        L.RegFunction("Add", Add);
        L.RegFunction("Remove", Remove);
        L.RegFunction("Get", Get);
        L.RegFunction("Clear", Clear);
        L.RegFunction("PreLoadSkill", PreLoadSkill);
		// New builds a separate SkillDataMgr object rather than returning the singleton instance.
		L.RegFunction("New", _CreateSkillDataMgr);
        L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// This static field gets both a getter and a setter, so Lua can replace it, unlike the
		// base's instance property.
		L.RegVar("arrExtTypes", get_arrExtTypes, set_arrExtTypes);
        L.EndClass();
	}

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int _CreateSkillDataMgr(System.IntPtr L)
    {
        try
        {			
        	int count = LuaInterface.LuaDLL.lua_gettop(L);

            // Only the zero-argument form is accepted; for example, SkillDataMgr.New(1) leaves one
            // value on the stack and falls through to the error below.
            if (count == 0)
            {
				SkillDataMgr obj = new SkillDataMgr();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
            }

            return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: SkillDataMgr.New");
        }
        catch(System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int LoadData(System.IntPtr L)
    {
        try
        {
            // The single argument is the manager itself, so Lua must use colon syntax, as in
            // mgr:LoadData(); a missing or extra argument is raised as a Lua error.
            LuaInterface.ToLua.CheckArgsCount(L, 1);
			SkillDataMgr obj = (SkillDataMgr)LuaInterface.ToLua.CheckObject<SkillDataMgr>(L, 1);
            obj.LoadData();
            // Returning 0 tells Lua that the call produced no results.
            return 0;
        }
        catch(System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int Add(System.IntPtr L)
    {
        try
        {
            // Index 1 must be the manager and index 2 the SkillData; CheckObject rejects a value
            // of the wrong type.
            LuaInterface.ToLua.CheckArgsCount(L, 2);
			SkillDataMgr obj = (SkillDataMgr)LuaInterface.ToLua.CheckObject<SkillDataMgr>(L, 1);
			SkillData o = (SkillData)LuaInterface.ToLua.CheckObject<SkillData>(L, 2);
            obj.Add(o);
            return 0;
        }
        catch(System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int Remove(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
			SkillDataMgr obj = (SkillDataMgr)LuaInterface.ToLua.CheckObject<SkillDataMgr>(L, 1);
			SkillData o = (SkillData)LuaInterface.ToLua.CheckObject<SkillData>(L, 2);
            obj.Remove(o);
            return 0;
        }
        catch(System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int Get(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
			SkillDataMgr obj = (SkillDataMgr)LuaInterface.ToLua.CheckObject<SkillDataMgr>(L, 1);
			// luaL_checknumber yields a double, and the cast truncates toward zero, so a Lua key
			// of 3.7 looks up 3.
			int a1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			SkillData o = obj.Get(a1);
			LuaInterface.ToLua.PushObject(L, o);
            // The lookup result is handed back as the one Lua return value.
            return 1;
        }
        catch(System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int Clear(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
			SkillDataMgr obj = (SkillDataMgr)LuaInterface.ToLua.CheckObject<SkillDataMgr>(L, 1);
            obj.Clear();
            return 0;
        }
        catch(System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int PreLoadSkill(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
			SkillDataMgr obj = (SkillDataMgr)LuaInterface.ToLua.CheckObject<SkillDataMgr>(L, 1);
			// The same truncating cast applies here, so 2.9 preloads 2.
			int a1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            obj.PreLoadSkill(a1);
            return 0;
        }
        catch(System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int get_arrExtTypes(System.IntPtr L)
    {
        try
        {
		    // The cast to System.Array selects the array overload of ToLua.Push.
		    LuaInterface.ToLua.Push(L, (System.Array)SkillDataMgr.arrExtTypes);
            return 1;
        }
        catch(System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int set_arrExtTypes(System.IntPtr L)
    {
        try
        {
			// The new value is read from stack index 2; index 1 holds the assignment target, which
			// is unused because the field is static.
			System.Type[] v = LuaInterface.ToLua.CheckObjectArray<System.Type>(L, 2);
			SkillDataMgr.arrExtTypes = v;
			return 0;
        }
        catch(System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
}
