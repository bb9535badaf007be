/*
 * Exposes Hero to Lua through tolua: Register declares a Lua class whose base is Unit and binds
 * each Lua name to a static callback here. Each method callback reads its arguments from the Lua
 * stack, takes slot 1 as the Hero instance, forwards to the matching Hero member, and returns how
 * many values it pushed back. Exceptions are caught and turned into Lua errors through
 * toluaL_exception. OnHeroHitItem works through an EventObject that passes from its getter to its
 * setter, and HeroItemHandler lets Lua build the delegate type that event accepts.
 */
using System;
using LuaInterface;

public class HeroWrap
{
    /// <summary>
    /// Must run against a LuaState before Lua code uses Hero; every RegFunction and RegVar between
    /// BeginClass and EndClass attaches to the Hero class, and passing Unit as the base links it to
    /// Unit's Lua class.
    /// </summary>
    public static void Register(LuaInterface.LuaState L)
    {
        L.BeginClass(typeof(Hero), typeof(Unit), null);
        L.RegFunction("Init", new LuaCSFunction(HeroWrap.Init));
        L.RegFunction("InitComponent", new LuaCSFunction(HeroWrap.InitComponent));
        L.RegFunction("AddScale", new LuaCSFunction(HeroWrap.AddScale));
        L.RegFunction("ReqMoveForward", new LuaCSFunction(HeroWrap.ReqMoveForward));
        L.RegFunction("ReqStopMoveForward", new LuaCSFunction(HeroWrap.ReqStopMoveForward));
        L.RegFunction("StopMoveForward", new LuaCSFunction(HeroWrap.StopMoveForward));
        L.RegFunction("EndMove", new LuaCSFunction(HeroWrap.EndMove));
        L.RegFunction("UpdateLogicFrame", new LuaCSFunction(HeroWrap.UpdateLogicFrame));
        L.RegFunction("HitItem", new LuaCSFunction(HeroWrap.HitItem));
        L.RegFunction("MoveForward", new LuaCSFunction(HeroWrap.MoveForward));
        L.RegFunction("ExitBattle", new LuaCSFunction(HeroWrap.ExitBattle));
        L.RegFunction("Revive", new LuaCSFunction(HeroWrap.Revive));
        L.RegFunction("Reset", new LuaCSFunction(HeroWrap.Reset));
        // Lua constructs with Hero.New(), which maps to _CreateHero and accepts no arguments.
        L.RegFunction("New", new LuaCSFunction(HeroWrap._CreateHero));
        L.RegFunction("__tostring", new LuaCSFunction(LuaInterface.ToLua.op_ToString));
        // Entries with a null setter, such as resInfo, heroLevelUp and heroPassiveBuff, are
        // read-only from Lua; MOVE_FORWARD_DIS, mIsRobot and OnHeroHitItem can also be assigned.
        L.RegVar("MOVE_FORWARD_DIS", new LuaCSFunction(HeroWrap.get_MOVE_FORWARD_DIS), new LuaCSFunction(HeroWrap.set_MOVE_FORWARD_DIS));
        L.RegVar("mIsRobot", new LuaCSFunction(HeroWrap.get_mIsRobot), new LuaCSFunction(HeroWrap.set_mIsRobot));
        L.RegVar("resInfo", new LuaCSFunction(HeroWrap.get_resInfo), null);
        L.RegVar("heroLevelUp", new LuaCSFunction(HeroWrap.get_heroLevelUp), null);
        L.RegVar("heroPassiveBuff", new LuaCSFunction(HeroWrap.get_heroPassiveBuff), null);
        L.RegVar("OnHeroHitItem", new LuaCSFunction(HeroWrap.get_OnHeroHitItem), new LuaCSFunction(HeroWrap.set_OnHeroHitItem));
        // Registered as a callable so Lua can turn a function, optionally with a self table, into
        // a Hero.HeroItemHandler for the OnHeroHitItem event.
        L.RegFunction("HeroItemHandler", new LuaCSFunction(HeroWrap.Hero_HeroItemHandler));
        L.EndClass();
    }

