/*
 * Binds ChangedContainer into Lua: a zero-argument New, int values read and written by an integer
 * type key, key listing, Reset and Clear, plus the OnValueChanged event. Lua numbers for keys and
 * values are cast to int, so fractional inputs are truncated toward zero; for example, 2.7 becomes
 * 2 and -2.7 becomes -2. Using the event takes two steps: ChangedHandler wraps a Lua function in a
 * ChangedContainer.ChangedHandler delegate, and assignments to OnValueChanged subscribe or
 * unsubscribe a delegate carried by an EventObject. Failures inside each callback become Lua
 * errors.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

public class ChangedContainerWrap
{
	public ChangedContainerWrap()
	{
	}

	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(ChangedContainer), typeof(object), null);
		L.RegFunction("GetAllKey", new LuaCSFunction(ChangedContainerWrap.GetAllKey));
		L.RegFunction("Add", new LuaCSFunction(ChangedContainerWrap.Add));
		L.RegFunction("SetValue", new LuaCSFunction(ChangedContainerWrap.SetValue));
		L.RegFunction("GetValue", new LuaCSFunction(ChangedContainerWrap.GetValue));
		L.RegFunction("GetLastTime", new LuaCSFunction(ChangedContainerWrap.GetLastTime));
		L.RegFunction("Reset", new LuaCSFunction(ChangedContainerWrap.Reset));
		L.RegFunction("Clear", new LuaCSFunction(ChangedContainerWrap.Clear));
		L.RegFunction("New", new LuaCSFunction(ChangedContainerWrap._CreateChangedContainer));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.RegVar("OnValueChanged", new LuaCSFunction(ChangedContainerWrap.get_OnValueChanged), new LuaCSFunction(ChangedContainerWrap.set_OnValueChanged));
		L.RegFunction("ChangedHandler", new LuaCSFunction(ChangedContainerWrap.ChangedContainer_ChangedHandler));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateChangedContainer(IntPtr L)
	{
		int result;
		try
		{
			// As with other constructors, New accepts only an empty call; any argument raises a
			// Lua error.
			int num = LuaDLL.lua_gettop(L);
			if (num == 0)
			{
				ChangedContainer o = new ChangedContainer();
				ToLua.PushObject(L, o);
				result = 1;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to ctor method: ChangedContainer.New");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetAllKey(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ChangedContainer changedContainer = (ChangedContainer)ToLua.CheckObject<ChangedContainer>(L, 1);
			List<int> allKey = changedContainer.GetAllKey();
			// The List<int> is pushed as a C# object, not converted into a Lua table.
			ToLua.PushSealed<List<int>>(L, allKey);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Add(IntPtr L)
	{
		int result;
		try
		{
			// Add dispatches on argument count: c:Add(type) passes a null IRelateChanged,
			// c:Add(type, handle) passes the handle, and any other count raises a Lua error.
			int num = LuaDLL.lua_gettop(L);
			if (num == 2)
			{
				ChangedContainer changedContainer = (ChangedContainer)ToLua.CheckObject<ChangedContainer>(L, 1);
				int type = (int)LuaDLL.luaL_checknumber(L, 2);
				changedContainer.Add(type, null);
				result = 0;
			}
			else if (num == 3)
			{
				ChangedContainer changedContainer2 = (ChangedContainer)ToLua.CheckObject<ChangedContainer>(L, 1);
				int type2 = (int)LuaDLL.luaL_checknumber(L, 2);
				IRelateChanged relateHandle = (IRelateChanged)ToLua.CheckObject<IRelateChanged>(L, 3);
				changedContainer2.Add(type2, relateHandle);
				result = 0;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: ChangedContainer.Add");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetValue(IntPtr L)
	{
		int result;
		try
		{
			// SetValue needs exactly the container, the type key and the value, as in
			// c:SetValue(3, 10).
			ToLua.CheckArgsCount(L, 3);
			ChangedContainer changedContainer = (ChangedContainer)ToLua.CheckObject<ChangedContainer>(L, 1);
			int type = (int)LuaDLL.luaL_checknumber(L, 2);
			int value = (int)LuaDLL.luaL_checknumber(L, 3);
			changedContainer.SetValue(type, value);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetValue(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ChangedContainer changedContainer = (ChangedContainer)ToLua.CheckObject<ChangedContainer>(L, 1);
			int type = (int)LuaDLL.luaL_checknumber(L, 2);
			int num = changedContainer.GetValue(type);
			// The int result is pushed as a Lua integer, and the return value 1 marks one result.
			LuaDLL.lua_pushinteger(L, num);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetLastTime(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ChangedContainer changedContainer = (ChangedContainer)ToLua.CheckObject<ChangedContainer>(L, 1);
			int type = (int)LuaDLL.luaL_checknumber(L, 2);
			// GetLastTime follows the same pattern as GetValue, returning an int for the given
			// type key.
			int lastTime = changedContainer.GetLastTime(type);
			LuaDLL.lua_pushinteger(L, lastTime);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Reset(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ChangedContainer changedContainer = (ChangedContainer)ToLua.CheckObject<ChangedContainer>(L, 1);
			changedContainer.Reset();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, null);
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
			ChangedContainer changedContainer = (ChangedContainer)ToLua.CheckObject<ChangedContainer>(L, 1);
			changedContainer.Clear();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_OnValueChanged(IntPtr L)
	{
		// Reading OnValueChanged never returns the subscribed handlers: it pushes a fresh
		// EventObject that carries only the delegate type, so the setter below is the one place
		// where subscriptions change.
		ToLua.Push(L, new EventObject(typeof(ChangedContainer.ChangedHandler)));
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_OnValueChanged(IntPtr L)
	{
		int result;
		try
		{
			// Argument 1 must be a ChangedContainer, checked by CheckObject, and argument 2 must
			// be userdata holding an EventObject; a plain function or nil takes the else branch
			// and raises the error that only += and -= are allowed.
			ChangedContainer obj = (ChangedContainer)ToLua.CheckObject(L, 1, typeof(ChangedContainer));
			EventObject eventObject = null;
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				eventObject = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "The event 'ChangedContainer.OnValueChanged' can only appear on the left hand side of += or -= when used outside of the type 'ChangedContainer'");
				return result;
			}
			// Add subscribes and Sub unsubscribes the delegate held in func; an EventObject with
			// any other op changes nothing and still returns 0.
			if (eventObject.op == EventOp.Add)
			{
				ChangedContainer.ChangedHandler changedHandler = (ChangedContainer.ChangedHandler)eventObject.func;
				obj.OnValueChanged += changedHandler;
			}
			else if (eventObject.op == EventOp.Sub)
			{
				ChangedContainer.ChangedHandler changedHandler2 = (ChangedContainer.ChangedHandler)eventObject.func;
				obj.OnValueChanged -= changedHandler2;
			}
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ChangedContainer_ChangedHandler(IntPtr L)
	{
		int result;
		try
		{
			// Called as ChangedHandler(func) or ChangedHandler(func, self); when any argument
			// follows func, the second must be a table, and the delegate is created bound to that
			// table as self.
			int num = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);
			if (num == 1)
			{
				Delegate d = DelegateTraits<ChangedContainer.ChangedHandler>.Create(func);
				// The delegate is pushed back as the single result.
				ToLua.Push(L, d);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate d2 = DelegateTraits<ChangedContainer.ChangedHandler>.Create(func, self);
				ToLua.Push(L, d2);
			}
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}
}
