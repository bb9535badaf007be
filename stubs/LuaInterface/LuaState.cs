// Stand-in for ToLua's LuaState: one Lua 5.4 state (KeraLua), the class tables the wraps fill, C#
// objects as userdata, and running scripts. A C# function never raises a Lua error itself: the
// trampoline returns (false, message) and a small Lua wrapper calls error(), so no longjmp crosses
// C# frames. Lua's print writes to UnityEngine.Debug.Log.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using KeraLua;

namespace LuaInterface
{
    public class LuaState
    {
        // index/newindex walk the class chain: raw field, then .get/.set, then the base table.
        const string Bootstrap = @"
local rawget, rawset, getmetatable, type, error, tostring, ipairs = rawget, rawset, getmetatable, type, error, tostring, ipairs
local function index(self, key)
    local isud = type(self) == 'userdata'
    local t = isud and getmetatable(self) or self
    while t do
        local v = rawget(t, key)
        if v ~= nil then return v end
        local g = rawget(t, '.get')
        if g then
            local f = rawget(g, key)
            if f then return f(self) end
        end
        t = getmetatable(t)
    end
    if isud then error('field or property ' .. tostring(key) .. ' does not exist', 2) end
    return nil
end
local function newindex(self, key, value)
    local isud = type(self) == 'userdata'
    local t = isud and getmetatable(self) or self
    while t do
        local s = rawget(t, '.set')
        if s then
            local f = rawget(s, key)
            if f then return f(self, value) end
        end
        t = getmetatable(t)
    end
    if isud then error('field or property ' .. tostring(key) .. ' does not exist or is read-only', 2) end
    rawset(self, key, value)
end
local function check(ok, ...)
    if ok then return ... end
    error((...), 2)
end
local function wrap(cf)
    return function(...) return check(cf(...)) end
end
local mms = { '__tostring', '__eq', '__add', '__sub', '__mul', '__div', '__unm', '__len', '__lt', '__le', '__call', '__concat' }
local function inherit(list)
    for _, t in ipairs(list) do
        local b = getmetatable(t)
        while b do
            for _, k in ipairs(mms) do
                if rawget(t, k) == nil and rawget(b, k) ~= nil then rawset(t, k, rawget(b, k)) end
            end
            b = getmetatable(b)
        end
    end
end
function typeof(t) return rawget(t, '.type') end
local searchers = package.searchers
return index, newindex, wrap, inherit, setmetatable({}, { __mode = 'v' }), {}, function(loader, log)
    table.insert(searchers, 2, loader)
    print = function(...)
        local t = table.pack(...)
        for i = 1, t.n do t[i] = tostring(t[i]) end
        log(table.concat(t, '\t'))
    end
end
";
        internal const int ErrorMark = -1;
        static readonly KeraLua.LuaFunction s_fnTrampoline = Trampoline;
        static readonly KeraLua.LuaFunction s_fnCollect = CollectObject;
        static readonly Dictionary<IntPtr, LuaState> s_dicStates = new Dictionary<IntPtr, LuaState>();
        static LuaState s_cLast;

        internal Lua m_cLua;
        IntPtr m_pMain;
        readonly List<LuaCSFunction> m_lstFuncs = new List<LuaCSFunction>();
        readonly List<object> m_lstObjects = new List<object>();
        readonly Stack<int> m_stkFree = new Stack<int>();
        readonly Dictionary<object, int> m_dicObjectIds = new Dictionary<object, int>(new IdComparer());
        readonly Dictionary<Type, int> m_dicClassRefs = new Dictionary<Type, int>();
        readonly Dictionary<Type, int> m_dicMetaCache = new Dictionary<Type, int>();
        readonly Dictionary<string, LuaFunction> m_dicFuncs = new Dictionary<string, LuaFunction>();
        internal readonly Dictionary<int, LuaBaseRef> m_dicRefs = new Dictionary<int, LuaBaseRef>();
        readonly List<int> m_lstClasses = new List<int>();
        int m_nIndexRef, m_nNewIndexRef, m_nWrapRef, m_nInheritRef, m_nUboxRef;
        internal int m_nRefMapRef;
        int m_nModuleDepth;

