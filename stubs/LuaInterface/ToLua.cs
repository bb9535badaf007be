// Stand-in for ToLua's ToLua / TypeChecker / TypeTraits / StackTraits / DelegateTraits: moving C#
// values to and from the Lua stack. A wrong argument throws LuaException, which the wrap's catch
// hands to toluaL_exception (an error raised on the Lua side).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using KeraLua;

namespace LuaInterface
{
    public static class ToLua
    {
        public static object ToObject(IntPtr L, int pos)
        {
            LuaState state = LuaState.Get(L);
            return state == null ? null : state.ToObject(L, pos);
        }

        static bool IsNil(IntPtr L, int pos)
        {
            LuaType type = Lua.FromIntPtr(L).Type(pos);
            return type == LuaType.Nil || type == LuaType.None;
        }

        public static object CheckObject<T>(IntPtr L, int pos) where T : class
        {
            return CheckObject(L, pos, typeof(T));
        }

        public static object CheckObject(IntPtr L, int pos, Type type)
        {
            if (IsNil(L, pos))
            {
                return null;
            }
            object o = ToObject(L, pos);
            if (o != null && type.IsInstanceOfType(o))
            {
                return o;
            }
            throw LuaDLL.ArgError(L, pos, type.Name);
        }

        public static void CheckArgsCount(IntPtr L, int count)
        {
            int n = LuaDLL.lua_gettop(L);
            if (n != count)
            {
                throw new LuaException(string.Format("no overload for method takes '{0}' arguments", n));
            }
        }

        public static void Push(IntPtr L, object obj)
        {
            if (obj == null)
            {
                Lua.FromIntPtr(L).PushNil();
                return;
            }
            if (obj is Enum)
            {
                PushObject(L, obj);
                return;
            }
            switch (Type.GetTypeCode(obj.GetType()))
            {
                case TypeCode.String:
                    LuaDLL.lua_pushstring(L, (string)obj);
                    return;
                case TypeCode.Boolean:
                    LuaDLL.lua_pushboolean(L, (bool)obj);
                    return;
                case TypeCode.SByte:
                case TypeCode.Byte:
                case TypeCode.Int16:
                case TypeCode.UInt16:
                case TypeCode.Int32:
                case TypeCode.UInt32:
                case TypeCode.Int64:
                case TypeCode.UInt64:
                    LuaDLL.lua_pushinteger(L, unchecked((long)Convert.ToDecimal(obj)));
                    return;
                case TypeCode.Single:
                case TypeCode.Double:
                case TypeCode.Decimal:
                    LuaDLL.lua_pushnumber(L, Convert.ToDouble(obj));
                    return;
            }
            if (obj is LuaBaseRef)
            {
                ((LuaBaseRef)obj).PushRef(L);
            }
            else if (obj is UnityEngine.Vector3)
            {
                Push(L, (UnityEngine.Vector3)obj);
            }
            else if (obj is UnityEngine.Vector2)
            {
                Push(L, (UnityEngine.Vector2)obj);
            }
            else if (obj is UnityEngine.Object)
            {
                Push(L, (UnityEngine.Object)obj);
            }
            else
            {
                PushObject(L, obj);
            }
        }

        public static void Push(IntPtr L, Enum e)
        {
            PushObject(L, e);
        }

        public static void Push(IntPtr L, Delegate d)
        {
            PushObject(L, d);
        }

        public static void Push(IntPtr L, EventObject ev)
        {
            PushObject(L, ev);
        }

        public static void Push(IntPtr L, Array array)
        {
            PushObject(L, array);
        }

        public static void Push(IntPtr L, IEnumerator iter)
        {
            PushObject(L, iter);
        }

        public static void Push(IntPtr L, Type t)
        {
            PushObject(L, t);
        }

        public static void Push(IntPtr L, UnityEngine.Object obj)
        {
            // A destroyed engine object compares equal to null and goes to Lua as nil.
            PushObject(L, obj == null ? null : obj);
        }

        /// <summary>Vectors go to Lua as plain tables {x, y, z}.</summary>
        public static void Push(IntPtr L, UnityEngine.Vector3 v)
        {
            // Pushes a plain table with no metatable, unlike ToLua, which gives the pushed table
            // the Lua-side Vector3 metatable, so Lua code here finds no Vector3 methods or
            // operators on it, only the fields x, y and z.
            Lua l = Lua.FromIntPtr(L);
            l.NewTable();
            l.PushNumber(v.x);
            l.SetField(-2, "x");
            l.PushNumber(v.y);
            l.SetField(-2, "y");
            l.PushNumber(v.z);
            l.SetField(-2, "z");
        }

