/*
 * Binds the ViewSys view manager to Lua as a subclass of Singleton<ViewSys>, with its methods, a
 * zero-argument constructor and eight read-only properties. Method callbacks treat stack slot 1 as
 * the ViewSys instance, so Lua calls them with colon syntax. Each one checks the remaining
 * arguments, invokes the C# method and pushes at most one result. Open and Close choose between C#
 * overloads by counting stack values, while the other methods demand an exact count.
 */
using System;
using LuaInterface;
using UnityEngine;
public class ViewSysWrap
{
	/// <summary>
	/// Every RegVar here passes null for the setter, so Lua can read the roots, screen size and
	/// canvas but has no setter bound for them.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(ViewSys), typeof(Singleton<ViewSys>), null);

		L.RegFunction("Init", Init);
		L.RegFunction("GetUIWorldPosition", GetUIWorldPosition);
		L.RegFunction("Clear", Clear);
		L.RegFunction("Update", Update);
		L.RegFunction("DestoryAll", DestoryAll);
		L.RegFunction("Destroy", Destroy);
		L.RegFunction("CloseAll", CloseAll);
		L.RegFunction("Open", Open);
		L.RegFunction("Close", Close);
		L.RegFunction("GetView", GetView);
		L.RegFunction("IsOpen", IsOpen);
		L.RegFunction("ClearNodes", ClearNodes);
		L.RegFunction("New", _CreateViewSys);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("Root2D", get_Root2D, null);
		L.RegVar("NormalViewRoot", get_NormalViewRoot, null);
		L.RegVar("NavigationBar", get_NavigationBar, null);
		L.RegVar("PopupViewRoot", get_PopupViewRoot, null);
		L.RegVar("NoneViewRoot", get_NoneViewRoot, null);
		L.RegVar("uiScreenWidth", get_uiScreenWidth, null);
		L.RegVar("uiScreenHeight", get_uiScreenHeight, null);
		L.RegVar("canvas", get_canvas, null);
		L.EndClass();
	}

	/// <summary>
	/// Accepts no arguments, and each call builds a new ViewSys with new. Any argument count other
	/// than zero raises a Lua error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateViewSys(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				ViewSys obj = new ViewSys();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: ViewSys.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Parameterless methods such as Init, Clear, Update, DestoryAll, CloseAll and ClearNodes
	/// require exactly one stack value, the instance itself. Calling them with a dot and no self
	/// fails the count or type check.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Init(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ViewSys obj = (ViewSys)ToLua.CheckObject<ViewSys>(L, 1);
			obj.Init();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes the instance, a Camera and a Vector3. The camera is type-checked, the vector is read
	/// with ToVector3, and the computed Vector3 is pushed as the one result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetUIWorldPosition(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			ViewSys obj = (ViewSys)ToLua.CheckObject<ViewSys>(L, 1);
			Camera arg0 = (Camera)ToLua.CheckObject(L, 2, typeof(Camera));
			UnityEngine.Vector3 arg1 = ToLua.ToVector3(L, 3);
			UnityEngine.Vector3 o = obj.GetUIWorldPosition(arg0, arg1);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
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
			ViewSys obj = (ViewSys)ToLua.CheckObject<ViewSys>(L, 1);
			obj.Clear();
			return 0;
		}
		catch (Exception e)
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
			ViewSys obj = (ViewSys)ToLua.CheckObject<ViewSys>(L, 1);
			obj.Update();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DestoryAll(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ViewSys obj = (ViewSys)ToLua.CheckObject<ViewSys>(L, 1);
			obj.DestoryAll();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Destroy, GetView and IsOpen take the view name at slot 2, read with CheckString, and need
	/// exactly two stack values.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Destroy(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ViewSys obj = (ViewSys)ToLua.CheckObject<ViewSys>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			obj.Destroy(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CloseAll(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ViewSys obj = (ViewSys)ToLua.CheckObject<ViewSys>(L, 1);
			obj.CloseAll();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Chooses the overload by argument count. b:Open(name) gives two stack values and calls
	/// Open(name, null). b:Open(name, param) gives three and passes the type-checked ViewParam
	/// through. Any other count raises an error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Open(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				ViewSys obj = (ViewSys)ToLua.CheckObject<ViewSys>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				obj.Open(arg0, null);
				return 0;
			}
			else if (count == 3)
			{
				ViewSys obj = (ViewSys)ToLua.CheckObject<ViewSys>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				ViewParam arg1 = (ViewParam)ToLua.CheckObject<ViewParam>(L, 3);
				obj.Open(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: ViewSys.Open");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// b:Close() gives one stack value and calls the parameterless Close. b:Close(name) gives two
	/// and closes by name. Any other count raises an error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Close(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				ViewSys obj = (ViewSys)ToLua.CheckObject<ViewSys>(L, 1);
				obj.Close();
				return 0;
			}
			else if (count == 2)
			{
				ViewSys obj = (ViewSys)ToLua.CheckObject<ViewSys>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				obj.Close(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: ViewSys.Close");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the BaseSubView that GetView returns for the name with PushObject, as the single
	/// result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetView(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ViewSys obj = (ViewSys)ToLua.CheckObject<ViewSys>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			BaseSubView o = obj.GetView(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The result is pushed as a Lua boolean, so scripts can branch on it directly.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsOpen(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ViewSys obj = (ViewSys)ToLua.CheckObject<ViewSys>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			bool o = obj.IsOpen(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearNodes(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ViewSys obj = (ViewSys)ToLua.CheckObject<ViewSys>(L, 1);
			obj.ClearNodes();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// All the read-only getters share one pattern: read self with the unchecked ToObject, cast it,
	/// and push the value. GameObject and Canvas values go through PushSealed, and the two float
	/// sizes go through lua_pushnumber.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Root2D(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ViewSys obj = (ViewSys)o;
			UnityEngine.GameObject ret = obj.Root2D;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Root2D on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_NormalViewRoot(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ViewSys obj = (ViewSys)o;
			UnityEngine.GameObject ret = obj.NormalViewRoot;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index NormalViewRoot on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_NavigationBar(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ViewSys obj = (ViewSys)o;
			UnityEngine.GameObject ret = obj.NavigationBar;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index NavigationBar on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PopupViewRoot(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ViewSys obj = (ViewSys)o;
			UnityEngine.GameObject ret = obj.PopupViewRoot;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index PopupViewRoot on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_NoneViewRoot(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ViewSys obj = (ViewSys)o;
			UnityEngine.GameObject ret = obj.NoneViewRoot;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index NoneViewRoot on a nil value");
		}
	}

	/// <summary>
	/// The float is pushed as a Lua number with its fraction kept, unlike the int cast in the
	/// ViewParam setter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_uiScreenWidth(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ViewSys obj = (ViewSys)o;
			float ret = obj.uiScreenWidth;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index uiScreenWidth on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_uiScreenHeight(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ViewSys obj = (ViewSys)o;
			float ret = obj.uiScreenHeight;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index uiScreenHeight on a nil value");
		}
	}

	/// <summary>
	/// Uses the object-aware toluaL_exception overload, so a failure on a nil self carries the
	/// message about indexing canvas.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_canvas(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ViewSys obj = (ViewSys)o;
			Canvas ret = obj.canvas;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index canvas on a nil value");
		}
	}
}
