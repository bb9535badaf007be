/*
 * Exposes the NetChannel class to Lua through ToLua. Register builds a Lua class table that maps
 * names to the static callbacks below. Each callback reads its arguments from the Lua stack (index
 * 1 is the NetChannel for member calls), checks them, calls the matching NetChannel member and
 * pushes any result. It returns the count of values pushed, and any C# exception is caught and
 * raised as a Lua error by toluaL_exception. Register must run on the LuaState before Lua code can
 * call NetChannel.New or any member.
 */
using System;
using LuaInterface;

public class NetChannelWrap
{
    /// <summary>
    /// Create a lua table representing the class type NetChannel
    /// </summary>
	public static void Register(LuaState L)
	{
		// Everything registered between BeginClass and EndClass goes into the NetChannel table, so
		// EndClass has to stay last. System.Object is given as the base type.
		L.BeginClass(typeof(NetChannel), typeof(System.Object));
		L.RegFunction("StartHeartBeat", StartHeartBeat);
		L.RegFunction("SetOutOfTime", SetOutOfTime);
		L.RegFunction("ConnectServer", ConnectServer);
		L.RegFunction("CheckCode", CheckCode);
		L.RegFunction("RemoveCheckCodeCallback", RemoveCheckCodeCallback);
		L.RegFunction("RemoveConnectCallback", RemoveConnectCallback);
		L.RegFunction("CloseConnect", CloseConnect);
		L.RegFunction("Clear", Clear);
		L.RegFunction("AddMsgCallback", AddMsgCallback);
		L.RegFunction("RemoveMsgCallback", RemoveMsgCallback);
		L.RegFunction("NeedBytesData", NeedBytesData);
		L.RegFunction("EnqueueNotFrameData", EnqueueNotFrameData);
		L.RegFunction("EnqueueFrameData", EnqueueFrameData);
		L.RegFunction("ClearFrameData", ClearFrameData);
		L.RegFunction("Update", Update);
		L.RegFunction("BeginReconnect", BeginReconnect);
		L.RegFunction("RunNotFrameMsg", RunNotFrameMsg);
		L.RegFunction("RunFrameMsg", RunFrameMsg);
		// Lua builds instances with NetChannel.New, which routes to _CreateNetChannel. __tostring
		// uses ToLua's shared string conversion instead of a per-class function.
		L.RegFunction("New", _CreateNetChannel);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Lua numbers are doubles, so the Int32 constants are widened to Double. The values are
		// copied into the table when Register runs.
		L.RegConstant("RECONNECT_TIME", (Double)(Int32)4000);
		L.RegConstant("MAX_RECONNECT_COUNT", (Double)(Int32)5);
		L.RegVar("m_cCmdToObjDispatcher", get_m_cCmdToObjDispatcher, set_m_cCmdToObjDispatcher);
		// A null setter gives the variable no setter, so Lua can read channelType, client, ping
		// and isReconnect but cannot assign them through this binding.
		L.RegVar("channelType", get_channelType, null);
		L.RegVar("client", get_client, null);
		L.RegVar("ping", get_ping, null);
		L.RegVar("isReconnect", get_isReconnect, null);
		L.RegVar("OnReconnect", get_OnReconnect, set_OnReconnect);
		// Lets Lua build a NetChannelReconnectHandler delegate from a Lua function, which can then
		// be added to or removed from OnReconnect.
		L.RegFunction("NetChannelReconnectHandler", NetChannel_NetChannelReconnectHandler);
		L.EndClass();
	}

