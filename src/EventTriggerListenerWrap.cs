/// <summary>
/// Exposes EventTriggerListener to a tolua Lua state, where Lua code reaches it only through the
/// static callbacks bound in Register. The function wrappers and op_Equality check the exact
/// argument count, read the listener and any argument off the Lua stack, call into C#, and return
/// how many values they pushed back. Each event is split into a getter and a setter. The getter
/// pushes a fresh EventObject tagged with the event's delegate type, and the setter takes an
/// EventObject whose op decides whether its delegate is added with += or removed with -=. Wrappers
/// with a try block turn a thrown exception into a Lua error through toluaL_exception. Register
/// must run on a state before Lua code can use any of these names.
/// </summary>
public class EventTriggerListenerWrap
{
    /// <summary>
    /// Every RegFunction and RegVar call is made between BeginClass and EndClass, so it attaches to
    /// this class's Lua table. A new binding placed after EndClass would not join the class.
    /// </summary>
    public static void Register(LuaInterface.LuaState L)
    {
        // EventTrigger is passed as the base type, which links the Lua class for
        // EventTriggerListener to the one for its parent type.
        L.BeginClass(typeof(EventTriggerListener), typeof(UnityEngine.EventSystems.EventTrigger), null);
        // Get is exposed as a Lua function, but its wrapper takes a GameObject rather than a
        // listener, so Lua calls it with a dot and one argument instead of a colon.
        L.RegFunction("Get", new LuaInterface.LuaCSFunction(EventTriggerListenerWrap.Get));
        L.RegFunction("OnPointerClick", new LuaInterface.LuaCSFunction(EventTriggerListenerWrap.OnPointerClick));
        // The Lua name "OnDrag" here is a method, while "onDrag" below is an event property. Lua
        // names are case sensitive, so the two never collide.
        L.RegFunction("OnDrag", new LuaInterface.LuaCSFunction(EventTriggerListenerWrap.OnDrag));
        L.RegFunction("OnPointerDown", new LuaInterface.LuaCSFunction(EventTriggerListenerWrap.OnPointerDown));
        L.RegFunction("OnPointerEnter", new LuaInterface.LuaCSFunction(EventTriggerListenerWrap.OnPointerEnter));
        L.RegFunction("OnPointerExit", new LuaInterface.LuaCSFunction(EventTriggerListenerWrap.OnPointerExit));
        L.RegFunction("OnPointerUp", new LuaInterface.LuaCSFunction(EventTriggerListenerWrap.OnPointerUp));
        L.RegFunction("OnBeginDrag", new LuaInterface.LuaCSFunction(EventTriggerListenerWrap.OnBeginDrag));
        L.RegFunction("OnEndDrag", new LuaInterface.LuaCSFunction(EventTriggerListenerWrap.OnEndDrag));
        // OnDestroy is bound as an ordinary function, so Lua can call it directly as well as
        // through the listener's own lifecycle.
        L.RegFunction("OnDestroy", new LuaInterface.LuaCSFunction(EventTriggerListenerWrap.OnDestroy));
        L.RegFunction("Clear", new LuaInterface.LuaCSFunction(EventTriggerListenerWrap.Clear));
        // The __eq metamethod routes Lua's == between two of these objects to op_Equality, which
        // uses UnityEngine.Object equality instead of userdata identity.
        L.RegFunction("__eq", new LuaInterface.LuaCSFunction(EventTriggerListenerWrap.op_Equality));
        // __tostring uses the library's shared ToLua.op_ToString rather than a function written
        // for this class.
        L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
        // Each RegVar pairs a getter with a setter. Reading listener.onClick in Lua calls the
        // getter, and assigning to it calls the setter, which is the only way Lua adds or removes
        // a handler.
        L.RegVar("onClick", new LuaInterface.LuaCSFunction(EventTriggerListenerWrap.get_onClick), new LuaInterface.LuaCSFunction(EventTriggerListenerWrap.set_onClick));
        L.RegVar("onDown", new LuaInterface.LuaCSFunction(EventTriggerListenerWrap.get_onDown), new LuaInterface.LuaCSFunction(EventTriggerListenerWrap.set_onDown));
        L.RegVar("onEnter", new LuaInterface.LuaCSFunction(EventTriggerListenerWrap.get_onEnter), new LuaInterface.LuaCSFunction(EventTriggerListenerWrap.set_onEnter));
        L.RegVar("onExit", new LuaInterface.LuaCSFunction(EventTriggerListenerWrap.get_onExit), new LuaInterface.LuaCSFunction(EventTriggerListenerWrap.set_onExit));
        L.RegVar("onUp", new LuaInterface.LuaCSFunction(EventTriggerListenerWrap.get_onUp), new LuaInterface.LuaCSFunction(EventTriggerListenerWrap.set_onUp));
        // onHover is registered like the others, but its getter and setter use a two-parameter
        // delegate type whose second argument is a bool.
        L.RegVar("onHover", new LuaInterface.LuaCSFunction(EventTriggerListenerWrap.get_onHover), new LuaInterface.LuaCSFunction(EventTriggerListenerWrap.set_onHover));
        L.RegVar("onDrag", new LuaInterface.LuaCSFunction(EventTriggerListenerWrap.get_onDrag), new LuaInterface.LuaCSFunction(EventTriggerListenerWrap.set_onDrag));
        L.RegVar("onBeginDragEvent", new LuaInterface.LuaCSFunction(EventTriggerListenerWrap.get_onBeginDragEvent), new LuaInterface.LuaCSFunction(EventTriggerListenerWrap.set_onBeginDragEvent));
        L.RegVar("onEndDragEvent", new LuaInterface.LuaCSFunction(EventTriggerListenerWrap.get_onEndDragEvent), new LuaInterface.LuaCSFunction(EventTriggerListenerWrap.set_onEndDragEvent));
        L.EndClass();
    }

