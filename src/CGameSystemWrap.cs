/*
 * Binds CGameSystem, a MonoBehaviour subclass, into Lua so scripts can drive its lifecycle calls,
 * use the static selection helpers and read its state properties. Register must run on a LuaState
 * before any script touches the class; it maps each Lua name to a static callback here. Every
 * callback reads its arguments from the Lua stack, forwards them to the matching CGameSystem
 * member, pushes any result and returns how many values it pushed. A C# exception inside a
 * callback is caught and turned into a Lua error by toluaL_exception, so it does not escape across
 * the native boundary.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LuaInterface;

public class CGameSystemWrap
{
	public CGameSystemWrap()
	{
	}

	/// <summary>
	/// Members are registered between BeginClass and EndClass, and the strings are the names Lua
	/// sees, so renaming one here breaks scripts that use the old name even if the C# member is
	/// unchanged.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(CGameSystem), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("RegEvent", new LuaCSFunction(CGameSystemWrap.RegEvent));
		L.RegFunction("SysInitial", new LuaCSFunction(CGameSystemWrap.SysInitial));
		L.RegFunction("SysFinalize", new LuaCSFunction(CGameSystemWrap.SysFinalize));
		L.RegFunction("_SysEnter", new LuaCSFunction(CGameSystemWrap._SysEnter));
		L.RegFunction("SysEnter", new LuaCSFunction(CGameSystemWrap.SysEnter));
		L.RegFunction("SysEnterCo", new LuaCSFunction(CGameSystemWrap.SysEnterCo));
		L.RegFunction("_EnterFinish", new LuaCSFunction(CGameSystemWrap._EnterFinish));
		L.RegFunction("_SysLeave", new LuaCSFunction(CGameSystemWrap._SysLeave));
		L.RegFunction("SysLeave", new LuaCSFunction(CGameSystemWrap.SysLeave));
		L.RegFunction("SysLastLeave", new LuaCSFunction(CGameSystemWrap.SysLastLeave));
		L.RegFunction("SysUpdate", new LuaCSFunction(CGameSystemWrap.SysUpdate));
		L.RegFunction("SysLateUpdate", new LuaCSFunction(CGameSystemWrap.SysLateUpdate));
		L.RegFunction("OnStateChangeFinish", new LuaCSFunction(CGameSystemWrap.OnStateChangeFinish));
		L.RegFunction("GetSelectGameObj", new LuaCSFunction(CGameSystemWrap.GetSelectGameObj));
		L.RegFunction("IsSelectGameObj", new LuaCSFunction(CGameSystemWrap.IsSelectGameObj));
		// __eq routes Lua's == between two CGameSystem userdata to op_Equality below.
		L.RegFunction("__eq", new LuaCSFunction(CGameSystemWrap.op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// Name, SysEnabled and SysEntering are registered with a null setter, so Lua can read them
		// but not assign them; only EnableInState has both accessors.
		L.RegVar("Name", new LuaCSFunction(CGameSystemWrap.get_Name), null);
		L.RegVar("EnableInState", new LuaCSFunction(CGameSystemWrap.get_EnableInState), new LuaCSFunction(CGameSystemWrap.set_EnableInState));
		L.RegVar("SysEnabled", new LuaCSFunction(CGameSystemWrap.get_SysEnabled), null);
		L.RegVar("SysEntering", new LuaCSFunction(CGameSystemWrap.get_SysEntering), null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RegEvent(IntPtr L)
	{
		int result;
		try
		{
			// Instance methods expect exactly the object itself, as in sys:RegEvent();
			// CheckArgsCount raises a Lua error for any other count, and CheckObject raises one if
			// argument 1 is not a CGameSystem.
			ToLua.CheckArgsCount(L, 1);
			CGameSystem cGameSystem = (CGameSystem)ToLua.CheckObject<CGameSystem>(L, 1);
			cGameSystem.RegEvent();
			// Returning zero tells Lua the call has no results.
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SysInitial(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			CGameSystem cGameSystem = (CGameSystem)ToLua.CheckObject<CGameSystem>(L, 1);
			cGameSystem.SysInitial();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SysFinalize(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			CGameSystem cGameSystem = (CGameSystem)ToLua.CheckObject<CGameSystem>(L, 1);
			cGameSystem.SysFinalize();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _SysEnter(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			CGameSystem cGameSystem = (CGameSystem)ToLua.CheckObject<CGameSystem>(L, 1);
			// The bool result is pushed, and the return value 1 tells Lua one value was left on
			// the stack.
			bool b = cGameSystem._SysEnter();
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SysEnter(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			CGameSystem cGameSystem = (CGameSystem)ToLua.CheckObject<CGameSystem>(L, 1);
			// SysEnter is bound separately from _SysEnter; each forwards to its own C# method and
			// returns that method's bool unchanged.
			bool b = cGameSystem.SysEnter();
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SysEnterCo(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			CGameSystem cGameSystem = (CGameSystem)ToLua.CheckObject<CGameSystem>(L, 1);
			// The IEnumerator is pushed as an object; this callback only creates it and does not
			// iterate it, so stepping or starting it is left to the Lua caller.
			IEnumerator o = cGameSystem.SysEnterCo();
			ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _EnterFinish(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			CGameSystem cGameSystem = (CGameSystem)ToLua.CheckObject<CGameSystem>(L, 1);
			cGameSystem._EnterFinish();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _SysLeave(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			CGameSystem cGameSystem = (CGameSystem)ToLua.CheckObject<CGameSystem>(L, 1);
			cGameSystem._SysLeave();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SysLeave(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			CGameSystem cGameSystem = (CGameSystem)ToLua.CheckObject<CGameSystem>(L, 1);
			cGameSystem.SysLeave();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SysLastLeave(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			CGameSystem cGameSystem = (CGameSystem)ToLua.CheckObject<CGameSystem>(L, 1);
			cGameSystem.SysLastLeave();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SysUpdate(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			CGameSystem cGameSystem = (CGameSystem)ToLua.CheckObject<CGameSystem>(L, 1);
			cGameSystem.SysUpdate();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SysLateUpdate(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			CGameSystem cGameSystem = (CGameSystem)ToLua.CheckObject<CGameSystem>(L, 1);
			cGameSystem.SysLateUpdate();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnStateChangeFinish(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			CGameSystem cGameSystem = (CGameSystem)ToLua.CheckObject<CGameSystem>(L, 1);
			cGameSystem.OnStateChangeFinish();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetSelectGameObj(IntPtr L)
	{
		int result;
		try
		{
			// GetSelectGameObj is static, so it must be called with dot syntax and no arguments;
			// CGameSystem:GetSelectGameObj() would pass an argument and fail the count check.
			ToLua.CheckArgsCount(L, 0);
			UnityEngine.GameObject[] selectGameObj = CGameSystem.GetSelectGameObj();
			// The array is pushed as one Lua value, not expanded into several return values.
			ToLua.Push(L, (Array)selectGameObj);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsSelectGameObj(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// IsSelectGameObj is also static: its single argument is the GameObject to test, not a
			// CGameSystem.
			UnityEngine.GameObject gameObject = (UnityEngine.GameObject)ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			bool b = CGameSystem.IsSelectGameObj(gameObject);
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		int result;
		try
		{
			// Both operands are read without a type check, and a userdata that is not a
			// UnityEngine.Object makes the cast throw, which becomes a Lua error; comparing
			// through UnityEngine.Object's == keeps Unity's rule that a destroyed object equals
			// null.
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object x = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object y = (UnityEngine.Object)ToLua.ToObject(L, 2);
			bool b = x == y;
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Name(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			// Property getters skip the argument-count check and read argument 1 without a type
			// check; if it is nil, the member access throws and the catch turns that into a Lua
			// error carrying the nil-index message.
			obj = ToLua.ToObject(L, 1);
			CGameSystem cGameSystem = (CGameSystem)obj;
			string name = cGameSystem.Name;
			LuaDLL.lua_pushstring(L, name);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index Name on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_EnableInState(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			CGameSystem cGameSystem = (CGameSystem)obj;
			EStateType enableInState = cGameSystem.EnableInState;
			// The enum is pushed through the Enum overload of Push rather than as a plain int.
			ToLua.Push(L, (Enum)enableInState);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index EnableInState on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_SysEnabled(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			CGameSystem cGameSystem = (CGameSystem)obj;
			bool sysEnabled = cGameSystem.SysEnabled;
			LuaDLL.lua_pushboolean(L, sysEnabled);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index SysEnabled on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_SysEntering(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			CGameSystem cGameSystem = (CGameSystem)obj;
			bool sysEntering = cGameSystem.SysEntering;
			LuaDLL.lua_pushboolean(L, sysEntering);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index SysEntering on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_EnableInState(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			CGameSystem cGameSystem = (CGameSystem)obj;
			// The new value is argument 2, as in sys.EnableInState = value; CheckObject raises a
			// Lua error if it is not an EStateType.
			EStateType enableInState = (EStateType)ToLua.CheckObject(L, 2, typeof(EStateType));
			cGameSystem.EnableInState = enableInState;
			// Setters push nothing, so they return 0.
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index EnableInState on a nil value");
		}
		return result;
	}
}
