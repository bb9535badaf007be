/// <summary>
/// Exposes the Joystick class to Lua through the LuaInterface binding layer. Register must be
/// called once on a LuaState to build the class table. Each static function after it is a Lua
/// callback: it reads its arguments from the Lua stack, with the Joystick instance at index 1,
/// calls the matching Joystick member, pushes any result and returns how many values it pushed.
/// Argument counts choose between overloads, and each callback hands a thrown C# exception to
/// toluaL_exception so it is reported to Lua as an error. The two handler factories wrap Lua
/// functions as Joystick delegate types so they can be assigned to the listener fields.
/// </summary>
public class JoystickWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// BeginClass and EndClass must bracket all registrations so that every RegFunction and
		// RegVar between them lands in the Joystick table; System.Object is given as its Lua base
		// type.
		L.BeginClass(typeof(Joystick), typeof(System.Object), null);
		L.RegFunction("Init", new LuaInterface.LuaCSFunction(Init));
		L.RegFunction("SetMoveDelta", new LuaInterface.LuaCSFunction(SetMoveDelta));
		L.RegFunction("Show", new LuaInterface.LuaCSFunction(Show));
		L.RegFunction("Hide", new LuaInterface.LuaCSFunction(Hide));
		L.RegFunction("Clear", new LuaInterface.LuaCSFunction(Clear));
		L.RegFunction("SetActiveWidthRate", new LuaInterface.LuaCSFunction(SetActiveWidthRate));
		L.RegFunction("Update", new LuaInterface.LuaCSFunction(Update));
		// New is bound to the zero-argument constructor wrapper, so Joystick.New() in Lua creates
		// an instance.
		L.RegFunction("New", _CreateJoystick);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// Listener fields get both a getter and a setter, so Lua can read and replace the
		// callbacks; the setters only accept a value that CheckDelegate can turn into the matching
		// delegate type.
		L.RegVar("OnMoveStartListener", get_OnMoveStartListener, set_OnMoveStartListener);
		L.RegVar("OnMoveListener", get_OnMoveListener, set_OnMoveListener);
		L.RegVar("OnMoveEndListener", get_OnMoveEndListener, set_OnMoveEndListener);
		// A null setter makes these four members read-only from Lua, because no C# callback is
		// registered for assignment.
		L.RegVar("transBase", get_transBase, null);
		L.RegVar("transTouch", get_transTouch, null);
		L.RegVar("joyDir", get_joyDir, null);
		L.RegVar("delta", get_delta, null);
		// These register delegate factories, not instance methods: Lua calls
		// Joystick.MoveHandler(fn) or Joystick.MoveHandler(fn, self) to get a delegate it can
		// assign to a listener.
		L.RegFunction("MoveHandler", Joystick_MoveHandler);
		L.RegFunction("MovingHandler", Joystick_MovingHandler);
		L.EndClass();
	}

	
	/// <summary>
	/// The attribute lets native Lua code call this static method on ahead-of-time compiled
	/// platforms; the same applies to each callback below.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateJoystick(System.IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of arguments Lua passed, so any argument at all, even an
			// explicit nil, is rejected because only the parameterless constructor is bound.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				Joystick obj = new Joystick();
				LuaInterface.ToLua.PushObject(L, obj);
				// Returning 1 tells Lua that one value, the new object, was pushed as the call's
				// result.
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Joystick.New");
			}
		}
		catch(System.Exception e)
		{
			// The exception is passed to toluaL_exception, which reports it to Lua as an error
			// instead of returning normally.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
    }
	
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Init(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// The count includes the instance at index 1, so 4 means three Init parameters and 5
			// selects the overload with a second bool; any other count raises a Lua error.
			if (count == 4)
			{
				Joystick obj = (Joystick)LuaInterface.ToLua.CheckObject<Joystick>(L, 1);
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
				UnityEngine.Transform arg1 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 3);
				// luaL_checkboolean rejects a value that is not a Lua boolean, so passing nil or a
				// number here fails rather than being read as false.
				bool arg2 = LuaInterface.LuaDLL.luaL_checkboolean(L, 4);
				obj.Init(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 5)
			{
				Joystick obj = (Joystick)LuaInterface.ToLua.CheckObject<Joystick>(L, 1);
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
				UnityEngine.Transform arg1 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 3);
				bool arg2 = LuaInterface.LuaDLL.luaL_checkboolean(L, 4);
				bool arg3 = LuaInterface.LuaDLL.luaL_checkboolean(L, 5);
				obj.Init(arg0, arg1, arg2, arg3);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: Joystick.Init");
			}
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetMoveDelta(System.IntPtr L)
	{
		try
		{
			// CheckArgsCount raises an error unless exactly two values, the instance and the
			// delta, were passed.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Joystick obj = (Joystick)LuaInterface.ToLua.CheckObject<Joystick>(L, 1);
			// luaL_checknumber returns a double, narrowed to float here; a value Lua cannot
			// convert to a number raises a Lua error.
			System.Single arg0 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.SetMoveDelta(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Show(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Joystick obj = (Joystick)LuaInterface.ToLua.CheckObject<Joystick>(L, 1);
			// The Lua-side vector at index 2 is converted into a UnityEngine.Vector3 value before
			// Show is called.
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			obj.Show(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Hide(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Joystick obj = (Joystick)LuaInterface.ToLua.CheckObject<Joystick>(L, 1);
			obj.Hide();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Clear(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Joystick obj = (Joystick)LuaInterface.ToLua.CheckObject<Joystick>(L, 1);
			obj.Clear();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetActiveWidthRate(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			// The two numbers are read in order from indices 2 and 3 and passed in that same
			// order, each narrowed from double to float.
			Joystick obj = (Joystick)LuaInterface.ToLua.CheckObject<Joystick>(L, 1);
			System.Single arg0 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Single arg1 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.SetActiveWidthRate(arg0,arg1);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Update(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Joystick obj = (Joystick)LuaInterface.ToLua.CheckObject<Joystick>(L, 1);
			obj.Update();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_OnMoveStartListener(System.IntPtr L)
	{
		// o is declared outside the try so the catch can pass the raw first argument to
		// toluaL_exception together with a message naming this field; every accessor below follows
		// the same pattern.
		object o = null;
		try
		{
			// ToObject does not check the type, so if index 1 is nil, obj is null and reading the
			// field throws, which the catch reports with the nil-index message.
			o = LuaInterface.ToLua.ToObject(L, 1);
			Joystick obj = (Joystick)o;
			Joystick.MoveHandler ret = obj.OnMoveStartListener;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index OnMoveStartListener on a nil value");
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_OnMoveListener(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Joystick obj = (Joystick)o;
			Joystick.MovingHandler ret = obj.OnMoveListener;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index OnMoveListener on a nil value");
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_OnMoveEndListener(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Joystick obj = (Joystick)o;
			Joystick.MoveHandler ret = obj.OnMoveEndListener;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index OnMoveEndListener on a nil value");
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_transBase(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Joystick obj = (Joystick)o;
			UnityEngine.RectTransform ret = obj.transBase;
			// RectTransform is a sealed Unity type, so the sealed-type push routine is used for it
			// here and in get_transTouch.
			LuaInterface.ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index transBase on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_transTouch(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Joystick obj = (Joystick)o;
			UnityEngine.RectTransform ret = obj.transTouch;
			LuaInterface.ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index transTouch on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_joyDir(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Joystick obj = (Joystick)o;
			UnityEngine.Vector3 ret = obj.joyDir;
			// joyDir is a Vector3 and delta (below) a Vector2; each goes through its own Push
			// overload.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index joyDir on a nil value");
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_delta(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Joystick obj = (Joystick)o;
			UnityEngine.Vector2 ret = obj.delta;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index delta on a nil value");
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_OnMoveStartListener(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Joystick obj = (Joystick)o;
			// CheckDelegate accepts the value at index 2 only if it can become a MoveHandler, so a
			// delegate built by the Joystick.MoveHandler factory fits here.
			Joystick.MoveHandler arg0 = (Joystick.MoveHandler)LuaInterface.ToLua.CheckDelegate<Joystick.MoveHandler>(L, 2);
			obj.OnMoveStartListener = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index OnMoveStartListener on a nil value");
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_OnMoveListener(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Joystick obj = (Joystick)o;
			// OnMoveListener uses the MovingHandler type, unlike the start and end listeners, so
			// its delegate must come from the MovingHandler factory.
			Joystick.MovingHandler arg0 = (Joystick.MovingHandler)LuaInterface.ToLua.CheckDelegate<Joystick.MovingHandler>(L, 2);
			obj.OnMoveListener = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index OnMoveListener on a nil value");
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_OnMoveEndListener(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Joystick obj = (Joystick)o;
			Joystick.MoveHandler arg0 = (Joystick.MoveHandler)LuaInterface.ToLua.CheckDelegate<Joystick.MoveHandler>(L, 2);
			obj.OnMoveEndListener = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index OnMoveEndListener on a nil value");
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Joystick_MoveHandler(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			// The function is checked before the count is branched on, so calling the factory with
			// no arguments fails here.
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L,1);
			
			// With one argument the Lua function is wrapped alone; otherwise index 2 must be a
			// table that is bound as self, and arguments past the second are not read.
			if (count == 1)
			{
				System.Delegate arg0 = LuaInterface.DelegateTraits<Joystick.MoveHandler>.Create(func);
				LuaInterface.ToLua.Push(L, arg0);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L,2);
				System.Delegate arg0 = LuaInterface.DelegateTraits<Joystick.MoveHandler>.Create(func,self);
				LuaInterface.ToLua.Push(L, arg0);
			}
			// Both branches push exactly one delegate, hence the single result.
			return 1;		
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Joystick_MovingHandler(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			// Same shape as the MoveHandler factory, but the delegate produced is a MovingHandler
			// for OnMoveListener.
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L,1);
			
			if (count == 1)
			{
				System.Delegate arg0 = LuaInterface.DelegateTraits<Joystick.MovingHandler>.Create(func);
				LuaInterface.ToLua.Push(L, arg0);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L,2);
				System.Delegate arg0 = LuaInterface.DelegateTraits<Joystick.MovingHandler>.Create(func,self);
				LuaInterface.ToLua.Push(L, arg0);
			}
			return 1;		
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		
	}
}
