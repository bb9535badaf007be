/*
 * Exposes EffectManager to Lua as a class registered with Singleton<EffectManager> as its base.
 * Its bindings fetch a root Transform, build a GameObject from a path string, hand GameObjects to
 * Destory and DestoryImmediate, and call Clear, Update and a no-argument constructor. Each binding
 * reads the instance from stack slot 1, checks its arguments, calls the matching EffectManager
 * method, pushes any result and returns how many values it left. Every binding wraps its body in
 * try/catch and turns a managed exception into a Lua error, so failures reach the Lua caller
 * instead of escaping the native callback.
 */
using System;
using LuaInterface;

public class EffectManagerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(EffectManager), typeof(Singleton<EffectManager>), null);
		L.RegFunction("GetEffectRoot", new LuaCSFunction(EffectManagerWrap.GetEffectRoot));
		L.RegFunction("Create", new LuaCSFunction(EffectManagerWrap.Create));
		L.RegFunction("Destory", new LuaCSFunction(EffectManagerWrap.Destory));
		L.RegFunction("DestoryImmediate", new LuaCSFunction(EffectManagerWrap.DestoryImmediate));
		L.RegFunction("Clear", new LuaCSFunction(EffectManagerWrap.Clear));
		L.RegFunction("Update", new LuaCSFunction(EffectManagerWrap.Update));
		L.RegFunction("New", new LuaCSFunction(EffectManagerWrap._CreateEffectManager));
		// Gives instances a __tostring metamethod, so Lua's tostring goes through
		// ToLua.op_ToString.
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateEffectManager(IntPtr L)
	{
		int result;
		try
		{
			int num = LuaDLL.lua_gettop(L);

			// New accepts no arguments; any count other than zero raises a Lua error with the
			// message below.
			if (num == 0)
			{
				EffectManager o = new EffectManager();
				ToLua.PushObject(L, o);
				result = 1;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to ctor method: EffectManager.New");
			}
		}
		catch (Exception e)
		{
			// Converting here keeps a managed exception from unwinding through the native Lua
			// frame that invoked this callback.
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetEffectRoot(IntPtr L)
	{
		int result;
		try
		{
			// Demands exactly one argument, the instance, as a colon call such as
			// mgr:GetEffectRoot() supplies.
			ToLua.CheckArgsCount(L, 1);
			EffectManager effectManager = (EffectManager)ToLua.CheckObject<EffectManager>(L, 1);
			UnityEngine.Transform effectRoot = effectManager.GetEffectRoot();
			ToLua.Push(L, effectRoot);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Create(IntPtr L)
	{
		int result;
		try
		{
			int num = LuaDLL.lua_gettop(L);

			// The overload is chosen by argument count including self. mgr:Create(path, active)
			// gives 3 and passes a null root; adding a Transform gives 4 and passes it as root.
			if (num == 3)
			{
				EffectManager effectManager = (EffectManager)ToLua.CheckObject<EffectManager>(L, 1);
				string path = ToLua.CheckString(L, 2);
				bool active = LuaDLL.luaL_checkboolean(L, 3);
				UnityEngine.GameObject o = effectManager.Create(path, active, null);
				ToLua.PushSealed(L, o);
				result = 1;
			}
			else if (num == 4)
			{
				EffectManager effectManager2 = (EffectManager)ToLua.CheckObject<EffectManager>(L, 1);
				string path2 = ToLua.CheckString(L, 2);
				bool active2 = LuaDLL.luaL_checkboolean(L, 3);
				UnityEngine.Transform root = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 4);
				UnityEngine.GameObject o2 = effectManager2.Create(path2, active2, root);
				ToLua.PushSealed(L, o2);
				result = 1;
			}
			else
			{
				// Any other count, such as 2 or 5, fails here before EffectManager.Create is
				// called.
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: EffectManager.Create");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Destory(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			EffectManager effectManager = (EffectManager)ToLua.CheckObject<EffectManager>(L, 1);
			UnityEngine.GameObject obj = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			effectManager.Destory(obj);
			// Zero results, so the Lua call returns nothing.
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DestoryImmediate(IntPtr L)
	{
		int result;
		try
		{
			// Same argument shape as Destory: the instance, then the GameObject to hand over.
			ToLua.CheckArgsCount(L, 2);
			EffectManager effectManager = (EffectManager)ToLua.CheckObject<EffectManager>(L, 1);
			UnityEngine.GameObject obj = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			effectManager.DestoryImmediate(obj);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Clear(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			EffectManager effectManager = (EffectManager)ToLua.CheckObject<EffectManager>(L, 1);
			effectManager.Clear();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Update(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			EffectManager effectManager = (EffectManager)ToLua.CheckObject<EffectManager>(L, 1);
			effectManager.Update();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
}
