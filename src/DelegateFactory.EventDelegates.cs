/*
 * Converts Lua callbacks into typed C# delegates for a fixed set of delegate types: Unity scene
 * and UI events, several System.Action forms, and game-defined handlers. Each delegate type gets
 * up to three members. A factory takes a LuaFunction, an optional LuaTable and a flag, and returns
 * a bound delegate. A checker asks LuaInterface.TypeChecker whether a Lua stack slot fits that
 * type. A pusher forwards a delegate to ToLua.Push. Every factory follows one pattern: a null
 * function yields a do-nothing delegate, and otherwise a per-type _Event wrapper is built and one
 * of its methods becomes the delegate target.
 */
using System;

public partial class DelegateFactory
{
    /// <summary>
    /// Builds an UnityAction&lt;Scene, LoadSceneMode&gt; from Lua and never returns null, because a
    /// null func yields an empty delegate that callers can subscribe without a null check. The flag
    /// decides whether self is kept; when flag is false, self is ignored even if it is non-null.
    /// </summary>
    public UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene, UnityEngine.SceneManagement.LoadSceneMode> UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_LoadSceneMode(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        if (func == null)
        {
            // The anonymous method discards both arguments and returns at once, so invoking the
            // result is harmless when no Lua function was supplied.
            UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene, UnityEngine.SceneManagement.LoadSceneMode> tmp = delegate (UnityEngine.SceneManagement.Scene param0, UnityEngine.SceneManagement.LoadSceneMode param1)
            {
                return;
            };

            return tmp;
        }

        // When flag is false, the wrapper holds only func and its Call method becomes the target.
        // When flag is true, the wrapper also holds self and CallWithSelf is bound instead.
        if (!flag)
        {
            UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_LoadSceneMode_Event target = new UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_LoadSceneMode_Event(func);

            // Assigning the method group creates a delegate whose Target is the wrapper object, so
            // the wrapper, and the func it was given, stays reachable for as long as the returned
            // delegate is held.
            UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene, UnityEngine.SceneManagement.LoadSceneMode> result = target.Call;
            // result.Method is the MethodInfo of Call. It is stored on the wrapper's method field
            // before the delegate leaves this method, so the field is already set by the time any
            // caller can invoke result.
            target.method = result.Method;
            return result;
        }
        else
        {
            // Uses the same wrapper type, but through the two-argument constructor, which also
            // receives self; a null self is passed through unchanged here.
            UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_LoadSceneMode_Event target = new UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_LoadSceneMode_Event(func, self);

            // This branch binds CallWithSelf rather than Call, so the MethodInfo recorded on the
            // next line differs from the one recorded in the flag-false branch.
            UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene, UnityEngine.SceneManagement.LoadSceneMode> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// Reports whether the Lua value at index pos of state L can serve as an UnityAction&lt;Scene,
    /// LoadSceneMode&gt;. It passes that closed generic type to TypeChecker.CheckDelegateType and
    /// returns the answer unchanged.
    /// </summary>
    bool Check_UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_LoadSceneMode(IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene, UnityEngine.SceneManagement.LoadSceneMode>), L, pos);
    }

    /// <summary>
    /// Places o on the Lua stack of L through ToLua.Push; the overload is picked at compile time
    /// from o's static delegate type.
    /// </summary>
    void Push_UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_LoadSceneMode(IntPtr L, UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene, UnityEngine.SceneManagement.LoadSceneMode> o)
    {
        LuaInterface.ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for the one-argument UnityAction&lt;Scene&gt;, with the same three cases as above: a
    /// null func gives a no-op, flag false binds Call, and flag true binds CallWithSelf with self
    /// kept.
    /// </summary>
    public UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene> UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        if (func == null)
        {
            // The single Scene argument is accepted and discarded.
            UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene> tmp = delegate (UnityEngine.SceneManagement.Scene param0)
            {
                return;
            };

            return tmp;
        }

        if (!flag)
        {
            UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_Event target = new UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_Event(func);

            UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene> result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_Event target = new UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_Event(func, self);

            UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// Checks the slot at pos against UnityAction&lt;Scene&gt;. The one-argument and two-argument
    /// UnityAction types are distinct types, so each one needs its own checker.
    /// </summary>
    bool Check_UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene(IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene>), L, pos);
    }