    /// <summary>
    /// Constructor
    /// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateNetChannel(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// New is called with a dot and has no self, so the stack holds exactly the channel
			// type and the client. Any other count raises "invalid arguments".
			if (count == 2)
			{
				// The enum is checked with the non-generic CheckObject and an explicit typeof, not
				// the generic form used for class arguments.
				EChannelType arg0 = (EChannelType)ToLua.CheckObject(L, 1, typeof(EChannelType));
				NetClient arg1 = (NetClient)ToLua.CheckObject<NetClient>(L, 2);
				NetChannel obj = new NetChannel(arg0,arg1);
				// Returning 1 tells Lua that one value, the new wrapped NetChannel, was left on
				// the stack.
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: NetChannel.New");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int StartHeartBeat(IntPtr L)
	{
		try
		{
			// Two stack slots are required, self plus the flag, as in a colon call such as
			// channel:StartHeartBeat(true).
			ToLua.CheckArgsCount(L, 2);
			NetChannel obj = (NetChannel)ToLua.CheckObject<NetChannel>(L, 1);
			Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.StartHeartBeat(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetOutOfTime(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			NetChannel obj = (NetChannel)ToLua.CheckObject<NetChannel>(L, 1);
			// The Lua number is narrowed from double to Single before it reaches NetChannel.
			Single arg0 = (Single)LuaDLL.luaL_checknumber(L, 2);
			obj.SetOutOfTime(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ConnectServer(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// The argument count picks the overload. A count of 2 is self plus a callback, and 4
			// is self, a string, a number and a callback. A count of 3, or any other count, falls
			// through to the throw.
			if (count == 2)
			{
				NetChannel obj = (NetChannel)ToLua.CheckObject<NetChannel>(L, 1);
				Action<Boolean> arg0 = (Action<Boolean>)ToLua.CheckDelegate<Action<Boolean>>(L, 2);
				obj.ConnectServer(arg0);
				return 0;
			}
			else if (count == 4)
			{
				NetChannel obj = (NetChannel)ToLua.CheckObject<NetChannel>(L, 1);
				String arg0 = ToLua.CheckString(L, 2);
				// The C# cast from double truncates toward zero, so 8080.7 passed from Lua arrives
				// as 8080.
				Int32 arg1 = (Int32)LuaDLL.luaL_checknumber(L, 3);
				Action<Boolean> arg2 = (Action<Boolean>)ToLua.CheckDelegate<Action<Boolean>>(L, 4);
				obj.ConnectServer(arg0, arg1, arg2);
				return 0;
			}

			return LuaDLL.luaL_throw(L, "invalid arguments to method: NetChannel.ConnectServer");
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CheckCode(IntPtr L)
	{
		try
		{
			// As with ConnectServer, a count of 2 picks the callback-only overload and 4 picks the
			// full one.
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				NetChannel obj = (NetChannel)ToLua.CheckObject<NetChannel>(L, 1);
				Action<Int32> arg0 = (Action<Int32>)ToLua.CheckDelegate<Action<Int32>>(L, 2);
				obj.CheckCode(arg0);
				return 0;
			}
			else if (count == 4)
			{
				NetChannel obj = (NetChannel)ToLua.CheckObject<NetChannel>(L, 1);
				// The first value is read with tolua_checkuint64 rather than luaL_checknumber,
				// because a Lua double cannot represent every 64-bit unsigned value exactly.
				UInt64 arg0 = LuaDLL.tolua_checkuint64(L, 2);
				UInt32 arg1 = (UInt32)LuaDLL.luaL_checknumber(L, 3);
				Action<Int32> arg2 = (Action<Int32>)ToLua.CheckDelegate<Action<Int32>>(L, 4);
				obj.CheckCode(arg0, arg1, arg2);
				return 0;
			}

			return LuaDLL.luaL_throw(L, "invalid arguments to method: NetChannel.CheckCode");
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int RemoveCheckCodeCallback(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			NetChannel obj = (NetChannel)ToLua.CheckObject<NetChannel>(L, 1);
			obj.RemoveCheckCodeCallback();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int RemoveConnectCallback(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			NetChannel obj = (NetChannel)ToLua.CheckObject<NetChannel>(L, 1);
			obj.RemoveConnectCallback();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CloseConnect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			NetChannel obj = (NetChannel)ToLua.CheckObject<NetChannel>(L, 1);
			obj.CloseConnect();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Clear(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			NetChannel obj = (NetChannel)ToLua.CheckObject<NetChannel>(L, 1);
			obj.Clear();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int AddMsgCallback(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Both overloads share the leading command number. Four slots pick the Action<object>
			// form with a flag, and five pick the MsgRecvCallback form with an extra value before
			// the flag.
			if (count == 4)
			{
				NetChannel obj = (NetChannel)ToLua.CheckObject<NetChannel>(L, 1);
				// The command id arrives as a Lua number and is narrowed to Int16 by the cast.
				Int16 arg0 = (Int16)LuaDLL.luaL_checknumber(L, 2);
				Action<System.Object> arg1 = (Action<System.Object>)ToLua.CheckDelegate<Action<System.Object>>(L, 3);
				Boolean arg2 = LuaDLL.luaL_checkboolean(L, 4);
				obj.AddMsgCallback(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 5)
			{
				NetChannel obj = (NetChannel)ToLua.CheckObject<NetChannel>(L, 1);
				Int16 arg0 = (Int16)LuaDLL.luaL_checknumber(L, 2);
				MsgRecvCallback arg1 = (MsgRecvCallback)ToLua.CheckDelegate<MsgRecvCallback>(L, 3);
				// ToVarObject is used instead of a Check call, so this slot accepts any Lua value,
				// including nil, without a type check.
				System.Object arg2 = ToLua.ToVarObject(L, 4);
				Boolean arg3 = LuaDLL.luaL_checkboolean(L, 5);
				obj.AddMsgCallback(arg0, arg1, arg2, arg3);
				return 0;
			}

			return LuaDLL.luaL_throw(L, "invalid arguments to method: NetChannel.AddMsgCallback");
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int RemoveMsgCallback(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Both overloads take three slots, so the count alone cannot choose. The type of the
			// third value decides, with MsgRecvCallback tested first. A value that matches neither
			// delegate type reaches the throw.
			if (count == 3 && TypeChecker.CheckTypes<MsgRecvCallback>(L, 3))
			{
				NetChannel obj = (NetChannel)ToLua.CheckObject<NetChannel>(L, 1);
				Int16 arg0 = (Int16)LuaDLL.luaL_checknumber(L, 2);
				// ToObject without checking is enough here, because the type of slot 3 was
				// confirmed just above.
				MsgRecvCallback arg1 = (MsgRecvCallback)ToLua.ToObject(L, 3);
				obj.RemoveMsgCallback(arg0, arg1);
				return 0;
			}
			else if (count == 3 && TypeChecker.CheckTypes<Action<System.Object>>(L, 3))
			{
				NetChannel obj = (NetChannel)ToLua.CheckObject<NetChannel>(L, 1);
				Int16 arg0 = (Int16)LuaDLL.luaL_checknumber(L, 2);
				Action<System.Object> arg1 = (Action<System.Object>)ToLua.ToObject(L, 3);
				obj.RemoveMsgCallback(arg0, arg1);
				return 0;
			}

			return LuaDLL.luaL_throw(L, "invalid arguments to method: NetChannel.RemoveMsgCallback");
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int NeedBytesData(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			NetChannel obj = (NetChannel)ToLua.CheckObject<NetChannel>(L, 1);
			Int16 arg0 = (Int16)LuaDLL.luaL_checknumber(L, 2);
			// The Boolean result is pushed back, so the call yields one value to Lua.
			Boolean o = obj.NeedBytesData(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int EnqueueNotFrameData(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			NetChannel obj = (NetChannel)ToLua.CheckObject<NetChannel>(L, 1);
			// StackTraits<RecvData>.Check reads the argument with the checker ToLua registers for
			// RecvData.
			RecvData arg0 = StackTraits<RecvData>.Check(L, 2);
			obj.EnqueueNotFrameData(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int EnqueueFrameData(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			NetChannel obj = (NetChannel)ToLua.CheckObject<NetChannel>(L, 1);
			// The frame number is narrowed from a Lua double to Int32 before the data is queued
			// under it.
			Int32 arg0 = (Int32)LuaDLL.luaL_checknumber(L, 2);
			RecvData arg1 = StackTraits<RecvData>.Check(L, 3);
			obj.EnqueueFrameData(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ClearFrameData(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// With only self, the no-argument ClearFrameData runs. With one extra number, the
			// Int32 overload runs.
			if (count == 1)
			{
				NetChannel obj = (NetChannel)ToLua.CheckObject<NetChannel>(L, 1);
				obj.ClearFrameData();
				return 0;
			}
			else if (count == 2)
			{
				NetChannel obj = (NetChannel)ToLua.CheckObject<NetChannel>(L, 1);
				Int32 arg0 = (Int32)LuaDLL.luaL_checknumber(L, 2);
				obj.ClearFrameData(arg0);
				return 0;
			}

			return LuaDLL.luaL_throw(L, "invalid arguments to method: NetChannel.ClearFrameData");
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Update(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			NetChannel obj = (NetChannel)ToLua.CheckObject<NetChannel>(L, 1);
			obj.Update();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int BeginReconnect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			NetChannel obj = (NetChannel)ToLua.CheckObject<NetChannel>(L, 1);
			obj.BeginReconnect();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int RunNotFrameMsg(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			NetChannel obj = (NetChannel)ToLua.CheckObject<NetChannel>(L, 1);
			obj.RunNotFrameMsg();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int RunFrameMsg(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			NetChannel obj = (NetChannel)ToLua.CheckObject<NetChannel>(L, 1);
			// The frame number is read with the same truncating cast used by EnqueueFrameData and
			// ClearFrameData.
			Int32 arg0 = (Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.RunFrameMsg(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_cCmdToObjDispatcher(IntPtr L)
	{
		// o is declared outside the try so the catch can pass it to toluaL_exception. That lets a
		// nil receiver, which makes the field access below throw, be reported with the nil-index
		// message.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			NetChannel obj = (NetChannel)o;
			EDynamicDispatcher ret = obj.m_cCmdToObjDispatcher;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_cCmdToObjDispatcher on a nil value");
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_channelType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			NetChannel obj = (NetChannel)o;
			EChannelType ret = obj.channelType;
			// channelType is an enum, so it goes through ToLua.Push rather than PushObject.
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index channelType on a nil value");
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_client(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			NetChannel obj = (NetChannel)o;
			NetClient ret = obj.client;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index client on a nil value");
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_ping(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			NetChannel obj = (NetChannel)o;
			Int32 ret = obj.ping;
			// ping is an Int32 and is pushed as a Lua integer.
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ping on a nil value");
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_isReconnect(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			NetChannel obj = (NetChannel)o;
			Boolean ret = obj.isReconnect;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isReconnect on a nil value");
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_OnReconnect(IntPtr L)
	{
		// This getter never touches the instance. It returns an EventObject for the handler type,
		// which the += and -= pattern turns into the value that set_OnReconnect receives.
		ToLua.Push(L, new EventObject(typeof(NetChannel.NetChannelReconnectHandler)));
		return 1;
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_m_cCmdToObjDispatcher(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			NetChannel obj = (NetChannel)o;
			// The new dispatcher must be an EDynamicDispatcher; any other value fails the check
			// and is raised as a Lua error.
			EDynamicDispatcher arg0 = (EDynamicDispatcher)ToLua.CheckObject<EDynamicDispatcher>(L, 2);
			obj.m_cCmdToObjDispatcher = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_cCmdToObjDispatcher on a nil value");
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_OnReconnect(IntPtr L)
	{
		try
		{
			NetChannel obj = (NetChannel)ToLua.CheckObject(L, 1, typeof(NetChannel));
			EventObject arg0 = null;

			// Only userdata is accepted as the new value. Assigning a plain function or nil raises
			// the error below, so the event cannot be replaced outright from Lua.
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				arg0 = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'NetChannel.OnReconnect' can only appear on the left hand side of += or -= when used outside of the type 'NetChannel'");
			}
			
			// An Add operation subscribes the handler and a Sub operation unsubscribes it. Any
			// other operation changes nothing and still returns 0.
			if (arg0.op == EventOp.Add)
			{
				// The cast assumes the EventObject carries a NetChannelReconnectHandler. A
				// different delegate type throws InvalidCastException, which the catch raises as a
				// Lua error.
				NetChannel.NetChannelReconnectHandler ev = (NetChannel.NetChannelReconnectHandler)arg0.func;
				obj.OnReconnect += ev;
			}
			else if (arg0.op == EventOp.Sub)
			{
				NetChannel.NetChannelReconnectHandler ev = (NetChannel.NetChannelReconnectHandler)arg0.func;
				obj.OnReconnect -= ev;
			}

			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int NetChannel_NetChannelReconnectHandler(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			// The first argument must be a Lua function whatever the count. A non-function raises
			// an error before any delegate is built.
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			// With only a function, the delegate wraps that function alone. With a second
			// argument, that argument must be a table, and the delegate is created with the table
			// bound as self.
			if (count == 1)
			{
				Delegate arg0 = DelegateTraits<NetChannel.NetChannelReconnectHandler>.Create(func);
				ToLua.Push(L, arg0);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg0 = DelegateTraits<NetChannel.NetChannelReconnectHandler>.Create(func, self);
				ToLua.Push(L, arg0);
			}

		    // Both branches push exactly one delegate, so the call yields one value.
		    return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
