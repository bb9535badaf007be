/// <summary>
/// Binds Singleton&lt;SkillDataMgr&gt; for Lua as Singleton_SkillDataMgr, which SkillDataMgrWrap
/// then uses as the base of SkillDataMgr. Only a read-only instance property and __tostring are
/// registered. get_instance pushes one value, and exceptions are reported to Lua as errors.
/// </summary>
public class Singleton_SkillDataMgrWrap
{
    public Singleton_SkillDataMgrWrap()
	{
	}

	public static void Register(LuaInterface.LuaState L)
	{
        L.BeginClass(typeof(Singleton<SkillDataMgr>), typeof(System.Object), "Singleton_SkillDataMgr");		
        L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("instance", get_instance, null);
        L.EndClass();
	}

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int get_instance(System.IntPtr L)
    {
        try
        {
		    LuaInterface.ToLua.PushObject(L, Singleton<SkillDataMgr>.instance);
            return 1;
        }
        catch(System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
}