        public LuaState()
        {
            m_cLua = new Lua(true);
            m_cLua.Encoding = Encoding.UTF8;
            m_pMain = m_cLua.Handle;
            s_dicStates[m_pMain] = this;
            Lua l = m_cLua;
            if (l.LoadBuffer(Encoding.UTF8.GetBytes(Bootstrap), "@tolua") != LuaStatus.OK || l.PCall(0, 7, 0) != LuaStatus.OK)
            {
                throw new LuaException(l.ToString(-1, false));
            }
            int nSearcherRef = l.Ref(LuaRegistry.Index);
            m_nRefMapRef = l.Ref(LuaRegistry.Index);
            m_nUboxRef = l.Ref(LuaRegistry.Index);
            m_nInheritRef = l.Ref(LuaRegistry.Index);
            m_nWrapRef = l.Ref(LuaRegistry.Index);
            m_nNewIndexRef = l.Ref(LuaRegistry.Index);
            m_nIndexRef = l.Ref(LuaRegistry.Index);

            // Built-in tables: System.Object (tostring, Equals), System.Enum, the event proxy.
            PushClass(typeof(object));
            RegFunction("__tostring", ToLua.op_ToString);
            RegFunction("__eq", ObjectEquals);
            l.Pop(1);
            PushClass(typeof(Enum));
            RegFunction("ToInt", EnumToInt);
            l.Pop(1);
            PushClass(typeof(EventObject));
            RegFunction("__add", EventAdd);
            RegFunction("__sub", EventSub);
            l.Pop(1);
            l.RawGetInteger(LuaRegistry.Index, nSearcherRef);
            PushCSFunction(LoadModule);
            PushCSFunction(Print);
            l.Call(2, 0);
            l.Unref(LuaRegistry.Index, nSearcherRef);
        }

        public static LuaState Get(IntPtr L)
        {
            LuaState state = s_cLast;
            if (state != null && state.m_pMain == L)
            {
                return state;
            }
            if (!s_dicStates.TryGetValue(L, out state))
            {
                s_dicStates.TryGetValue(Lua.FromIntPtr(L).MainThread.Handle, out state);
            }
            s_cLast = state;
            return state;
        }

        static int Trampoline(IntPtr L)
        {
            Lua l = Lua.FromIntPtr(L);
            LuaState state = Get(L);
            int n;
            try
            {
                n = state.m_lstFuncs[(int)l.ToInteger(Lua.UpValueIndex(1))](L);
            }
            catch (Exception e)
            {
                n = LuaDLL.toluaL_exception(L, e);
            }
            if (n < 0)
            {
                l.PushBoolean(false);
                l.Insert(-2);
                return 2;
            }
            l.PushBoolean(true);
            l.Insert(-(n + 1));
            return n + 1;
        }

        static int CollectObject(IntPtr L)
        {
            Lua l = Lua.FromIntPtr(L);
            IntPtr p = l.Type(1) == LuaType.UserData ? l.ToUserData(1) : IntPtr.Zero;
            LuaState state = Get(L);
            if (p != IntPtr.Zero && state != null)
            {
                state.RemoveObject(Marshal.ReadInt32(p));
            }
            return 0;
        }

        // ---- registration ----

        public void BeginModule(string name)
        {
            Lua l = m_cLua;
            if (name == null)
            {
                l.PushGlobalTable();
            }
            else
            {
                if (m_nModuleDepth == 0)
                {
                    l.PushGlobalTable();
                }
                else
                {
                    l.PushCopy(-1);
                }
                l.PushString(name);
                if (l.RawGet(-2) != LuaType.Table)
                {
                    l.Pop(1);
                    l.NewTable();
                    l.PushString(name);
                    l.PushCopy(-2);
                    l.RawSet(-4);
                }
                l.Remove(-2);
            }
            ++m_nModuleDepth;
        }

        public void EndModule()
        {
            m_cLua.Pop(1);
            if (--m_nModuleDepth == 0)
            {
                InheritMetaMethods();
            }
        }

        public int BeginClass(Type t, Type baseType, string name = null)
        {
            if (m_nModuleDepth == 0)
            {
                throw new LuaException("must call BeginModule first");
            }
            if (name == null)
            {
                name = t.Name;
                int pos = name.IndexOf('`');
                if (pos >= 0)
                {
                    name = name.Substring(0, pos);
                }
            }
            Lua l = m_cLua;
            int reference = PushClass(t);
            if (baseType != t)
            {
                PushClass(baseType ?? typeof(object));
                l.SetMetaTable(-2);
            }
            l.PushString(name);
            l.PushCopy(-2);
            l.RawSet(-4);
            m_dicMetaCache.Clear();
            return reference;
        }

        public void EndClass()
        {
            m_cLua.Pop(1);
        }

        public int BeginEnum(Type t)
        {
            return BeginClass(t, typeof(Enum));
        }

        public void EndEnum()
        {
            EndClass();
        }