        public static void Push(IntPtr L, UnityEngine.Vector2 v)
        {
            // Same as the Vector3 push: a plain table with only x and y and no Vector2 metatable,
            // unlike ToLua.
            Lua l = Lua.FromIntPtr(L);
            l.NewTable();
            l.PushNumber(v.x);
            l.SetField(-2, "x");
            l.PushNumber(v.y);
            l.SetField(-2, "y");
        }

        public static void PushObject(IntPtr L, object o)
        {
            if (o == null)
            {
                Lua.FromIntPtr(L).PushNil();
            }
            else
            {
                LuaState.Get(L).PushObject(L, o);
            }
        }

        public static void PushSealed<T>(IntPtr L, T o)
        {
            PushObject(L, o);
        }

        public static void PushValue<T>(IntPtr L, T v) where T : struct
        {
            StackTraits<T>.Push(L, v);
        }

        public static string CheckString(IntPtr L, int pos)
        {
            Lua l = Lua.FromIntPtr(L);
            LuaType type = l.Type(pos);
            if (type == LuaType.Nil || type == LuaType.None)
            {
                return null;
            }
            if (type == LuaType.String || type == LuaType.Number)
            {
                return Encoding.UTF8.GetString(l.ToBuffer(pos, false));
            }
            string s = ToObject(L, pos) as string;
            if (s == null)
            {
                throw LuaDLL.ArgError(L, pos, "string");
            }
            return s;
        }

        public static byte[] CheckByteBuffer(IntPtr L, int pos)
        {
            Lua l = Lua.FromIntPtr(L);
            LuaType type = l.Type(pos);
            if (type == LuaType.Nil || type == LuaType.None)
            {
                return null;
            }
            if (type == LuaType.String)
            {
                return l.ToBuffer(pos, false);
            }
            byte[] buffer = ToObject(L, pos) as byte[];
            if (buffer == null)
            {
                throw LuaDLL.ArgError(L, pos, "byte[]");
            }
            return buffer;
        }

        public static Delegate CheckDelegate<T>(IntPtr L, int pos)
        {
            return CheckDelegate(typeof(T), L, pos);
        }

        /// <summary>nil, a Lua function (made into a delegate of type t) or a delegate userdata of type t.</summary>
        public static Delegate CheckDelegate(Type t, IntPtr L, int pos)
        {
            LuaType type = Lua.FromIntPtr(L).Type(pos);
            if (type == LuaType.Nil || type == LuaType.None)
            {
                return null;
            }
            if (type == LuaType.Function)
            {
                return DelegateCache.Create(t, CheckLuaFunction(L, pos), null);
            }
            Delegate d = ToObject(L, pos) as Delegate;
            if (d == null || !t.IsInstanceOfType(d))
            {
                throw LuaDLL.ArgError(L, pos, t.Name);
            }
            return d;
        }

        public static LuaFunction CheckLuaFunction(IntPtr L, int pos)
        {
            LuaType type = Lua.FromIntPtr(L).Type(pos);
            if (type == LuaType.Nil || type == LuaType.None)
            {
                return null;
            }
            if (type != LuaType.Function)
            {
                throw LuaDLL.ArgError(L, pos, "function");
            }
            return (LuaFunction)LuaBaseRef.Get(LuaState.Get(L), pos);
        }

        public static LuaTable CheckLuaTable(IntPtr L, int pos)
        {
            LuaType type = Lua.FromIntPtr(L).Type(pos);
            if (type == LuaType.Nil || type == LuaType.None)
            {
                return null;
            }
            if (type != LuaType.Table)
            {
                throw LuaDLL.ArgError(L, pos, "table");
            }
            return (LuaTable)LuaBaseRef.Get(LuaState.Get(L), pos);
        }

        public static Type CheckMonoType(IntPtr L, int pos)
        {
            return (Type)CheckObject(L, pos, typeof(Type));
        }

        public static T[] CheckObjectArray<T>(IntPtr L, int pos)
        {
            Lua l = Lua.FromIntPtr(L);
            if (l.Type(pos) != LuaType.Table)
            {
                return (T[])CheckObject(L, pos, typeof(T[]));
            }
            pos = l.AbsIndex(pos);
            List<T> list = new List<T>();
            for (int i = 1; l.RawGetInteger(pos, i) != LuaType.Nil; ++i)
            {
                list.Add((T)CheckObject(L, -1, typeof(T)));
                l.Pop(1);
            }
            l.Pop(1);
            return list.ToArray();
        }

        public static object[] ToParamsObject(IntPtr L, int start, int count)
        {
            if (count <= 0)
            {
                return null;
            }
            object[] list = new object[count];
            for (int i = 0; i < count; ++i)
            {
                list[i] = ToVarObject(L, start + i);
            }
            return list;
        }

