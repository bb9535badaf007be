/*
 * Builds C# delegates that run Lua functions, and checks and pushes delegates on the Lua stack.
 * Each factory method returns a do-nothing delegate when func is null; that delegate returns the
 * default of its result type. Otherwise the method wraps func, plus self when flag is set, in the
 * matching nested LuaDelegate subclass and returns that object's Call or CallWithSelf as the
 * delegate. Call passes the delegate's arguments straight to Lua, and CallWithSelf puts the self
 * table first. Results come back through func.Invoke, whose last type argument is the result type.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

/// <summary>
/// The rest of the generated DelegateFactory: the head (DelegateCreate, dict, factory), the factory,
/// Check_ and Push_ methods that the other parts lack, and one *_Event class per delegate type, whose
/// Call / CallWithSelf run the Lua function (with self first).
/// </summary>
public partial class DelegateFactory
{
    /// <summary>
    /// The signature every factory method here matches: the Lua function, the table passed as the
    /// first Lua argument when flag is true, and the flag that chooses CallWithSelf over Call.
    /// </summary>
    public delegate Delegate DelegateCreate(LuaFunction func, LuaTable self, bool flag);

    /// <summary>
    /// Static, so it is one map from delegate Type to its DelegateCreate, shared by every caller in
    /// the process.
    /// </summary>
    public static Dictionary<Type, DelegateCreate> dict = new Dictionary<Type, DelegateCreate>();
    /// <summary>
    /// The single instance held by the class. The factory, Check_ and Push_ methods are instance
    /// members, so they can only be reached through an object such as this one.
    /// </summary>
    static DelegateFactory factory = new DelegateFactory();

    /// <summary>
    /// Wraps a parameterless Lua function as System.Action. With flag false the delegate is
    /// target.Call, which runs func with no arguments. With flag true it is target.CallWithSelf,
    /// which runs func(self), the call a Lua method defined with ':' expects.
    /// </summary>
    public System.Action System_Action(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // A null func still yields a callable delegate, so callers need no null check;
            // invoking it does nothing and never touches Lua.
            System.Action fn = () => { };
            return fn;
        }

        // The two-argument constructor also stores self for CallWithSelf. The one-argument form
        // passes only func, and Call never reads self.
        System_Action_Event target = flag ? new System_Action_Event(func, self) : new System_Action_Event(func);
        // The cast on the CallWithSelf branch gives the conditional expression a delegate type,
        // since two bare method groups have none. Both branches then convert to System.Action.
        System.Action d = flag ? (System.Action)target.CallWithSelf : target.Call;
        // Records on the wrapper which of its two methods the delegate is bound to, taken from the
        // delegate itself.
        target.method = d.Method;
        return d;
    }

    /// <summary>
    /// True when ToLua's TypeChecker accepts the Lua value at stack index pos as a System.Action.
    /// </summary>
    bool Check_System_Action(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Action), L, pos);
    }

    /// <summary>
    /// Pushes the C# delegate onto the Lua stack; ToLua.Push decides how it is represented there.
    /// </summary>
    void Push_System_Action(IntPtr L, System.Action o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// The same pattern for UnityAction, the parameterless delegate that UnityEvent listeners use.
    /// Call runs func with no arguments, and CallWithSelf runs func(self).
    /// </summary>
    public UnityEngine.Events.UnityAction UnityEngine_Events_UnityAction(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // When func is null, the listener exists but does nothing.
            UnityEngine.Events.UnityAction fn = () => { };
            return fn;
        }

        UnityEngine_Events_UnityAction_Event target = flag ? new UnityEngine_Events_UnityAction_Event(func, self) : new UnityEngine_Events_UnityAction_Event(func);
        UnityEngine.Events.UnityAction d = flag ? (UnityEngine.Events.UnityAction)target.CallWithSelf : target.Call;
        target.method = d.Method;
        return d;
    }

    bool Check_UnityEngine_Events_UnityAction(IntPtr L, int pos)
    {
        // Checks against UnityAction specifically, so a Lua value that fits System.Action is
        // judged separately.
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Events.UnityAction), L, pos);
    }

    void Push_UnityEngine_Events_UnityAction(IntPtr L, UnityEngine.Events.UnityAction o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Wraps a Lua function as Predicate&lt;int&gt;. Its Lua return value is read back as bool
    /// through Invoke&lt;int, bool&gt;, or through Invoke&lt;LuaTable, int, bool&gt; when self goes
    /// first.
    /// </summary>
    public System.Predicate<System.Int32> System_Predicate_int(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // With no func every value fails: default(bool) is false, so List<int>.Find with this
            // predicate gives 0 and Exists gives false.
            System.Predicate<System.Int32> fn = (param0) => { return default(bool); };
            return fn;
        }

        System_Predicate_int_Event target = flag ? new System_Predicate_int_Event(func, self) : new System_Predicate_int_Event(func);
        System.Predicate<System.Int32> d = flag ? (System.Predicate<System.Int32>)target.CallWithSelf : target.Call;
        target.method = d.Method;
        return d;
    }

    bool Check_System_Predicate_int(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Predicate<System.Int32>), L, pos);
    }

    void Push_System_Predicate_int(IntPtr L, System.Predicate<System.Int32> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Action&lt;int&gt;: the int is the only Lua argument, or the second one after self when flag
    /// is set. For example, invoking with 7 runs func(7) or func(self, 7).
    /// </summary>
    public System.Action<System.Int32> System_Action_int(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            System.Action<System.Int32> fn = (param0) => { };
            return fn;
        }

        System_Action_int_Event target = flag ? new System_Action_int_Event(func, self) : new System_Action_int_Event(func);
        System.Action<System.Int32> d = flag ? (System.Action<System.Int32>)target.CallWithSelf : target.Call;
        target.method = d.Method;
        return d;
    }

    bool Check_System_Action_int(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Action<System.Int32>), L, pos);
    }

    void Push_System_Action_int(IntPtr L, System.Action<System.Int32> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Matches onLoaded in CResourceSys.Load. A Lua function passed through here receives the
    /// loaded asset, or null when the bundle cannot be found.
    /// </summary>
    public System.Action<UnityEngine.Object> System_Action_UnityEngine_Object(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            System.Action<UnityEngine.Object> fn = (param0) => { };
            return fn;
        }

        // Builds the wrapper first, so that the bound method below is one of its instance methods
        // and carries func and self with it.
        System_Action_UnityEngine_Object_Event target = flag ? new System_Action_UnityEngine_Object_Event(func, self) : new System_Action_UnityEngine_Object_Event(func);
        System.Action<UnityEngine.Object> d = flag ? (System.Action<UnityEngine.Object>)target.CallWithSelf : target.Call;
        target.method = d.Method;
        return d;
    }

    bool Check_System_Action_UnityEngine_Object(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Action<UnityEngine.Object>), L, pos);
    }

    void Push_System_Action_UnityEngine_Object(IntPtr L, System.Action<UnityEngine.Object> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Action&lt;GameObject&gt;: the GameObject is passed to Lua unchanged, after self when flag is
    /// set.
    /// </summary>
    public System.Action<UnityEngine.GameObject> System_Action_UnityEngine_GameObject(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            System.Action<UnityEngine.GameObject> fn = (param0) => { };
            return fn;
        }

        System_Action_UnityEngine_GameObject_Event target = flag ? new System_Action_UnityEngine_GameObject_Event(func, self) : new System_Action_UnityEngine_GameObject_Event(func);
        System.Action<UnityEngine.GameObject> d = flag ? (System.Action<UnityEngine.GameObject>)target.CallWithSelf : target.Call;
        target.method = d.Method;
        return d;
    }

    bool Check_System_Action_UnityEngine_GameObject(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Action<UnityEngine.GameObject>), L, pos);
    }

    void Push_System_Action_UnityEngine_GameObject(IntPtr L, System.Action<UnityEngine.GameObject> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Comparison&lt;int&gt; for sorting from Lua, with the Lua result returned as an int. For
    /// example, a Lua function returning a - b sorts ascending: comparing 3 with 5 gives -2, so 3
    /// comes first.
    /// </summary>
    public System.Comparison<System.Int32> System_Comparison_int(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // With no func every pair compares as 0, meaning equal.
            System.Comparison<System.Int32> fn = (param0, param1) => { return default(int); };
            return fn;
        }

        // With flag true, a Lua comparer declared as function T:cmp(a, b) receives the self table
        // as T.
        System_Comparison_int_Event target = flag ? new System_Comparison_int_Event(func, self) : new System_Comparison_int_Event(func);
        System.Comparison<System.Int32> d = flag ? (System.Comparison<System.Int32>)target.CallWithSelf : target.Call;
        target.method = d.Method;
        return d;
    }

    bool Check_System_Comparison_int(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Comparison<System.Int32>), L, pos);
    }

    void Push_System_Comparison_int(IntPtr L, System.Comparison<System.Int32> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Func&lt;int, int&gt;: one int goes in and an int comes back, through Invoke&lt;int, int&gt;
    /// or, with self, through Invoke&lt;LuaTable, int, int&gt;.
    /// </summary>
    public System.Func<System.Int32, System.Int32> System_Func_int_int(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // With no func, every input maps to 0.
            System.Func<System.Int32, System.Int32> fn = (param0) => { return default(int); };
            return fn;
        }

        System_Func_int_int_Event target = flag ? new System_Func_int_int_Event(func, self) : new System_Func_int_int_Event(func);
        System.Func<System.Int32, System.Int32> d = flag ? (System.Func<System.Int32, System.Int32>)target.CallWithSelf : target.Call;
        target.method = d.Method;
        return d;
    }

    bool Check_System_Func_int_int(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Func<System.Int32, System.Int32>), L, pos);
    }

    void Push_System_Func_int_int(IntPtr L, System.Func<System.Int32, System.Int32> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// MsgRecvCallback takes an object and a byte array, which reach Lua in that order after the
    /// optional self.
    /// </summary>
    public MsgRecvCallback MsgRecvCallback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            MsgRecvCallback fn = (param0, param1) => { };
            return fn;
        }

        MsgRecvCallback_Event target = flag ? new MsgRecvCallback_Event(func, self) : new MsgRecvCallback_Event(func);
        MsgRecvCallback d = flag ? (MsgRecvCallback)target.CallWithSelf : target.Call;
        target.method = d.Method;
        return d;
    }

    bool Check_MsgRecvCallback(IntPtr L, int pos)
    {
        // Asks TypeChecker about MsgRecvCallback itself, a game delegate type rather than a
        // library one.
        return TypeChecker.CheckDelegateType(typeof(MsgRecvCallback), L, pos);
    }

    void Push_MsgRecvCallback(IntPtr L, MsgRecvCallback o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// EventHandler here is the delegate taking an int and an object, as the Call of
    /// EventHandler_Event shows; it is not System.EventHandler with a sender and EventArgs.
    /// </summary>
    public EventHandler EventHandler(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            EventHandler fn = (param0, param1) => { };
            return fn;
        }

        EventHandler_Event target = flag ? new EventHandler_Event(func, self) : new EventHandler_Event(func);
        EventHandler d = flag ? (EventHandler)target.CallWithSelf : target.Call;
        target.method = d.Method;
        return d;
    }

    bool Check_EventHandler(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(EventHandler), L, pos);
    }

    void Push_EventHandler(IntPtr L, EventHandler o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// DOTween getter for float: the Lua function returns the current value, which is read back as
    /// System.Single.
    /// </summary>
    public DG.Tweening.Core.DOGetter<System.Single> DG_Tweening_Core_DOGetter_float(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // With no func, the getter always reports 0.
            DG.Tweening.Core.DOGetter<System.Single> fn = () => { return default(System.Single); };
            return fn;
        }

        DG_Tweening_Core_DOGetter_float_Event target = flag ? new DG_Tweening_Core_DOGetter_float_Event(func, self) : new DG_Tweening_Core_DOGetter_float_Event(func);
        DG.Tweening.Core.DOGetter<System.Single> d = flag ? (DG.Tweening.Core.DOGetter<System.Single>)target.CallWithSelf : target.Call;
        target.method = d.Method;
        return d;
    }

    bool Check_DG_Tweening_Core_DOGetter_float(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<System.Single>), L, pos);
    }

    void Push_DG_Tweening_Core_DOGetter_float(IntPtr L, DG.Tweening.Core.DOGetter<System.Single> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// DOTween setter for float: each value handed to the setter is passed on to Lua.
    /// </summary>
    public DG.Tweening.Core.DOSetter<System.Single> DG_Tweening_Core_DOSetter_float(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // With no func, the values are dropped.
            DG.Tweening.Core.DOSetter<System.Single> fn = (param0) => { };
            return fn;
        }

        DG_Tweening_Core_DOSetter_float_Event target = flag ? new DG_Tweening_Core_DOSetter_float_Event(func, self) : new DG_Tweening_Core_DOSetter_float_Event(func);
        DG.Tweening.Core.DOSetter<System.Single> d = flag ? (DG.Tweening.Core.DOSetter<System.Single>)target.CallWithSelf : target.Call;
        target.method = d.Method;
        return d;
    }

    bool Check_DG_Tweening_Core_DOSetter_float(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<System.Single>), L, pos);
    }

    void Push_DG_Tweening_Core_DOSetter_float(IntPtr L, DG.Tweening.Core.DOSetter<System.Single> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Getter for double, read back through Invoke&lt;System.Double&gt;.
    /// </summary>
    public DG.Tweening.Core.DOGetter<System.Double> DG_Tweening_Core_DOGetter_double(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOGetter<System.Double> fn = () => { return default(System.Double); };
            return fn;
        }

        DG_Tweening_Core_DOGetter_double_Event target = flag ? new DG_Tweening_Core_DOGetter_double_Event(func, self) : new DG_Tweening_Core_DOGetter_double_Event(func);
        DG.Tweening.Core.DOGetter<System.Double> d = flag ? (DG.Tweening.Core.DOGetter<System.Double>)target.CallWithSelf : target.Call;
        target.method = d.Method;
        return d;
    }

    bool Check_DG_Tweening_Core_DOGetter_double(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<System.Double>), L, pos);
    }

    void Push_DG_Tweening_Core_DOGetter_double(IntPtr L, DG.Tweening.Core.DOGetter<System.Double> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Setter for double; the value goes to Lua unchanged, after self when flag is set.
    /// </summary>
    public DG.Tweening.Core.DOSetter<System.Double> DG_Tweening_Core_DOSetter_double(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOSetter<System.Double> fn = (param0) => { };
            return fn;
        }

        DG_Tweening_Core_DOSetter_double_Event target = flag ? new DG_Tweening_Core_DOSetter_double_Event(func, self) : new DG_Tweening_Core_DOSetter_double_Event(func);
        DG.Tweening.Core.DOSetter<System.Double> d = flag ? (DG.Tweening.Core.DOSetter<System.Double>)target.CallWithSelf : target.Call;
        target.method = d.Method;
        return d;
    }

    bool Check_DG_Tweening_Core_DOSetter_double(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<System.Double>), L, pos);
    }

    void Push_DG_Tweening_Core_DOSetter_double(IntPtr L, DG.Tweening.Core.DOSetter<System.Double> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Getter for int: Invoke&lt;System.Int32&gt; converts the Lua number to an int.
    /// </summary>
    public DG.Tweening.Core.DOGetter<System.Int32> DG_Tweening_Core_DOGetter_int(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOGetter<System.Int32> fn = () => { return default(System.Int32); };
            return fn;
        }

        DG_Tweening_Core_DOGetter_int_Event target = flag ? new DG_Tweening_Core_DOGetter_int_Event(func, self) : new DG_Tweening_Core_DOGetter_int_Event(func);
        DG.Tweening.Core.DOGetter<System.Int32> d = flag ? (DG.Tweening.Core.DOGetter<System.Int32>)target.CallWithSelf : target.Call;
        target.method = d.Method;
        return d;
    }

    bool Check_DG_Tweening_Core_DOGetter_int(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<System.Int32>), L, pos);
    }

    void Push_DG_Tweening_Core_DOGetter_int(IntPtr L, DG.Tweening.Core.DOGetter<System.Int32> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Setter for int: with flag set, Lua receives (self, value).
    /// </summary>
    public DG.Tweening.Core.DOSetter<System.Int32> DG_Tweening_Core_DOSetter_int(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOSetter<System.Int32> fn = (param0) => { };
            return fn;
        }

        DG_Tweening_Core_DOSetter_int_Event target = flag ? new DG_Tweening_Core_DOSetter_int_Event(func, self) : new DG_Tweening_Core_DOSetter_int_Event(func);
        DG.Tweening.Core.DOSetter<System.Int32> d = flag ? (DG.Tweening.Core.DOSetter<System.Int32>)target.CallWithSelf : target.Call;
        target.method = d.Method;
        return d;
    }

    bool Check_DG_Tweening_Core_DOSetter_int(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<System.Int32>), L, pos);
    }

    void Push_DG_Tweening_Core_DOSetter_int(IntPtr L, DG.Tweening.Core.DOSetter<System.Int32> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Getter for uint, read back through Invoke&lt;System.UInt32&gt;.
    /// </summary>
    public DG.Tweening.Core.DOGetter<System.UInt32> DG_Tweening_Core_DOGetter_uint(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOGetter<System.UInt32> fn = () => { return default(System.UInt32); };
            return fn;
        }

        DG_Tweening_Core_DOGetter_uint_Event target = flag ? new DG_Tweening_Core_DOGetter_uint_Event(func, self) : new DG_Tweening_Core_DOGetter_uint_Event(func);
        DG.Tweening.Core.DOGetter<System.UInt32> d = flag ? (DG.Tweening.Core.DOGetter<System.UInt32>)target.CallWithSelf : target.Call;
        target.method = d.Method;
        return d;
    }

    bool Check_DG_Tweening_Core_DOGetter_uint(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<System.UInt32>), L, pos);
    }

    void Push_DG_Tweening_Core_DOGetter_uint(IntPtr L, DG.Tweening.Core.DOGetter<System.UInt32> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Setter for uint; the value is the only argument besides the optional self.
    /// </summary>
    public DG.Tweening.Core.DOSetter<System.UInt32> DG_Tweening_Core_DOSetter_uint(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOSetter<System.UInt32> fn = (param0) => { };
            return fn;
        }

        DG_Tweening_Core_DOSetter_uint_Event target = flag ? new DG_Tweening_Core_DOSetter_uint_Event(func, self) : new DG_Tweening_Core_DOSetter_uint_Event(func);
        DG.Tweening.Core.DOSetter<System.UInt32> d = flag ? (DG.Tweening.Core.DOSetter<System.UInt32>)target.CallWithSelf : target.Call;
        target.method = d.Method;
        return d;
    }

    bool Check_DG_Tweening_Core_DOSetter_uint(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<System.UInt32>), L, pos);
    }

    void Push_DG_Tweening_Core_DOSetter_uint(IntPtr L, DG.Tweening.Core.DOSetter<System.UInt32> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Getter for long, read back through Invoke&lt;System.Int64&gt;.
    /// </summary>
    public DG.Tweening.Core.DOGetter<System.Int64> DG_Tweening_Core_DOGetter_long(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOGetter<System.Int64> fn = () => { return default(System.Int64); };
            return fn;
        }

        DG_Tweening_Core_DOGetter_long_Event target = flag ? new DG_Tweening_Core_DOGetter_long_Event(func, self) : new DG_Tweening_Core_DOGetter_long_Event(func);
        DG.Tweening.Core.DOGetter<System.Int64> d = flag ? (DG.Tweening.Core.DOGetter<System.Int64>)target.CallWithSelf : target.Call;
        target.method = d.Method;
        return d;
    }

    bool Check_DG_Tweening_Core_DOGetter_long(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<System.Int64>), L, pos);
    }

    void Push_DG_Tweening_Core_DOGetter_long(IntPtr L, DG.Tweening.Core.DOGetter<System.Int64> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Pushes a DOGetter&lt;ColorWrapper&gt; onto the Lua stack in the way ToLua.Push represents
    /// delegates.
    /// </summary>
    void Push_DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_ColorWrapper(IntPtr L, DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.ColorWrapper> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// DOTween setter for ColorWrapper: the wrapper value is handed to Lua as it is.
    /// </summary>
    public DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.ColorWrapper> DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_ColorWrapper(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.ColorWrapper> fn = (param0) => { };
            return fn;
        }

        DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_ColorWrapper_Event target = flag ? new DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_ColorWrapper_Event(func, self) : new DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_ColorWrapper_Event(func);
        DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.ColorWrapper> d = flag ? (DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.ColorWrapper>)target.CallWithSelf : target.Call;
        target.method = d.Method;
        return d;
    }

    bool Check_DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_ColorWrapper(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.ColorWrapper>), L, pos);
    }

    void Push_DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_ColorWrapper(IntPtr L, DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.ColorWrapper> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Getter for Rect. With no func it returns default(Rect), with all four values zero.
    /// </summary>
    public DG.Tweening.Core.DOGetter<UnityEngine.Rect> DG_Tweening_Core_DOGetter_UnityEngine_Rect(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOGetter<UnityEngine.Rect> fn = () => { return default(UnityEngine.Rect); };
            return fn;
        }

        DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event target = flag ? new DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event(func, self) : new DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event(func);
        DG.Tweening.Core.DOGetter<UnityEngine.Rect> d = flag ? (DG.Tweening.Core.DOGetter<UnityEngine.Rect>)target.CallWithSelf : target.Call;
        target.method = d.Method;
        return d;
    }

    bool Check_DG_Tweening_Core_DOGetter_UnityEngine_Rect(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Rect>), L, pos);
    }

    void Push_DG_Tweening_Core_DOGetter_UnityEngine_Rect(IntPtr L, DG.Tweening.Core.DOGetter<UnityEngine.Rect> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Setter for Rect: the Rect struct is passed to Lua.
    /// </summary>
    public DG.Tweening.Core.DOSetter<UnityEngine.Rect> DG_Tweening_Core_DOSetter_UnityEngine_Rect(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOSetter<UnityEngine.Rect> fn = (param0) => { };
            return fn;
        }

        DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event target = flag ? new DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event(func, self) : new DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event(func);
        DG.Tweening.Core.DOSetter<UnityEngine.Rect> d = flag ? (DG.Tweening.Core.DOSetter<UnityEngine.Rect>)target.CallWithSelf : target.Call;
        target.method = d.Method;
        return d;
    }

    bool Check_DG_Tweening_Core_DOSetter_UnityEngine_Rect(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Rect>), L, pos);
    }

    void Push_DG_Tweening_Core_DOSetter_UnityEngine_Rect(IntPtr L, DG.Tweening.Core.DOSetter<UnityEngine.Rect> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Getter for RectOffset. RectOffset is a class, so the default returned without a func is
    /// null.
    /// </summary>
    public DG.Tweening.Core.DOGetter<UnityEngine.RectOffset> DG_Tweening_Core_DOGetter_UnityEngine_RectOffset(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOGetter<UnityEngine.RectOffset> fn = () => { return default(UnityEngine.RectOffset); };
            return fn;
        }

        DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event target = flag ? new DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event(func, self) : new DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event(func);
        DG.Tweening.Core.DOGetter<UnityEngine.RectOffset> d = flag ? (DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>)target.CallWithSelf : target.Call;
        target.method = d.Method;
        return d;
    }

    bool Check_DG_Tweening_Core_DOGetter_UnityEngine_RectOffset(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>), L, pos);
    }

    void Push_DG_Tweening_Core_DOGetter_UnityEngine_RectOffset(IntPtr L, DG.Tweening.Core.DOGetter<UnityEngine.RectOffset> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Setter for RectOffset: the object reference is passed to Lua.
    /// </summary>
    public DG.Tweening.Core.DOSetter<UnityEngine.RectOffset> DG_Tweening_Core_DOSetter_UnityEngine_RectOffset(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOSetter<UnityEngine.RectOffset> fn = (param0) => { };
            return fn;
        }

        DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event target = flag ? new DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event(func, self) : new DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event(func);
        DG.Tweening.Core.DOSetter<UnityEngine.RectOffset> d = flag ? (DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>)target.CallWithSelf : target.Call;
        target.method = d.Method;
        return d;
    }

    bool Check_DG_Tweening_Core_DOSetter_UnityEngine_RectOffset(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>), L, pos);
    }

    void Push_DG_Tweening_Core_DOSetter_UnityEngine_RectOffset(IntPtr L, DG.Tweening.Core.DOSetter<UnityEngine.RectOffset> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Getter for Vector3. With no func it returns Vector3 zero.
    /// </summary>
    public DG.Tweening.Core.DOGetter<UnityEngine.Vector3> DG_Tweening_Core_DOGetter_UnityEngine_Vector3(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOGetter<UnityEngine.Vector3> fn = () => { return default(UnityEngine.Vector3); };
            return fn;
        }

        DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event target = flag ? new DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event(func, self) : new DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event(func);
        DG.Tweening.Core.DOGetter<UnityEngine.Vector3> d = flag ? (DG.Tweening.Core.DOGetter<UnityEngine.Vector3>)target.CallWithSelf : target.Call;
        target.method = d.Method;
        return d;
    }

    bool Check_DG_Tweening_Core_DOGetter_UnityEngine_Vector3(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector3>), L, pos);
    }

    void Push_DG_Tweening_Core_DOGetter_UnityEngine_Vector3(IntPtr L, DG.Tweening.Core.DOGetter<UnityEngine.Vector3> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Setter for Vector3: each Vector3 value is passed to Lua.
    /// </summary>
    public DG.Tweening.Core.DOSetter<UnityEngine.Vector3> DG_Tweening_Core_DOSetter_UnityEngine_Vector3(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOSetter<UnityEngine.Vector3> fn = (param0) => { };
            return fn;
        }

        DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event target = flag ? new DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event(func, self) : new DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event(func);
        DG.Tweening.Core.DOSetter<UnityEngine.Vector3> d = flag ? (DG.Tweening.Core.DOSetter<UnityEngine.Vector3>)target.CallWithSelf : target.Call;
        target.method = d.Method;
        return d;
    }

    bool Check_DG_Tweening_Core_DOSetter_UnityEngine_Vector3(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector3>), L, pos);
    }

    void Push_DG_Tweening_Core_DOSetter_UnityEngine_Vector3(IntPtr L, DG.Tweening.Core.DOSetter<UnityEngine.Vector3> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// TweenCallback, DOTween's parameterless callback, used for events such as OnComplete. Call
    /// runs func with no arguments.
    /// </summary>
    public DG.Tweening.TweenCallback DG_Tweening_TweenCallback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DG.Tweening.TweenCallback fn = () => { };
            return fn;
        }

        DG_Tweening_TweenCallback_Event target = flag ? new DG_Tweening_TweenCallback_Event(func, self) : new DG_Tweening_TweenCallback_Event(func);
        DG.Tweening.TweenCallback d = flag ? (DG.Tweening.TweenCallback)target.CallWithSelf : target.Call;
        target.method = d.Method;
        return d;
    }

    bool Check_DG_Tweening_TweenCallback(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.TweenCallback), L, pos);
    }

    void Push_DG_Tweening_TweenCallback(IntPtr L, DG.Tweening.TweenCallback o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// TweenCallback&lt;int&gt;: one int is passed through to Lua.
    /// </summary>
    public DG.Tweening.TweenCallback<System.Int32> DG_Tweening_TweenCallback_int(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DG.Tweening.TweenCallback<System.Int32> fn = (param0) => { };
            return fn;
        }

        DG_Tweening_TweenCallback_int_Event target = flag ? new DG_Tweening_TweenCallback_int_Event(func, self) : new DG_Tweening_TweenCallback_int_Event(func);
        DG.Tweening.TweenCallback<System.Int32> d = flag ? (DG.Tweening.TweenCallback<System.Int32>)target.CallWithSelf : target.Call;
        target.method = d.Method;
        return d;
    }

    bool Check_DG_Tweening_TweenCallback_int(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.TweenCallback<System.Int32>), L, pos);
    }

    void Push_DG_Tweening_TweenCallback_int(IntPtr L, DG.Tweening.TweenCallback<System.Int32> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Camera.CameraCallback: the Camera the event is for is passed to Lua.
    /// </summary>
    public UnityEngine.Camera.CameraCallback UnityEngine_Camera_CameraCallback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UnityEngine.Camera.CameraCallback fn = (param0) => { };
            return fn;
        }

        UnityEngine_Camera_CameraCallback_Event target = flag ? new UnityEngine_Camera_CameraCallback_Event(func, self) : new UnityEngine_Camera_CameraCallback_Event(func);
        UnityEngine.Camera.CameraCallback d = flag ? (UnityEngine.Camera.CameraCallback)target.CallWithSelf : target.Call;
        target.method = d.Method;
        return d;
    }

    bool Check_UnityEngine_Camera_CameraCallback(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Camera.CameraCallback), L, pos);
    }

    void Push_UnityEngine_Camera_CameraCallback(IntPtr L, UnityEngine.Camera.CameraCallback o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// RectTransform.ReapplyDrivenProperties: the RectTransform concerned is passed to Lua.
    /// </summary>
    public UnityEngine.RectTransform.ReapplyDrivenProperties UnityEngine_RectTransform_ReapplyDrivenProperties(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UnityEngine.RectTransform.ReapplyDrivenProperties fn = (param0) => { };
            return fn;
        }

        UnityEngine_RectTransform_ReapplyDrivenProperties_Event target = flag ? new UnityEngine_RectTransform_ReapplyDrivenProperties_Event(func, self) : new UnityEngine_RectTransform_ReapplyDrivenProperties_Event(func);
        UnityEngine.RectTransform.ReapplyDrivenProperties d = flag ? (UnityEngine.RectTransform.ReapplyDrivenProperties)target.CallWithSelf : target.Call;
        target.method = d.Method;
        return d;
    }

    bool Check_UnityEngine_RectTransform_ReapplyDrivenProperties(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.RectTransform.ReapplyDrivenProperties), L, pos);
    }

    void Push_UnityEngine_RectTransform_ReapplyDrivenProperties(IntPtr L, UnityEngine.RectTransform.ReapplyDrivenProperties o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Application.LowMemoryCallback takes nothing, so Call runs func with no arguments and
    /// CallWithSelf runs func(self).
    /// </summary>
    public UnityEngine.Application.LowMemoryCallback UnityEngine_Application_LowMemoryCallback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UnityEngine.Application.LowMemoryCallback fn = () => { };
            return fn;
        }

        UnityEngine_Application_LowMemoryCallback_Event target = flag ? new UnityEngine_Application_LowMemoryCallback_Event(func, self) : new UnityEngine_Application_LowMemoryCallback_Event(func);
        UnityEngine.Application.LowMemoryCallback d = flag ? (UnityEngine.Application.LowMemoryCallback)target.CallWithSelf : target.Call;
        target.method = d.Method;
        return d;
    }

    bool Check_UnityEngine_Application_LowMemoryCallback(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Application.LowMemoryCallback), L, pos);
    }

    void Push_UnityEngine_Application_LowMemoryCallback(IntPtr L, UnityEngine.Application.LowMemoryCallback o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// AdvertisingIdentifierCallback passes the advertising id, a tracking-enabled bool and an
    /// error message, in that order.
    /// </summary>
    public UnityEngine.Application.AdvertisingIdentifierCallback UnityEngine_Application_AdvertisingIdentifierCallback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UnityEngine.Application.AdvertisingIdentifierCallback fn = (param0, param1, param2) => { };
            return fn;
        }

        UnityEngine_Application_AdvertisingIdentifierCallback_Event target = flag ? new UnityEngine_Application_AdvertisingIdentifierCallback_Event(func, self) : new UnityEngine_Application_AdvertisingIdentifierCallback_Event(func);
        UnityEngine.Application.AdvertisingIdentifierCallback d = flag ? (UnityEngine.Application.AdvertisingIdentifierCallback)target.CallWithSelf : target.Call;
        target.method = d.Method;
        return d;
    }

    bool Check_UnityEngine_Application_AdvertisingIdentifierCallback(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Application.AdvertisingIdentifierCallback), L, pos);
    }

    void Push_UnityEngine_Application_AdvertisingIdentifierCallback(IntPtr L, UnityEngine.Application.AdvertisingIdentifierCallback o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// LogCallback passes the log text, the stack trace and the LogType, in that order.
    /// </summary>
    public UnityEngine.Application.LogCallback UnityEngine_Application_LogCallback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UnityEngine.Application.LogCallback fn = (param0, param1, param2) => { };
            return fn;
        }

        UnityEngine_Application_LogCallback_Event target = flag ? new UnityEngine_Application_LogCallback_Event(func, self) : new UnityEngine_Application_LogCallback_Event(func);
        UnityEngine.Application.LogCallback d = flag ? (UnityEngine.Application.LogCallback)target.CallWithSelf : target.Call;
        target.method = d.Method;
        return d;
    }

    bool Check_UnityEngine_Application_LogCallback(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Application.LogCallback), L, pos);
    }

    void Push_UnityEngine_Application_LogCallback(IntPtr L, UnityEngine.Application.LogCallback o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// PCMReaderCallback passes its float[] sample buffer as the only Lua argument after the
    /// optional self.
    /// </summary>
    public UnityEngine.AudioClip.PCMReaderCallback UnityEngine_AudioClip_PCMReaderCallback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UnityEngine.AudioClip.PCMReaderCallback fn = (param0) => { };
            return fn;
        }

        UnityEngine_AudioClip_PCMReaderCallback_Event target = flag ? new UnityEngine_AudioClip_PCMReaderCallback_Event(func, self) : new UnityEngine_AudioClip_PCMReaderCallback_Event(func);
        UnityEngine.AudioClip.PCMReaderCallback d = flag ? (UnityEngine.AudioClip.PCMReaderCallback)target.CallWithSelf : target.Call;
        target.method = d.Method;
        return d;
    }

    bool Check_UnityEngine_AudioClip_PCMReaderCallback(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.AudioClip.PCMReaderCallback), L, pos);
    }

    void Push_UnityEngine_AudioClip_PCMReaderCallback(IntPtr L, UnityEngine.AudioClip.PCMReaderCallback o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// PCMSetPositionCallback passes the new sample position as an int.
    /// </summary>
    public UnityEngine.AudioClip.PCMSetPositionCallback UnityEngine_AudioClip_PCMSetPositionCallback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UnityEngine.AudioClip.PCMSetPositionCallback fn = (param0) => { };
            return fn;
        }

        UnityEngine_AudioClip_PCMSetPositionCallback_Event target = flag ? new UnityEngine_AudioClip_PCMSetPositionCallback_Event(func, self) : new UnityEngine_AudioClip_PCMSetPositionCallback_Event(func);
        UnityEngine.AudioClip.PCMSetPositionCallback d = flag ? (UnityEngine.AudioClip.PCMSetPositionCallback)target.CallWithSelf : target.Call;
        target.method = d.Method;
        return d;
    }

    bool Check_UnityEngine_AudioClip_PCMSetPositionCallback(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.AudioClip.PCMSetPositionCallback), L, pos);
    }

    void Push_UnityEngine_AudioClip_PCMSetPositionCallback(IntPtr L, UnityEngine.AudioClip.PCMSetPositionCallback o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// UnityAction&lt;bool&gt;, the listener shape of bool value-changed events such as a Toggle's.
    /// The bool goes to Lua.
    /// </summary>
    public UnityEngine.Events.UnityAction<System.Boolean> UnityEngine_Events_UnityAction_bool(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UnityEngine.Events.UnityAction<System.Boolean> fn = (param0) => { };
            return fn;
        }

        UnityEngine_Events_UnityAction_bool_Event target = flag ? new UnityEngine_Events_UnityAction_bool_Event(func, self) : new UnityEngine_Events_UnityAction_bool_Event(func);
        UnityEngine.Events.UnityAction<System.Boolean> d = flag ? (UnityEngine.Events.UnityAction<System.Boolean>)target.CallWithSelf : target.Call;
        target.method = d.Method;
        return d;
    }

    bool Check_UnityEngine_Events_UnityAction_bool(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Events.UnityAction<System.Boolean>), L, pos);
    }

    void Push_UnityEngine_Events_UnityAction_bool(IntPtr L, UnityEngine.Events.UnityAction<System.Boolean> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Pushes a UnitAttack.UnitAttackHandler, whose single Skill parameter the matching _Event
    /// class below shows.
    /// </summary>
    void Push_UnitAttack_UnitAttackHandler(IntPtr L, UnitAttack.UnitAttackHandler o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// UnitAttackSwapSkillHandler: two ints and two Skill objects, passed to Lua in declaration
    /// order.
    /// </summary>
    public UnitAttack.UnitAttackSwapSkillHandler UnitAttack_UnitAttackSwapSkillHandler(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UnitAttack.UnitAttackSwapSkillHandler fn = (param0, param1, param2, param3) => { };
            return fn;
        }

        UnitAttack_UnitAttackSwapSkillHandler_Event target = flag ? new UnitAttack_UnitAttackSwapSkillHandler_Event(func, self) : new UnitAttack_UnitAttackSwapSkillHandler_Event(func);
        UnitAttack.UnitAttackSwapSkillHandler d = flag ? (UnitAttack.UnitAttackSwapSkillHandler)target.CallWithSelf : target.Call;
        target.method = d.Method;
        return d;
    }

    bool Check_UnitAttack_UnitAttackSwapSkillHandler(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnitAttack.UnitAttackSwapSkillHandler), L, pos);
    }

    void Push_UnitAttack_UnitAttackSwapSkillHandler(IntPtr L, UnitAttack.UnitAttackSwapSkillHandler o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// UnitAttackSkillTimeHandler: a Skill followed by two ints.
    /// </summary>
    public UnitAttack.UnitAttackSkillTimeHandler UnitAttack_UnitAttackSkillTimeHandler(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UnitAttack.UnitAttackSkillTimeHandler fn = (param0, param1, param2) => { };
            return fn;
        }

        UnitAttack_UnitAttackSkillTimeHandler_Event target = flag ? new UnitAttack_UnitAttackSkillTimeHandler_Event(func, self) : new UnitAttack_UnitAttackSkillTimeHandler_Event(func);
        UnitAttack.UnitAttackSkillTimeHandler d = flag ? (UnitAttack.UnitAttackSkillTimeHandler)target.CallWithSelf : target.Call;
        target.method = d.Method;
        return d;
    }

    bool Check_UnitAttack_UnitAttackSkillTimeHandler(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnitAttack.UnitAttackSkillTimeHandler), L, pos);
    }

    void Push_UnitAttack_UnitAttackSkillTimeHandler(IntPtr L, UnitAttack.UnitAttackSkillTimeHandler o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// UnitAttrHandler: two ints, passed in order.
    /// </summary>
    public UnitAttr.UnitAttrHandler UnitAttr_UnitAttrHandler(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UnitAttr.UnitAttrHandler fn = (param0, param1) => { };
            return fn;
        }

        UnitAttr_UnitAttrHandler_Event target = flag ? new UnitAttr_UnitAttrHandler_Event(func, self) : new UnitAttr_UnitAttrHandler_Event(func);
        UnitAttr.UnitAttrHandler d = flag ? (UnitAttr.UnitAttrHandler)target.CallWithSelf : target.Call;
        target.method = d.Method;
        return d;
    }

    bool Check_UnitAttr_UnitAttrHandler(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnitAttr.UnitAttrHandler), L, pos);
    }

    void Push_UnitAttr_UnitAttrHandler(IntPtr L, UnitAttr.UnitAttrHandler o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// ChangedContainer.ChangedHandler, the type of OnValueChanged. Key, old value and new value
    /// reach Lua in that order, and only when SetValue actually changes a value.
    /// </summary>
    public ChangedContainer.ChangedHandler ChangedContainer_ChangedHandler(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            ChangedContainer.ChangedHandler fn = (param0, param1, param2) => { };
            return fn;
        }

        ChangedContainer_ChangedHandler_Event target = flag ? new ChangedContainer_ChangedHandler_Event(func, self) : new ChangedContainer_ChangedHandler_Event(func);
        ChangedContainer.ChangedHandler d = flag ? (ChangedContainer.ChangedHandler)target.CallWithSelf : target.Call;
        target.method = d.Method;
        return d;
    }

    bool Check_ChangedContainer_ChangedHandler(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(ChangedContainer.ChangedHandler), L, pos);
    }

    void Push_ChangedContainer_ChangedHandler(IntPtr L, ChangedContainer.ChangedHandler o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Skill.ExpChangeHandler: an EConsumeType followed by three ints.
    /// </summary>
    public Skill.ExpChangeHandler Skill_ExpChangeHandler(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            Skill.ExpChangeHandler fn = (param0, param1, param2, param3) => { };
            return fn;
        }

        Skill_ExpChangeHandler_Event target = flag ? new Skill_ExpChangeHandler_Event(func, self) : new Skill_ExpChangeHandler_Event(func);
        Skill.ExpChangeHandler d = flag ? (Skill.ExpChangeHandler)target.CallWithSelf : target.Call;
        target.method = d.Method;
        return d;
    }

    bool Check_Skill_ExpChangeHandler(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(Skill.ExpChangeHandler), L, pos);
    }

    void Push_Skill_ExpChangeHandler(IntPtr L, Skill.ExpChangeHandler o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// FrameSyncSys.FrameSyncHandler: a single int.
    /// </summary>
    public FrameSyncSys.FrameSyncHandler FrameSyncSys_FrameSyncHandler(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            FrameSyncSys.FrameSyncHandler fn = (param0) => { };
            return fn;
        }

        FrameSyncSys_FrameSyncHandler_Event target = flag ? new FrameSyncSys_FrameSyncHandler_Event(func, self) : new FrameSyncSys_FrameSyncHandler_Event(func);
        FrameSyncSys.FrameSyncHandler d = flag ? (FrameSyncSys.FrameSyncHandler)target.CallWithSelf : target.Call;
        target.method = d.Method;
        return d;
    }

    bool Check_FrameSyncSys_FrameSyncHandler(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(FrameSyncSys.FrameSyncHandler), L, pos);
    }

    void Push_FrameSyncSys_FrameSyncHandler(IntPtr L, FrameSyncSys.FrameSyncHandler o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Each nested _Event class keeps func and self in its LuaDelegate base. Call hands the
    /// delegate's arguments to func, and CallWithSelf places self before them.
    /// </summary>
    class System_Action_Event : LuaDelegate
    {
        public System_Action_Event(LuaFunction func) : base(func) { }
        public System_Action_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call() { func.Call(); }
        public void CallWithSelf() { func.Call(self); }
    }

    /// <summary>
    /// Same shape as System_Action_Event, kept as a separate class for the UnityAction type.
    /// </summary>
    class UnityEngine_Events_UnityAction_Event : LuaDelegate
    {
        public UnityEngine_Events_UnityAction_Event(LuaFunction func) : base(func) { }
        public UnityEngine_Events_UnityAction_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call() { func.Call(); }
        public void CallWithSelf() { func.Call(self); }
    }

    /// <summary>
    /// A predicate needs a result, so Invoke is used instead of Call. Invoke&lt;int, bool&gt; sends
    /// the int and converts Lua's return to bool, and Invoke&lt;LuaTable, int, bool&gt; sends self
    /// first.
    /// </summary>
    class System_Predicate_int_Event : LuaDelegate
    {
        public System_Predicate_int_Event(LuaFunction func) : base(func) { }
        public System_Predicate_int_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public bool Call(int param0) { return func.Invoke<int, bool>(param0); }
        public bool CallWithSelf(int param0) { return func.Invoke<LuaTable, int, bool>(self, param0); }
    }

    /// <summary>
    /// The void form uses func.Call, so any values the Lua function returns are dropped.
    /// </summary>
    class System_Action_int_Event : LuaDelegate
    {
        public System_Action_int_Event(LuaFunction func) : base(func) { }
        public System_Action_int_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(int param0) { func.Call(param0); }
        public void CallWithSelf(int param0) { func.Call(self, param0); }
    }

    /// <summary>
    /// The Unity object goes to Lua as a reference.
    /// </summary>
    class System_Action_UnityEngine_Object_Event : LuaDelegate
    {
        public System_Action_UnityEngine_Object_Event(LuaFunction func) : base(func) { }
        public System_Action_UnityEngine_Object_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(UnityEngine.Object param0) { func.Call(param0); }
        public void CallWithSelf(UnityEngine.Object param0) { func.Call(self, param0); }
    }

    class System_Action_UnityEngine_GameObject_Event : LuaDelegate
    {
        public System_Action_UnityEngine_GameObject_Event(LuaFunction func) : base(func) { }
        public System_Action_UnityEngine_GameObject_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(UnityEngine.GameObject param0) { func.Call(param0); }
        public void CallWithSelf(UnityEngine.GameObject param0) { func.Call(self, param0); }
    }

    /// <summary>
    /// Comparison: two ints in and an int out. The last Invoke type argument is always the result
    /// type.
    /// </summary>
    class System_Comparison_int_Event : LuaDelegate
    {
        public System_Comparison_int_Event(LuaFunction func) : base(func) { }
        public System_Comparison_int_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public int Call(int param0, int param1) { return func.Invoke<int, int, int>(param0, param1); }
        public int CallWithSelf(int param0, int param1) { return func.Invoke<LuaTable, int, int, int>(self, param0, param1); }
    }

    /// <summary>
    /// Func&lt;int, int&gt;: Invoke&lt;int, int&gt; means one int argument and an int result.
    /// </summary>
    class System_Func_int_int_Event : LuaDelegate
    {
        public System_Func_int_int_Event(LuaFunction func) : base(func) { }
        public System_Func_int_int_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public int Call(int param0) { return func.Invoke<int, int>(param0); }
        public int CallWithSelf(int param0) { return func.Invoke<LuaTable, int, int>(self, param0); }
    }

    /// <summary>
    /// The arguments keep their order, the object first and then the byte array.
    /// </summary>
    class MsgRecvCallback_Event : LuaDelegate
    {
        public MsgRecvCallback_Event(LuaFunction func) : base(func) { }
        public MsgRecvCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(object param0, byte[] param1) { func.Call(param0, param1); }
        public void CallWithSelf(object param0, byte[] param1) { func.Call(self, param0, param1); }
    }

    /// <summary>
    /// The int comes first and then the object, matching the EventHandler delegate this file uses.
    /// </summary>
    class EventHandler_Event : LuaDelegate
    {
        public EventHandler_Event(LuaFunction func) : base(func) { }
        public EventHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(int param0, object param1) { func.Call(param0, param1); }
        public void CallWithSelf(int param0, object param1) { func.Call(self, param0, param1); }
    }

    /// <summary>
    /// Getters take no arguments, so Call uses Invoke&lt;System.Single&gt; with only the result
    /// type, and CallWithSelf sends just self.
    /// </summary>
    class DG_Tweening_Core_DOGetter_float_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_float_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_float_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public System.Single Call() { return func.Invoke<System.Single>(); }
        public System.Single CallWithSelf() { return func.Invoke<LuaTable, System.Single>(self); }
    }

    /// <summary>
    /// Setters return nothing, so Call is used and any Lua results are dropped.
    /// </summary>
    class DG_Tweening_Core_DOSetter_float_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_float_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_float_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(System.Single param0) { func.Call(param0); }
        public void CallWithSelf(System.Single param0) { func.Call(self, param0); }
    }

    /// <summary>
    /// Double getter: Invoke&lt;System.Double&gt; with no arguments.
    /// </summary>
    class DG_Tweening_Core_DOGetter_double_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_double_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_double_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public System.Double Call() { return func.Invoke<System.Double>(); }
        public System.Double CallWithSelf() { return func.Invoke<LuaTable, System.Double>(self); }
    }

    class DG_Tweening_Core_DOSetter_double_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_double_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_double_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(System.Double param0) { func.Call(param0); }
        public void CallWithSelf(System.Double param0) { func.Call(self, param0); }
    }

    /// <summary>
    /// Int getter: Invoke&lt;System.Int32&gt; with no arguments.
    /// </summary>
    class DG_Tweening_Core_DOGetter_int_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_int_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_int_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public System.Int32 Call() { return func.Invoke<System.Int32>(); }
        public System.Int32 CallWithSelf() { return func.Invoke<LuaTable, System.Int32>(self); }
    }

    class DG_Tweening_Core_DOSetter_int_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_int_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_int_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(System.Int32 param0) { func.Call(param0); }
        public void CallWithSelf(System.Int32 param0) { func.Call(self, param0); }
    }

    /// <summary>
    /// Uint getter: Invoke&lt;System.UInt32&gt; with no arguments.
    /// </summary>
    class DG_Tweening_Core_DOGetter_uint_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_uint_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_uint_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public System.UInt32 Call() { return func.Invoke<System.UInt32>(); }
        public System.UInt32 CallWithSelf() { return func.Invoke<LuaTable, System.UInt32>(self); }
    }

    class DG_Tweening_Core_DOSetter_uint_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_uint_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_uint_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(System.UInt32 param0) { func.Call(param0); }
        public void CallWithSelf(System.UInt32 param0) { func.Call(self, param0); }
    }

    /// <summary>
    /// Long getter, the target of DG_Tweening_Core_DOGetter_long above.
    /// </summary>
    class DG_Tweening_Core_DOGetter_long_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_long_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_long_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public System.Int64 Call() { return func.Invoke<System.Int64>(); }
        public System.Int64 CallWithSelf() { return func.Invoke<LuaTable, System.Int64>(self); }
    }

    /// <summary>
    /// Long setter: the Int64 value is passed to Lua.
    /// </summary>
    class DG_Tweening_Core_DOSetter_long_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_long_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_long_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(System.Int64 param0) { func.Call(param0); }
        public void CallWithSelf(System.Int64 param0) { func.Call(self, param0); }
    }

    /// <summary>
    /// Ulong getter, read back through Invoke&lt;System.UInt64&gt;.
    /// </summary>
    class DG_Tweening_Core_DOGetter_ulong_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_ulong_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_ulong_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public System.UInt64 Call() { return func.Invoke<System.UInt64>(); }
        public System.UInt64 CallWithSelf() { return func.Invoke<LuaTable, System.UInt64>(self); }
    }

    /// <summary>
    /// Ulong setter: the UInt64 value is passed to Lua.
    /// </summary>
    class DG_Tweening_Core_DOSetter_ulong_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_ulong_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_ulong_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(System.UInt64 param0) { func.Call(param0); }
        public void CallWithSelf(System.UInt64 param0) { func.Call(self, param0); }
    }

    /// <summary>
    /// String getter: the Lua result is converted to System.String.
    /// </summary>
    class DG_Tweening_Core_DOGetter_string_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_string_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_string_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public System.String Call() { return func.Invoke<System.String>(); }
        public System.String CallWithSelf() { return func.Invoke<LuaTable, System.String>(self); }
    }

    /// <summary>
    /// String setter: the string is passed to Lua.
    /// </summary>
    class DG_Tweening_Core_DOSetter_string_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_string_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_string_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(System.String param0) { func.Call(param0); }
        public void CallWithSelf(System.String param0) { func.Call(self, param0); }
    }

    /// <summary>
    /// Getter for DOTween's Vector2Wrapper; the value Lua returns is converted through Invoke.
    /// </summary>
    class DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector2Wrapper_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector2Wrapper_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector2Wrapper_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public DG.Tweening.Core.Surrogates.Vector2Wrapper Call() { return func.Invoke<DG.Tweening.Core.Surrogates.Vector2Wrapper>(); }
        public DG.Tweening.Core.Surrogates.Vector2Wrapper CallWithSelf() { return func.Invoke<LuaTable, DG.Tweening.Core.Surrogates.Vector2Wrapper>(self); }
    }

    /// <summary>
    /// Setter for Vector2Wrapper: the wrapper value is passed to Lua.
    /// </summary>
    class DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector2Wrapper_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector2Wrapper_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector2Wrapper_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(DG.Tweening.Core.Surrogates.Vector2Wrapper param0) { func.Call(param0); }
        public void CallWithSelf(DG.Tweening.Core.Surrogates.Vector2Wrapper param0) { func.Call(self, param0); }
    }

    /// <summary>
    /// Getter for Vector3Wrapper, with the same Invoke pattern.
    /// </summary>
    class DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector3Wrapper_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector3Wrapper_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector3Wrapper_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public DG.Tweening.Core.Surrogates.Vector3Wrapper Call() { return func.Invoke<DG.Tweening.Core.Surrogates.Vector3Wrapper>(); }
        public DG.Tweening.Core.Surrogates.Vector3Wrapper CallWithSelf() { return func.Invoke<LuaTable, DG.Tweening.Core.Surrogates.Vector3Wrapper>(self); }
    }

    class DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector3Wrapper_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector3Wrapper_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector3Wrapper_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(DG.Tweening.Core.Surrogates.Vector3Wrapper param0) { func.Call(param0); }
        public void CallWithSelf(DG.Tweening.Core.Surrogates.Vector3Wrapper param0) { func.Call(self, param0); }
    }

    /// <summary>
    /// Getter for Vector4Wrapper.
    /// </summary>
    class DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector4Wrapper_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector4Wrapper_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector4Wrapper_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public DG.Tweening.Core.Surrogates.Vector4Wrapper Call() { return func.Invoke<DG.Tweening.Core.Surrogates.Vector4Wrapper>(); }
        public DG.Tweening.Core.Surrogates.Vector4Wrapper CallWithSelf() { return func.Invoke<LuaTable, DG.Tweening.Core.Surrogates.Vector4Wrapper>(self); }
    }

    class DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector4Wrapper_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector4Wrapper_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector4Wrapper_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(DG.Tweening.Core.Surrogates.Vector4Wrapper param0) { func.Call(param0); }
        public void CallWithSelf(DG.Tweening.Core.Surrogates.Vector4Wrapper param0) { func.Call(self, param0); }
    }

    /// <summary>
    /// Getter for QuaternionWrapper.
    /// </summary>
    class DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_QuaternionWrapper_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_QuaternionWrapper_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_QuaternionWrapper_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public DG.Tweening.Core.Surrogates.QuaternionWrapper Call() { return func.Invoke<DG.Tweening.Core.Surrogates.QuaternionWrapper>(); }
        public DG.Tweening.Core.Surrogates.QuaternionWrapper CallWithSelf() { return func.Invoke<LuaTable, DG.Tweening.Core.Surrogates.QuaternionWrapper>(self); }
    }

    class DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_QuaternionWrapper_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_QuaternionWrapper_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_QuaternionWrapper_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(DG.Tweening.Core.Surrogates.QuaternionWrapper param0) { func.Call(param0); }
        public void CallWithSelf(DG.Tweening.Core.Surrogates.QuaternionWrapper param0) { func.Call(self, param0); }
    }

    class DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_ColorWrapper_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_ColorWrapper_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_ColorWrapper_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public DG.Tweening.Core.Surrogates.ColorWrapper Call() { return func.Invoke<DG.Tweening.Core.Surrogates.ColorWrapper>(); }
        public DG.Tweening.Core.Surrogates.ColorWrapper CallWithSelf() { return func.Invoke<LuaTable, DG.Tweening.Core.Surrogates.ColorWrapper>(self); }
    }

    /// <summary>
    /// Target of the ColorWrapper setter factory above.
    /// </summary>
    class DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_ColorWrapper_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_ColorWrapper_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_ColorWrapper_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(DG.Tweening.Core.Surrogates.ColorWrapper param0) { func.Call(param0); }
        public void CallWithSelf(DG.Tweening.Core.Surrogates.ColorWrapper param0) { func.Call(self, param0); }
    }

    /// <summary>
    /// Rect getter: Invoke&lt;UnityEngine.Rect&gt; with no arguments.
    /// </summary>
    class DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public UnityEngine.Rect Call() { return func.Invoke<UnityEngine.Rect>(); }
        public UnityEngine.Rect CallWithSelf() { return func.Invoke<LuaTable, UnityEngine.Rect>(self); }
    }

    class DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(UnityEngine.Rect param0) { func.Call(param0); }
        public void CallWithSelf(UnityEngine.Rect param0) { func.Call(self, param0); }
    }

    /// <summary>
    /// RectOffset getter: Invoke&lt;UnityEngine.RectOffset&gt; with no arguments.
    /// </summary>
    class DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public UnityEngine.RectOffset Call() { return func.Invoke<UnityEngine.RectOffset>(); }
        public UnityEngine.RectOffset CallWithSelf() { return func.Invoke<LuaTable, UnityEngine.RectOffset>(self); }
    }

    class DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(UnityEngine.RectOffset param0) { func.Call(param0); }
        public void CallWithSelf(UnityEngine.RectOffset param0) { func.Call(self, param0); }
    }

    class DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public UnityEngine.Vector3 Call() { return func.Invoke<UnityEngine.Vector3>(); }
        public UnityEngine.Vector3 CallWithSelf() { return func.Invoke<LuaTable, UnityEngine.Vector3>(self); }
    }

    class DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(UnityEngine.Vector3 param0) { func.Call(param0); }
        public void CallWithSelf(UnityEngine.Vector3 param0) { func.Call(self, param0); }
    }

    /// <summary>
    /// TweenCallback wrapper: no arguments and no result.
    /// </summary>
    class DG_Tweening_TweenCallback_Event : LuaDelegate
    {
        public DG_Tweening_TweenCallback_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_TweenCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call() { func.Call(); }
        public void CallWithSelf() { func.Call(self); }
    }

    class DG_Tweening_TweenCallback_int_Event : LuaDelegate
    {
        public DG_Tweening_TweenCallback_int_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_TweenCallback_int_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(int param0) { func.Call(param0); }
        public void CallWithSelf(int param0) { func.Call(self, param0); }
    }

    /// <summary>
    /// The Camera argument is passed straight through.
    /// </summary>
    class UnityEngine_Camera_CameraCallback_Event : LuaDelegate
    {
        public UnityEngine_Camera_CameraCallback_Event(LuaFunction func) : base(func) { }
        public UnityEngine_Camera_CameraCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(UnityEngine.Camera param0) { func.Call(param0); }
        public void CallWithSelf(UnityEngine.Camera param0) { func.Call(self, param0); }
    }

    class UnityEngine_RectTransform_ReapplyDrivenProperties_Event : LuaDelegate
    {
        public UnityEngine_RectTransform_ReapplyDrivenProperties_Event(LuaFunction func) : base(func) { }
        public UnityEngine_RectTransform_ReapplyDrivenProperties_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(UnityEngine.RectTransform param0) { func.Call(param0); }
        public void CallWithSelf(UnityEngine.RectTransform param0) { func.Call(self, param0); }
    }

    /// <summary>
    /// LowMemoryCallback wrapper: Call runs func bare, CallWithSelf runs func(self).
    /// </summary>
    class UnityEngine_Application_LowMemoryCallback_Event : LuaDelegate
    {
        public UnityEngine_Application_LowMemoryCallback_Event(LuaFunction func) : base(func) { }
        public UnityEngine_Application_LowMemoryCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call() { func.Call(); }
        public void CallWithSelf() { func.Call(self); }
    }

    class UnityEngine_Application_AdvertisingIdentifierCallback_Event : LuaDelegate
    {
        public UnityEngine_Application_AdvertisingIdentifierCallback_Event(LuaFunction func) : base(func) { }
        public UnityEngine_Application_AdvertisingIdentifierCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(string param0, bool param1, string param2) { func.Call(param0, param1, param2); }
        public void CallWithSelf(string param0, bool param1, string param2) { func.Call(self, param0, param1, param2); }
    }

    /// <summary>
    /// Log text, stack trace and LogType, in Unity's order.
    /// </summary>
    class UnityEngine_Application_LogCallback_Event : LuaDelegate
    {
        public UnityEngine_Application_LogCallback_Event(LuaFunction func) : base(func) { }
        public UnityEngine_Application_LogCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(string param0, string param1, UnityEngine.LogType param2) { func.Call(param0, param1, param2); }
        public void CallWithSelf(string param0, string param1, UnityEngine.LogType param2) { func.Call(self, param0, param1, param2); }
    }

    class UnityEngine_AudioClip_PCMReaderCallback_Event : LuaDelegate
    {
        public UnityEngine_AudioClip_PCMReaderCallback_Event(LuaFunction func) : base(func) { }
        public UnityEngine_AudioClip_PCMReaderCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(float[] param0) { func.Call(param0); }
        public void CallWithSelf(float[] param0) { func.Call(self, param0); }
    }

    class UnityEngine_AudioClip_PCMSetPositionCallback_Event : LuaDelegate
    {
        public UnityEngine_AudioClip_PCMSetPositionCallback_Event(LuaFunction func) : base(func) { }
        public UnityEngine_AudioClip_PCMSetPositionCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(int param0) { func.Call(param0); }
        public void CallWithSelf(int param0) { func.Call(self, param0); }
    }

    class UnityEngine_Events_UnityAction_bool_Event : LuaDelegate
    {
        public UnityEngine_Events_UnityAction_bool_Event(LuaFunction func) : base(func) { }
        public UnityEngine_Events_UnityAction_bool_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(bool param0) { func.Call(param0); }
        public void CallWithSelf(bool param0) { func.Call(self, param0); }
    }

    /// <summary>
    /// The shape of SceneManager.sceneLoaded: the Scene, then the LoadSceneMode.
    /// </summary>
    class UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_LoadSceneMode_Event : LuaDelegate
    {
        public UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_LoadSceneMode_Event(LuaFunction func) : base(func) { }
        public UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_LoadSceneMode_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(UnityEngine.SceneManagement.Scene param0, UnityEngine.SceneManagement.LoadSceneMode param1) { func.Call(param0, param1); }
        public void CallWithSelf(UnityEngine.SceneManagement.Scene param0, UnityEngine.SceneManagement.LoadSceneMode param1) { func.Call(self, param0, param1); }
    }

    /// <summary>
    /// A single Scene, the shape of SceneManager.sceneUnloaded.
    /// </summary>
    class UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_Event : LuaDelegate
    {
        public UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_Event(LuaFunction func) : base(func) { }
        public UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(UnityEngine.SceneManagement.Scene param0) { func.Call(param0); }
        public void CallWithSelf(UnityEngine.SceneManagement.Scene param0) { func.Call(self, param0); }
    }

    /// <summary>
    /// Two Scenes, the shape of SceneManager.activeSceneChanged, passed in the order received.
    /// </summary>
    class UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_Scene_Event : LuaDelegate
    {
        public UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_Scene_Event(LuaFunction func) : base(func) { }
        public UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_Scene_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(UnityEngine.SceneManagement.Scene param0, UnityEngine.SceneManagement.Scene param1) { func.Call(param0, param1); }
        public void CallWithSelf(UnityEngine.SceneManagement.Scene param0, UnityEngine.SceneManagement.Scene param1) { func.Call(self, param0, param1); }
    }

    /// <summary>
    /// InputField.OnValidateInput: the text, the insert position and the typed char go in, and the
    /// char Lua returns is the delegate's result. Invoke&lt;string, int, char, char&gt; puts the
    /// result type last.
    /// </summary>
    class UnityEngine_UI_InputField_OnValidateInput_Event : LuaDelegate
    {
        public UnityEngine_UI_InputField_OnValidateInput_Event(LuaFunction func) : base(func) { }
        public UnityEngine_UI_InputField_OnValidateInput_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public char Call(string param0, int param1, char param2) { return func.Invoke<string, int, char, char>(param0, param1, param2); }
        public char CallWithSelf(string param0, int param1, char param2) { return func.Invoke<LuaTable, string, int, char, char>(self, param0, param1, param2); }
    }

    /// <summary>
    /// Action&lt;float&gt;: one float passed to Lua.
    /// </summary>
    class System_Action_float_Event : LuaDelegate
    {
        public System_Action_float_Event(LuaFunction func) : base(func) { }
        public System_Action_float_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(float param0) { func.Call(param0); }
        public void CallWithSelf(float param0) { func.Call(self, param0); }
    }

    /// <summary>
    /// The Joystick MoveHandler shape takes no arguments.
    /// </summary>
    class Joystick_MoveHandler_Event : LuaDelegate
    {
        public Joystick_MoveHandler_Event(LuaFunction func) : base(func) { }
        public Joystick_MoveHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call() { func.Call(); }
        public void CallWithSelf() { func.Call(self); }
    }

    /// <summary>
    /// The Joystick MovingHandler shape passes a Vector3.
    /// </summary>
    class Joystick_MovingHandler_Event : LuaDelegate
    {
        public Joystick_MovingHandler_Event(LuaFunction func) : base(func) { }
        public Joystick_MovingHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(UnityEngine.Vector3 param0) { func.Call(param0); }
        public void CallWithSelf(UnityEngine.Vector3 param0) { func.Call(self, param0); }
    }

    /// <summary>
    /// Action&lt;bool&gt;: one bool passed to Lua.
    /// </summary>
    class System_Action_bool_Event : LuaDelegate
    {
        public System_Action_bool_Event(LuaFunction func) : base(func) { }
        public System_Action_bool_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(bool param0) { func.Call(param0); }
        public void CallWithSelf(bool param0) { func.Call(self, param0); }
    }

    /// <summary>
    /// Action&lt;object&gt;: the object is passed as it is.
    /// </summary>
    class System_Action_object_Event : LuaDelegate
    {
        public System_Action_object_Event(LuaFunction func) : base(func) { }
        public System_Action_object_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(object param0) { func.Call(param0); }
        public void CallWithSelf(object param0) { func.Call(self, param0); }
    }

    /// <summary>
    /// NetChannel reconnect handler: the channel and an int.
    /// </summary>
    class NetChannel_NetChannelReconnectHandler_Event : LuaDelegate
    {
        public NetChannel_NetChannelReconnectHandler_Event(LuaFunction func) : base(func) { }
        public NetChannel_NetChannelReconnectHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(NetChannel param0, int param1) { func.Call(param0, param1); }
        public void CallWithSelf(NetChannel param0, int param1) { func.Call(self, param0, param1); }
    }

    /// <summary>
    /// A GameObject followed by a bool.
    /// </summary>
    class System_Action_UnityEngine_GameObject_bool_Event : LuaDelegate
    {
        public System_Action_UnityEngine_GameObject_bool_Event(LuaFunction func) : base(func) { }
        public System_Action_UnityEngine_GameObject_bool_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(UnityEngine.GameObject param0, bool param1) { func.Call(param0, param1); }
        public void CallWithSelf(UnityEngine.GameObject param0, bool param1) { func.Call(self, param0, param1); }
    }

    /// <summary>
    /// The GameObject and the PointerEventData both go to Lua, in that order.
    /// </summary>
    class System_Action_UnityEngine_GameObject_UnityEngine_EventSystems_PointerEventData_Event : LuaDelegate
    {
        public System_Action_UnityEngine_GameObject_UnityEngine_EventSystems_PointerEventData_Event(LuaFunction func) : base(func) { }
        public System_Action_UnityEngine_GameObject_UnityEngine_EventSystems_PointerEventData_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(UnityEngine.GameObject param0, UnityEngine.EventSystems.PointerEventData param1) { func.Call(param0, param1); }
        public void CallWithSelf(UnityEngine.GameObject param0, UnityEngine.EventSystems.PointerEventData param1) { func.Call(self, param0, param1); }
    }

    /// <summary>
    /// DGameStateChangeEventHandler: two EStateType values, passed in declaration order.
    /// </summary>
    class DGameStateChangeEventHandler_Event : LuaDelegate
    {
        public DGameStateChangeEventHandler_Event(LuaFunction func) : base(func) { }
        public DGameStateChangeEventHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(EStateType param0, EStateType param1) { func.Call(param0, param1); }
        public void CallWithSelf(EStateType param0, EStateType param1) { func.Call(self, param0, param1); }
    }

    /// <summary>
    /// Hero item handler: one Item.
    /// </summary>
    class Hero_HeroItemHandler_Event : LuaDelegate
    {
        public Hero_HeroItemHandler_Event(LuaFunction func) : base(func) { }
        public Hero_HeroItemHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(Item param0) { func.Call(param0); }
        public void CallWithSelf(Item param0) { func.Call(self, param0); }
    }

    /// <summary>
    /// Unit handler: one Unit.
    /// </summary>
    class Unit_UnitHandler_Event : LuaDelegate
    {
        public Unit_UnitHandler_Event(LuaFunction func) : base(func) { }
        public Unit_UnitHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(Unit param0) { func.Call(param0); }
        public void CallWithSelf(Unit param0) { func.Call(self, param0); }
    }

    /// <summary>
    /// Unit position change: the Unit and an SVector3.
    /// </summary>
    class Unit_UnitPositionChange_Event : LuaDelegate
    {
        public Unit_UnitPositionChange_Event(LuaFunction func) : base(func) { }
        public Unit_UnitPositionChange_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(Unit param0, SVector3 param1) { func.Call(param0, param1); }
        public void CallWithSelf(Unit param0, SVector3 param1) { func.Call(self, param0, param1); }
    }

    /// <summary>
    /// UnitView position change passes only the UnitView.
    /// </summary>
    class UnitView_UnitPositionChange_Event : LuaDelegate
    {
        public UnitView_UnitPositionChange_Event(LuaFunction func) : base(func) { }
        public UnitView_UnitPositionChange_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(UnitView param0) { func.Call(param0); }
        public void CallWithSelf(UnitView param0) { func.Call(self, param0); }
    }

    /// <summary>
    /// UnitMove handler: no arguments.
    /// </summary>
    class UnitMove_UnitMoveHandler_Event : LuaDelegate
    {
        public UnitMove_UnitMoveHandler_Event(LuaFunction func) : base(func) { }
        public UnitMove_UnitMoveHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call() { func.Call(); }
        public void CallWithSelf() { func.Call(self); }
    }

    /// <summary>
    /// UnitAttackHandler: one Skill. It pairs with Push_UnitAttack_UnitAttackHandler above.
    /// </summary>
    class UnitAttack_UnitAttackHandler_Event : LuaDelegate
    {
        public UnitAttack_UnitAttackHandler_Event(LuaFunction func) : base(func) { }
        public UnitAttack_UnitAttackHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(Skill param0) { func.Call(param0); }
        public void CallWithSelf(Skill param0) { func.Call(self, param0); }
    }

    /// <summary>
    /// Target of the UnitAttackSwapSkillHandler factory: two ints, then two Skills.
    /// </summary>
    class UnitAttack_UnitAttackSwapSkillHandler_Event : LuaDelegate
    {
        public UnitAttack_UnitAttackSwapSkillHandler_Event(LuaFunction func) : base(func) { }
        public UnitAttack_UnitAttackSwapSkillHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(int param0, int param1, Skill param2, Skill param3) { func.Call(param0, param1, param2, param3); }
        public void CallWithSelf(int param0, int param1, Skill param2, Skill param3) { func.Call(self, param0, param1, param2, param3); }
    }

    /// <summary>
    /// Target of the UnitAttackSkillTimeHandler factory: a Skill, then two ints.
    /// </summary>
    class UnitAttack_UnitAttackSkillTimeHandler_Event : LuaDelegate
    {
        public UnitAttack_UnitAttackSkillTimeHandler_Event(LuaFunction func) : base(func) { }
        public UnitAttack_UnitAttackSkillTimeHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(Skill param0, int param1, int param2) { func.Call(param0, param1, param2); }
        public void CallWithSelf(Skill param0, int param1, int param2) { func.Call(self, param0, param1, param2); }
    }

    /// <summary>
    /// Target of the UnitAttrHandler factory: two ints.
    /// </summary>
    class UnitAttr_UnitAttrHandler_Event : LuaDelegate
    {
        public UnitAttr_UnitAttrHandler_Event(LuaFunction func) : base(func) { }
        public UnitAttr_UnitAttrHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(int param0, int param1) { func.Call(param0, param1); }
        public void CallWithSelf(int param0, int param1) { func.Call(self, param0, param1); }
    }

    /// <summary>
    /// Target of the ChangedContainer_ChangedHandler factory: key, old value, new value.
    /// </summary>
    class ChangedContainer_ChangedHandler_Event : LuaDelegate
    {
        public ChangedContainer_ChangedHandler_Event(LuaFunction func) : base(func) { }
        public ChangedContainer_ChangedHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(int param0, int param1, int param2) { func.Call(param0, param1, param2); }
        public void CallWithSelf(int param0, int param1, int param2) { func.Call(self, param0, param1, param2); }
    }

    /// <summary>
    /// Target of the Skill_ExpChangeHandler factory: an EConsumeType, then three ints.
    /// </summary>
    class Skill_ExpChangeHandler_Event : LuaDelegate
    {
        public Skill_ExpChangeHandler_Event(LuaFunction func) : base(func) { }
        public Skill_ExpChangeHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(EConsumeType param0, int param1, int param2, int param3) { func.Call(param0, param1, param2, param3); }
        public void CallWithSelf(EConsumeType param0, int param1, int param2, int param3) { func.Call(self, param0, param1, param2, param3); }
    }

    /// <summary>
    /// Target of the FrameSyncSys_FrameSyncHandler factory: one int.
    /// </summary>
    class FrameSyncSys_FrameSyncHandler_Event : LuaDelegate
    {
        public FrameSyncSys_FrameSyncHandler_Event(LuaFunction func) : base(func) { }
        public FrameSyncSys_FrameSyncHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        public void Call(int param0) { func.Call(param0); }
        public void CallWithSelf(int param0) { func.Call(self, param0); }
    }
}
