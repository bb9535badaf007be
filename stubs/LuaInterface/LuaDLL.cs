// Stand-in for ToLua's LuaDLL: the few Lua C API calls the wraps make, on KeraLua. Errors are not
// raised here: luaL_throw / toluaL_exception push the message and return ErrorMark, and the wrap
// returns that to the trampoline, which raises the error on the Lua side.
// luaopen_pb / luaopen_struct / luaopen_lpeg stand in for tolua's native modules (no package serves
// them): each only opens an empty module table.
using System;
using System.Text;
using KeraLua;

namespace LuaInterface
{
    public static class LuaDLL
    {
        public static int lua_gettop(IntPtr L)
        {
            return Lua.FromIntPtr(L).GetTop();
        }

        internal static string TypeName(IntPtr L, int pos)
        {
            Lua l = Lua.FromIntPtr(L);
            object o = ToLua.ToObject(L, pos);
            return o != null ? o.GetType().Name : l.TypeName(l.Type(pos));
        }

        internal static LuaException ArgError(IntPtr L, int pos, string expected)
        {
            // Unlike Lua's luaL_argerror, the message has no "to 'name'" part naming the called
            // function.
            return new LuaException(string.Format("bad argument #{0} ({1} expected, got {2})", pos, expected, TypeName(L, pos)));
        }

        /// <summary>
        /// Lua's own luaL_checknumber raises the error at once with a longjmp. This one throws a
        /// LuaException instead, and the trampoline turns it into a returned message.
        /// luaL_checkboolean and tolua_checkuint64 do the same.
        /// </summary>
        public static double luaL_checknumber(IntPtr L, int pos)
        {
            Lua l = Lua.FromIntPtr(L);
            if (!l.IsNumber(pos))
            {
                throw ArgError(L, pos, "number");
            }
            return l.ToNumber(pos);
        }

        public static bool luaL_checkboolean(IntPtr L, int pos)
        {
            Lua l = Lua.FromIntPtr(L);
            if (l.Type(pos) != LuaType.Boolean)
            {
                throw ArgError(L, pos, "boolean");
            }
            return l.ToBoolean(pos);
        }

        public static double lua_tonumber(IntPtr L, int pos)
        {
            return Lua.FromIntPtr(L).ToNumber(pos);
        }

        public static int lua_isuserdata(IntPtr L, int pos)
        {
            return Lua.FromIntPtr(L).IsUserData(pos) ? 1 : 0;
        }

        public static void lua_pushboolean(IntPtr L, bool value)
        {
            Lua.FromIntPtr(L).PushBoolean(value);
        }

        public static void lua_pushinteger(IntPtr L, long n)
        {
            Lua.FromIntPtr(L).PushInteger(n);
        }

        public static void lua_pushnumber(IntPtr L, double n)
        {
            Lua.FromIntPtr(L).PushNumber(n);
        }

        public static void lua_pushstring(IntPtr L, string str)
        {
            if (str == null)
            {
                Lua.FromIntPtr(L).PushNil();
            }
            else
            {
                Lua.FromIntPtr(L).PushBuffer(Encoding.UTF8.GetBytes(str));
            }
        }

        public static void tolua_pushlstring(IntPtr L, byte[] str, int size)
        {
            byte[] buffer = new byte[size];
            Array.Copy(str, buffer, size);
            Lua.FromIntPtr(L).PushBuffer(buffer);
        }

        public static ulong tolua_checkuint64(IntPtr L, int pos)
        {
            Lua l = Lua.FromIntPtr(L);
            long? n = l.ToIntegerX(pos);
            if (l.Type(pos) != LuaType.Number || n == null)
            {
                throw ArgError(L, pos, "integer");
            }
            return unchecked((ulong)n.Value);
        }

        public static void tolua_pushuint64(IntPtr L, ulong n)
        {
            Lua.FromIntPtr(L).PushInteger(unchecked((long)n));
        }

        /// <summary>Pushes the message; the caller returns the result, and Lua raises the error.</summary>
        public static int luaL_throw(IntPtr L, string message)
        {
            lua_pushstring(L, message);
            return LuaState.ErrorMark;
        }

        public static int toluaL_exception(IntPtr L, Exception e, object o = null, string msg = null)
        {
            return luaL_throw(L, o == null && msg != null ? msg : e.Message);
        }

        static int OpenEmpty(IntPtr L, string name)
        {
            Lua l = Lua.FromIntPtr(L);
            l.NewTable();
            l.PushCopy(-1);
            l.SetGlobal(name);
            l.GetGlobal("package");
            l.GetField(-1, "loaded");
            l.PushCopy(-3);
            l.SetField(-2, name);
            l.Pop(2);
            return 1;
        }

        public static int luaopen_pb(IntPtr L)
        {
            return OpenEmpty(L, "pb");
        }

        public static int luaopen_struct(IntPtr L)
        {
            return OpenEmpty(L, "struct");
        }

        public static int luaopen_lpeg(IntPtr L)
        {
            return OpenEmpty(L, "lpeg");
        }
    }
}
