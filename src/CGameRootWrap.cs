/// <summary>
/// Makes the CGameRoot class usable from Lua scripts through the ToLua bridge. Register attaches
/// each Lua-visible name to one of the static callbacks below. When Lua calls one of these
/// callbacks, it reads its arguments from the Lua stack, calls into CGameRoot, pushes any results
/// and returns how many values it pushed. Static CGameRoot members ignore the stack, while instance
/// members treat stack slot 1 as the CGameRoot object. Every C# exception is caught and turned into
/// a Lua error, so none escapes into the native Lua runtime. The three state-change events can only
/// be subscribed or unsubscribed from Lua, through event tokens.
/// </summary>
public class CGameRootWrap
{
	/// <summary>
	/// Holds no state; every binding below is a static callback, so nothing depends on an instance
	/// of this wrapper.
	/// </summary>
	public CGameRootWrap()
	{
	}
	public static void Register(LuaInterface.LuaState L)
	{
		// BeginClass opens the registration that EndClass closes, and every RegFunction and RegVar
		// between them attaches to CGameRoot's Lua table. MonoBehaviour is passed as the base type
		// so the Lua class is set up as derived from MonoBehaviour.
		L.BeginClass(typeof(CGameRoot), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("SwitchToState", new LuaInterface.LuaCSFunction(CGameRootWrap.SwitchToState));
		L.RegFunction("GetGameSystem", new LuaInterface.LuaCSFunction(CGameRootWrap.GetGameSystem));
		L.RegFunction("HaveSystemRegisted", new LuaInterface.LuaCSFunction(CGameRootWrap.HaveSystemRegisted));
		L.RegFunction("Awake", new LuaInterface.LuaCSFunction(CGameRootWrap.Awake));
		L.RegFunction("Start", new LuaInterface.LuaCSFunction(CGameRootWrap.Start));
		L.RegFunction("UpdateFPS", new LuaInterface.LuaCSFunction(CGameRootWrap.UpdateFPS));
		L.RegFunction("Update", new LuaInterface.LuaCSFunction(CGameRootWrap.Update));
		L.RegFunction("LateUpdate", new LuaInterface.LuaCSFunction(CGameRootWrap.LateUpdate));
		L.RegFunction("UpdateTestView", new LuaInterface.LuaCSFunction(CGameRootWrap.UpdateTestView));
		L.RegFunction("OnApplicationPause", new LuaInterface.LuaCSFunction(CGameRootWrap.OnApplicationPause));
		L.RegFunction("ApplicationExit", new LuaInterface.LuaCSFunction(CGameRootWrap.ApplicationExit));
		// Lua runs the __eq metamethod when comparing userdata, so a == b between CGameRoot
		// references in Lua goes through op_Equality instead of raw identity.
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(CGameRootWrap.op_Equality));
		// Uses ToLua's shared string conversion rather than a CGameRoot-specific one.
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// A null setter makes the name read-only from Lua, which is the case for cRootName and the
		// static state fields below.
		L.RegVar("cRootName", new LuaInterface.LuaCSFunction(CGameRootWrap.get_cRootName), null);
		L.RegVar("mMonitorFrameState", new LuaInterface.LuaCSFunction(CGameRootWrap.get_mMonitorFrameState), new LuaInterface.LuaCSFunction(CGameRootWrap.set_mMonitorFrameState));
		L.RegVar("mUseUdp", new LuaInterface.LuaCSFunction(CGameRootWrap.get_mUseUdp), new LuaInterface.LuaCSFunction(CGameRootWrap.set_mUseUdp));
		L.RegVar("mShowDebugLog", new LuaInterface.LuaCSFunction(CGameRootWrap.get_mShowDebugLog), new LuaInterface.LuaCSFunction(CGameRootWrap.set_mShowDebugLog));
		L.RegVar("mFirstStateName", new LuaInterface.LuaCSFunction(CGameRootWrap.get_mFirstStateName), new LuaInterface.LuaCSFunction(CGameRootWrap.set_mFirstStateName));
		L.RegVar("isStandAlone", new LuaInterface.LuaCSFunction(CGameRootWrap.get_isStandAlone), new LuaInterface.LuaCSFunction(CGameRootWrap.set_isStandAlone));
		L.RegVar("instance", new LuaInterface.LuaCSFunction(CGameRootWrap.get_instance), null);
		L.RegVar("IsInitialed", new LuaInterface.LuaCSFunction(CGameRootWrap.get_IsInitialed), null);
		L.RegVar("PreState", new LuaInterface.LuaCSFunction(CGameRootWrap.get_PreState), null);
		L.RegVar("CurState", new LuaInterface.LuaCSFunction(CGameRootWrap.get_CurState), null);
		L.RegVar("realFPS", new LuaInterface.LuaCSFunction(CGameRootWrap.get_realFPS), null);
		L.RegVar("IsPause", new LuaInterface.LuaCSFunction(CGameRootWrap.get_IsPause), null);
		L.RegVar("willStateType", new LuaInterface.LuaCSFunction(CGameRootWrap.get_willStateType), null);
		// Events get both a getter and a setter because Lua's += and -= forms are carried out as a
		// read followed by an assignment of an event token.
		L.RegVar("OnStateChange", new LuaInterface.LuaCSFunction(CGameRootWrap.get_OnStateChange), new LuaInterface.LuaCSFunction(CGameRootWrap.set_OnStateChange));
		L.RegVar("OnPreStateChange", new LuaInterface.LuaCSFunction(CGameRootWrap.get_OnPreStateChange), new LuaInterface.LuaCSFunction(CGameRootWrap.set_OnPreStateChange));
		L.RegVar("OnPostStateChange", new LuaInterface.LuaCSFunction(CGameRootWrap.get_OnPostStateChange), new LuaInterface.LuaCSFunction(CGameRootWrap.set_OnPostStateChange));
		L.EndClass();
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int SwitchToState(System.IntPtr L)
	{
		int result;
		try
		{
			// SwitchToState is static, so Lua calls it with dot syntax and exactly one argument,
			// the target state. Any other count raises a Lua error.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// Slot 1 must hold an EStateType value. Anything else is rejected before CGameRoot is
			// touched.
			EStateType stateType = (EStateType)LuaInterface.ToLua.CheckObject(L, 1, typeof(EStateType));
			CGameRoot.SwitchToState(stateType);
			// Returns zero because nothing is pushed. Lua receives no return value.
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetGameSystem(System.IntPtr L)
	{
		int result;
		try
		{
			// GetGameSystem has two C# overloads. The argument count and type on the stack choose
			// which one is called.
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			// The string check comes first. For example, GetGameSystem("abc") takes this branch,
			// and the pushed CGameSystem is the single return value.
			if (num == 1 && LuaInterface.TypeChecker.CheckTypes<string>(L, 1))
			{
				string nameSpace = LuaInterface.ToLua.ToString(L, 1);
				CGameSystem gameSystem = CGameRoot.GetGameSystem(nameSpace);
				LuaInterface.ToLua.Push(L, gameSystem);
				result = 1;
			}
			else if (num == 1 && LuaInterface.TypeChecker.CheckTypes<System.Type>(L, 1))
			{
				System.Type type = (System.Type)LuaInterface.ToLua.ToObject(L, 1);
				CGameSystem gameSystem2 = CGameRoot.GetGameSystem(type);
				LuaInterface.ToLua.Push(L, gameSystem2);
				result = 1;
			}
			else
			{
				// Any other input reaches this error, for example zero arguments, two arguments or
				// a number.
				result = LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: CGameRoot.GetGameSystem");
			}
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int HaveSystemRegisted(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// CheckMonoType requires slot 1 to be a System.Type and raises a Lua error otherwise.
			System.Type ccsType = LuaInterface.ToLua.CheckMonoType(L, 1);
			bool b = CGameRoot.HaveSystemRegisted(ccsType);
			// The boolean result is pushed, so the function returns 1 value to Lua.
			LuaInterface.LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int Awake(System.IntPtr L)
	{
		int result;
		try
		{
			// Instance methods are called with colon syntax, as root:Awake(), so the single
			// counted argument is the CGameRoot itself. The same rule holds for Start, UpdateFPS,
			// Update, LateUpdate, UpdateTestView and ApplicationExit.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// Verifies that slot 1 holds a CGameRoot before the method runs, so calling with dot
			// syntax and no object fails here.
			CGameRoot cGameRoot = (CGameRoot)LuaInterface.ToLua.CheckObject<CGameRoot>(L, 1);
			cGameRoot.Awake();
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int Start(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			CGameRoot cGameRoot = (CGameRoot)LuaInterface.ToLua.CheckObject<CGameRoot>(L, 1);
			cGameRoot.Start();
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int UpdateFPS(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			CGameRoot cGameRoot = (CGameRoot)LuaInterface.ToLua.CheckObject<CGameRoot>(L, 1);
			cGameRoot.UpdateFPS();
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int Update(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			CGameRoot cGameRoot = (CGameRoot)LuaInterface.ToLua.CheckObject<CGameRoot>(L, 1);
			cGameRoot.Update();
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int LateUpdate(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			CGameRoot cGameRoot = (CGameRoot)LuaInterface.ToLua.CheckObject<CGameRoot>(L, 1);
			cGameRoot.LateUpdate();
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int UpdateTestView(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			CGameRoot cGameRoot = (CGameRoot)LuaInterface.ToLua.CheckObject<CGameRoot>(L, 1);
			cGameRoot.UpdateTestView();
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int OnApplicationPause(System.IntPtr L)
	{
		int result;
		try
		{
			// Counts two arguments: the object from the colon call plus the pause flag.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			CGameRoot cGameRoot = (CGameRoot)LuaInterface.ToLua.CheckObject<CGameRoot>(L, 1);
			// The flag must be a Lua boolean. Strings or numbers are rejected, not coerced.
			bool pause = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			cGameRoot.OnApplicationPause(pause);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int ApplicationExit(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			CGameRoot cGameRoot = (CGameRoot)LuaInterface.ToLua.CheckObject<CGameRoot>(L, 1);
			cGameRoot.ApplicationExit();
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int op_Equality(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// ToObject does no type check, so nil operands become null. A non-Unity object fails
			// the cast with InvalidCastException, which the catch turns into a Lua error.
			UnityEngine.Object o = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object y = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// This uses UnityEngine.Object's overloaded ==, so a destroyed Unity object compares
			// equal to null, not only unassigned references.
			bool b = o == y;
			LuaInterface.LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_cRootName(System.IntPtr L)
	{
		int result;
		try
		{
			// cRootName is static, so the getter ignores the stack and always pushes the same
			// member.
			LuaInterface.LuaDLL.lua_pushstring(L, CGameRoot.cRootName);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_mMonitorFrameState(System.IntPtr L)
	{
		// obj is declared outside the try so the catch can hand it to toluaL_exception together
		// with the nil-index message.
		object obj = null;
		int result;
		try
		{
			// Slot 1 is the object being indexed. ToObject is used without a type check, so the
			// cast below decides what is accepted.
			obj = LuaInterface.ToLua.ToObject(L, 1);
			// Casting null succeeds, so a nil object passes this line and fails on the member read
			// below with NullReferenceException.
			CGameRoot cGameRoot = (CGameRoot)obj;
			bool mMonitorFrameState = cGameRoot.mMonitorFrameState;
			LuaInterface.LuaDLL.lua_pushboolean(L, mMonitorFrameState);
			result = 1;
		}
		catch (System.Exception e)
		{
			// Passes the object and a message naming the field, so an error raised while reading
			// from a nil object names which member was being read.
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index mMonitorFrameState on a nil value");
		}
		return result;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_mUseUdp(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			CGameRoot cGameRoot = (CGameRoot)obj;
			bool mUseUdp = cGameRoot.mUseUdp;
			LuaInterface.LuaDLL.lua_pushboolean(L, mUseUdp);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index mUseUdp on a nil value");
		}
		return result;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_mShowDebugLog(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			CGameRoot cGameRoot = (CGameRoot)obj;
			bool mShowDebugLog = cGameRoot.mShowDebugLog;
			LuaInterface.LuaDLL.lua_pushboolean(L, mShowDebugLog);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index mShowDebugLog on a nil value");
		}
		return result;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_mFirstStateName(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			CGameRoot cGameRoot = (CGameRoot)obj;
			EStateType mFirstStateName = cGameRoot.mFirstStateName;
			// The enum is pushed as a ToLua object, not as a plain integer, so Lua gets back the
			// same kind of value that the setter accepts.
			LuaInterface.ToLua.Push(L, mFirstStateName);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index mFirstStateName on a nil value");
		}
		return result;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_isStandAlone(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			CGameRoot cGameRoot = (CGameRoot)obj;
			bool isStandAlone = cGameRoot.isStandAlone;
			LuaInterface.LuaDLL.lua_pushboolean(L, isStandAlone);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index isStandAlone on a nil value");
		}
		return result;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_instance(System.IntPtr L)
	{
		int result;
		try
		{
			// Static member, so no object is read from the stack. Whatever CGameRoot.instance
			// holds at call time is pushed.
			LuaInterface.ToLua.Push(L, CGameRoot.instance);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_IsInitialed(System.IntPtr L)
	{
		int result;
		try
		{
			// IsInitialed is static and read-only from Lua. Lua can observe initialization but
			// cannot set it.
			LuaInterface.LuaDLL.lua_pushboolean(L, CGameRoot.IsInitialed);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_PreState(System.IntPtr L)
	{
		int result;
		try
		{
			// PreState and CurState are static and read-only here. State changes from Lua go
			// through SwitchToState.
			LuaInterface.ToLua.Push(L, CGameRoot.PreState);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_CurState(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.Push(L, CGameRoot.CurState);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_realFPS(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			CGameRoot cGameRoot = (CGameRoot)obj;
			int realFPS = cGameRoot.realFPS;
			// realFPS is an int and is pushed as a Lua integer.
			LuaInterface.LuaDLL.lua_pushinteger(L, realFPS);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index realFPS on a nil value");
		}
		return result;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_IsPause(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			// IsPause is exposed read-only. OnApplicationPause is the Lua-visible call that takes
			// a pause flag.
			obj = LuaInterface.ToLua.ToObject(L, 1);
			CGameRoot cGameRoot = (CGameRoot)obj;
			bool isPause = cGameRoot.IsPause;
			LuaInterface.LuaDLL.lua_pushboolean(L, isPause);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index IsPause on a nil value");
		}
		return result;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_willStateType(System.IntPtr L)
	{
		int result;
		try
		{
			// willStateType is static and read-only, pushed as a ToLua object in the same way as
			// the other state values.
			LuaInterface.ToLua.Push(L, CGameRoot.willStateType);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_OnStateChange(System.IntPtr L)
	{
		// Pushes a new event token that carries only the handler type, not the current
		// subscribers. Lua cannot read or invoke the event's invocation list through this getter.
		LuaInterface.ToLua.Push(L, new LuaInterface.EventObject(typeof(DGameStateChangeEventHandler)));
		return 1;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_OnPreStateChange(System.IntPtr L)
	{
		// Same token pattern as OnStateChange, with the same handler type.
		LuaInterface.ToLua.Push(L, new LuaInterface.EventObject(typeof(DGameStateChangeEventHandler)));
		return 1;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_OnPostStateChange(System.IntPtr L)
	{
		// Same token pattern, so the three events differ only in which CGameRoot event the setter
		// changes.
		LuaInterface.ToLua.Push(L, new LuaInterface.EventObject(typeof(DGameStateChangeEventHandler)));
		return 1;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_mMonitorFrameState(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			CGameRoot cGameRoot = (CGameRoot)obj;
			// Slot 2 is the value being assigned, and it must be a Lua boolean. Assigning nil or a
			// number raises an error and leaves the field unchanged.
			bool mMonitorFrameState = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			cGameRoot.mMonitorFrameState = mMonitorFrameState;
			// Setters push nothing, so they return 0.
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index mMonitorFrameState on a nil value");
		}
		return result;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_mUseUdp(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			CGameRoot cGameRoot = (CGameRoot)obj;
			bool mUseUdp = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			cGameRoot.mUseUdp = mUseUdp;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index mUseUdp on a nil value");
		}
		return result;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_mShowDebugLog(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			CGameRoot cGameRoot = (CGameRoot)obj;
			bool mShowDebugLog = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			cGameRoot.mShowDebugLog = mShowDebugLog;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index mShowDebugLog on a nil value");
		}
		return result;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_mFirstStateName(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			CGameRoot cGameRoot = (CGameRoot)obj;
			// The assigned value must be an EStateType. Plain integers are not converted.
			EStateType mFirstStateName = (EStateType)LuaInterface.ToLua.CheckObject(L, 2, typeof(EStateType));
			cGameRoot.mFirstStateName = mFirstStateName;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index mFirstStateName on a nil value");
		}
		return result;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_isStandAlone(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			CGameRoot cGameRoot = (CGameRoot)obj;
			bool isStandAlone = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			cGameRoot.isStandAlone = isStandAlone;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index isStandAlone on a nil value");
		}
		return result;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_OnStateChange(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.EventObject eventObject = null;
			// Only userdata is accepted. Assigning a plain Lua function or nil is rejected, so Lua
			// can never replace or clear all of the event's subscribers at once.
			if (LuaInterface.LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				// Userdata that is not an EventObject fails this cast, and the catch turns that
				// into a Lua error.
				eventObject = (LuaInterface.EventObject)LuaInterface.ToLua.ToObject(L, 2);
			}
			else
			{
				result = LuaInterface.LuaDLL.luaL_throw(L, "The event 'CGameRoot.OnStateChange' can only appear on the left hand side of += or -= when used outside of the type 'CGameRoot'");
				return result;
			}
			// Add subscribes the token's function. For example, a function added twice is
			// subscribed twice and runs twice per raise, following normal C# delegate combining.
			if (eventObject.op == LuaInterface.EventOp.Add)
			{
				// The token's func must already be a DGameStateChangeEventHandler. A delegate of
				// any other type throws InvalidCastException, which is reported to Lua by the
				// catch.
				DGameStateChangeEventHandler value = (DGameStateChangeEventHandler)eventObject.func;
				CGameRoot.OnStateChange += value;
			}
			else if (eventObject.op == LuaInterface.EventOp.Sub)
			{
				DGameStateChangeEventHandler d = (DGameStateChangeEventHandler)eventObject.func;
				CGameRoot.OnStateChange -= d;
			}
			// A token whose op is neither Add nor Sub changes nothing and still returns 0.
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_OnPreStateChange(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.EventObject eventObject = null;
			// Same userdata gate as OnStateChange. Only event tokens can be assigned to
			// OnPreStateChange.
			if (LuaInterface.LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				eventObject = (LuaInterface.EventObject)LuaInterface.ToLua.ToObject(L, 2);
			}
			else
			{
				result = LuaInterface.LuaDLL.luaL_throw(L, "The event 'CGameRoot.OnPreStateChange' can only appear on the left hand side of += or -= when used outside of the type 'CGameRoot'");
				return result;
			}
			// Add and Sub here change CGameRoot.OnPreStateChange, with the same duplicate and
			// missing-handler behavior as OnStateChange.
			if (eventObject.op == LuaInterface.EventOp.Add)
			{
				DGameStateChangeEventHandler value = (DGameStateChangeEventHandler)eventObject.func;
				CGameRoot.OnPreStateChange += value;
			}
			else if (eventObject.op == LuaInterface.EventOp.Sub)
			{
				DGameStateChangeEventHandler d = (DGameStateChangeEventHandler)eventObject.func;
				CGameRoot.OnPreStateChange -= d;
			}
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_OnPostStateChange(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.EventObject eventObject = null;
			// Same userdata gate, applied to OnPostStateChange.
			if (LuaInterface.LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				eventObject = (LuaInterface.EventObject)LuaInterface.ToLua.ToObject(L, 2);
			}
			else
			{
				result = LuaInterface.LuaDLL.luaL_throw(L, "The event 'CGameRoot.OnPostStateChange' can only appear on the left hand side of += or -= when used outside of the type 'CGameRoot'");
				return result;
			}
			// Add and Sub change CGameRoot.OnPostStateChange. Other op values fall through with no
			// change and return 0.
			if (eventObject.op == LuaInterface.EventOp.Add)
			{
				DGameStateChangeEventHandler value = (DGameStateChangeEventHandler)eventObject.func;
				CGameRoot.OnPostStateChange += value;
			}
			else if (eventObject.op == LuaInterface.EventOp.Sub)
			{
				DGameStateChangeEventHandler d = (DGameStateChangeEventHandler)eventObject.func;
				CGameRoot.OnPostStateChange -= d;
			}
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
}
