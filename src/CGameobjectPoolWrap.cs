/*
 * Exposes the CGameObjectPool type to Lua through ToLua, registering it with
 * Singleton<CGameObjectPool> as its base class. Each callback takes the pool from stack index 1
 * and its arguments after it, forwards them to the pool, and pushes any GameObject or bool result
 * back. Get and Cache choose an overload by argument count and supply a default when Lua omits the
 * last argument. Errors from bad arguments or from the pool itself are returned to Lua as Lua
 * errors.
 */
using System;
using LuaInterface;

public class CGameObjectPoolWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(CGameObjectPool), typeof(Singleton<CGameObjectPool>), null);
		L.RegFunction("Get", Get);
		L.RegFunction("Cache", Cache);
		L.RegFunction("Save", Save);
		L.RegFunction("ReleasePool", ReleasePool);
		L.RegFunction("New", _CreateCGameObjectPool);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateCGameObjectPool(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// New takes no arguments, so any argument is rejected.
			if (count == 0)
			{
				CGameObjectPool obj = new CGameObjectPool();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: CGameObjectPool.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Get(IntPtr L)
	{
		try
		{
            int count = LuaDLL.lua_gettop(L);

            // Two values means self and the source object; the missing flag defaults to false.
            if (count == 2)
            {
                CGameObjectPool obj = (CGameObjectPool)ToLua.CheckObject<CGameObjectPool>(L, 1);
    			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.CheckObject<UnityEngine.Object>(L, 2);
                UnityEngine.GameObject o = obj.Get(arg0, false);
                ToLua.PushSealed(L, o);
                return 1;
            }
			else if (count == 3)
			{
				CGameObjectPool obj = (CGameObjectPool)ToLua.CheckObject<CGameObjectPool>(L, 1);
				UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.CheckObject<UnityEngine.Object>(L, 2);
				bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
				UnityEngine.GameObject o = obj.Get(arg0, arg1);
				ToLua.PushSealed(L, o);
				return 1;
			}
			else
			{
				// Any other count raises this error; for example, calling pool:Get() with only
				// self.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: CGameObjectPool.Get");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Cache(IntPtr L)
	{
		try
		{
            int count = LuaDLL.lua_gettop(L);

            // Without a count, Cache is called with 1, so pool:Cache(prefab) behaves like
            // pool:Cache(prefab, 1).
            if (count == 2)
            {
				CGameObjectPool obj = (CGameObjectPool)ToLua.CheckObject<CGameObjectPool>(L, 1);
				UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.CheckObject<UnityEngine.Object>(L, 2);
				UnityEngine.GameObject o = obj.Cache(arg0, 1);
				ToLua.PushSealed(L, o);
				return 1;
            }
			else if (count == 3)
			{
				CGameObjectPool obj = (CGameObjectPool)ToLua.CheckObject<CGameObjectPool>(L, 1);
				UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.CheckObject<UnityEngine.Object>(L, 2);
				// The count is cast from a Lua number to int, truncating fractions, so 2.9 caches
				// with 2.
				int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
				UnityEngine.GameObject o = obj.Cache(arg0,arg1);
				ToLua.PushSealed(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: CGameObjectPool.Cache");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int Save(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            CGameObjectPool obj = (CGameObjectPool)ToLua.CheckObject<CGameObjectPool>(L, 1);
            // Index 2 must be a GameObject, which is narrower than the UnityEngine.Object that Get
            // and Cache accept.
            UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
            bool o = obj.Save(arg0);
            // The bool from Save is the single value returned to Lua.
            LuaDLL.lua_pushboolean(L, o);

			return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int ReleasePool(IntPtr L)
    {
		try
		{
			// ReleasePool takes only self and pushes nothing, which is why it returns 0.
			ToLua.CheckArgsCount(L, 1);
			CGameObjectPool obj = (CGameObjectPool)ToLua.CheckObject<CGameObjectPool>(L, 1);
			obj.ReleasePool();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
    }
}
