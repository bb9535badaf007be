/*
 * Exposes SkillData to Lua scripts through the ToLua binding layer. Register declares a Lua class
 * for the type, a "New" constructor, a __tostring hook and a getter/setter pair for each of the
 * twenty-two fields. Each accessor is a static callback that Lua invokes with the SkillData object
 * in stack slot 1 and, for setters, the new value in slot 2. Getters read the field and push one
 * Lua value of the matching kind, while setters check and convert slot 2, write the field and push
 * nothing. Every callback turns a thrown exception into a Lua error through toluaL_exception, so
 * no exception crosses back into the native Lua runtime.
 */
using System;
using LuaInterface;

/// <summary>
/// Holds no state of its own; all members are static, and scripts can reach SkillData only after
/// Register has run on a given LuaState.
/// </summary>
public class SkillDataWrap
{
    /// <summary>
    /// Runs once per LuaState during binding setup; the strings given here are the names scripts
    /// use, so renaming one changes the script-facing API while the C# field keeps its name.
    /// </summary>
    public static void Register(LuaState L)
    {
        // Opens the class definition with System.Object as the registered base; every RegFunction
        // and RegVar call below attaches to this open class, so they must stay between BeginClass
        // and EndClass.
        L.BeginClass(typeof(SkillData), typeof(System.Object));
        // Lua code creates instances with SkillData.New(); the callback accepts no arguments at
        // all.
        L.RegFunction("New", _CreateSkillData);
        // Routes Lua's tostring() on a SkillData through ToLua's shared op_ToString handler.
        L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
        // Each RegVar pairs a Lua field name with a getter and a setter; mixing up a pair would
        // make script reads or writes hit the wrong C# field.
        L.RegVar("mId", get_mId, set_mId);
        L.RegVar("mName", get_mName, set_mName);
        L.RegVar("mBeforeAtkTime", get_mBeforeAtkTime, set_mBeforeAtkTime);
        L.RegVar("mBackswingAtkTime", get_mBackswingAtkTime, set_mBackswingAtkTime);
        L.RegVar("mAttackDistance", get_mAttackDistance, set_mAttackDistance);
        L.RegVar("mPriority", get_mPriority, set_mPriority);
        L.RegVar("mBreakByPriority", get_mBreakByPriority, set_mBreakByPriority);
        L.RegVar("mConsumeType", get_mConsumeType, set_mConsumeType);
        L.RegVar("mConsume", get_mConsume, set_mConsume);
        L.RegVar("mMaxLevel", get_mMaxLevel, set_mMaxLevel);
        // mCd, like mName and mConsume, travels as a string in both directions, so scripts must
        // assign a string here, not a number.
        L.RegVar("mCd", get_mCd, set_mCd);
        L.RegVar("mIsEndCD", get_mIsEndCD, set_mIsEndCD);
        L.RegVar("mParamType", get_mParamType, set_mParamType);
        L.RegVar("mCastType", get_mCastType, set_mCastType);
        L.RegVar("mNeedIndicator", get_mNeedIndicator, set_mNeedIndicator);
        L.RegVar("mIndicatorEffect", get_mIndicatorEffect, set_mIndicatorEffect);
        L.RegVar("mIndicatorRadius", get_mIndicatorRadius, set_mIndicatorRadius);
        L.RegVar("mIndicatorDamageRadius", get_mIndicatorDamageRadius, set_mIndicatorDamageRadius);
        L.RegVar("mIndicatorWidthScale", get_mIndicatorWidthScale, set_mIndicatorWidthScale);
        L.RegVar("mForwardImmediately", get_mForwardImmediately, set_mForwardImmediately);
        // The two list fields are passed as objects rather than converted to Lua tables, so
        // scripts work on the C# lists through their own bindings.
        L.RegVar("mLstPhaseData", get_mLstPhaseData, set_mLstPhaseData);
        L.RegVar("mLstAimAssistData", get_mLstAimAssistData, set_mLstAimAssistData);
        // Closes the class; registrations made after this call do not belong to SkillData.
        L.EndClass();
    }

