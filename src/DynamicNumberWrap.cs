/*
 * Exposes DynamicNumber, a MonoBehaviour subclass, to Lua through ToLua; each callback reads its
 * arguments off the Lua stack, calls the C# object, returns how many results it pushed, and turns
 * exceptions into Lua errors.
 */
using System;
using LuaInterface;

public class DynamicNumberWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(DynamicNumber), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("SetNumberAtStart", SetNumberAtStart);
		L.RegFunction("SetNumber", SetNumber);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetNumberAtStart(IntPtr L)
	{
		try
		{
			// The count includes the object at index 1, so Lua calls this with colon syntax.
			ToLua.CheckArgsCount(L, 4);
			DynamicNumber obj = (DynamicNumber)ToLua.CheckObject<DynamicNumber>(L, 1);
			// The cast truncates the Lua number, so 2.9 becomes 2.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
			obj.SetNumberAtStart(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetNumber(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			DynamicNumber obj = (DynamicNumber)ToLua.CheckObject<DynamicNumber>(L, 1);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			obj.SetNumber(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// This uses UnityEngine.Object's overloaded equality, so a destroyed object compares
			// equal to nil; a non-Unity argument makes the cast throw, which is reported as a Lua
			// error.
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
