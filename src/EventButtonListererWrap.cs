/*
 * Exposes the EventButtonListerer component to Lua through the ToLua binding layer: Register
 * declares the class with MonoBehaviour as its base and maps each Lua-visible name to one of the
 * static callbacks below. Each callback reads its arguments from the Lua stack, calls the
 * component, pushes any result and returns how many values it pushed. Exceptions are caught and
 * returned through LuaDLL.toluaL_exception. The three static helpers take a GameObject plus
 * delegates, and the four fields are read and written on an instance found at stack slot 1.
 */
using System;
using LuaInterface;

public class EventButtonListererWrap
{
	/// <summary>
	/// Must run between the state's setup and use of the class from Lua, and BeginClass/EndClass
	/// must bracket all RegFunction/RegVar calls so the names are attached to this class rather
	/// than to another. Passing MonoBehaviour as the base type lets Lua reach inherited members
	/// through this class's table.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(EventButtonListerer), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("GetButton", new LuaCSFunction(EventButtonListererWrap.GetButton));
		L.RegFunction("Get", new LuaCSFunction(EventButtonListererWrap.Get));
		L.RegFunction("GetOneparameter", new LuaCSFunction(EventButtonListererWrap.GetOneparameter));
		// Lua's __eq metamethod is routed to op_Equality so that comparisons in Lua use
		// UnityEngine.Object equality rather than userdata identity.
		L.RegFunction("__eq", new LuaCSFunction(EventButtonListererWrap.op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// Each RegVar pairs a getter and a setter, so reading or assigning the field from Lua
		// calls the matching get_ or set_ method below.
		L.RegVar("onClickButton", new LuaCSFunction(EventButtonListererWrap.get_onClickButton), new LuaCSFunction(EventButtonListererWrap.set_onClickButton));
		L.RegVar("onClick", new LuaCSFunction(EventButtonListererWrap.get_onClick), new LuaCSFunction(EventButtonListererWrap.set_onClick));
		L.RegVar("onClickButtonOne", new LuaCSFunction(EventButtonListererWrap.get_onClickButtonOne), new LuaCSFunction(EventButtonListererWrap.set_onClickButtonOne));
		L.RegVar("other", new LuaCSFunction(EventButtonListererWrap.get_other), new LuaCSFunction(EventButtonListererWrap.set_other));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetButton(IntPtr L)
	{
		int result;
		try
		{
			// Exactly two arguments are required: the GameObject first and a Lua function
			// convertible to Action<GameObject> second; any other count or type throws and is
			// reported as a Lua error.
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject arg_ = (UnityEngine.GameObject)ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			Action<UnityEngine.GameObject> arg_2 = (Action<UnityEngine.GameObject>)ToLua.CheckDelegate<Action<UnityEngine.GameObject>>(L, 2);
			EventButtonListerer.GetButton(arg_, arg_2);
			// Zero tells Lua that nothing was pushed as a return value.
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject arg_ = (UnityEngine.GameObject)ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			Action arg_2 = (Action)ToLua.CheckDelegate<Action>(L, 2);
			EventButtonListerer.Get(arg_, arg_2);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetOneparameter(IntPtr L)
	{
		int result;
		try
		{
			// Takes three arguments; the third GameObject is type-checked the same way as the
			// first before both are handed on with the callback.
			ToLua.CheckArgsCount(L, 3);
			UnityEngine.GameObject arg_ = (UnityEngine.GameObject)ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			Action<UnityEngine.GameObject> arg_2 = (Action<UnityEngine.GameObject>)ToLua.CheckDelegate<Action<UnityEngine.GameObject>>(L, 2);
			UnityEngine.GameObject arg_3 = (UnityEngine.GameObject)ToLua.CheckObject(L, 3, typeof(UnityEngine.GameObject));
			EventButtonListerer.GetOneparameter(arg_, arg_2, arg_3);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object x = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object y = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Uses UnityEngine.Object's overloaded ==, so a destroyed object compares equal to
			// null, which a plain reference comparison would not do.
			bool b = x == y;
			LuaDLL.lua_pushboolean(L, b);
			// One boolean is left on the stack, so one is returned.
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onClickButton(IntPtr L)
	{
		// Declared outside the try so that the catch block can pass whatever was read from slot 1
		// to the exception handler along with the field-specific message.
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			EventButtonListerer eventButtonListerer = (EventButtonListerer)o;
			Action<UnityEngine.GameObject> o2 = eventButtonListerer.onClickButton;
			// The delegate is pushed back to Lua as is.
			ToLua.Push(L, o2);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, o, "attempt to index onClickButton on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onClick(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			EventButtonListerer eventButtonListerer = (EventButtonListerer)o;
			Action o2 = eventButtonListerer.onClick;
			ToLua.Push(L, o2);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, o, "attempt to index onClick on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onClickButtonOne(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			EventButtonListerer eventButtonListerer = (EventButtonListerer)o;
			Action<UnityEngine.GameObject> o2 = eventButtonListerer.onClickButtonOne;
			ToLua.Push(L, o2);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, o, "attempt to index onClickButtonOne on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_other(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			EventButtonListerer eventButtonListerer = (EventButtonListerer)o;
			UnityEngine.GameObject gameObject = eventButtonListerer.other;
			// PushSealed is used because GameObject is a sealed type, so the pushed value is given
			// that exact type rather than being looked up from the runtime type.
			ToLua.PushSealed<UnityEngine.GameObject>(L, gameObject);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, o, "attempt to index other on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onClickButton(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			EventButtonListerer eventButtonListerer = (EventButtonListerer)o;
			// Slot 1 is the instance and slot 2 the new value; the argument count is not checked
			// here, unlike the static helpers.
			Action<UnityEngine.GameObject> onClickButton = (Action<UnityEngine.GameObject>)ToLua.CheckDelegate<Action<UnityEngine.GameObject>>(L, 2);
			eventButtonListerer.onClickButton = onClickButton;
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, o, "attempt to index onClickButton on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onClick(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			EventButtonListerer eventButtonListerer = (EventButtonListerer)o;
			Action onClick = (Action)ToLua.CheckDelegate<Action>(L, 2);
			eventButtonListerer.onClick = onClick;
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, o, "attempt to index onClick on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onClickButtonOne(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			EventButtonListerer eventButtonListerer = (EventButtonListerer)o;
			Action<UnityEngine.GameObject> onClickButtonOne = (Action<UnityEngine.GameObject>)ToLua.CheckDelegate<Action<UnityEngine.GameObject>>(L, 2);
			eventButtonListerer.onClickButtonOne = onClickButtonOne;
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, o, "attempt to index onClickButtonOne on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_other(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			EventButtonListerer eventButtonListerer = (EventButtonListerer)o;
			// The new value must be a GameObject; a value of another type throws before the field
			// is touched, leaving the old value in place.
			UnityEngine.GameObject other = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			eventButtonListerer.other = other;
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, o, "attempt to index other on a nil value");
		}
		return result;
	}
}
