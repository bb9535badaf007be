/*
 * Exposes the instance methods of NetSys, two numeric constants and two fields to Lua through the
 * ToLua binding layer. Register builds a Lua class table for NetSys, with Singleton<NetSys> named
 * as its base type, and maps each Lua name to a static callback here. Each callback reads its
 * arguments from the Lua stack, with the NetSys instance at index 1. It converts them with ToLua
 * or LuaDLL checks, calls the matching NetSys member, pushes any result and returns how many
 * values it pushed. Exceptions inside a callback are turned into Lua errors by toluaL_exception
 * instead of unwinding into native code.
 */
using System;
using LuaInterface;

public class NetSysWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Every RegFunction, RegConstant and RegVar call must sit between BeginClass and EndClass,
		// because they add entries to the class table that BeginClass opens and EndClass closes.
		L.BeginClass(typeof(NetSys), typeof(Singleton<NetSys>));
		L.RegFunction("Init", Init);
		L.RegFunction("Clear", Clear);
		L.RegFunction("Update", Update);
		L.RegFunction("CanUpdateFrame", CanUpdateFrame);
		L.RegFunction("AddMsg", AddMsg);
		L.RegFunction("RunMsg", RunMsg);
		L.RegFunction("SendPvpMsg", SendPvpMsg);
		L.RegFunction("SendWorldMsg", SendWorldMsg);
		L.RegFunction("SendLoginMsg", SendLoginMsg);
		L.RegFunction("AddMsgCallback", AddMsgCallback);
		L.RegFunction("RemoveMsgCallback", RemoveMsgCallback);
		L.RegFunction("CreateChannel", CreateChannel);
		L.RegFunction("ConnectServer", ConnectServer);
		L.RegFunction("RemoveConnectServerCallback", RemoveConnectServerCallback);
		L.RegFunction("CheckCode", CheckCode);
		L.RegFunction("RemoveCheckCodeCallback", RemoveCheckCodeCallback);
		L.RegFunction("CloseConnect", CloseConnect);
		L.RegFunction("GetChannel", GetChannel);
		// Lua builds instances with NetSys.New(), which goes to _CreateNetSys and not to any
		// singleton accessor.
		L.RegFunction("New", _CreateNetSys);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// These are literal numbers written into the class table, so Lua reads them as
		// NetSys.OUT_OF_TIME and NetSys.OUT_OF_RECONNECT_TIME without calling into C#.
		L.RegConstant("OUT_OF_TIME", 4000);
		L.RegConstant("OUT_OF_RECONNECT_TIME", 5000);
		// RegVar pairs a getter with a setter, so Lua reads and assigns these two fields as plain
		// properties, for example obj.netFrameId = 10.
		L.RegVar("msgExecute", get_msgExecute, set_msgExecute);
		L.RegVar("netFrameId", get_netFrameId, set_netFrameId);
		L.EndClass();
	}

	/// <summary>
	/// MonoPInvokeCallback marks the static method as callable from native Lua code, which
	/// ahead-of-time compiled platforms need for callbacks handed to the Lua runtime.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNetSys(IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of arguments passed. NetSys.New() gives 0 and constructs
			// an instance; NetSys.New(1) gives 1 and raises the error below.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				NetSys obj = new NetSys();
				ToLua.PushObject(L, obj);
				// Returning 1 tells Lua that one value, the new object, was left on the stack.
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: NetSys.New");
			}
		}
		catch (Exception e)
		{
			// Converts the managed exception into a Lua error, so the Lua caller sees a script
			// error instead of a crash.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Init(IntPtr L)
	{
		try
		{
			// A count of 1 means only the instance itself is passed, which matches the colon call
			// obj:Init(); a dot call without self fails this check.
			ToLua.CheckArgsCount(L, 1);
			NetSys obj = (NetSys)ToLua.CheckObject<NetSys>(L, 1);
			obj.Init();
			// Returns 0 because nothing is pushed back to Lua.
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Clear(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			NetSys obj = (NetSys)ToLua.CheckObject<NetSys>(L, 1);
			obj.Clear();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Update(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			NetSys obj = (NetSys)ToLua.CheckObject<NetSys>(L, 1);
			obj.Update();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CanUpdateFrame(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			NetSys obj = (NetSys)ToLua.CheckObject<NetSys>(L, 1);
			// luaL_checknumber yields a double, and the cast to int drops the fraction, so 3.7
			// becomes 3.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			bool o = obj.CanUpdateFrame(arg0);
			// The boolean result is pushed and counted by the return value of 1.
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddMsg(IntPtr L)
	{
		try
		{
			// Seven stack slots: the instance plus the six AddMsg arguments, in the order read
			// below.
			ToLua.CheckArgsCount(L, 7);
			NetSys obj = (NetSys)ToLua.CheckObject<NetSys>(L, 1);
			// The enum arrives as boxed userdata and is type-checked against EChannelType before
			// the cast.
			EChannelType arg0 = (EChannelType)ToLua.CheckObject(L, 2, typeof(EChannelType));
			short arg1 = (short)LuaDLL.luaL_checknumber(L, 3);
			// CheckByteBuffer turns the Lua value at slot 4 into a managed byte array.
			byte[] arg2 = ToLua.CheckByteBuffer(L, 4);
			int arg3 = (int)LuaDLL.luaL_checknumber(L, 5);
			int arg4 = (int)LuaDLL.luaL_checknumber(L, 6);
			bool arg5 = LuaDLL.luaL_checkboolean(L, 7);
			obj.AddMsg(arg0, arg1, arg2, arg3, arg4, arg5);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RunMsg(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			NetSys obj = (NetSys)ToLua.CheckObject<NetSys>(L, 1);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.RunMsg(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SendPvpMsg(IntPtr L)
	{
		try
		{
			// The overload is chosen by argument count alone. With 3 arguments the short form
			// (bytes, id) is called; with 6 the form with a second short, a reply callback and a
			// context object is called.
			int count = LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				NetSys obj = (NetSys)ToLua.CheckObject<NetSys>(L, 1);
				byte[] arg0 = ToLua.CheckByteBuffer(L, 2);
				short arg1 = (short)LuaDLL.luaL_checknumber(L, 3);
				obj.SendPvpMsg(arg0, arg1);
				return 0;
			}
			else if (count == 6)
			{
				NetSys obj = (NetSys)ToLua.CheckObject<NetSys>(L, 1);
				byte[] arg0 = ToLua.CheckByteBuffer(L, 2);
				short arg1 = (short)LuaDLL.luaL_checknumber(L, 3);
				short arg2 = (short)LuaDLL.luaL_checknumber(L, 4);
				// CheckDelegate wraps the Lua function at slot 5 as a MsgRecvCallback, so NetSys
				// can call back into Lua when it invokes it.
				MsgRecvCallback arg3 = (MsgRecvCallback)ToLua.CheckDelegate<MsgRecvCallback>(L, 5);
				// ToVarObject takes any Lua value without a type check, so slot 6 may be nil, a
				// table or userdata.
				object arg4 = ToLua.ToVarObject(L, 6);
				obj.SendPvpMsg(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			else
			{
				// Any other count, such as 4 or 5, raises this Lua error.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: NetSys.SendPvpMsg");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SendWorldMsg(IntPtr L)
	{
		try
		{
			// Uses the same count-based choice as SendPvpMsg: 3 arguments for the short form, 6
			// for the form with a callback.
			int count = LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				NetSys obj = (NetSys)ToLua.CheckObject<NetSys>(L, 1);
				byte[] arg0 = ToLua.CheckByteBuffer(L, 2);
				short arg1 = (short)LuaDLL.luaL_checknumber(L, 3);
				obj.SendWorldMsg(arg0, arg1);
				return 0;
			}
			else if (count == 6)
			{
				NetSys obj = (NetSys)ToLua.CheckObject<NetSys>(L, 1);
				byte[] arg0 = ToLua.CheckByteBuffer(L, 2);
				short arg1 = (short)LuaDLL.luaL_checknumber(L, 3);
				short arg2 = (short)LuaDLL.luaL_checknumber(L, 4);
				MsgRecvCallback arg3 = (MsgRecvCallback)ToLua.CheckDelegate<MsgRecvCallback>(L, 5);
				object arg4 = ToLua.ToVarObject(L, 6);
				obj.SendWorldMsg(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: NetSys.SendWorldMsg");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SendLoginMsg(IntPtr L)
	{
		try
		{
			// Uses the same count-based choice as SendPvpMsg: 3 arguments for the short form, 6
			// for the form with a callback.
			int count = LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				NetSys obj = (NetSys)ToLua.CheckObject<NetSys>(L, 1);
				byte[] arg0 = ToLua.CheckByteBuffer(L, 2);
				short arg1 = (short)LuaDLL.luaL_checknumber(L, 3);
				obj.SendLoginMsg(arg0, arg1);
				return 0;
			}
			else if (count == 6)
			{
				NetSys obj = (NetSys)ToLua.CheckObject<NetSys>(L, 1);
				byte[] arg0 = ToLua.CheckByteBuffer(L, 2);
				short arg1 = (short)LuaDLL.luaL_checknumber(L, 3);
				short arg2 = (short)LuaDLL.luaL_checknumber(L, 4);
				MsgRecvCallback arg3 = (MsgRecvCallback)ToLua.CheckDelegate<MsgRecvCallback>(L, 5);
				object arg4 = ToLua.ToVarObject(L, 6);
				obj.SendLoginMsg(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: NetSys.SendLoginMsg");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddMsgCallback(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// With 5 arguments the trailing boolean is left out and false is passed. With 6 the
			// Lua boolean at slot 6 is used.
			if (count == 5)
			{
				NetSys obj = (NetSys)ToLua.CheckObject<NetSys>(L, 1);
				EChannelType arg0 = (EChannelType)ToLua.CheckObject(L, 2, typeof(EChannelType));
				short arg1 = (short)LuaDLL.luaL_checknumber(L, 3);
				MsgRecvCallback arg2 = (MsgRecvCallback)ToLua.CheckDelegate<MsgRecvCallback>(L, 4);
				object arg3 = ToLua.ToVarObject(L, 5);
				obj.AddMsgCallback(arg0, arg1, arg2, arg3, false);
				return 0;
			}
			else if (count == 6)
			{
				NetSys obj = (NetSys)ToLua.CheckObject<NetSys>(L, 1);
				EChannelType arg0 = (EChannelType)ToLua.CheckObject(L, 2, typeof(EChannelType));
				short arg1 = (short)LuaDLL.luaL_checknumber(L, 3);
				MsgRecvCallback arg2 = (MsgRecvCallback)ToLua.CheckDelegate<MsgRecvCallback>(L, 4);
				object arg3 = ToLua.ToVarObject(L, 5);
				bool arg4 = LuaDLL.luaL_checkboolean(L, 6);
				obj.AddMsgCallback(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: NetSys.AddMsgCallback");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveMsgCallback(IntPtr L)
	{
		try
		{
			// Removal takes the channel, message id and callback, but no context object, unlike
			// AddMsgCallback.
			ToLua.CheckArgsCount(L, 4);
			NetSys obj = (NetSys)ToLua.CheckObject<NetSys>(L, 1);
			EChannelType arg0 = (EChannelType)ToLua.CheckObject(L, 2, typeof(EChannelType));
			short arg1 = (short)LuaDLL.luaL_checknumber(L, 3);
			MsgRecvCallback arg2 = (MsgRecvCallback)ToLua.CheckDelegate<MsgRecvCallback>(L, 4);
			obj.RemoveMsgCallback(arg0, arg1, arg2);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateChannel(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			NetSys obj = (NetSys)ToLua.CheckObject<NetSys>(L, 1);
			EChannelType arg0 = (EChannelType)ToLua.CheckObject(L, 2, typeof(EChannelType));
			// The returned NetChannel is pushed to Lua as an object, so Lua can call whatever
			// members are registered for NetChannel.
			NetChannel o = obj.CreateChannel(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ConnectServer(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 5);
			NetSys obj = (NetSys)ToLua.CheckObject<NetSys>(L, 1);
			EChannelType arg0 = (EChannelType)ToLua.CheckObject(L, 2, typeof(EChannelType));
			// The channel type, address string, integer and completion callback are read from
			// slots 2 through 5. The number is truncated to int.
			string arg1 = ToLua.CheckString(L, 3);
			int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
			// The Lua function is wrapped as Action<bool>, so NetSys reports the connect result to
			// Lua as a boolean.
			System.Action<bool> arg3 = (System.Action<bool>)ToLua.CheckDelegate<System.Action<bool>>(L, 5);
			obj.ConnectServer(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveConnectServerCallback(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			NetSys obj = (NetSys)ToLua.CheckObject<NetSys>(L, 1);
			EChannelType arg0 = (EChannelType)ToLua.CheckObject(L, 2, typeof(EChannelType));
			obj.RemoveConnectServerCallback(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CheckCode(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 5);
			NetSys obj = (NetSys)ToLua.CheckObject<NetSys>(L, 1);
			EChannelType arg0 = (EChannelType)ToLua.CheckObject(L, 2, typeof(EChannelType));
			// tolua_checkuint64 reads a full 64-bit unsigned value, which avoids the precision
			// loss a double would cause above 2^53.
			ulong arg1 = (ulong)LuaDLL.tolua_checkuint64(L, 3);
			// Unlike slot 3, this value goes through a double before the cast to uint.
			uint arg2 = (uint)LuaDLL.luaL_checknumber(L, 4);
			// The result is reported back to Lua through an Action<int> wrapping the Lua function.
			System.Action<int> arg3 = (System.Action<int>)ToLua.CheckDelegate<System.Action<int>>(L, 5);
			obj.CheckCode(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveCheckCodeCallback(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			NetSys obj = (NetSys)ToLua.CheckObject<NetSys>(L, 1);
			EChannelType arg0 = (EChannelType)ToLua.CheckObject(L, 2, typeof(EChannelType));
			obj.RemoveCheckCodeCallback(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CloseConnect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			NetSys obj = (NetSys)ToLua.CheckObject<NetSys>(L, 1);
			EChannelType arg0 = (EChannelType)ToLua.CheckObject(L, 2, typeof(EChannelType));
			obj.CloseConnect(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			NetSys obj = (NetSys)ToLua.CheckObject<NetSys>(L, 1);
			EChannelType arg0 = (EChannelType)ToLua.CheckObject(L, 2, typeof(EChannelType));
			NetChannel o = obj.GetChannel(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_msgExecute(IntPtr L)
	{
		object o = null;

		try
		{
			// ToObject is used instead of CheckObject, so a nil self gives null here. Reading the
			// field then throws, and the catch reports it as an index-on-nil error.
			o = ToLua.ToObject(L, 1);
			NetSys obj = (NetSys)o;
			MsgExecute ret = obj.msgExecute;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			// Passing o lets toluaL_exception tell a nil receiver apart from another failure when
			// it builds the message.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index msgExecute on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_netFrameId(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			NetSys obj = (NetSys)o;
			// The int field is pushed as a Lua integer.
			int ret = obj.netFrameId;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index netFrameId on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_msgExecute(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			NetSys obj = (NetSys)o;
			// The new value must be a MsgExecute object; any other value raises an error before
			// the field is changed.
			MsgExecute arg0 = (MsgExecute)ToLua.CheckObject<MsgExecute>(L, 2);
			obj.msgExecute = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index msgExecute on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_netFrameId(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			NetSys obj = (NetSys)o;
			// The assigned number is truncated to int before it is stored, so 2.9 is stored as 2.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.netFrameId = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index netFrameId on a nil value");
		}
	}
}
