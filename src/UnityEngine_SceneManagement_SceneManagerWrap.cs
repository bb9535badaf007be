/*
 * Exposes SceneManager to Lua as a static library with name-based LoadScene and LoadSceneAsync and
 * a sceneLoaded event. Each Lua call lands in one of the static callbacks, which read their
 * arguments from the Lua stack and turn any thrown exception into a Lua error.
 */
using System;
using LuaInterface;
using UnityEngine.Events;
using UnityEngine.SceneManagement;

/// <summary>
/// Lua binding of the engine's SceneManager: the lobby scripts load the battle scene and switch to the
/// battle state from the sceneLoaded handler.
/// </summary>
public class UnityEngine_SceneManagement_SceneManagerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("SceneManager");
		L.RegFunction("LoadScene", new LuaCSFunction(LoadScene));
		L.RegFunction("LoadSceneAsync", new LuaCSFunction(LoadSceneAsync));
		L.RegVar("sceneLoaded", new LuaCSFunction(get_sceneLoaded), new LuaCSFunction(set_sceneLoaded));
		L.EndStaticLibs();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadScene(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			SceneManager.LoadScene(arg0);
			// Nothing is returned to Lua, and the engine finishes the load on a later frame, not
			// before this call returns.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadSceneAsync(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			UnityEngine.AsyncOperation o = SceneManager.LoadSceneAsync(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_sceneLoaded(IntPtr L)
	{
		// Reading the event gives no handler list, only an empty event object of the delegate
		// type. Lua adds a function to it or subtracts one from it and assigns the result back,
		// and that assignment is what calls set_sceneLoaded.
		ToLua.Push(L, new EventObject(typeof(UnityAction<Scene, LoadSceneMode>)));
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_sceneLoaded(IntPtr L)
	{
		try
		{
			EventObject arg0 = null;

			// Any value that is not userdata, such as a plain function assigned directly, is
			// refused, so the event can only be added to or taken from and never replaced.
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				arg0 = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'UnityEngine.SceneManagement.SceneManager.sceneLoaded' can only appear on the left hand side of += or -= when used outside of the type 'UnityEngine.SceneManagement.SceneManager'");
			}

			if (arg0.op == EventOp.Add)
			{
				UnityAction<Scene, LoadSceneMode> ev = (UnityAction<Scene, LoadSceneMode>)arg0.func;
				SceneManager.sceneLoaded += ev;
			}
			else if (arg0.op == EventOp.Sub)
			{
				UnityAction<Scene, LoadSceneMode> ev = (UnityAction<Scene, LoadSceneMode>)arg0.func;
				SceneManager.sceneLoaded -= ev;
			}

			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