        public void BeginStaticLibs(string name)
        {
            Lua l = m_cLua;
            l.NewTable();
            l.NewTable();
            RawSetField(l, -2, ".get");
            l.NewTable();
            RawSetField(l, -2, ".set");
            l.NewTable();
            l.RawGetInteger(LuaRegistry.Index, m_nIndexRef);
            RawSetField(l, -2, "__index");
            l.RawGetInteger(LuaRegistry.Index, m_nNewIndexRef);
            RawSetField(l, -2, "__newindex");
            l.SetMetaTable(-2);
            l.PushString(name);
            l.PushCopy(-2);
            l.RawSet(-4);
        }

        public void EndStaticLibs()
        {
            m_cLua.Pop(1);
        }

        public void RegFunction(string name, LuaCSFunction func)
        {
            PushCSFunction(func);
            RawSetField(m_cLua, -2, name);
        }

        public void RegVar(string name, LuaCSFunction get, LuaCSFunction set)
        {
            Lua l = m_cLua;
            if (get != null)
            {
                l.PushString(".get");
                l.RawGet(-2);
                PushCSFunction(get);
                RawSetField(l, -2, name);
                l.Pop(1);
            }
            if (set != null)
            {
                l.PushString(".set");
                l.RawGet(-2);
                PushCSFunction(set);
                RawSetField(l, -2, name);
                l.Pop(1);
            }
        }

        public void RegConstant(string name, double d)
        {
            // ToLua runs on LuaJIT, where every number is a double. On Lua 5.4 this pushes whole
            // values below 9e15 as integers, so RegConstant("N", 3) reads back with math.type
            // "integer" and prints as 3, not 3.0; 2.5 stays a float. 9e15 is below 2^53, so the
            // cast to long loses nothing.
            if (d == Math.Floor(d) && Math.Abs(d) < 9e15)
            {
                m_cLua.PushInteger((long)d);
            }
            else
            {
                m_cLua.PushNumber(d);
            }
            RawSetField(m_cLua, -2, name);
        }

        static void RawSetField(Lua l, int index, string key)
        {
            index = l.AbsIndex(index);
            l.PushString(key);
            l.Insert(-2);
            l.RawSet(index);
        }

        /// <summary>Pushes a registered C# function wrapped so that its error is raised in Lua.</summary>
        internal void PushCSFunction(LuaCSFunction func)
        {
            Lua l = m_cLua;
            l.RawGetInteger(LuaRegistry.Index, m_nWrapRef);
            m_lstFuncs.Add(func);
            l.PushInteger(m_lstFuncs.Count - 1);
            l.PushCClosure(s_fnTrampoline, 1);
            l.Call(1, 1);
        }

        /// <summary>Pushes the class table of t, creating an empty one that its wrap fills later.</summary>
        int PushClass(Type t)
        {
            Lua l = m_cLua;
            int reference;
            if (m_dicClassRefs.TryGetValue(t, out reference))
            {
                l.RawGetInteger(LuaRegistry.Index, reference);
                return reference;
            }
            l.NewTable();
            l.NewTable();
            RawSetField(l, -2, ".get");
            l.NewTable();
            RawSetField(l, -2, ".set");
            l.PushBoolean(true);
            RawSetField(l, -2, ".net");
            l.RawGetInteger(LuaRegistry.Index, m_nIndexRef);
            RawSetField(l, -2, "__index");
            l.RawGetInteger(LuaRegistry.Index, m_nNewIndexRef);
            RawSetField(l, -2, "__newindex");
            l.PushCFunction(s_fnCollect);
            RawSetField(l, -2, "__gc");
            l.PushString(t.Name);
            RawSetField(l, -2, "__name");
            l.PushCopy(-1);
            reference = l.Ref(LuaRegistry.Index);
            m_dicClassRefs[t] = reference;
            m_lstClasses.Add(reference);
            m_dicMetaCache.Clear();
            if (t != typeof(object))
            {
                PushClass(typeof(object));
                l.SetMetaTable(-2);
            }
            PushObject(m_pMain, t);
            RawSetField(l, -2, ".type");
            return reference;
        }

        void InheritMetaMethods()
        {
            Lua l = m_cLua;
            l.RawGetInteger(LuaRegistry.Index, m_nInheritRef);
            l.NewTable();
            for (int i = 0; i < m_lstClasses.Count; ++i)
            {
                l.RawGetInteger(LuaRegistry.Index, m_lstClasses[i]);
                l.RawSetInteger(-2, i + 1);
            }
            l.Call(1, 0);
        }

