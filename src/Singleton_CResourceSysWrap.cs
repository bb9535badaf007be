public class Singleton_CResourceSysWrap
{
    public Singleton_CResourceSysWrap()
	{
	}

	public static void Register(LuaInterface.LuaState L)
	{
        // Registers only a read-only "instance" field plus tostring, so scripts reach the shared
        // CResourceSys through Singleton_CResourceSys.instance and can never replace it.
        L.BeginClass(typeof(Singleton<CResourceSys>), typeof(System.Object), "Singleton_CResourceSys");		
        L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("instance", get_instance, null);
        L.EndClass();
	}

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int get_instance(System.IntPtr L)
    {
        try
        {
		    LuaInterface.ToLua.PushObject(L, Singleton<CResourceSys>.instance);
            return 1;
        }
        catch(System.Exception e)
        {
            // A thrown C# exception is turned into a Lua error here, so it never unwinds across
            // the native call boundary.
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
}