    /// <summary>
    /// MonoPInvokeCallback marks the static method so native Lua code can call it back, which
    /// ahead-of-time compiled platforms need for a LuaCSFunction.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int Get(System.IntPtr L)
    {
        try
        {
            // Exactly one argument is required. A call with zero or two arguments raises a Lua
            // error before any object is touched.
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            // CheckObject with a type raises an error when slot 1 is not a GameObject. The thrown
            // exception is caught below and turned into a Lua error.
            UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
            EventTriggerListener o = EventTriggerListener.Get(arg0);
            // The listener is pushed as the single result, and returning 1 tells Lua how many
            // values are on the stack.
            LuaInterface.ToLua.Push(L, o);
            return 1;
        }
        catch (System.Exception e)
        {
            // Any exception from the checks or from EventTriggerListener.Get is converted into a
            // Lua error here, and its return value is handed straight back to Lua.
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int OnPointerClick(System.IntPtr L)
    {
        try
        {
            // Two slots are expected: the listener at index 1, which a colon call supplies, and
            // the PointerEventData at index 2. For example, listener:OnPointerClick(data) passes a
            // count of 2.
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            // The generic CheckObject rejects a slot 1 value that is not an EventTriggerListener,
            // so obj is typed before the call.
            EventTriggerListener obj = (EventTriggerListener)LuaInterface.ToLua.CheckObject<EventTriggerListener>(L, 1);
            UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaInterface.ToLua.CheckObject<UnityEngine.EventSystems.PointerEventData>(L, 2);
            obj.OnPointerClick(arg0);
            // Returning 0 tells Lua that no result values were pushed.
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int OnDrag(System.IntPtr L)
    {
        try
        {
            // The argument check and stack layout match OnPointerClick. Only the forwarded method
            // differs.
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            EventTriggerListener obj = (EventTriggerListener)LuaInterface.ToLua.CheckObject<EventTriggerListener>(L, 1);
            UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaInterface.ToLua.CheckObject<UnityEngine.EventSystems.PointerEventData>(L, 2);
            // This calls the listener's drag method directly. It does not touch the onDrag event
            // registered through RegVar.
            obj.OnDrag(arg0);
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int OnPointerDown(System.IntPtr L)
    {
        try
        {
            // The listener goes at index 1 and the event data at index 2. Any other argument count
            // raises a Lua error.
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            EventTriggerListener obj = (EventTriggerListener)LuaInterface.ToLua.CheckObject<EventTriggerListener>(L, 1);
            UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaInterface.ToLua.CheckObject<UnityEngine.EventSystems.PointerEventData>(L, 2);
            obj.OnPointerDown(arg0);
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int OnPointerEnter(System.IntPtr L)
    {
        try
        {
            // The layout is the same two-slot form: the listener is checked first and then the
            // PointerEventData.
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            EventTriggerListener obj = (EventTriggerListener)LuaInterface.ToLua.CheckObject<EventTriggerListener>(L, 1);
            UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaInterface.ToLua.CheckObject<UnityEngine.EventSystems.PointerEventData>(L, 2);
            obj.OnPointerEnter(arg0);
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int OnPointerExit(System.IntPtr L)
    {
        try
        {
            // A wrong type in either slot throws inside CheckObject, and the catch below reports
            // it as a Lua error.
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            EventTriggerListener obj = (EventTriggerListener)LuaInterface.ToLua.CheckObject<EventTriggerListener>(L, 1);
            UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaInterface.ToLua.CheckObject<UnityEngine.EventSystems.PointerEventData>(L, 2);
            obj.OnPointerExit(arg0);
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int OnPointerUp(System.IntPtr L)
    {
        try
        {
            // Both slots are checked before the listener method runs, so a bad argument never
            // reaches OnPointerUp.
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            EventTriggerListener obj = (EventTriggerListener)LuaInterface.ToLua.CheckObject<EventTriggerListener>(L, 1);
            UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaInterface.ToLua.CheckObject<UnityEngine.EventSystems.PointerEventData>(L, 2);
            obj.OnPointerUp(arg0);
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int OnBeginDrag(System.IntPtr L)
    {
        try
        {
            // The wrapper for the OnBeginDrag method is separate from the onBeginDragEvent
            // property. This one invokes the method with a PointerEventData.
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            EventTriggerListener obj = (EventTriggerListener)LuaInterface.ToLua.CheckObject<EventTriggerListener>(L, 1);
            UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaInterface.ToLua.CheckObject<UnityEngine.EventSystems.PointerEventData>(L, 2);
            obj.OnBeginDrag(arg0);
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int OnEndDrag(System.IntPtr L)
    {
        try
        {
            // This forwards to OnEndDrag with the same two-slot layout as the other pointer
            // wrappers.
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            EventTriggerListener obj = (EventTriggerListener)LuaInterface.ToLua.CheckObject<EventTriggerListener>(L, 1);
            UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaInterface.ToLua.CheckObject<UnityEngine.EventSystems.PointerEventData>(L, 2);
            obj.OnEndDrag(arg0);
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int OnDestroy(System.IntPtr L)
    {
        try
        {
            // Only the listener is expected here, so the count is 1. Passing extra arguments
            // raises an error instead of ignoring them.
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            EventTriggerListener obj = (EventTriggerListener)LuaInterface.ToLua.CheckObject<EventTriggerListener>(L, 1);
            // The wrapper calls OnDestroy as a plain method and pushes nothing back.
            obj.OnDestroy();
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int Clear(System.IntPtr L)
    {
        try
        {
            // Clear takes only the listener. Returning 0 means Lua receives no result.
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            EventTriggerListener obj = (EventTriggerListener)LuaInterface.ToLua.CheckObject<EventTriggerListener>(L, 1);
            obj.Clear();
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int op_Equality(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            // ToObject reads both slots without a type check, so the casts to UnityEngine.Object
            // do the checking. A value of another type throws InvalidCastException, which is
            // caught below.
            UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
            UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
            // This uses UnityEngine.Object's overloaded ==, under which an object that has been
            // destroyed compares equal to null.
            bool o = arg0 == arg1;
            // The comparison result is pushed as a Lua boolean, and returning 1 reports that
            // single result.
            LuaInterface.LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int get_onClick(System.IntPtr L)
    {
        // A new EventObject is built on each read and carries only the delegate type. It does not
        // hold the event's current handlers, so Lua cannot read or invoke onClick through it. This
        // getter has no try block.
        LuaInterface.ToLua.Push(L, new LuaInterface.EventObject(typeof(System.Action<UnityEngine.GameObject>)));
        return 1;
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int get_onDown(System.IntPtr L)
    {
        // The delegate type matches the one that set_onDown casts to, Action<GameObject>.
        LuaInterface.ToLua.Push(L, new LuaInterface.EventObject(typeof(System.Action<UnityEngine.GameObject>)));
        return 1;
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int get_onEnter(System.IntPtr L)
    {
        // onEnter handlers take one GameObject argument, so the EventObject is tagged with
        // Action<GameObject>.
        LuaInterface.ToLua.Push(L, new LuaInterface.EventObject(typeof(System.Action<UnityEngine.GameObject>)));
        return 1;
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int get_onExit(System.IntPtr L)
    {
        // This pushes a fresh EventObject for onExit, typed to match the cast in set_onExit.
        LuaInterface.ToLua.Push(L, new LuaInterface.EventObject(typeof(System.Action<UnityEngine.GameObject>)));
        return 1;
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int get_onUp(System.IntPtr L)
    {
        // The tag here is Action<GameObject>, which agrees with set_onUp.
        LuaInterface.ToLua.Push(L, new LuaInterface.EventObject(typeof(System.Action<UnityEngine.GameObject>)));
        return 1;
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int get_onHover(System.IntPtr L)
    {
        // The tag here is Action<GameObject, bool>, unlike most events in this class, so a Lua
        // handler for onHover is expected to take two parameters.
        LuaInterface.ToLua.Push(L, new LuaInterface.EventObject(typeof(System.Action<UnityEngine.GameObject, bool>)));
        return 1;
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int get_onDrag(System.IntPtr L)
    {
        // The onDrag event passes both the GameObject and the PointerEventData, so its tag is the
        // two-parameter Action type that set_onDrag casts to.
        LuaInterface.ToLua.Push(L, new LuaInterface.EventObject(typeof(System.Action<UnityEngine.GameObject, UnityEngine.EventSystems.PointerEventData>)));
        return 1;
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int get_onBeginDragEvent(System.IntPtr L)
    {
        // The Lua name onBeginDragEvent maps to the C# event of the same name, with a
        // one-parameter GameObject delegate.
        LuaInterface.ToLua.Push(L, new LuaInterface.EventObject(typeof(System.Action<UnityEngine.GameObject>)));
        return 1;
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int get_onEndDragEvent(System.IntPtr L)
    {
        // This matches the cast in set_onEndDragEvent, Action<GameObject>.
        LuaInterface.ToLua.Push(L, new LuaInterface.EventObject(typeof(System.Action<UnityEngine.GameObject>)));
        return 1;
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int set_onClick(System.IntPtr L)
    {
        try
        {
            // Slot 1 must be an EventTriggerListener. It is kept as object and cast at the point
            // of use.
            object o = LuaInterface.ToLua.CheckObject(L, 1, typeof(EventTriggerListener));
            LuaInterface.EventObject arg0 = null;

            // Only userdata passes this check. Assigning a plain Lua function or nil, as in
            // listener.onClick = function() end, takes the else branch.
            if (LuaInterface.LuaDLL.lua_isuserdata(L, 2) != 0)
            {
                // The userdata is cast to EventObject. If it is some other C# object the cast
                // throws, and the catch reports it as a Lua error.
                arg0 = (LuaInterface.EventObject)LuaInterface.ToLua.ToObject(L, 2);
            }
            else
            {
                // luaL_throw raises a Lua error with this message, and its return value is
                // returned so that the += and -= code below never runs.
                return LuaInterface.LuaDLL.luaL_throw(L, "The event 'EventTriggerListener.onClick' can only appear on the left hand side of += or -= when used outside of the type 'EventTriggerListener'");
            }

            // Only the Add and Sub ops change the event. Any other op value falls through, leaves
            // onClick as it was, and still returns 0.
            if (arg0.op == LuaInterface.EventOp.Add)
            {
                // func must be exactly Action<GameObject>. A handler built for another delegate
                // type fails this cast and becomes a Lua error.
                System.Action<UnityEngine.GameObject> ev = (System.Action<UnityEngine.GameObject>)arg0.func;
                ((EventTriggerListener)o).onClick += ev;
            }
            else if (arg0.op == LuaInterface.EventOp.Sub)
            {
                // Under standard delegate removal, -= drops the last matching occurrence of ev. If
                // ev was never added, onClick stays unchanged and no error is raised.
                System.Action<UnityEngine.GameObject> ev = (System.Action<UnityEngine.GameObject>)arg0.func;
                ((EventTriggerListener)o).onClick -= ev;
            }

            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int set_onDown(System.IntPtr L)
    {
        try
        {
            // The layout matches set_onClick: the listener is at index 1, and the EventObject with
            // its op and delegate is at index 2.
            object o = LuaInterface.ToLua.CheckObject(L, 1, typeof(EventTriggerListener));
            LuaInterface.EventObject arg0 = null;

            if (LuaInterface.LuaDLL.lua_isuserdata(L, 2) != 0)
            {
                arg0 = (LuaInterface.EventObject)LuaInterface.ToLua.ToObject(L, 2);
            }
            else
            {
                // A non-userdata value raises this error, which names onDown, so Lua sees which
                // event was misused.
                return LuaInterface.LuaDLL.luaL_throw(L, "The event 'EventTriggerListener.onDown' can only appear on the left hand side of += or -= when used outside of the type 'EventTriggerListener'");
            }

            // Add adds the delegate to onDown and Sub removes it. Other ops are ignored.
            if (arg0.op == LuaInterface.EventOp.Add)
            {
                System.Action<UnityEngine.GameObject> ev = (System.Action<UnityEngine.GameObject>)arg0.func;
                ((EventTriggerListener)o).onDown += ev;
            }
            else if (arg0.op == LuaInterface.EventOp.Sub)
            {
                // Removing a delegate that was never added leaves onDown unchanged.
                System.Action<UnityEngine.GameObject> ev = (System.Action<UnityEngine.GameObject>)arg0.func;
                ((EventTriggerListener)o).onDown -= ev;
            }

            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int set_onEnter(System.IntPtr L)
    {
        try
        {
            // The listener in slot 1 is type-checked before the event operand is examined.
            object o = LuaInterface.ToLua.CheckObject(L, 1, typeof(EventTriggerListener));
            LuaInterface.EventObject arg0 = null;

            if (LuaInterface.LuaDLL.lua_isuserdata(L, 2) != 0)
            {
                arg0 = (LuaInterface.EventObject)LuaInterface.ToLua.ToObject(L, 2);
            }
            else
            {
                return LuaInterface.LuaDLL.luaL_throw(L, "The event 'EventTriggerListener.onEnter' can only appear on the left hand side of += or -= when used outside of the type 'EventTriggerListener'");
            }

            // The op stored in the EventObject, not the assignment itself, decides between += and
            // -=.
            if (arg0.op == LuaInterface.EventOp.Add)
            {
                System.Action<UnityEngine.GameObject> ev = (System.Action<UnityEngine.GameObject>)arg0.func;
                ((EventTriggerListener)o).onEnter += ev;
            }
            else if (arg0.op == LuaInterface.EventOp.Sub)
            {
                System.Action<UnityEngine.GameObject> ev = (System.Action<UnityEngine.GameObject>)arg0.func;
                ((EventTriggerListener)o).onEnter -= ev;
            }

            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int set_onExit(System.IntPtr L)
    {
        try
        {
            // A value that is not an EventTriggerListener raises an error here, before slot 2 is
            // read.
            object o = LuaInterface.ToLua.CheckObject(L, 1, typeof(EventTriggerListener));
            LuaInterface.EventObject arg0 = null;

            if (LuaInterface.LuaDLL.lua_isuserdata(L, 2) != 0)
            {
                arg0 = (LuaInterface.EventObject)LuaInterface.ToLua.ToObject(L, 2);
            }
            else
            {
                return LuaInterface.LuaDLL.luaL_throw(L, "The event 'EventTriggerListener.onExit' can only appear on the left hand side of += or -= when used outside of the type 'EventTriggerListener'");
            }

            // Add or Sub selects the branch. Any other op changes nothing.
            if (arg0.op == LuaInterface.EventOp.Add)
            {
                System.Action<UnityEngine.GameObject> ev = (System.Action<UnityEngine.GameObject>)arg0.func;
                ((EventTriggerListener)o).onExit += ev;
            }
            else if (arg0.op == LuaInterface.EventOp.Sub)
            {
                System.Action<UnityEngine.GameObject> ev = (System.Action<UnityEngine.GameObject>)arg0.func;
                ((EventTriggerListener)o).onExit -= ev;
            }

            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int set_onUp(System.IntPtr L)
    {
        try
        {
            // The listener check comes first, so a wrong self argument fails before the event
            // operand is cast.
            object o = LuaInterface.ToLua.CheckObject(L, 1, typeof(EventTriggerListener));
            LuaInterface.EventObject arg0 = null;

            if (LuaInterface.LuaDLL.lua_isuserdata(L, 2) != 0)
            {
                arg0 = (LuaInterface.EventObject)LuaInterface.ToLua.ToObject(L, 2);
            }
            else
            {
                return LuaInterface.LuaDLL.luaL_throw(L, "The event 'EventTriggerListener.onUp' can only appear on the left hand side of += or -= when used outside of the type 'EventTriggerListener'");
            }

            // This follows the same add-or-remove choice as the other setters, applied to onUp.
            if (arg0.op == LuaInterface.EventOp.Add)
            {
                System.Action<UnityEngine.GameObject> ev = (System.Action<UnityEngine.GameObject>)arg0.func;
                ((EventTriggerListener)o).onUp += ev;
            }
            else if (arg0.op == LuaInterface.EventOp.Sub)
            {
                System.Action<UnityEngine.GameObject> ev = (System.Action<UnityEngine.GameObject>)arg0.func;
                ((EventTriggerListener)o).onUp -= ev;
            }

            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int set_onHover(System.IntPtr L)
    {
        try
        {
            // The steps match the other setters. Only the delegate type differs.
            object o = LuaInterface.ToLua.CheckObject(L, 1, typeof(EventTriggerListener));
            LuaInterface.EventObject arg0 = null;

            if (LuaInterface.LuaDLL.lua_isuserdata(L, 2) != 0)
            {
                arg0 = (LuaInterface.EventObject)LuaInterface.ToLua.ToObject(L, 2);
            }
            else
            {
                return LuaInterface.LuaDLL.luaL_throw(L, "The event 'EventTriggerListener.onHover' can only appear on the left hand side of += or -= when used outside of the type 'EventTriggerListener'");
            }

            if (arg0.op == LuaInterface.EventOp.Add)
            {
                // The cast targets Action<GameObject, bool>. A one-parameter Action<GameObject>
                // stored in func would throw here and surface as a Lua error.
                System.Action<UnityEngine.GameObject, bool> ev = (System.Action<UnityEngine.GameObject, bool>)arg0.func;
                ((EventTriggerListener)o).onHover += ev;
            }
            else if (arg0.op == LuaInterface.EventOp.Sub)
            {
                // The delegate removed must have the same two-parameter type as the one added, or
                // the cast fails first.
                System.Action<UnityEngine.GameObject, bool> ev = (System.Action<UnityEngine.GameObject, bool>)arg0.func;
                ((EventTriggerListener)o).onHover -= ev;
            }

            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int set_onDrag(System.IntPtr L)
    {
        try
        {
            // The listener in slot 1 is checked first. This setter changes the onDrag event, not
            // the OnDrag method registered earlier.
            object o = LuaInterface.ToLua.CheckObject(L, 1, typeof(EventTriggerListener));
            LuaInterface.EventObject arg0 = null;

            if (LuaInterface.LuaDLL.lua_isuserdata(L, 2) != 0)
            {
                arg0 = (LuaInterface.EventObject)LuaInterface.ToLua.ToObject(L, 2);
            }
            else
            {
                return LuaInterface.LuaDLL.luaL_throw(L, "The event 'EventTriggerListener.onDrag' can only appear on the left hand side of += or -= when used outside of the type 'EventTriggerListener'");
            }

            if (arg0.op == LuaInterface.EventOp.Add)
            {
                // func must be Action<GameObject, PointerEventData>, so Lua handlers for onDrag
                // receive the event data as a second value.
                System.Action<UnityEngine.GameObject, UnityEngine.EventSystems.PointerEventData> ev = (System.Action<UnityEngine.GameObject, UnityEngine.EventSystems.PointerEventData>)arg0.func;
                ((EventTriggerListener)o).onDrag += ev;
            }
            else if (arg0.op == LuaInterface.EventOp.Sub)
            {
                // The Sub branch casts to the same two-parameter type before removing the handler.
                System.Action<UnityEngine.GameObject, UnityEngine.EventSystems.PointerEventData> ev = (System.Action<UnityEngine.GameObject, UnityEngine.EventSystems.PointerEventData>)arg0.func;
                ((EventTriggerListener)o).onDrag -= ev;
            }

            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int set_onBeginDragEvent(System.IntPtr L)
    {
        try
        {
            // The listener in slot 1 is checked. The event is named onBeginDragEvent, which keeps
            // it apart from the OnBeginDrag method.
            object o = LuaInterface.ToLua.CheckObject(L, 1, typeof(EventTriggerListener));
            LuaInterface.EventObject arg0 = null;

            if (LuaInterface.LuaDLL.lua_isuserdata(L, 2) != 0)
            {
                arg0 = (LuaInterface.EventObject)LuaInterface.ToLua.ToObject(L, 2);
            }
            else
            {
                // The message names onBeginDragEvent, so an error from a direct assignment points
                // Lua at the right event.
                return LuaInterface.LuaDLL.luaL_throw(L, "The event 'EventTriggerListener.onBeginDragEvent' can only appear on the left hand side of += or -= when used outside of the type 'EventTriggerListener'");
            }

            if (arg0.op == LuaInterface.EventOp.Add)
            {
                // Add appends a one-parameter GameObject handler to onBeginDragEvent.
                System.Action<UnityEngine.GameObject> ev = (System.Action<UnityEngine.GameObject>)arg0.func;
                ((EventTriggerListener)o).onBeginDragEvent += ev;
            }
            else if (arg0.op == LuaInterface.EventOp.Sub)
            {
                System.Action<UnityEngine.GameObject> ev = (System.Action<UnityEngine.GameObject>)arg0.func;
                ((EventTriggerListener)o).onBeginDragEvent -= ev;
            }

            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int set_onEndDragEvent(System.IntPtr L)
    {
        try
        {
            // This is the final setter. It has the same stack layout as the others and targets
            // onEndDragEvent.
            object o = LuaInterface.ToLua.CheckObject(L, 1, typeof(EventTriggerListener));
            LuaInterface.EventObject arg0 = null;

            if (LuaInterface.LuaDLL.lua_isuserdata(L, 2) != 0)
            {
                arg0 = (LuaInterface.EventObject)LuaInterface.ToLua.ToObject(L, 2);
            }
            else
            {
                return LuaInterface.LuaDLL.luaL_throw(L, "The event 'EventTriggerListener.onEndDragEvent' can only appear on the left hand side of += or -= when used outside of the type 'EventTriggerListener'");
            }

            // Add adds the delegate and Sub removes it. Any other op returns 0 without touching
            // onEndDragEvent.
            if (arg0.op == LuaInterface.EventOp.Add)
            {
                System.Action<UnityEngine.GameObject> ev = (System.Action<UnityEngine.GameObject>)arg0.func;
                ((EventTriggerListener)o).onEndDragEvent += ev;
            }
            else if (arg0.op == LuaInterface.EventOp.Sub)
            {
                // Removal goes through delegate equality, so Lua must pass the same function it
                // added for -= to take effect.
                System.Action<UnityEngine.GameObject> ev = (System.Action<UnityEngine.GameObject>)arg0.func;
                ((EventTriggerListener)o).onEndDragEvent -= ev;
            }

            return 0;
        }
        catch (System.Exception e)
        {
            // Invalid casts and exceptions raised inside the event accessors both reach Lua as
            // errors through this call.
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
}