    /// <summary>
    /// Constructor callback: builds a SkillData with its parameterless constructor and hands it to
    /// Lua as an object.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateSkillData(IntPtr L)
    {
        try
        {
            // lua_gettop reports how many arguments Lua passed; only a bare New() is accepted, so
            // New(1) gives count 1 and takes the error branch.
            int count = LuaDLL.lua_gettop(L);

            if (count == 0)
            {
                SkillData obj = new SkillData();
                // Pushes the new object onto the Lua stack; returning 1 tells Lua that one result
                // is waiting.
                ToLua.PushObject(L, obj);
                return 1;
            }
            else
            {
                // Raises a Lua error naming SkillData.New; the returned int exists only to satisfy
                // the callback signature.
                return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: SkillData.New");
            }
        }
        catch (Exception e)
        {
            // Any exception during construction or pushing becomes a Lua error instead of
            // unwinding through the native boundary.
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Getter for mId: expects the SkillData at stack slot 1 and pushes the Int32 field as a Lua
    /// integer.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_mId(IntPtr L)
    {
        // Declared outside the try so the catch can hand whatever was read from slot 1 to the
        // error handler, together with the nil-value message.
        object o = null;

        try
        {
            // If slot 1 holds nil, ToObject yields null and the field read two lines down throws;
            // the catch then reports it with the message naming mId.
            o = ToLua.ToObject(L, 1);
            // A slot-1 value that is not a SkillData fails this cast, and that exception also
            // lands in the catch below.
            SkillData obj = (SkillData)o;
            System.Int32 ret = obj.mId;
            LuaDLL.lua_pushinteger(L, ret);
            // Returning 1 tells Lua the getter produced exactly one value.
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index mId on a nil value");
        }
    }

    /// <summary>
    /// Getter for mName: pushes the string field with lua_pushstring, following the same read, cast
    /// and push steps as get_mId.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_mName(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            SkillData obj = (SkillData)o;
            System.String ret = obj.mName;
            LuaDLL.lua_pushstring(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index mName on a nil value");
        }
    }

    /// <summary>
    /// Getter for mBeforeAtkTime: pushes the Int32 field as a Lua integer, so scripts always see a
    /// whole number.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_mBeforeAtkTime(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            SkillData obj = (SkillData)o;
            System.Int32 ret = obj.mBeforeAtkTime;
            LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index mBeforeAtkTime on a nil value");
        }
    }

    /// <summary>
    /// Getter for mBackswingAtkTime: same integer read-and-push pattern as mBeforeAtkTime.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_mBackswingAtkTime(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            SkillData obj = (SkillData)o;
            System.Int32 ret = obj.mBackswingAtkTime;
            LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index mBackswingAtkTime on a nil value");
        }
    }

    /// <summary>
    /// Getter for mAttackDistance: the field is Int32, so Lua receives a whole number, never a
    /// fractional distance.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_mAttackDistance(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            SkillData obj = (SkillData)o;
            System.Int32 ret = obj.mAttackDistance;
            LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index mAttackDistance on a nil value");
        }
    }

    /// <summary>
    /// Getter for mPriority: pushes the Int32 field as a Lua integer.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_mPriority(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            SkillData obj = (SkillData)o;
            System.Int32 ret = obj.mPriority;
            LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index mPriority on a nil value");
        }
    }

    /// <summary>
    /// Getter for mBreakByPriority: pushes a Lua boolean, so scripts see true or false rather than
    /// 1 or 0.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_mBreakByPriority(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            SkillData obj = (SkillData)o;
            System.Boolean ret = obj.mBreakByPriority;
            LuaDLL.lua_pushboolean(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index mBreakByPriority on a nil value");
        }
    }

    /// <summary>
    /// Getter for mConsumeType: the EConsumeType value goes through ToLua.Push, which picks the Lua
    /// representation for the enum, instead of a raw integer push.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_mConsumeType(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            SkillData obj = (SkillData)o;
            EConsumeType ret = obj.mConsumeType;
            ToLua.Push(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index mConsumeType on a nil value");
        }
    }

    /// <summary>
    /// Getter for mConsume: the field is a string and is pushed as a Lua string.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_mConsume(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            SkillData obj = (SkillData)o;
            System.String ret = obj.mConsume;
            LuaDLL.lua_pushstring(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index mConsume on a nil value");
        }
    }

    /// <summary>
    /// Getter for mMaxLevel: pushes the Int32 field as a Lua integer.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_mMaxLevel(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            SkillData obj = (SkillData)o;
            System.Int32 ret = obj.mMaxLevel;
            LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index mMaxLevel on a nil value");
        }
    }

    /// <summary>
    /// Getter for mCd: the field is a string, so it is pushed with lua_pushstring rather than as a
    /// number.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_mCd(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            SkillData obj = (SkillData)o;
            System.String ret = obj.mCd;
            LuaDLL.lua_pushstring(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index mCd on a nil value");
        }
    }

    /// <summary>
    /// Getter for mIsEndCD: pushes the Boolean field as a Lua boolean.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_mIsEndCD(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            SkillData obj = (SkillData)o;
            System.Boolean ret = obj.mIsEndCD;
            LuaDLL.lua_pushboolean(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index mIsEndCD on a nil value");
        }
    }

    /// <summary>
    /// Getter for mParamType: the ESkillParamType value goes through ToLua.Push, as the other enum
    /// fields do.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_mParamType(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            SkillData obj = (SkillData)o;
            ESkillParamType ret = obj.mParamType;
            ToLua.Push(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index mParamType on a nil value");
        }
    }

    /// <summary>
    /// Getter for mCastType: the ECastType value is pushed through ToLua.Push.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_mCastType(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            SkillData obj = (SkillData)o;
            ECastType ret = obj.mCastType;
            ToLua.Push(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index mCastType on a nil value");
        }
    }

    /// <summary>
    /// Getter for mNeedIndicator: pushes the Boolean field as a Lua boolean.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_mNeedIndicator(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            SkillData obj = (SkillData)o;
            System.Boolean ret = obj.mNeedIndicator;
            LuaDLL.lua_pushboolean(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index mNeedIndicator on a nil value");
        }
    }

    /// <summary>
    /// Getter for mIndicatorEffect: the field is a string and is pushed as one.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_mIndicatorEffect(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            SkillData obj = (SkillData)o;
            System.String ret = obj.mIndicatorEffect;
            LuaDLL.lua_pushstring(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index mIndicatorEffect on a nil value");
        }
    }

    /// <summary>
    /// Getter for mIndicatorRadius: pushes the Int32 field as a Lua integer.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_mIndicatorRadius(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            SkillData obj = (SkillData)o;
            System.Int32 ret = obj.mIndicatorRadius;
            LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index mIndicatorRadius on a nil value");
        }
    }

    /// <summary>
    /// Getter for mIndicatorDamageRadius: pushes the Int32 field as a Lua integer, separate from
    /// mIndicatorRadius.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_mIndicatorDamageRadius(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            SkillData obj = (SkillData)o;
            System.Int32 ret = obj.mIndicatorDamageRadius;
            LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index mIndicatorDamageRadius on a nil value");
        }
    }

    /// <summary>
    /// Getter for mIndicatorWidthScale: the field is Int32, so Lua gets a whole number here even
    /// though the name reads like a scale factor.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_mIndicatorWidthScale(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            SkillData obj = (SkillData)o;
            System.Int32 ret = obj.mIndicatorWidthScale;
            LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index mIndicatorWidthScale on a nil value");
        }
    }

    /// <summary>
    /// Getter for mForwardImmediately: pushes the Boolean field as a Lua boolean.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_mForwardImmediately(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            SkillData obj = (SkillData)o;
            System.Boolean ret = obj.mForwardImmediately;
            LuaDLL.lua_pushboolean(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index mForwardImmediately on a nil value");
        }
    }

    /// <summary>
    /// Getter for mLstPhaseData: PushSealed pushes the List&lt;SkillPhaseData&gt; as an object, not
    /// a table, so Lua indexes it through the list's own bindings.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_mLstPhaseData(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            SkillData obj = (SkillData)o;
            System.Collections.Generic.List<SkillPhaseData> ret = obj.mLstPhaseData;
            ToLua.PushSealed(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index mLstPhaseData on a nil value");
        }
    }

    /// <summary>
    /// Getter for mLstAimAssistData: pushed with PushSealed, like mLstPhaseData.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_mLstAimAssistData(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            SkillData obj = (SkillData)o;
            System.Collections.Generic.List<SkillAimAssistData> ret = obj.mLstAimAssistData;
            ToLua.PushSealed(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index mLstAimAssistData on a nil value");
        }
    }

    /// <summary>
    /// Setter for mId: slot 1 is the SkillData and slot 2 the new value; nothing is pushed, so the
    /// callback returns 0.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_mId(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            SkillData obj = (SkillData)o;
            // luaL_checknumber raises a Lua error if slot 2 is not a number; the Int32 cast then
            // drops any fraction toward zero, so 3.7 stores 3 and -2.5 stores -2.
            System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
            obj.mId = arg0;
            return 0;
        }
        catch (Exception e)
        {
            // With nil in slot 1, the value in slot 2 is still checked first, and the assignment
            // then throws and is reported with this message.
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index mId on a nil value");
        }
    }

    /// <summary>
    /// Setter for mName: ToLua.CheckString reads and checks slot 2 as a string before the field is
    /// touched.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_mName(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            SkillData obj = (SkillData)o;
            System.String arg0 = ToLua.CheckString(L, 2);
            obj.mName = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index mName on a nil value");
        }
    }

    /// <summary>
    /// Setter for mBeforeAtkTime: the same number check and truncation as set_mId, so 1500.9 stores
    /// 1500.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_mBeforeAtkTime(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            SkillData obj = (SkillData)o;
            System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
            obj.mBeforeAtkTime = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index mBeforeAtkTime on a nil value");
        }
    }

    /// <summary>
    /// Setter for mBackswingAtkTime: the number from slot 2 is truncated to Int32 before it is
    /// stored.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_mBackswingAtkTime(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            SkillData obj = (SkillData)o;
            System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
            obj.mBackswingAtkTime = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index mBackswingAtkTime on a nil value");
        }
    }

    /// <summary>
    /// Setter for mAttackDistance: a fractional value such as 4.5 is stored as 4 after the Int32
    /// cast.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_mAttackDistance(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            SkillData obj = (SkillData)o;
            System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
            obj.mAttackDistance = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index mAttackDistance on a nil value");
        }
    }

    /// <summary>
    /// Setter for mPriority: the number from slot 2 is truncated to Int32 before it is stored.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_mPriority(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            SkillData obj = (SkillData)o;
            System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
            obj.mPriority = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index mPriority on a nil value");
        }
    }

    /// <summary>
    /// Setter for mBreakByPriority: slot 2 is read through luaL_checkboolean before being stored.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_mBreakByPriority(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            SkillData obj = (SkillData)o;
            System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
            obj.mBreakByPriority = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index mBreakByPriority on a nil value");
        }
    }

    /// <summary>
    /// Setter for mConsumeType: CheckObject is asked for an EConsumeType in slot 2, and the cast
    /// unboxes what it returns; a value of another type fails the cast and is caught.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_mConsumeType(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            SkillData obj = (SkillData)o;
            EConsumeType arg0 = (EConsumeType)ToLua.CheckObject(L, 2, typeof(EConsumeType));
            obj.mConsumeType = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index mConsumeType on a nil value");
        }
    }

    /// <summary>
    /// Setter for mConsume: slot 2 must pass CheckString, so the field always receives a C# string
    /// value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_mConsume(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            SkillData obj = (SkillData)o;
            System.String arg0 = ToLua.CheckString(L, 2);
            obj.mConsume = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index mConsume on a nil value");
        }
    }

    /// <summary>
    /// Setter for mMaxLevel: the number from slot 2 is truncated to Int32 before it is stored.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_mMaxLevel(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            SkillData obj = (SkillData)o;
            System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
            obj.mMaxLevel = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index mMaxLevel on a nil value");
        }
    }

    /// <summary>
    /// Setter for mCd: slot 2 goes through CheckString, since the field is a string rather than a
    /// number.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_mCd(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            SkillData obj = (SkillData)o;
            System.String arg0 = ToLua.CheckString(L, 2);
            obj.mCd = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index mCd on a nil value");
        }
    }

    /// <summary>
    /// Setter for mIsEndCD: slot 2 is read through luaL_checkboolean before being stored.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_mIsEndCD(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            SkillData obj = (SkillData)o;
            System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
            obj.mIsEndCD = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index mIsEndCD on a nil value");
        }
    }

    /// <summary>
    /// Setter for mParamType: CheckObject is asked for an ESkillParamType and the result is unboxed
    /// by the cast.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_mParamType(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            SkillData obj = (SkillData)o;
            ESkillParamType arg0 = (ESkillParamType)ToLua.CheckObject(L, 2, typeof(ESkillParamType));
            obj.mParamType = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index mParamType on a nil value");
        }
    }

    /// <summary>
    /// Setter for mCastType: CheckObject is asked for an ECastType and the result is unboxed by the
    /// cast.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_mCastType(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            SkillData obj = (SkillData)o;
            ECastType arg0 = (ECastType)ToLua.CheckObject(L, 2, typeof(ECastType));
            obj.mCastType = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index mCastType on a nil value");
        }
    }

    /// <summary>
    /// Setter for mNeedIndicator: slot 2 is read through luaL_checkboolean before being stored.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_mNeedIndicator(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            SkillData obj = (SkillData)o;
            System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
            obj.mNeedIndicator = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index mNeedIndicator on a nil value");
        }
    }

    /// <summary>
    /// Setter for mIndicatorEffect: slot 2 goes through CheckString before the field is written.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_mIndicatorEffect(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            SkillData obj = (SkillData)o;
            System.String arg0 = ToLua.CheckString(L, 2);
            obj.mIndicatorEffect = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index mIndicatorEffect on a nil value");
        }
    }

    /// <summary>
    /// Setter for mIndicatorRadius: the number from slot 2 is truncated to Int32, so 2.9 stores 2.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_mIndicatorRadius(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            SkillData obj = (SkillData)o;
            System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
            obj.mIndicatorRadius = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index mIndicatorRadius on a nil value");
        }
    }

    /// <summary>
    /// Setter for mIndicatorDamageRadius: the number from slot 2 is truncated to Int32 before it is
    /// stored.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_mIndicatorDamageRadius(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            SkillData obj = (SkillData)o;
            System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
            obj.mIndicatorDamageRadius = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index mIndicatorDamageRadius on a nil value");
        }
    }

    /// <summary>
    /// Setter for mIndicatorWidthScale: the Int32 cast drops fractions, so a script assigning 1.5
    /// stores 1.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_mIndicatorWidthScale(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            SkillData obj = (SkillData)o;
            System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
            obj.mIndicatorWidthScale = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index mIndicatorWidthScale on a nil value");
        }
    }

    /// <summary>
    /// Setter for mForwardImmediately: slot 2 is read through luaL_checkboolean before being
    /// stored.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_mForwardImmediately(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            SkillData obj = (SkillData)o;
            System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
            obj.mForwardImmediately = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index mForwardImmediately on a nil value");
        }
    }

    /// <summary>
    /// Setter for mLstPhaseData: replaces the whole list reference with the
    /// List&lt;SkillPhaseData&gt; that CheckObject returns for slot 2, instead of editing the
    /// existing list.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_mLstPhaseData(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            SkillData obj = (SkillData)o;
            // CheckObject is asked for exactly the generic list type, and the cast turns its
            // object result back into List<SkillPhaseData>.
            System.Collections.Generic.List<SkillPhaseData> arg0 = (System.Collections.Generic.List<SkillPhaseData>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<SkillPhaseData>));
            obj.mLstPhaseData = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index mLstPhaseData on a nil value");
        }
    }

    /// <summary>
    /// Setter for mLstAimAssistData: replaces the whole list reference with the
    /// List&lt;SkillAimAssistData&gt; that CheckObject returns, like set_mLstPhaseData.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_mLstAimAssistData(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            SkillData obj = (SkillData)o;
            System.Collections.Generic.List<SkillAimAssistData> arg0 = (System.Collections.Generic.List<SkillAimAssistData>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<SkillAimAssistData>));
            obj.mLstAimAssistData = arg0;
            return 0;
        }
        catch (Exception e)
        {
            // As in every accessor, the exception is handed to Lua with the object read from slot
            // 1, which is null when that slot held nil.
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index mLstAimAssistData on a nil value");
        }
    }
}
