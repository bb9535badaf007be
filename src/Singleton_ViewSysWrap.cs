/// <summary>
/// Publishes the ViewSys singleton to Lua as Singleton_ViewSys.instance. It adds __tostring, and
/// because the setter is null, the property is read-only from scripts. get_instance pushes the
/// singleton as one result and reports exceptions to Lua as errors.
/// </summary>
public class Singleton_ViewSysWrap
{
    public Singleton_ViewSysWrap()
	{
	}

	public static void Register(LuaInterface.LuaState L)
	{
        L.BeginClass(typeof(Singleton<ViewSys>), typeof(System.Object), "Singleton_ViewSys");		
        L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("instance", get_instance, null);
        L.EndClass();
	}

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int get_instance(System.IntPtr L)
    {
        try
        {
		    LuaInterface.ToLua.PushObject(L, Singleton<ViewSys>.instance);
            return 1;
        }
        catch(System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
}