        /// <summary>Any Lua value as a C# object; numbers come back as double.</summary>
        public static object ToVarObject(IntPtr L, int pos)
        {
            Lua l = Lua.FromIntPtr(L);
            switch (l.Type(pos))
            {
                case LuaType.Number:
                    return l.ToNumber(pos);
                case LuaType.String:
                    return Encoding.UTF8.GetString(l.ToBuffer(pos, false));
                case LuaType.Boolean:
                    return l.ToBoolean(pos);
                case LuaType.UserData:
                    return ToObject(L, pos);
                case LuaType.Function:
                case LuaType.Table:
                    // Every table comes back as a LuaTable here. ToLua instead turns a table
                    // carrying a known value-type metatable, such as Vector3 or Quaternion, into
                    // that C# struct.
                    return LuaBaseRef.Get(LuaState.Get(L), pos);
            }
            // Light userdata also ends here and gives null in this stub, while ToLua hands it back
            // as its IntPtr.
            return null;
        }

        public static string ToString(IntPtr L, int pos)
        {
            Lua l = Lua.FromIntPtr(L);
            if (l.Type(pos) == LuaType.String)
            {
                return Encoding.UTF8.GetString(l.ToBuffer(pos, false));
            }
            return ToObject(L, pos) as string;
        }

        public static UnityEngine.Vector3 ToVector3(IntPtr L, int pos)
        {
            Lua l = Lua.FromIntPtr(L);
            if (l.Type(pos) != LuaType.Table)
            {
                object o = ToObject(L, pos);
                return o is UnityEngine.Vector3 ? (UnityEngine.Vector3)o : default(UnityEngine.Vector3);
            }
            pos = l.AbsIndex(pos);
            l.GetField(pos, "x");
            l.GetField(pos, "y");
            l.GetField(pos, "z");
            UnityEngine.Vector3 v = new UnityEngine.Vector3((float)l.ToNumber(-3), (float)l.ToNumber(-2), (float)l.ToNumber(-1));
            l.Pop(3);
            return v;
        }

        /// <summary>A Lua table {x=.., y=.., z=..} as a struct of the game's (SVector3): its public fields by name.</summary>
        static object ToStruct(IntPtr L, int pos, Type t)
        {
            Lua l = Lua.FromIntPtr(L);
            pos = l.AbsIndex(pos);
            object o = Activator.CreateInstance(t);
            foreach (System.Reflection.FieldInfo f in t.GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance))
            {
                if (l.GetField(pos, f.Name) == LuaType.Number)
                {
                    f.SetValue(o, Convert.ChangeType(l.ToNumber(-1), f.FieldType));
                }
                l.Pop(1);
            }
            return o;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        public static int op_ToString(IntPtr L)
        {
            // Lua 5.4 wants a string back, so a value with no C# object (a class table) gives its type name.
            object o = ToObject(L, 1);
            // When there is no C# object, ToLua pushes nil; this stub pushes the Lua type name of
            // the value instead.
            LuaDLL.lua_pushstring(L, o == null ? LuaDLL.TypeName(L, 1) : o.ToString());
            return 1;
        }

        /// <summary>The value at pos as a C# value of type t (numbers converted, others checked).</summary>
        internal static object CheckVar(IntPtr L, int pos, Type t)
        {
            if (t == typeof(string))
            {
                return CheckString(L, pos);
            }
            if (t == typeof(bool))
            {
                return LuaDLL.luaL_checkboolean(L, pos);
            }
            if (t.IsPrimitive)
            {
                return Convert.ChangeType(LuaDLL.luaL_checknumber(L, pos), t);
            }
            if (t == typeof(UnityEngine.Vector3))
            {
                return ToVector3(L, pos);
            }
            if (t.IsValueType && !t.IsEnum && Lua.FromIntPtr(L).Type(pos) == LuaType.Table)
            {
                return ToStruct(L, pos, t);
            }
            if (typeof(Delegate).IsAssignableFrom(t))
            {
                return CheckDelegate(t, L, pos);
            }
            if (t == typeof(LuaFunction))
            {
                return CheckLuaFunction(L, pos);
            }
            if (t == typeof(LuaTable))
            {
                return CheckLuaTable(L, pos);
            }
            return CheckObject(L, pos, t);
        }
    }

    public static class TypeChecker
    {
        public static bool CheckTypes<T1>(IntPtr L, int pos)
        {
            return TypeTraits<T1>.Check(L, pos);
        }

        public static bool CheckTypes<T1, T2>(IntPtr L, int pos)
        {
            return TypeTraits<T1>.Check(L, pos) && TypeTraits<T2>.Check(L, pos + 1);
        }

        public static bool CheckTypes<T1, T2, T3>(IntPtr L, int pos)
        {
            return CheckTypes<T1, T2>(L, pos) && TypeTraits<T3>.Check(L, pos + 2);
        }

