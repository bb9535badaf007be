// Stand-in for ToLua's LuaBaseRef / LuaFunction / LuaTable: C# handles on Lua functions and tables
// (registry references; one handle per Lua value), calls made with lua_pcall.
using System;
using KeraLua;

namespace LuaInterface
{
    /// <summary>
    /// Unlike ToLua's LuaBaseRef, which counts references and frees its registry slot in Dispose,
    /// this class has no Dispose. Each registry reference made in Get stays, and so does its handle
    /// in LuaState.m_dicRefs, for the life of the state.
    /// </summary>
    public class LuaBaseRef
    {
        protected LuaState m_cState;
        protected int m_nRef;

        protected LuaBaseRef(LuaState state, int reference)
        {
            m_cState = state;
            m_nRef = reference;
        }

        /// <summary>The handle of the function or table at index; the same value gives the same handle.</summary>
        internal static LuaBaseRef Get(LuaState state, int index)
        {
            Lua l = state.m_cLua;
            index = l.AbsIndex(index);
            l.RawGetInteger(LuaRegistry.Index, state.m_nRefMapRef);
            l.PushCopy(index);
            l.RawGet(-2);
            LuaBaseRef cRef;
            if (l.IsInteger(-1) && state.m_dicRefs.TryGetValue((int)l.ToInteger(-1), out cRef))
            {
                l.Pop(2);
                return cRef;
            }
            l.Pop(1);
            l.PushCopy(index);
            int reference = l.Ref(LuaRegistry.Index);
            l.PushCopy(index);
            l.PushInteger(reference);
            l.RawSet(-3);
            l.Pop(1);
            cRef = l.Type(index) == LuaType.Function ? new LuaFunction(state, reference) : (LuaBaseRef)new LuaTable(state, reference);
            state.m_dicRefs[reference] = cRef;
            return cRef;
        }

        internal void PushRef(IntPtr L)
        {
            Lua.FromIntPtr(L).RawGetInteger(LuaRegistry.Index, m_nRef);
        }
    }

    public class LuaFunction : LuaBaseRef
    {
        int m_nOldTop = -1;
        int m_nReadPos;

        internal LuaFunction(LuaState state, int reference) : base(state, reference)
        {
        }

        IntPtr L
        {
            get { return m_cState.m_cLua.Handle; }
        }

        int Begin()
        {
            Lua l = m_cState.m_cLua;
            int top = l.GetTop();
            l.RawGetInteger(LuaRegistry.Index, m_nRef);
            return top;
        }

        void Run(int top, int nResults)
        {
            Lua l = m_cState.m_cLua;
            // ToLua puts a traceback function under the called function and passes it to lua_pcall
            // as the message handler. Here the handler is 0, so the LuaException carries only the
            // error message, with no Lua stack traceback.
            if (l.PCall(l.GetTop() - top - 1, nResults, 0) != LuaStatus.OK)
            {
                string msg = ToLua.ToString(L, -1) ?? "error in Lua function";
                l.SetTop(top);
                throw new LuaException(msg);
            }
        }

        R Result<R>(int top)
        {
            try
            {
                return StackTraits<R>.Check(L, top + 1);
            }
            finally
            {
                m_cState.m_cLua.SetTop(top);
            }
        }

        public void Call()
        {
            int top = Begin();
            Run(top, 0);
        }

        public void Call<T1>(T1 a1)
        {
            int top = Begin();
            StackTraits<T1>.Push(L, a1);
            Run(top, 0);
        }

        public void Call<T1, T2>(T1 a1, T2 a2)
        {
            int top = Begin();
            StackTraits<T1>.Push(L, a1);
            StackTraits<T2>.Push(L, a2);
            Run(top, 0);
        }

        public void Call<T1, T2, T3>(T1 a1, T2 a2, T3 a3)
        {
            int top = Begin();
            StackTraits<T1>.Push(L, a1);
            StackTraits<T2>.Push(L, a2);
            StackTraits<T3>.Push(L, a3);
            Run(top, 0);
        }