    /// <summary>
    /// Native Lua calls this as a LuaCSFunction; the attribute lets such a callback be invoked from
    /// native code on ahead-of-time runtimes.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int _CreateHero(IntPtr L)
    {
        try 
        {
            // Only an empty argument list is accepted: Hero.New() pushes one new Hero and returns
            // 1, while Hero.New(5) raises the ctor error.
            int num = LuaDLL.lua_gettop(L);
            if (num == 0)
            {
                Hero obj = new Hero();
                LuaInterface.ToLua.PushObject(L, obj);
                return 1;
            }
            return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Hero.New");
        }
        catch (Exception e)
        {
            // Converting the exception to a Lua error keeps a C# exception from unwinding through
            // the native Lua call.
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int Init(IntPtr L)
    {
        try
        {
            // Seven slots: the Hero itself plus the six Init arguments, so obj:Init(...) from Lua
            // supplies slot 1 implicitly.
            ToLua.CheckArgsCount(L, 7);
            Hero obj = (Hero)ToLua.CheckObject<Hero>(L, 1);
            // luaL_checknumber yields a double, so the casts drop any fraction, e.g. 12.9 becomes
            // 12 for the id.
            uint id = (uint)LuaDLL.luaL_checknumber(L, 2);
            int templateId = (int)LuaDLL.luaL_checknumber(L, 3);
            // Enums arrive as boxed objects and are type-checked before the cast.
            EUnitType type = (EUnitType)ToLua.CheckObject(L, 4, typeof(EUnitType));
            ECamp camp = (ECamp)ToLua.CheckObject(L, 5, typeof(ECamp));
            // StackTraits checks that each slot holds an SVector3 and reads it.
            SVector3 pos = StackTraits<SVector3>.Check(L, 6);
            SVector3 rotation = StackTraits<SVector3>.Check(L, 7);
            obj.Init(id, templateId, type, camp, pos, rotation);
            // Returning 0 tells Lua that no results were pushed.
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
            Hero obj = (Hero)ToLua.CheckObject<Hero>(L, 1);
            obj.InitComponent();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int AddScale(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            Hero obj = (Hero)ToLua.CheckObject<Hero>(L, 1);
            // The Lua number is truncated to int before reaching Hero.AddScale, so a delta of 1.5
            // arrives as 1.
            int deltaScale = (int)LuaDLL.luaL_checknumber(L, 2);
            obj.AddScale(deltaScale);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int ReqMoveForward(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            Hero obj = (Hero)ToLua.CheckObject<Hero>(L, 1);
            SVector3 dir = StackTraits<SVector3>.Check(L, 2);
            obj.ReqMoveForward(dir);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int ReqStopMoveForward(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            Hero obj = (Hero)ToLua.CheckObject<Hero>(L, 1);
            obj.ReqStopMoveForward();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int StopMoveForward(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            Hero obj = (Hero)ToLua.CheckObject<Hero>(L, 1);
            obj.StopMoveForward();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int EndMove(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            Hero obj = (Hero)ToLua.CheckObject<Hero>(L, 1);
            obj.EndMove();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int UpdateLogicFrame(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            Hero obj = (Hero)ToLua.CheckObject<Hero>(L, 1);
            // The frame count is truncated to int like the other numeric arguments.
            int curFrameCount = (int)LuaDLL.luaL_checknumber(L, 2);
            obj.UpdateLogicFrame(curFrameCount);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int HitItem(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            Hero obj = (Hero)ToLua.CheckObject<Hero>(L, 1);
            // Slot 2 must be an Item; anything else raises an argument error before Hero.HitItem
            // runs.
            Item item = (Item)ToLua.CheckObject<Item>(L, 2);
            obj.HitItem(item);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int MoveForward(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            Hero obj = (Hero)ToLua.CheckObject<Hero>(L, 1);
            SVector3 dir = StackTraits<SVector3>.Check(L, 2);
            obj.MoveForward(dir);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int ExitBattle(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            Hero obj = (Hero)ToLua.CheckObject<Hero>(L, 1);
            obj.ExitBattle();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int Revive(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            Hero obj = (Hero)ToLua.CheckObject<Hero>(L, 1);
            obj.Revive();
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
            Hero obj = (Hero)ToLua.CheckObject<Hero>(L, 1);
            obj.Reset();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_MOVE_FORWARD_DIS(IntPtr L)
    {
        // o is declared outside the try so the catch can hand it, with the nil-index message, to
        // toluaL_exception.
        object o = null;
        try
        {
            // Unlike the method callbacks, the getters and setters read slot 1 with ToObject and a
            // plain cast instead of CheckObject; a nil receiver leaves obj null and the field
            // access throws into the catch below.
            o = LuaInterface.ToLua.ToObject(L, 1);
            Hero obj = (Hero)o;
            int ret = obj.MOVE_FORWARD_DIS;
            LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index MOVE_FORWARD_DIS on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_mIsRobot(IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            Hero obj = (Hero)o;
            bool ret = obj.mIsRobot;
            LuaDLL.lua_pushboolean(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index mIsRobot on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_resInfo(IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            Hero obj = (Hero)o;
            ResTable.ResHero ret = obj.resInfo;
            LuaInterface.ToLua.PushObject(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index resInfo on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_heroLevelUp(IntPtr L)
    {
        object obj = null;
        try
        {
            obj = LuaInterface.ToLua.ToObject(L, 1);
            Hero obj2 = (Hero)obj;
            HeroLevelUp ret = obj2.heroLevelUp;
            LuaInterface.ToLua.PushObject(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, obj, "attempt to index heroLevelUp on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_heroPassiveBuff(IntPtr L)
    {
        object obj = null;
        try
        {
            obj = LuaInterface.ToLua.ToObject(L, 1);
            Hero obj2 = (Hero)obj;
            HeroPassiveBuff ret = obj2.heroPassiveBuff;
            LuaInterface.ToLua.PushObject(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, obj, "attempt to index heroPassiveBuff on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_OnHeroHitItem(IntPtr L)
    {
        // Does not read the Hero at all: it pushes a fresh EventObject tagged with the handler
        // type, which Lua's += or -= fills with an operation and function before assigning it back
        // through set_OnHeroHitItem. Reading the event therefore never exposes the handlers
        // already attached.
        LuaInterface.ToLua.Push(L, new EventObject(typeof(Hero.HeroItemHandler)));
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_MOVE_FORWARD_DIS(IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            Hero obj = (Hero)o;
            // The new distance is truncated to int, e.g. 2.8 stores 2.
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            obj.MOVE_FORWARD_DIS = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index MOVE_FORWARD_DIS on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_mIsRobot(IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            Hero obj = (Hero)o;
            // Slot 2 is checked to be a Lua boolean before it is stored.
            bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
            obj.mIsRobot = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index mIsRobot on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_OnHeroHitItem(IntPtr L)
    {
        try
        {
            // Here the receiver is type-checked, so a nil or wrong object raises an argument error
            // instead of the nil-index message used by the property accessors.
            Hero obj = (Hero)ToLua.CheckObject(L, 1, typeof(Hero));
            EventObject arg0 = null;
            // Plain assignment of a function is refused; only userdata passes, and userdata that
            // is not an EventObject fails the cast and is reported by the catch.
            if (LuaDLL.lua_isuserdata(L, 2) != 0)
            {
                arg0 = (EventObject)ToLua.ToObject(L, 2);
            }
            else
            {
                return LuaDLL.luaL_throw(L, "The event 'Hero.OnHeroHitItem' can only appear on the left hand side of += or -= when used outside of the type 'Hero'");
            }
            // Add subscribes and Sub unsubscribes the delegate on this Hero; an EventObject with
            // any other op is accepted and changes nothing.
            if (arg0.op == EventOp.Add)
            {
                // The cast throws into the catch if func is not a Hero.HeroItemHandler.
                Hero.HeroItemHandler ev = (Hero.HeroItemHandler)arg0.func;
                obj.OnHeroHitItem += ev;
            }
            else if (arg0.op == EventOp.Sub)
            {
                Hero.HeroItemHandler ev2 = (Hero.HeroItemHandler)arg0.func;
                obj.OnHeroHitItem -= ev2;
            }
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int Hero_HeroItemHandler(IntPtr L)
    {
        try
        {
            // Slot 1 must be a Lua function; with exactly one argument the delegate calls it
            // directly, and any other count takes the second branch, where slot 2 must be a table
            // bound as self, e.g. HeroItemHandler(fn, obj). Arguments past slot 2 are ignored.
            int num = LuaDLL.lua_gettop(L);
            LuaFunction func = ToLua.CheckLuaFunction(L, 1);
            if (num == 1)
            {
                Hero.HeroItemHandler heroItemHandler = (Hero.HeroItemHandler)DelegateTraits<Hero.HeroItemHandler>.Create(func);
                ToLua.Push(L, heroItemHandler);
            }
            else
            {
                LuaTable self = ToLua.CheckLuaTable(L, 2);
                Hero.HeroItemHandler heroItemHandler2 = (Hero.HeroItemHandler)DelegateTraits<Hero.HeroItemHandler>.Create(func, self);
                ToLua.Push(L, heroItemHandler2);
            }
            // Either branch pushes exactly one delegate, hence the return of 1.
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
}