        public static bool CheckTypes<T1, T2, T3, T4>(IntPtr L, int pos)
        {
            return CheckTypes<T1, T2>(L, pos) && CheckTypes<T3, T4>(L, pos + 2);
        }

        public static bool CheckEnumType(Type type, IntPtr L, int pos)
        {
            object o = ToLua.ToObject(L, pos);
            return o != null && o.GetType() == type;
        }

        public static bool CheckDelegateType(Type type, IntPtr L, int pos)
        {
            LuaType luaType = Lua.FromIntPtr(L).Type(pos);
            if (luaType == LuaType.Nil || luaType == LuaType.Function)
            {
                return true;
            }
            object o = ToLua.ToObject(L, pos);
            return o != null && o.GetType() == type;
        }

        /// <summary>Default check of a Lua value against a C# type (ToLua's rules).</summary>
        internal static bool CheckType(Type t, IntPtr L, int pos)
        {
            LuaType luaType = Lua.FromIntPtr(L).Type(pos);
            if (t == typeof(bool))
            {
                return luaType == LuaType.Boolean;
            }
            if (t.IsPrimitive)
            {
                return luaType == LuaType.Number;
            }
            if (t == typeof(string))
            {
                return luaType == LuaType.String || luaType == LuaType.Nil;
            }
            if (typeof(Delegate).IsAssignableFrom(t))
            {
                return CheckDelegateType(t, L, pos);
            }
            if (t.IsValueType && !t.IsEnum && luaType == LuaType.Table)
            {
                return true;
            }
            if (t == typeof(LuaFunction))
            {
                return luaType == LuaType.Function || luaType == LuaType.Nil;
            }
            if (t == typeof(LuaTable))
            {
                return luaType == LuaType.Table || luaType == LuaType.Nil;
            }
            if (luaType == LuaType.Nil)
            {
                return !t.IsValueType;
            }
            object o = ToLua.ToObject(L, pos);
            return o != null && (t.IsValueType ? o.GetType() == t : t.IsInstanceOfType(o));
        }
    }

    public static class TypeTraits<T>
    {
        public static Func<IntPtr, int, bool> Check = (L, pos) => TypeChecker.CheckType(typeof(T), L, pos);

        public static void Init(Func<IntPtr, int, bool> check)
        {
            if (check != null)
            {
                Check = check;
            }
        }
    }

    public static class StackTraits<T>
    {
        public static Action<IntPtr, T> Push = (L, v) => ToLua.Push(L, (object)v);
        public static Func<IntPtr, int, T> Check = (L, pos) => (T)ToLua.CheckVar(L, pos, typeof(T));
        public static Func<IntPtr, int, T> To = (L, pos) => (T)ToLua.ToObject(L, pos);
    }

    public static class DelegateTraits<T>
    {
        /// <summary>create is DelegateFactory.DelegateCreate: Delegate (LuaFunction func, LuaTable self, bool flag).</summary>
        public static void Init(Delegate create)
        {
            DelegateCache.Register(typeof(T), create);
        }

        public static Delegate Create(LuaFunction func)
        {
            return DelegateCache.Create(typeof(T), func, null);
        }

        public static Delegate Create(LuaFunction func, LuaTable self)
        {
            return DelegateCache.Create(typeof(T), func, self);
        }
    }

    /// <summary>The factories DelegateFactory registers, and one delegate per (type, function, self), so -= finds it.</summary>
    static class DelegateCache
    {
        static readonly Dictionary<Type, Func<LuaFunction, LuaTable, bool, Delegate>> s_dicCreate = new Dictionary<Type, Func<LuaFunction, LuaTable, bool, Delegate>>();
        static readonly Dictionary<(Type, LuaFunction, LuaTable), Delegate> s_dicMade = new Dictionary<(Type, LuaFunction, LuaTable), Delegate>();

        public static void Register(Type t, Delegate create)
        {
            s_dicCreate[t] = (Func<LuaFunction, LuaTable, bool, Delegate>)Delegate.CreateDelegate(typeof(Func<LuaFunction, LuaTable, bool, Delegate>), create.Target, create.Method);
        }

        public static Delegate Create(Type t, LuaFunction func, LuaTable self)
        {
            Delegate d;
            if (s_dicMade.TryGetValue((t, func, self), out d))
            {
                return d;
            }
            Func<LuaFunction, LuaTable, bool, Delegate> create;
            if (!s_dicCreate.TryGetValue(t, out create))
            {
                throw new LuaException("Delegate " + t.FullName + " not register");
            }
            d = create(func, self, self != null);
            s_dicMade[(t, func, self)] = d;
            return d;
        }
    }
}