        /// <summary>Class table of the nearest registered type along the BaseType chain.</summary>
        int GetMetaRef(Type t)
        {
            int reference;
            if (m_dicMetaCache.TryGetValue(t, out reference))
            {
                return reference;
            }
            Type cur = t;
            while (cur != null && !m_dicClassRefs.TryGetValue(cur, out reference))
            {
                cur = cur.BaseType;
            }
            if (cur == null)
            {
                reference = m_dicClassRefs[typeof(object)];
            }
            m_dicMetaCache[t] = reference;
            return reference;
        }

        // ---- objects ----

        internal void PushObject(IntPtr L, object o)
        {
            Lua l = Lua.FromIntPtr(L);
            bool bKeep = !o.GetType().IsValueType || o is Enum;
            int id;
            l.RawGetInteger(LuaRegistry.Index, m_nUboxRef);
            if (bKeep && m_dicObjectIds.TryGetValue(o, out id))
            {
                if (l.RawGetInteger(-1, id) == LuaType.UserData)
                {
                    l.Remove(-2);
                    return;
                }
                l.Pop(1);
            }
            id = m_stkFree.Count > 0 ? m_stkFree.Pop() : m_lstObjects.Count;
            if (id == m_lstObjects.Count)
            {
                m_lstObjects.Add(o);
            }
            else
            {
                m_lstObjects[id] = o;
            }
            if (bKeep)
            {
                m_dicObjectIds[o] = id;
            }
            Marshal.WriteInt32(l.NewUserData(4), id);
            l.RawGetInteger(LuaRegistry.Index, GetMetaRef(o.GetType()));
            l.SetMetaTable(-2);
            l.PushCopy(-1);
            l.RawSetInteger(-3, id);
            l.Remove(-2);
        }

        void RemoveObject(int id)
        {
            object o = m_lstObjects[id];
            m_lstObjects[id] = null;
            m_stkFree.Push(id);
            int cur;
            if (o != null && m_dicObjectIds.TryGetValue(o, out cur) && cur == id)
            {
                m_dicObjectIds.Remove(o);
            }
        }

        /// <summary>The C# object of one of our userdata at index, or null.</summary>
        internal object ToObject(IntPtr L, int index)
        {
            Lua l = Lua.FromIntPtr(L);
            if (l.Type(index) != LuaType.UserData || !l.GetMetaTable(index))
            {
                return null;
            }
            l.PushString(".net");
            l.RawGet(-2);
            bool bOurs = l.ToBoolean(-1);
            l.Pop(2);
            return bOurs ? m_lstObjects[Marshal.ReadInt32(l.ToUserData(index))] : null;
        }

        sealed class IdComparer : IEqualityComparer<object>
        {
            public new bool Equals(object a, object b)
            {
                return a is Enum ? a.Equals(b) : ReferenceEquals(a, b);
            }

            public int GetHashCode(object o)
            {
                return o is Enum ? o.GetHashCode() : RuntimeHelpers.GetHashCode(o);
            }
        }

        // ---- built-in functions ----

        static int ObjectEquals(IntPtr L)
        {
            object a = ToLua.ToObject(L, 1);
            object b = ToLua.ToObject(L, 2);
            LuaDLL.lua_pushboolean(L, a == null ? b == null : a.Equals(b));
            return 1;
        }

        static int EnumToInt(IntPtr L)
        {
            LuaDLL.lua_pushinteger(L, Convert.ToInt32(ToLua.CheckObject(L, 1, typeof(Enum))));
            return 1;
        }

        static int EventAdd(IntPtr L)
        {
            return EventOperate(L, EventOp.Add);
        }

        static int EventSub(IntPtr L)
        {
            return EventOperate(L, EventOp.Sub);
        }

        static int EventOperate(IntPtr L, EventOp op)
        {
            EventObject eventObject = (EventObject)ToLua.CheckObject(L, 1, typeof(EventObject));
            eventObject.func = ToLua.CheckDelegate(eventObject.type, L, 2);
            eventObject.op = op;
            ToLua.Push(L, eventObject);
            return 1;
        }

        /// <summary>package.searchers entry: finds a module through LuaFileUtils.</summary>
        static int LoadModule(IntPtr L)
        {
            string name = ToLua.CheckString(L, 1);
            byte[] buffer = LuaFileUtils.Instance.ReadFile(name.Replace('.', '/'));
            Lua l = Lua.FromIntPtr(L);
            if (buffer == null)
            {
                LuaDLL.lua_pushstring(L, "\n\tno file '" + name + "' in lua bundles");
                return 1;
            }
            if (l.LoadBuffer(buffer, "@" + name + ".lua") != LuaStatus.OK)
            {
                return ErrorMark;
            }
            return 1;
        }

