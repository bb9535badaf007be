/*
 * Exposes ViewParam to Lua through ToLua. Register declares the class, a zero-argument
 * constructor, a Copy method and four read-write fields. Each static callback below reads its
 * arguments from the Lua stack, calls the C# member and returns the number of values it pushed
 * back. Every callback catches exceptions and hands them to toluaL_exception, so they are reported
 * as Lua errors and do not escape the callback.
 */
using System;
using LuaInterface;
using UnityEngine;
public class ViewParamWrap
{
	/// <summary>
	/// BeginClass and EndClass bracket the registrations, so every RegFunction and RegVar call has
	/// to stay between them. System.Object is given as the Lua base. Each RegVar pairs a getter
	/// with a setter, which makes all four fields writable from Lua.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(ViewParam), typeof(System.Object), null);

		L.RegFunction("Copy", Copy);
		L.RegFunction("New", _CreateViewParam);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("intParam", get_intParam, set_intParam);
		L.RegVar("strParam", get_strParam, set_strParam);
		L.RegVar("objParam", get_objParam, set_objParam);
		L.RegVar("callbackParam", get_callbackParam, set_callbackParam);
		L.EndClass();
	}

	/// <summary>
	/// Backs ViewParam.New. Only a call with zero arguments builds an object and pushes it as the
	/// single return value. Any other argument count raises a Lua error instead of being ignored.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateViewParam(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				ViewParam obj = new ViewParam();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: ViewParam.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Expects exactly two ViewParam values, the target at stack slot 1 and the source at slot 2,
	/// as produced by a:Copy(b). CheckObject rejects a value of another type before Copy runs, and
	/// nothing is returned to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Copy(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ViewParam obj = (ViewParam)ToLua.CheckObject<ViewParam>(L, 1);
			ViewParam arg0 = (ViewParam)ToLua.CheckObject<ViewParam>(L, 2);
			obj.Copy(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Getters and setters read self with ToObject, which does no type check. A nil or foreign self
	/// makes the cast or the field access throw. The catch then passes the object read so far and a
	/// nil-index message to toluaL_exception.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_intParam(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ViewParam obj = (ViewParam)o;
			int ret = obj.intParam;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index intParam on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_strParam(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ViewParam obj = (ViewParam)o;
			string ret = obj.strParam;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index strParam on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_objParam(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ViewParam obj = (ViewParam)o;
			object ret = obj.objParam;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index objParam on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_callbackParam(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ViewParam obj = (ViewParam)o;
			System.Action ret = obj.callbackParam;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index callbackParam on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_intParam(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ViewParam obj = (ViewParam)o;
			// luaL_checknumber rejects a non-number argument. The cast to int truncates toward
			// zero, so assigning 2.7 stores 2 and -2.7 stores -2.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.intParam = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index intParam on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_strParam(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ViewParam obj = (ViewParam)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.strParam = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index strParam on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_objParam(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ViewParam obj = (ViewParam)o;
			// ToVarObject takes the Lua value without a type check, so objParam accepts whatever
			// type the script passes.
			object arg0 = ToLua.ToVarObject(L, 2);
			obj.objParam = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index objParam on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_callbackParam(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ViewParam obj = (ViewParam)o;
			// CheckDelegate converts the Lua argument into a System.Action, so a Lua function can
			// be stored in callbackParam.
			System.Action arg0 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 2);
			obj.callbackParam = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index callbackParam on a nil value");
		}
	}
}