    /// <summary>
    /// Pushes an UnityAction&lt;Scene&gt; by forwarding the call; no conversion happens here.
    /// </summary>
    void Push_UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene(IntPtr L, UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene> o)
    {
        LuaInterface.ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for UnityAction&lt;Scene, Scene&gt;, whose two parameters share one type. Its
    /// wrapper class belongs to this exact pairing and cannot stand in for the Scene, LoadSceneMode
    /// wrapper.
    /// </summary>
    public UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene, UnityEngine.SceneManagement.Scene> UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_Scene(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        if (func == null)
        {
            // Both Scene arguments are ignored.
            UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene, UnityEngine.SceneManagement.Scene> tmp = delegate (UnityEngine.SceneManagement.Scene param0, UnityEngine.SceneManagement.Scene param1)
            {
                return;
            };

            return tmp;
        }

        if (!flag)
        {
            UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_Scene_Event target = new UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_Scene_Event(func);

            UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene, UnityEngine.SceneManagement.Scene> result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_Scene_Event target = new UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_Scene_Event(func, self);

            UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene, UnityEngine.SceneManagement.Scene> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// Delegate-type check for the two-Scene UnityAction at position pos of L.
    /// </summary>
    bool Check_UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_Scene(IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene, UnityEngine.SceneManagement.Scene>), L, pos);
    }

    /// <summary>
    /// Forwards a two-Scene UnityAction to ToLua.Push.
    /// </summary>
    void Push_UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_Scene(IntPtr L, UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene, UnityEngine.SceneManagement.Scene> o)
    {
        LuaInterface.ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for InputField.OnValidateInput. Among the factories here it is the only delegate
    /// type that returns a value (a char), so even its fallback must produce one.
    /// </summary>
    public UnityEngine.UI.InputField.OnValidateInput UnityEngine_UI_InputField_OnValidateInput(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        if (func == null)
        {
            // With no Lua function, every call ignores the string, int and char it receives and
            // returns the null character '\0'.
            UnityEngine.UI.InputField.OnValidateInput tmp = delegate (string param0, int param1, char param2)
            {
                return '\0';
            };

            return tmp;
        }

        if (!flag)
        {
            UnityEngine_UI_InputField_OnValidateInput_Event target = new UnityEngine_UI_InputField_OnValidateInput_Event(func);

            // Call must match OnValidateInput's signature, taking a string, an int and a char and
            // returning a char, or this method-group assignment would not compile.
            UnityEngine.UI.InputField.OnValidateInput result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            UnityEngine_UI_InputField_OnValidateInput_Event target = new UnityEngine_UI_InputField_OnValidateInput_Event(func, self);

            UnityEngine.UI.InputField.OnValidateInput result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// Checks position pos against the OnValidateInput delegate type nested in InputField.
    /// </summary>
    bool Check_UnityEngine_UI_InputField_OnValidateInput(IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(UnityEngine.UI.InputField.OnValidateInput), L, pos);
    }

    /// <summary>
    /// Pushes an OnValidateInput delegate to Lua.
    /// </summary>
    void Push_UnityEngine_UI_InputField_OnValidateInput(IntPtr L, UnityEngine.UI.InputField.OnValidateInput o)
    {
        LuaInterface.ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for System.Action&lt;float&gt;. For example, a null func gives a delegate that
    /// accepts 0.5f and does nothing. A non-null func with flag true gives a delegate bound to
    /// CallWithSelf on a wrapper holding both func and self.
    /// </summary>
    public System.Action<float> System_Action_float(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        if (func == null)
        {
            System.Action<float> tmp = delegate (float param0)
            {
                return;
            };

            return tmp;
        }

        if (!flag)
        {
            System_Action_float_Event target = new System_Action_float_Event(func);

            System.Action<float> result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            System_Action_float_Event target = new System_Action_float_Event(func, self);

            System.Action<float> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// Tests the slot at pos for compatibility with Action&lt;float&gt;.
    /// </summary>
    bool Check_System_Action_float(IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(System.Action<float>), L, pos);
    }

    /// <summary>
    /// Pushes an Action&lt;float&gt; onto L.
    /// </summary>
    void Push_System_Action_float(IntPtr L, System.Action<float> o)
    {
        LuaInterface.ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for Joystick.MoveHandler, a parameterless delegate, so its fallback takes no
    /// arguments and does nothing.
    /// </summary>
    public Joystick.MoveHandler Joystick_MoveHandler(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        if (func == null)
        {
            Joystick.MoveHandler tmp = delegate ()
            {
                return;
            };

            return tmp;
        }

        if (!flag)
        {
            // A new wrapper is created on every call to this factory. Two calls with the same func
            // therefore return delegates whose Target objects are different instances.
            Joystick_MoveHandler_Event target = new Joystick_MoveHandler_Event(func);

            Joystick.MoveHandler result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            Joystick_MoveHandler_Event target = new Joystick_MoveHandler_Event(func, self);

            Joystick.MoveHandler result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// Checks the slot at pos against Joystick.MoveHandler.
    /// </summary>
    bool Check_Joystick_MoveHandler(IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(Joystick.MoveHandler), L, pos);
    }

    /// <summary>
    /// Pushes a Joystick.MoveHandler onto L.
    /// </summary>
    void Push_Joystick_MoveHandler(IntPtr L, Joystick.MoveHandler o)
    {
        LuaInterface.ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for Joystick.MovingHandler, whose delegates receive a UnityEngine.Vector3; the no-op
    /// fallback discards that vector.
    /// </summary>
    public Joystick.MovingHandler Joystick_MovingHandler(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        if (func == null)
        {
            Joystick.MovingHandler tmp = delegate (UnityEngine.Vector3 param0)
            {
                return;
            };

            return tmp;
        }

        if (!flag)
        {
            Joystick_MovingHandler_Event target = new Joystick_MovingHandler_Event(func);

            // As in every factory here, the path without self binds Call.
            Joystick.MovingHandler result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            Joystick_MovingHandler_Event target = new Joystick_MovingHandler_Event(func, self);

            Joystick.MovingHandler result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// Checks whether position pos holds something usable as a Joystick.MovingHandler.
    /// </summary>
    bool Check_Joystick_MovingHandler(IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(Joystick.MovingHandler), L, pos);
    }

    /// <summary>
    /// Pushes a Joystick.MovingHandler onto L.
    /// </summary>
    void Push_Joystick_MovingHandler(IntPtr L, Joystick.MovingHandler o)
    {
        LuaInterface.ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for Action&lt;bool&gt;, with the same null, flag-false and flag-true cases as the
    /// factories above.
    /// </summary>
    public System.Action<bool> System_Action_bool(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        if (func == null)
        {
            System.Action<bool> tmp = delegate (bool param0)
            {
                return;
            };

            return tmp;
        }

        if (!flag)
        {
            // Only func reaches the wrapper on this path, so self is unused.
            System_Action_bool_Event target = new System_Action_bool_Event(func);

            System.Action<bool> result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            System_Action_bool_Event target = new System_Action_bool_Event(func, self);

            System.Action<bool> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// Checks the slot at pos against Action&lt;bool&gt;.
    /// </summary>
    bool Check_System_Action_bool(IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(System.Action<bool>), L, pos);
    }

    /// <summary>
    /// Pushes an Action&lt;bool&gt; onto L.
    /// </summary>
    void Push_System_Action_bool(IntPtr L, System.Action<bool> o)
    {
        LuaInterface.ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for Action&lt;object&gt;. Because the parameter type is object, the bound Call
    /// receives its argument typed as object whatever value the invoker passes.
    /// </summary>
    public System.Action<object> System_Action_object(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        if (func == null)
        {
            System.Action<object> tmp = delegate (object param0)
            {
                return;
            };

            return tmp;
        }

        if (!flag)
        {
            System_Action_object_Event target = new System_Action_object_Event(func);

            System.Action<object> result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            System_Action_object_Event target = new System_Action_object_Event(func, self);

            System.Action<object> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// Checks against Action&lt;object&gt;, which is a different type from Action&lt;bool&gt; or
    /// Action&lt;float&gt; even though they share one generic definition.
    /// </summary>
    bool Check_System_Action_object(IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(System.Action<object>), L, pos);
    }

    /// <summary>
    /// Pushes an Action&lt;object&gt; onto L.
    /// </summary>
    void Push_System_Action_object(IntPtr L, System.Action<object> o)
    {
        LuaInterface.ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for NetChannel.NetChannelReconnectHandler, whose delegates receive a NetChannel and
    /// an int.
    /// </summary>
    public NetChannel.NetChannelReconnectHandler NetChannel_NetChannelReconnectHandler(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        if (func == null)
        {
            // The fallback ignores both the channel and the int.
            NetChannel.NetChannelReconnectHandler tmp = delegate (NetChannel param0, int param1)
            {
                return;
            };

            return tmp;
        }

        if (!flag)
        {
            NetChannel_NetChannelReconnectHandler_Event target = new NetChannel_NetChannelReconnectHandler_Event(func);

            NetChannel.NetChannelReconnectHandler result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            NetChannel_NetChannelReconnectHandler_Event target = new NetChannel_NetChannelReconnectHandler_Event(func, self);

            // The self-bound variant; the wrapper built just above holds both func and self.
            NetChannel.NetChannelReconnectHandler result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// Checks position pos against NetChannel.NetChannelReconnectHandler.
    /// </summary>
    bool Check_NetChannel_NetChannelReconnectHandler(IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(NetChannel.NetChannelReconnectHandler), L, pos);
    }

    /// <summary>
    /// Pushes a NetChannelReconnectHandler onto L.
    /// </summary>
    void Push_NetChannel_NetChannelReconnectHandler(IntPtr L, NetChannel.NetChannelReconnectHandler o)
    {
        LuaInterface.ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for Action&lt;GameObject, bool&gt;; the fallback drops both the GameObject and the
    /// bool.
    /// </summary>
    public System.Action<UnityEngine.GameObject, bool> System_Action_UnityEngine_GameObject_bool(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        if (func == null)
        {
            System.Action<UnityEngine.GameObject, bool> tmp = delegate (UnityEngine.GameObject param0, bool param1)
            {
                return;
            };

            return tmp;
        }

        if (!flag)
        {
            // Wrapper built from func alone; its Call matches Action<GameObject, bool>.
            System_Action_UnityEngine_GameObject_bool_Event target = new System_Action_UnityEngine_GameObject_bool_Event(func);

            System.Action<UnityEngine.GameObject, bool> result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            System_Action_UnityEngine_GameObject_bool_Event target = new System_Action_UnityEngine_GameObject_bool_Event(func, self);

            System.Action<UnityEngine.GameObject, bool> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// Checks the slot at pos against Action&lt;GameObject, bool&gt;.
    /// </summary>
    bool Check_System_Action_UnityEngine_GameObject_bool(IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(System.Action<UnityEngine.GameObject, bool>), L, pos);
    }

    /// <summary>
    /// Pushes an Action&lt;GameObject, bool&gt; onto L.
    /// </summary>
    void Push_System_Action_UnityEngine_GameObject_bool(IntPtr L, System.Action<UnityEngine.GameObject, bool> o)
    {
        LuaInterface.ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for Action&lt;GameObject, PointerEventData&gt;, a pairing distinct from
    /// Action&lt;GameObject, bool&gt;, so it has its own wrapper type.
    /// </summary>
    public System.Action<UnityEngine.GameObject, UnityEngine.EventSystems.PointerEventData> System_Action_UnityEngine_GameObject_UnityEngine_EventSystems_PointerEventData(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        if (func == null)
        {
            // The fallback ignores the GameObject and the PointerEventData.
            System.Action<UnityEngine.GameObject, UnityEngine.EventSystems.PointerEventData> tmp = delegate (UnityEngine.GameObject param0, UnityEngine.EventSystems.PointerEventData param1)
            {
                return;
            };

            return tmp;
        }

        if (!flag)
        {
            System_Action_UnityEngine_GameObject_UnityEngine_EventSystems_PointerEventData_Event target = new System_Action_UnityEngine_GameObject_UnityEngine_EventSystems_PointerEventData_Event(func);

            System.Action<UnityEngine.GameObject, UnityEngine.EventSystems.PointerEventData> result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            System_Action_UnityEngine_GameObject_UnityEngine_EventSystems_PointerEventData_Event target = new System_Action_UnityEngine_GameObject_UnityEngine_EventSystems_PointerEventData_Event(func, self);

            System.Action<UnityEngine.GameObject, UnityEngine.EventSystems.PointerEventData> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// Checks the slot at pos against Action&lt;GameObject, PointerEventData&gt;.
    /// </summary>
    bool Check_System_Action_UnityEngine_GameObject_UnityEngine_EventSystems_PointerEventData(IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(System.Action<UnityEngine.GameObject, UnityEngine.EventSystems.PointerEventData>), L, pos);
    }

    /// <summary>
    /// Pushes an Action&lt;GameObject, PointerEventData&gt; onto L.
    /// </summary>
    void Push_System_Action_UnityEngine_GameObject_UnityEngine_EventSystems_PointerEventData(IntPtr L, System.Action<UnityEngine.GameObject, UnityEngine.EventSystems.PointerEventData> o)
    {
        LuaInterface.ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for DGameStateChangeEventHandler, whose delegates receive two EStateType values. It
    /// follows the same null, flag-false and flag-true cases.
    /// </summary>
    public DGameStateChangeEventHandler DGameStateChangeEventHandler(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        if (func == null)
        {
            // Both EStateType arguments are discarded.
            DGameStateChangeEventHandler tmp = delegate (EStateType param0, EStateType param1)
            {
                return;
            };

            return tmp;
        }

        if (!flag)
        {
            DGameStateChangeEventHandler_Event target = new DGameStateChangeEventHandler_Event(func);

            DGameStateChangeEventHandler result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            DGameStateChangeEventHandler_Event target = new DGameStateChangeEventHandler_Event(func, self);

            DGameStateChangeEventHandler result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// Checks position pos against DGameStateChangeEventHandler.
    /// </summary>
    bool Check_DGameStateChangeEventHandler(IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(DGameStateChangeEventHandler), L, pos);
    }

    /// <summary>
    /// Pushes a DGameStateChangeEventHandler onto L.
    /// </summary>
    void Push_DGameStateChangeEventHandler(IntPtr L, DGameStateChangeEventHandler o)
    {
        LuaInterface.ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for Hero.HeroItemHandler, whose delegates receive one Item.
    /// </summary>
    public Hero.HeroItemHandler Hero_HeroItemHandler(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        if (func == null)
        {
            // The Item argument is ignored.
            Hero.HeroItemHandler tmp = delegate (Item param0)
            {
                return;
            };

            return tmp;
        }

        if (!flag)
        {
            Hero_HeroItemHandler_Event target = new Hero_HeroItemHandler_Event(func);

            Hero.HeroItemHandler result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            Hero_HeroItemHandler_Event target = new Hero_HeroItemHandler_Event(func, self);

            Hero.HeroItemHandler result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// Checks the slot at pos against Hero.HeroItemHandler.
    /// </summary>
    bool Check_Hero_HeroItemHandler(IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(Hero.HeroItemHandler), L, pos);
    }

    /// <summary>
    /// Pushes a Hero.HeroItemHandler onto L.
    /// </summary>
    void Push_Hero_HeroItemHandler(IntPtr L, Hero.HeroItemHandler o)
    {
        LuaInterface.ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for Unit.UnitHandler, whose delegates receive one Unit.
    /// </summary>
    public Unit.UnitHandler Unit_UnitHandler(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        if (func == null)
        {
            Unit.UnitHandler tmp = delegate (Unit param0)
            {
                return;
            };

            return tmp;
        }

        if (!flag)
        {
            Unit_UnitHandler_Event target = new Unit_UnitHandler_Event(func);

            Unit.UnitHandler result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            Unit_UnitHandler_Event target = new Unit_UnitHandler_Event(func, self);

            // Binds CallWithSelf on a wrapper that received both func and self.
            Unit.UnitHandler result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// Checks the slot at pos against Unit.UnitHandler.
    /// </summary>
    bool Check_Unit_UnitHandler(IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(Unit.UnitHandler), L, pos);
    }

    /// <summary>
    /// Pushes a Unit.UnitHandler onto L.
    /// </summary>
    void Push_Unit_UnitHandler(IntPtr L, Unit.UnitHandler o)
    {
        LuaInterface.ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for Unit.UnitPositionChange, taking a Unit and an SVector3.
    /// UnitView.UnitPositionChange below is a separate delegate type with the same simple name,
    /// which is why both method names carry the owning type.
    /// </summary>
    public Unit.UnitPositionChange Unit_UnitPositionChange(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        if (func == null)
        {
            // Both the Unit and the SVector3 are ignored.
            Unit.UnitPositionChange tmp = delegate (Unit param0, SVector3 param1)
            {
                return;
            };

            return tmp;
        }

        if (!flag)
        {
            Unit_UnitPositionChange_Event target = new Unit_UnitPositionChange_Event(func);

            Unit.UnitPositionChange result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            Unit_UnitPositionChange_Event target = new Unit_UnitPositionChange_Event(func, self);

            Unit.UnitPositionChange result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// Checks against Unit.UnitPositionChange, not the UnitView delegate of the same simple name.
    /// </summary>
    bool Check_Unit_UnitPositionChange(IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(Unit.UnitPositionChange), L, pos);
    }

    /// <summary>
    /// Pushes a Unit.UnitPositionChange onto L.
    /// </summary>
    void Push_Unit_UnitPositionChange(IntPtr L, Unit.UnitPositionChange o)
    {
        LuaInterface.ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for UnitView.UnitPositionChange, whose delegates receive only a UnitView and no
    /// position value.
    /// </summary>
    public UnitView.UnitPositionChange UnitView_UnitPositionChange(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        if (func == null)
        {
            // The UnitView argument is discarded.
            UnitView.UnitPositionChange tmp = delegate (UnitView param0)
            {
                return;
            };

            return tmp;
        }

        if (!flag)
        {
            UnitView_UnitPositionChange_Event target = new UnitView_UnitPositionChange_Event(func);

            UnitView.UnitPositionChange result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            UnitView_UnitPositionChange_Event target = new UnitView_UnitPositionChange_Event(func, self);

            UnitView.UnitPositionChange result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// Checks position pos against UnitView.UnitPositionChange.
    /// </summary>
    bool Check_UnitView_UnitPositionChange(IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(UnitView.UnitPositionChange), L, pos);
    }

    /// <summary>
    /// Pushes a UnitView.UnitPositionChange onto L.
    /// </summary>
    void Push_UnitView_UnitPositionChange(IntPtr L, UnitView.UnitPositionChange o)
    {
        LuaInterface.ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for UnitMove.UnitMoveHandler, a parameterless delegate like Joystick.MoveHandler but
    /// of a different type, so the two are not interchangeable.
    /// </summary>
    public UnitMove.UnitMoveHandler UnitMove_UnitMoveHandler(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        if (func == null)
        {
            UnitMove.UnitMoveHandler tmp = delegate ()
            {
                return;
            };

            return tmp;
        }

        if (!flag)
        {
            UnitMove_UnitMoveHandler_Event target = new UnitMove_UnitMoveHandler_Event(func);

            // Call here must take no arguments to match UnitMoveHandler.
            UnitMove.UnitMoveHandler result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            UnitMove_UnitMoveHandler_Event target = new UnitMove_UnitMoveHandler_Event(func, self);

            UnitMove.UnitMoveHandler result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// Checks the slot at pos against UnitMove.UnitMoveHandler.
    /// </summary>
    bool Check_UnitMove_UnitMoveHandler(IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(UnitMove.UnitMoveHandler), L, pos);
    }

    /// <summary>
    /// Pushes a UnitMove.UnitMoveHandler onto L.
    /// </summary>
    void Push_UnitMove_UnitMoveHandler(IntPtr L, UnitMove.UnitMoveHandler o)
    {
        LuaInterface.ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for UnitAttack.UnitAttackHandler, whose delegates receive a Skill.
    /// </summary>
    public UnitAttack.UnitAttackHandler UnitAttack_UnitAttackHandler(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        if (func == null)
        {
            // The Skill argument is ignored.
            UnitAttack.UnitAttackHandler tmp = delegate (Skill param0)
            {
                return;
            };

            return tmp;
        }

        if (!flag)
        {
            UnitAttack_UnitAttackHandler_Event target = new UnitAttack_UnitAttackHandler_Event(func);

            UnitAttack.UnitAttackHandler result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            UnitAttack_UnitAttackHandler_Event target = new UnitAttack_UnitAttackHandler_Event(func, self);

            // The flag-true path stores self in the wrapper and binds CallWithSelf, recording its
            // MethodInfo next.
            UnitAttack.UnitAttackHandler result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// Checks the slot at pos against UnitAttack.UnitAttackHandler.
    /// </summary>
    bool Check_UnitAttack_UnitAttackHandler(IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(UnitAttack.UnitAttackHandler), L, pos);
    }
}
