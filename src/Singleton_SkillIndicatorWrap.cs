/// <summary>
/// Provides Lua with read access to the SkillIndicator singleton via the class
/// Singleton_SkillIndicator. Register adds __tostring and an instance property that has no setter.
/// get_instance pushes Singleton&lt;SkillIndicator&gt;.instance and returns 1. Any C# exception is
/// converted into a Lua error.
/// </summary>
public class Singleton_SkillIndicatorWrap
{
    public Singleton_SkillIndicatorWrap()
	{
	}

	public static void Register(LuaInterface.LuaState L)
	{
        L.BeginClass(typeof(Singleton<SkillIndicator>), typeof(System.Object), "Singleton_SkillIndicator");		
        L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("instance", get_instance, null);
        L.EndClass();
	}

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int get_instance(System.IntPtr L)
    {
        try
        {
		    LuaInterface.ToLua.PushObject(L, Singleton<SkillIndicator>.instance);
            return 1;
        }
        catch(System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
}
