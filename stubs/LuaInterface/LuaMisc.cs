// Stand-in for ToLua's LuaInterface runtime (small types): the delegate a wrap registers, the marker
// attributes, the exception that Lua errors become in C#, and the event proxy of ToLua's wraps.
using System;
using System.Reflection;

namespace LuaInterface
{
    /// <summary>A C# function called from Lua: reads slots 1..n, pushes results, returns their count.</summary>
    public delegate int LuaCSFunction(IntPtr L);

    [AttributeUsage(AttributeTargets.Method)]
    public class MonoPInvokeCallbackAttribute : Attribute
    {
        public MonoPInvokeCallbackAttribute(Type t)
        {
        }
    }

    /// <summary>Tells the wrap generator to leave a member out.</summary>
    public class NoToLuaAttribute : Attribute
    {
    }

    public class LuaException : Exception
    {
        public LuaException(string msg) : base(msg)
        {
        }
    }

    public enum EventOp
    {
        None,
        Add,
        Sub,
    }

    /// <summary>What an event getter hands to Lua; "obj.Ev + f" fills op and func for the setter.</summary>
    public class EventObject
    {
        public EventOp op = EventOp.None;
        public Delegate func;
        public Type type;

        public EventObject(Type t)
        {
            type = t;
        }
    }

    /// <summary>Base of the generated *_Event classes: the Lua function (and self) a delegate calls.</summary>
    public class LuaDelegate
    {
        public LuaFunction func;
        public LuaTable self;
        public MethodInfo method;

        public LuaDelegate(LuaFunction func)
        {
            this.func = func;
        }

        public LuaDelegate(LuaFunction func, LuaTable self)
        {
            this.func = func;
            this.self = self;
        }
    }
}
