/*
 * Exposes BaseStatisticsData to Lua as a class with a zero-argument constructor, a string
 * conversion and eight integer fields, each readable and writable. Register binds each Lua-side
 * name to a static callback, and those callbacks later run against the Lua stack. Getters take the
 * object from stack slot 1 and push one integer. Setters take the object from slot 1 and a number
 * from slot 2, truncate the number to int and store it. Every callback turns a thrown exception
 * into a Lua error, passing the receiver so a nil object gets the "attempt to index" message.
 */
using System;
using LuaInterface;

public class BaseStatisticsDataWrap
{
	/// <summary>
	/// All RegFunction and RegVar calls must fall between BeginClass and EndClass, because they
	/// attach to the class that BeginClass opened.
	/// </summary>
	public static void Register(LuaState L)
	{
		// The base type is given as object, so the Lua class inherits no members from another
		// wrapped type.
		L.BeginClass(typeof(BaseStatisticsData), typeof(object));
		L.RegFunction("New", _CreateBaseStatisticsData);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Each RegVar pairs one getter with one setter, so Lua code can both read and assign the
		// field.
		L.RegVar("kill", get_kill, set_kill);
		L.RegVar("killTime", get_killTime, set_killTime);
		L.RegVar("die", get_die, set_die);
		L.RegVar("dieTime", get_dieTime, set_dieTime);
		L.RegVar("damage", get_damage, set_damage);
		L.RegVar("damageTime", get_damageTime, set_damageTime);
		L.RegVar("foodCount", get_foodCount, set_foodCount);
		L.RegVar("foodCountTime", get_foodCountTime, set_foodCountTime);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateBaseStatisticsData(IntPtr L)
	{
		try
		{
			// lua_gettop gives the argument count, and only zero is accepted; for example, New(5)
			// yields 1 and throws the ctor error.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				BaseStatisticsData obj = new BaseStatisticsData();
				ToLua.PushObject(L, obj);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: BaseStatisticsData.New");
		}
		catch (Exception e)
		{
			// Any exception from construction or pushing is raised as a Lua error rather than
			// escaping through the native boundary.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_kill(IntPtr L)
	{
		// o is declared before the try so the catch can pass whatever was read, possibly null, to
		// choose between the real error and the nil-index message.
		object o = null;

		try
		{
			// Slot 1 is read without a type check; if it holds another type, the cast below throws
			// and is reported through the catch.
			o = ToLua.ToObject(L, 1);
			BaseStatisticsData obj = (BaseStatisticsData)o;
			int ret = obj.kill;
			LuaDLL.lua_pushinteger(L, ret);
			// Returning 1 tells Lua that one value, the pushed integer, is the result.
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index kill on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_killTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BaseStatisticsData obj = (BaseStatisticsData)o;
			// Follows the kill getter's flow exactly; only the field read differs.
			int ret = obj.killTime;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index killTime on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_die(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BaseStatisticsData obj = (BaseStatisticsData)o;
			int ret = obj.die;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index die on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_dieTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BaseStatisticsData obj = (BaseStatisticsData)o;
			int ret = obj.dieTime;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index dieTime on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_damage(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BaseStatisticsData obj = (BaseStatisticsData)o;
			// The int field is pushed as a Lua integer, so Lua sees no fractional part.
			int ret = obj.damage;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index damage on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_damageTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BaseStatisticsData obj = (BaseStatisticsData)o;
			int ret = obj.damageTime;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index damageTime on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_foodCount(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BaseStatisticsData obj = (BaseStatisticsData)o;
			int ret = obj.foodCount;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index foodCount on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_foodCountTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BaseStatisticsData obj = (BaseStatisticsData)o;
			int ret = obj.foodCountTime;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index foodCountTime on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_kill(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BaseStatisticsData obj = (BaseStatisticsData)o;
			// luaL_checknumber raises a Lua error if slot 2 is not a number, and the int cast
			// truncates toward zero, so 3.7 stores 3 and -2.5 stores -2.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.kill = arg0;
			// Returning 0 tells Lua that the setter pushes no values.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index kill on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_killTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BaseStatisticsData obj = (BaseStatisticsData)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.killTime = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index killTime on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_die(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BaseStatisticsData obj = (BaseStatisticsData)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.die = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index die on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_dieTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BaseStatisticsData obj = (BaseStatisticsData)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			// Uses the same slot layout as set_kill: object in slot 1, new value in slot 2.
			obj.dieTime = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index dieTime on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_damage(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BaseStatisticsData obj = (BaseStatisticsData)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.damage = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index damage on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_damageTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BaseStatisticsData obj = (BaseStatisticsData)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.damageTime = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index damageTime on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_foodCount(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BaseStatisticsData obj = (BaseStatisticsData)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.foodCount = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index foodCount on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_foodCountTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			BaseStatisticsData obj = (BaseStatisticsData)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			// Is the last setter, with the same truncation as set_kill: 9.99 stores 9.
			obj.foodCountTime = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index foodCountTime on a nil value");
		}
	}
}