        public void Call<T1, T2, T3, T4>(T1 a1, T2 a2, T3 a3, T4 a4)
        {
            int top = Begin();
            StackTraits<T1>.Push(L, a1);
            StackTraits<T2>.Push(L, a2);
            StackTraits<T3>.Push(L, a3);
            StackTraits<T4>.Push(L, a4);
            Run(top, 0);
        }

        public void Call<T1, T2, T3, T4, T5>(T1 a1, T2 a2, T3 a3, T4 a4, T5 a5)
        {
            int top = Begin();
            StackTraits<T1>.Push(L, a1);
            StackTraits<T2>.Push(L, a2);
            StackTraits<T3>.Push(L, a3);
            StackTraits<T4>.Push(L, a4);
            StackTraits<T5>.Push(L, a5);
            Run(top, 0);
        }

        public R Invoke<R>()
        {
            int top = Begin();
            Run(top, 1);
            return Result<R>(top);
        }

        public R Invoke<T1, R>(T1 a1)
        {
            int top = Begin();
            StackTraits<T1>.Push(L, a1);
            Run(top, 1);
            return Result<R>(top);
        }

        public R Invoke<T1, T2, R>(T1 a1, T2 a2)
        {
            int top = Begin();
            StackTraits<T1>.Push(L, a1);
            StackTraits<T2>.Push(L, a2);
            Run(top, 1);
            return Result<R>(top);
        }

        public R Invoke<T1, T2, T3, R>(T1 a1, T2 a2, T3 a3)
        {
            int top = Begin();
            StackTraits<T1>.Push(L, a1);
            StackTraits<T2>.Push(L, a2);
            StackTraits<T3>.Push(L, a3);
            Run(top, 1);
            return Result<R>(top);
        }

        public R Invoke<T1, T2, T3, T4, R>(T1 a1, T2 a2, T3 a3, T4 a4)
        {
            int top = Begin();
            StackTraits<T1>.Push(L, a1);
            StackTraits<T2>.Push(L, a2);
            StackTraits<T3>.Push(L, a3);
            StackTraits<T4>.Push(L, a4);
            Run(top, 1);
            return Result<R>(top);
        }

        // The manual protocol: BeginPCall, Push..., PCall, Check..., EndPCall.
        public void BeginPCall()
        {
            m_nOldTop = Begin();
        }

        public void Push(object o)
        {
            ToLua.Push(L, o);
        }

        public void PCall()
        {
            int top = m_nOldTop;
            m_nReadPos = top;
            try
            {
                Run(top, -1);
            }
            catch
            {
                EndPCall();
                throw;
            }
        }

        public string CheckString()
        {
            return ToLua.CheckString(L, ++m_nReadPos);
        }

        public void EndPCall()
        {
            if (m_nOldTop >= 0)
            {
                m_cState.m_cLua.SetTop(m_nOldTop);
                m_nOldTop = -1;
            }
        }
    }

    public class LuaTable : LuaBaseRef
    {
        internal LuaTable(LuaState state, int reference) : base(state, reference)
        {
        }

        object GetField(Action<Lua> pushKey)
        {
            Lua l = m_cState.m_cLua;
            int top = l.GetTop();
            l.RawGetInteger(LuaRegistry.Index, m_nRef);
            pushKey(l);
            l.RawGet(-2);
            object o = ToLua.ToVarObject(l.Handle, -1);
            l.SetTop(top);
            return o;
        }

        void SetField(Action<Lua> pushKey, object value)
        {
            Lua l = m_cState.m_cLua;
            int top = l.GetTop();
            l.RawGetInteger(LuaRegistry.Index, m_nRef);
            pushKey(l);
            ToLua.Push(l.Handle, value);
            l.RawSet(-3);
            l.SetTop(top);
        }

        public object this[string key]
        {
            get { return GetField(l => l.PushString(key)); }
            set { SetField(l => l.PushString(key), value); }
        }

        public object this[int key]
        {
            get { return GetField(l => l.PushInteger(key)); }
            set { SetField(l => l.PushInteger(key), value); }
        }
    }
}