        /// <summary>Lua's print goes to the engine log, like ToLua's.</summary>
        static int Print(IntPtr L)
        {
            UnityEngine.Debug.Log(ToLua.CheckString(L, 1));
            return 0;
        }

        // ---- running ----

        public void Start()
        {
            InheritMetaMethods();
        }

        public int OpenLibs(LuaCSFunction open)
        {
            int top = m_cLua.GetTop();
            int n = open(m_pMain);
            m_cLua.SetTop(top);
            return n;
        }

        void Run(byte[] buffer, string chunkName, int nResults)
        {
            Lua l = m_cLua;
            int top = l.GetTop();
            // ToLua loads and runs chunks with a traceback message handler. Here lua_pcall gets
            // none, so the LuaException from DoFile, DoString and Require holds just the error
            // message.
            if (l.LoadBuffer(buffer, "@" + chunkName) != LuaStatus.OK || l.PCall(0, nResults, 0) != LuaStatus.OK)
            {
                string msg = ToLua.ToString(m_pMain, -1) ?? "error in " + chunkName;
                l.SetTop(top);
                throw new LuaException(msg);
            }
        }

        public void DoFile(string fileName)
        {
            byte[] buffer = LuaFileUtils.Instance.ReadFile(fileName);
            if (buffer == null)
            {
                throw new LuaException("cannot open " + fileName);
            }
            int top = m_cLua.GetTop();
            Run(buffer, fileName, 0);
            m_cLua.SetTop(top);
        }

        public void DoString(string chunk, string chunkName = "LuaState.cs")
        {
            int top = m_cLua.GetTop();
            Run(Encoding.UTF8.GetBytes(chunk), chunkName, 0);
            m_cLua.SetTop(top);
        }

        public void Require(string fileName)
        {
            int top = m_cLua.GetTop();
            Run(Encoding.UTF8.GetBytes("require '" + fileName + "'"), "require", 0);
            m_cLua.SetTop(top);
        }

        /// <summary>Pushes the value at a dotted path from the globals ("Main.Init"); nil if absent.</summary>
        bool PushPath(string fullPath)
        {
            Lua l = m_cLua;
            string[] parts = fullPath.Split('.');
            l.PushGlobalTable();
            for (int i = 0; i < parts.Length; ++i)
            {
                if (l.Type(-1) != LuaType.Table)
                {
                    l.Pop(1);
                    l.PushNil();
                    return false;
                }
                l.PushString(parts[i]);
                l.RawGet(-2);
                l.Remove(-2);
            }
            return true;
        }

        public LuaFunction GetFunction(string name, bool beLogMiss = true)
        {
            LuaFunction func;
            if (m_dicFuncs.TryGetValue(name, out func))
            {
                return func;
            }
            int top = m_cLua.GetTop();
            PushPath(name);
            func = m_cLua.Type(-1) == LuaType.Function ? (LuaFunction)LuaBaseRef.Get(this, -1) : null;
            m_cLua.SetTop(top);
            if (func != null)
            {
                m_dicFuncs[name] = func;
            }
            else if (beLogMiss)
            {
                Console.WriteLine("Lua function {0} not exists", name);
            }
            return func;
        }

        public LuaTable GetTable(string fullPath, bool beLogMiss = true)
        {
            int top = m_cLua.GetTop();
            PushPath(fullPath);
            LuaTable table = m_cLua.Type(-1) == LuaType.Table ? (LuaTable)LuaBaseRef.Get(this, -1) : null;
            m_cLua.SetTop(top);
            if (table == null && beLogMiss)
            {
                Console.WriteLine("Lua table {0} not exists", fullPath);
            }
            return table;
        }

        public object this[string fullPath]
        {
            get
            {
                int top = m_cLua.GetTop();
                PushPath(fullPath);
                object o = ToLua.ToVarObject(m_pMain, -1);
                m_cLua.SetTop(top);
                return o;
            }
            set
            {
                int top = m_cLua.GetTop();
                int pos = fullPath.LastIndexOf('.');
                if (pos < 0)
                {
                    m_cLua.PushGlobalTable();
                }
                else
                {
                    PushPath(fullPath.Substring(0, pos));
                }
                if (m_cLua.Type(-1) != LuaType.Table)
                {
                    m_cLua.SetTop(top);
                    throw new LuaException(fullPath + ": no table to set it in");
                }
                m_cLua.PushString(fullPath.Substring(pos + 1));
                ToLua.Push(m_pMain, value);
                m_cLua.RawSet(-3);
                m_cLua.SetTop(top);
            }
        }
    }
}
