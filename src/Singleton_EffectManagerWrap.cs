public class Singleton_EffectManagerWrap
{
    public Singleton_EffectManagerWrap()
	{
	}

	public static void Register(LuaInterface.LuaState L)
	{
        // Registers only a read-only "instance" field plus tostring, so scripts reach the shared
        // EffectManager through Singleton_EffectManager.instance and can never replace it.
        L.BeginClass(typeof(Singleton<EffectManager>), typeof(System.Object), "Singleton_EffectManager");		
        L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("instance", get_instance, null);
        L.EndClass();
	}

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int get_instance(System.IntPtr L)
    {
        try
        {
		    LuaInterface.ToLua.PushObject(L, Singleton<EffectManager>.instance);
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
