/// <summary>
/// Makes the NetSys singleton readable from Lua through Singleton_NetSys.instance. Register wraps
/// its bindings between BeginClass and EndClass and adds __tostring. get_instance pushes
/// Singleton&lt;NetSys&gt;.instance as its single return value, and failures surface as Lua errors.
/// </summary>
public class Singleton_NetSysWrap
{
    public Singleton_NetSysWrap()
	{
	}

	public static void Register(LuaInterface.LuaState L)
	{
        L.BeginClass(typeof(Singleton<NetSys>), typeof(System.Object), "Singleton_NetSys");		
        L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("instance", get_instance, null);
        L.EndClass();
	}

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int get_instance(System.IntPtr L)
    {
        try
        {
		    LuaInterface.ToLua.PushObject(L, Singleton<NetSys>.instance);
            return 1;
        }
        catch(System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
}
