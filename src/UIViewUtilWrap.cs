/*
 * Exposes the C# UIViewUtil.AddUIEffect overloads to Lua as the static module "UIViewUtil".
 * Register installs the module on a LuaState, and the callback picks an overload at call time from
 * the argument count and types.
 */
using System;
using LuaInterface;

public class UIViewUtilWrap
{
	private static LuaCSFunction callbackFunction = null;

	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("UIViewUtil"); //定义module
		L.RegFunction("AddUIEffect", AddUIEffect);
		L.EndStaticLibs();
	}

	/// <summary>
	/// Marks the method as a native-callable callback, as AOT platforms require.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int AddUIEffect(IntPtr L)
	{
		// Any C# exception is turned into a Lua error by the catch.
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// The Transform pair is tested first, so a GameObject first argument falls through to
			// the next branch.
			if (count == 2 && TypeChecker.CheckTypes<UnityEngine.Transform, UnityEngine.GameObject>(L, 1))
			{
				UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.ToObject(L, 1);
				UnityEngine.GameObject arg1 = (UnityEngine.GameObject)ToLua.ToObject(L, 2);
				UIViewUtil.AddUIEffect(arg0, arg1);
				// Returning 0 gives Lua no return values.
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes<UnityEngine.GameObject, UnityEngine.GameObject>(L, 1))
			{
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.ToObject(L, 1);
				UnityEngine.GameObject arg1 = (UnityEngine.GameObject)ToLua.ToObject(L, 2);
				UIViewUtil.AddUIEffect(arg0, arg1);
				return 0;
			}
			// Any other argument count or type combination raises a Lua error.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: UIViewUtil.AddUIEffect");
		}
		catch (Exception e) { return LuaDLL.toluaL_exception(L, e); }
	}
}
