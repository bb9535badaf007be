/*
 * Lets Lua scripts create and drive EventDispatcher objects through ToLua: Register names the
 * methods, and each callback pulls the instance from stack slot 1 and an integer event type from
 * slot 2 before calling the dispatcher. Handlers are EventHandler delegates converted from Lua
 * functions, so adding, removing and checking go through the same conversion. Dispatch picks its
 * overload from the argument count, while DispatchByParam collects every trailing argument into an
 * array. Failures become Lua errors through toluaL_exception or luaL_throw.
 */
using System;
using LuaInterface;

public class EventDispatcherWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(EventDispatcher), typeof(object), null);
		L.RegFunction("Clear", new LuaCSFunction(EventDispatcherWrap.Clear));
		L.RegFunction("AddEvent", new LuaCSFunction(EventDispatcherWrap.AddEvent));
		L.RegFunction("RemoveEvent", new LuaCSFunction(EventDispatcherWrap.RemoveEvent));
		L.RegFunction("DispatchByParam", new LuaCSFunction(EventDispatcherWrap.DispatchByParam));
		L.RegFunction("Dispatch", new LuaCSFunction(EventDispatcherWrap.Dispatch));
		L.RegFunction("HasEvent", new LuaCSFunction(EventDispatcherWrap.HasEvent));
		// Lua constructs instances with EventDispatcher.New(), which maps to
		// _CreateEventDispatcher.
		L.RegFunction("New", new LuaCSFunction(EventDispatcherWrap._CreateEventDispatcher));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateEventDispatcher(IntPtr L)
	{
		int result;
		try
		{
			int num = LuaDLL.lua_gettop(L);
			// Only a call with no arguments builds an instance; passing anything to New raises an
			// error instead.
			if (num == 0)
			{
				EventDispatcher obj = new EventDispatcher();
				ToLua.PushObject(L, obj);
				result = 1;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to ctor method: EventDispatcher.New");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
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
			EventDispatcher eventDispatcher = (EventDispatcher)ToLua.CheckObject<EventDispatcher>(L, 1);
			eventDispatcher.Clear();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddEvent(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 4);
			EventDispatcher eventDispatcher = (EventDispatcher)ToLua.CheckObject<EventDispatcher>(L, 1);
			// Lua numbers arrive as doubles and the cast truncates toward zero, so an event type
			// of 3.9 becomes 3; the priority below is truncated the same way.
			int type = (int)LuaDLL.luaL_checknumber(L, 2);
			EventHandler handler = (EventHandler)ToLua.CheckDelegate<EventHandler>(L, 3);
			int priority = (int)LuaDLL.luaL_checknumber(L, 4);
			eventDispatcher.AddEvent(type, handler, priority);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RemoveEvent(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			EventDispatcher eventDispatcher = (EventDispatcher)ToLua.CheckObject<EventDispatcher>(L, 1);
			int type = (int)LuaDLL.luaL_checknumber(L, 2);
			EventHandler handler = (EventHandler)ToLua.CheckDelegate<EventHandler>(L, 3);
			eventDispatcher.RemoveEvent(type, handler);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DispatchByParam(IntPtr L)
	{
		int result;
		try
		{
			int num = LuaDLL.lua_gettop(L);
			EventDispatcher eventDispatcher = (EventDispatcher)ToLua.CheckObject<EventDispatcher>(L, 1);
			int type = (int)LuaDLL.luaL_checknumber(L, 2);
			// Every argument from slot 3 onward is copied into the array: with five values on the
			// stack, num - 2 gives 3 params; with only the instance and type, the array is empty.
			object[] args = ToLua.ToParamsObject(L, 3, num - 2);
			eventDispatcher.DispatchByParam(type, args);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Dispatch(IntPtr L)
	{
		int result;
		try
		{
			int num = LuaDLL.lua_gettop(L);
			// The overload is chosen by stack size: two values dispatch with a null parameter,
			// three pass the third value converted by ToVarObject, and any other count raises an
			// error.
			if (num == 2)
			{
				EventDispatcher eventDispatcher = (EventDispatcher)ToLua.CheckObject<EventDispatcher>(L, 1);
				int type = (int)LuaDLL.luaL_checknumber(L, 2);
				eventDispatcher.Dispatch(type, null);
				result = 0;
			}
			else if (num == 3)
			{
				EventDispatcher eventDispatcher2 = (EventDispatcher)ToLua.CheckObject<EventDispatcher>(L, 1);
				int type2 = (int)LuaDLL.luaL_checknumber(L, 2);
				object param = ToLua.ToVarObject(L, 3);
				eventDispatcher2.Dispatch(type2, param);
				result = 0;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: EventDispatcher.Dispatch");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int HasEvent(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			EventDispatcher eventDispatcher = (EventDispatcher)ToLua.CheckObject<EventDispatcher>(L, 1);
			int type = (int)LuaDLL.luaL_checknumber(L, 2);
			EventHandler handler = (EventHandler)ToLua.CheckDelegate<EventHandler>(L, 3);
			// The handler is looked up together with the event type, and the result is pushed back
			// as a Lua boolean.
			bool b = eventDispatcher.HasEvent(type, handler);
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
}
