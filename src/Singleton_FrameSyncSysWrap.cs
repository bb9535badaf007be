/// <summary>
/// Exposes the shared FrameSyncSys object to Lua under the name Singleton_FrameSyncSys. Register
/// opens the class, adds __tostring and an instance getter with no setter, then closes it. The
/// getter returns one value and converts C# exceptions into Lua errors.
/// </summary>
public class Singleton_FrameSyncSysWrap
{
    public Singleton_FrameSyncSysWrap()
	{
	}

	public static void Register(LuaInterface.LuaState L)
	{
        L.BeginClass(typeof(Singleton<FrameSyncSys>), typeof(System.Object), "Singleton_FrameSyncSys");		
        L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("instance", get_instance, null);
        L.EndClass();
	}

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int get_instance(System.IntPtr L)
    {
        try
        {
		    LuaInterface.ToLua.PushObject(L, Singleton<FrameSyncSys>.instance);
            return 1;
        }
        catch(System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
}
