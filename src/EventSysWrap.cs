/*
 * Exposes EventSys to Lua by registering a Lua class whose functions are static callbacks. Each
 * callback reads its arguments off the Lua stack, checks their types, calls the matching EventSys
 * method, and returns how many values it pushed back. Overloads are chosen by the argument count
 * from lua_gettop, where index 1 always holds the EventSys instance. Two parallel families exist:
 * one keys events by EEventType, the other by a plain integer from Lua. Any .NET exception is
 * caught and turned into a Lua error so it does not cross the native boundary.
 */
using System;
using LuaInterface;

public class EventSysWrap
{
    public static void Register(LuaState L)
    {
		// Declaring Singleton<EventSys> as the base lets Lua lookups fall through to the base
		// class's members. Every RegFunction call must sit between BeginClass and EndClass.
		L.BeginClass(typeof(EventSys), typeof(Singleton<EventSys>));
		L.RegFunction("AddEvent", _AddEvent);
		L.RegFunction("RemoveEvent", _RemoveEvent);
		L.RegFunction("DispatchByParam", _DispatchByParam);
		L.RegFunction("Dispatch", _Dispatch);
		L.RegFunction("HasEvent", _HasEvent);
		L.RegFunction("AddLuaEvent", _AddLuaEvent);
		L.RegFunction("RemoveLuaEvent", _RemoveLuaEvent);
		L.RegFunction("DispatchLuaByParam", _DispatchLuaByParam);
		L.RegFunction("DispatchLua", _DispatchLua);
		L.RegFunction("HasLuaEvent", _HasLuaEvent);
		// "New" maps to the constructor wrapper, and __tostring reuses the shared ToLua string
		// conversion.
		L.RegFunction("New", _CreateEventSys);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
    }

