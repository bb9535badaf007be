/// <summary>
/// Registers Singleton&lt;LocalStorage&gt; with Lua as Singleton_LocalStorage. Its only property,
/// instance, can be read but not assigned, since Register passes null for the setter. get_instance
/// pushes the current Singleton&lt;LocalStorage&gt;.instance and reports one result, turning
/// exceptions into Lua errors.
/// </summary>
public class Singleton_LocalStorageWrap
{
    public Singleton_LocalStorageWrap()
	{
	}

	public static void Register(LuaInterface.LuaState L)
	{
        L.BeginClass(typeof(Singleton<LocalStorage>), typeof(System.Object), "Singleton_LocalStorage");		
        L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("instance", get_instance, null);
        L.EndClass();
	}

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int get_instance(System.IntPtr L)
    {
        try
        {
		    LuaInterface.ToLua.PushObject(L, Singleton<LocalStorage>.instance);
            return 1;
        }
        catch(System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
}
