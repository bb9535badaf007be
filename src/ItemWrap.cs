/*
 * Binds Item to Lua with tolua: Register declares Item as a Lua class over object and attaches
 * four Item methods plus __tostring and six read-only properties. Method callbacks check their
 * argument count and the Item in slot 1, convert the remaining Lua values and forward to Item;
 * getters read one field and push it back as a single result. Exceptions are turned into Lua
 * errors rather than escaping into native Lua. No New entry is registered, so this binding gives
 * Lua no constructor for Item.
 */
using System;
using LuaInterface;

public class ItemWrap
{
    /// <summary>
    /// Every property is registered with a null setter, so Lua can read id, position and the rest
    /// but cannot assign them.
    /// </summary>
    public static void Register(LuaInterface.LuaState L)
    {
        L.BeginClass(typeof(Item), typeof(object), null);
        L.RegFunction("Init", new LuaCSFunction(ItemWrap.Init));
        L.RegFunction("InitComponent", new LuaCSFunction(ItemWrap.InitComponent));
        L.RegFunction("SetPosition", new LuaCSFunction(ItemWrap.SetPosition));
        L.RegFunction("Reset", new LuaCSFunction(ItemWrap.Reset));
        L.RegFunction("__tostring", new LuaCSFunction(LuaInterface.ToLua.op_ToString));
        L.RegVar("id", new LuaCSFunction(ItemWrap.get_id), null);
        L.RegVar("resId", new LuaCSFunction(ItemWrap.get_resId), null);
        L.RegVar("curPosition", new LuaCSFunction(ItemWrap.get_curPosition), null);
        L.RegVar("itemType", new LuaCSFunction(ItemWrap.get_itemType), null);
        L.RegVar("itemView", new LuaCSFunction(ItemWrap.get_itemView), null);
        L.RegVar("radius", new LuaCSFunction(ItemWrap.get_radius), null);
        L.EndClass();
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int Init(IntPtr L)
    {
        try
        {
            // Five slots: the Item plus id, resource id, item type and position; the casts
            // truncate the numbers, e.g. 7.6 becomes 7.
            ToLua.CheckArgsCount(L, 5);
            Item obj = (Item)ToLua.CheckObject<Item>(L, 1);
            uint id = (uint)LuaDLL.luaL_checknumber(L, 2);
            int rid = (int)LuaDLL.luaL_checknumber(L, 3);
            // The type must be an EItemType object, checked before the cast.
            EItemType type = (EItemType)ToLua.CheckObject(L, 4, typeof(EItemType));
            SVector3 pos = StackTraits<SVector3>.Check(L, 5);
            obj.Init(id, rid, type, pos);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int InitComponent(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            Item obj = (Item)ToLua.CheckObject<Item>(L, 1);
            obj.InitComponent();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int SetPosition(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            Item obj = (Item)ToLua.CheckObject<Item>(L, 1);
            // A slot 2 value that is not an SVector3 is rejected by the Check call before
            // SetPosition runs.
            SVector3 arg0 = StackTraits<SVector3>.Check(L, 2);
            obj.SetPosition(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int Reset(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            Item obj = (Item)ToLua.CheckObject<Item>(L, 1);
            obj.Reset();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_id(IntPtr L)
    {
        // o stays outside the try so the catch can pass it with the nil-index message; slot 1 is
        // read without a type check, so a nil receiver surfaces as a null access caught below.
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            Item obj = (Item)o;
            uint num = obj.id;
            // id is a uint and is pushed as a Lua number (a double), which holds every uint value
            // exactly, whereas resId and radius are ints pushed as integers.
            LuaDLL.lua_pushnumber(L, num);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index id on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_resId(IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            Item obj = (Item)o;
            int num = obj.resId;
            LuaDLL.lua_pushinteger(L, num);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index resId on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_curPosition(IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            Item obj = (Item)o;
            SVector3 curPosition = obj.curPosition;
            // The SVector3 position goes out through PushValue, while itemType and itemView go
            // through Push.
            LuaInterface.ToLua.PushValue(L, curPosition);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index curPosition on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_itemType(IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            Item obj = (Item)o;
            EItemType itemType = obj.itemType;
            LuaInterface.ToLua.Push(L, itemType);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index itemType on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_itemView(IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            Item obj = (Item)o;
            // The view object Item currently holds is pushed as is.
            ItemView itemView = obj.itemView;
            LuaInterface.ToLua.Push(L, itemView);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index itemView on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_radius(IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            Item obj = (Item)o;
            int num = obj.radius;
            LuaDLL.lua_pushinteger(L, num);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index radius on a nil value");
        }
    }
}