	/// <summary>
	/// The attribute marks the method as a native callback. The returned int is the number of
	/// results left on the Lua stack.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateEventSys(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Only a call with no arguments is accepted; any argument makes New raise a Lua error
			// instead of constructing.
			if (count == 0)
			{
				EventSys obj = new EventSys();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: EventSys.New");
			}
		}
        catch(Exception e) 
		{ 
			// Converts the caught exception into a Lua error rather than returning a value.
			return LuaDLL.toluaL_exception(L, e); 
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _AddEvent(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// The count includes self, so 3 means self, event type and handler, and 4 adds a
			// priority.
			if (count == 3)
			{
				EventSys obj = (EventSys)ToLua.CheckObject<EventSys>(L, 1);
				EEventType arg0 = (EEventType)ToLua.CheckObject(L, 2, typeof(EEventType));
				// The value at index 3 must convert to an EventHandler; otherwise the check raises
				// a Lua error.
				EventHandler arg1 = (EventHandler)ToLua.CheckDelegate<EventHandler>(L, 3);
				obj.AddEvent(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				EventSys obj = (EventSys)ToLua.CheckObject<EventSys>(L, 1);
				EEventType arg0 = (EEventType)ToLua.CheckObject(L, 2, typeof(EEventType));
				EventHandler arg1 = (EventHandler)ToLua.CheckDelegate<EventHandler>(L, 3);
				EventEntry.EntryPriority arg2 = (EventEntry.EntryPriority)ToLua.CheckObject(L, 4, typeof(EventEntry.EntryPriority));
				obj.AddEvent(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: EventSys.AddEvent");
			}
		}
		catch(Exception e)
		{ 
			return LuaDLL.toluaL_exception(L, e); 
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _RemoveEvent(IntPtr L)
	{
		try
		{
			// Exactly three stack values are required: self, event type and handler.
			ToLua.CheckArgsCount(L, 3);
			EventSys obj = (EventSys)ToLua.CheckObject<EventSys>(L, 1);
			EEventType arg0 = (EEventType)ToLua.CheckObject(L, 2, typeof(EEventType));
			EventHandler arg1 = (EventHandler)ToLua.CheckDelegate<EventHandler>(L, 3);
			obj.RemoveEvent(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{ 
			return LuaDLL.toluaL_exception(L, e); 
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _DispatchByParam(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			EventSys obj = (EventSys)ToLua.CheckObject<EventSys>(L, 1);
			EEventType arg0 = (EEventType)ToLua.CheckObject(L, 2, typeof(EEventType));
			// Packs every value from index 3 to the top into an array of length count - 2. For
			// example, self, type, a, b gives count 4 and a two-element array. With no extra
			// arguments, the array is empty.
			object[] arg1 = ToLua.ToParamsObject(L, 3, count - 2);
			obj.DispatchByParam(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{ 
			return LuaDLL.toluaL_exception(L, e); 
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _Dispatch(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// With two values the event is sent with no payload. With three, the third value
			// becomes the single payload.
			if (count == 2)
			{
				EventSys obj = (EventSys)ToLua.CheckObject<EventSys>(L, 1);
				EEventType arg0 = (EEventType)ToLua.CheckObject(L, 2, typeof(EEventType));
				obj.Dispatch(arg0);
				return 0;
			}
			else if (count == 3)
			{
				EventSys obj = (EventSys)ToLua.CheckObject<EventSys>(L, 1);
				EEventType arg0 = (EEventType)ToLua.CheckObject(L, 2, typeof(EEventType));
				// ToVarObject accepts any Lua value here, so the payload's type is not checked.
				object arg1 = ToLua.ToVarObject(L, 3);
				obj.Dispatch(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: EventSys.Dispatch");
			}
		}
		catch(Exception e)
		{ 
			return LuaDLL.toluaL_exception(L, e); 
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _HasEvent(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			EventSys obj = (EventSys)ToLua.CheckObject<EventSys>(L, 1);
			EEventType arg0 = (EEventType)ToLua.CheckObject(L, 2, typeof(EEventType));
			EventHandler arg1 = (EventHandler)ToLua.CheckDelegate<EventHandler>(L, 3);
			bool o = obj.HasEvent(arg0, arg1);
			// Pushes the boolean so Lua receives it as the single return value.
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{ 
			return LuaDLL.toluaL_exception(L, e); 
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _AddLuaEvent(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				EventSys obj = (EventSys)ToLua.CheckObject<EventSys>(L, 1);
				// luaL_checknumber yields a double, and the C# cast truncates toward zero, so an
				// id of 3.7 becomes 3 and -2.5 becomes -2.
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
				EventHandler arg1 = (EventHandler)ToLua.CheckDelegate<EventHandler>(L, 3);
				obj.AddLuaEvent(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				EventSys obj = (EventSys)ToLua.CheckObject<EventSys>(L, 1);
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
				EventHandler arg1 = (EventHandler)ToLua.CheckDelegate<EventHandler>(L, 3);
				EventEntry.EntryPriority arg2 = (EventEntry.EntryPriority)ToLua.CheckObject(L, 4, typeof(EventEntry.EntryPriority));
				obj.AddLuaEvent(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: EventSys.AddLuaEvent");
			}
		}
		catch(Exception e)
		{ 
			return LuaDLL.toluaL_exception(L, e); 
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _RemoveLuaEvent(IntPtr L)
	{
		try
		{
			// Same three-value contract as RemoveEvent, but the event key is an integer id.
			ToLua.CheckArgsCount(L, 3);
			EventSys obj = (EventSys)ToLua.CheckObject<EventSys>(L, 1);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			EventHandler arg1 = (EventHandler)ToLua.CheckDelegate<EventHandler>(L, 3);
			obj.RemoveLuaEvent(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{ 
			return LuaDLL.toluaL_exception(L, e); 
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _DispatchLuaByParam(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			EventSys obj = (EventSys)ToLua.CheckObject<EventSys>(L, 1);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			// Same packing as DispatchByParam: values after the integer id become the argument
			// array.
			object[] arg1 = ToLua.ToParamsObject(L, 3, count - 2);
			obj.DispatchLuaByParam(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{ 
			return LuaDLL.toluaL_exception(L, e); 
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _DispatchLua(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Mirrors Dispatch: two values send no payload, and three send the third value as the
			// payload.
			if (count == 2)
			{
				EventSys obj = (EventSys)ToLua.CheckObject<EventSys>(L, 1);
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
				obj.DispatchLua(arg0);
				return 0;
			}
			else if (count == 3)
			{
				EventSys obj = (EventSys)ToLua.CheckObject<EventSys>(L, 1);
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
				object arg1 = ToLua.ToVarObject(L, 3);
				obj.DispatchLua(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: EventSys.DispatchLua");
			}
		}
		catch(Exception e)
		{ 
			return LuaDLL.toluaL_exception(L, e); 
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _HasLuaEvent(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			EventSys obj = (EventSys)ToLua.CheckObject<EventSys>(L, 1);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			EventHandler arg1 = (EventHandler)ToLua.CheckDelegate<EventHandler>(L, 3);
			// HasLuaEvent's result is pushed as a Lua boolean and counted as one return value.
			bool o = obj.HasLuaEvent(arg0, arg1);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{ 
			return LuaDLL.toluaL_exception(L, e); 
		}
	}
}
