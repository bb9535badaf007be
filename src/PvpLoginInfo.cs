/*
 * Exposes PvpLoginInfo to Lua through ToLua bindings, and implements it: a lazily created shared
 * instance, random names picked from text resources, and a countdown clock string. Lua calls
 * SetStart to arm the clock, then UpdateTime on each refresh. UpdateTime reads leaveGameTime from
 * BattleInfo.coreGaming, formats it as hh:mm:ss and wraps it in a color tag. Each wrapper checks
 * its Lua arguments and turns any exception into a Lua error.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
using UnityEngine;

public class PvpLoginInfoWrap
{
	public static void Register(LuaState L)
	{
		// The variables get a null setter, so they are read-only from Lua; lastName, firstName and
		// instance are static.
		L.BeginClass(typeof(PvpLoginInfo), typeof(System.Object), null);
		L.RegFunction("UpdateTime", new LuaCSFunction(UpdateTime));
		L.RegFunction("SetStart", new LuaCSFunction(SetStart));
		L.RegFunction("New", new LuaCSFunction(_CreatePvpLoginInfo));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.RegVar("lastName", new LuaCSFunction(get_lastName), null);
		L.RegVar("firstName", new LuaCSFunction(get_firstName), null);
		L.RegVar("instance", new LuaCSFunction(get_instance), null);
		L.RegVar("realtime", new LuaCSFunction(get_realtime), null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreatePvpLoginInfo(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// New takes no arguments, and any argument raises a Lua error.
			if (count == 0)
			{
				PvpLoginInfo obj = new PvpLoginInfo();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: PvpLoginInfo.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateTime(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// Slot 1 is the receiver, because a Lua method call passes the object first.
			PvpLoginInfo obj = (PvpLoginInfo)ToLua.CheckObject<PvpLoginInfo>(L, 1);
			string o = obj.UpdateTime();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetStart(IntPtr L)
	{
		try
		{
			// Two slots are required: the receiver and one boolean.
			ToLua.CheckArgsCount(L, 2);
			PvpLoginInfo obj = (PvpLoginInfo)ToLua.CheckObject<PvpLoginInfo>(L, 1);
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetStart(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_lastName(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, PvpLoginInfo.lastName);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_firstName(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, PvpLoginInfo.firstName);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_instance(IntPtr L)
	{
		try
		{
			ToLua.PushObject(L, PvpLoginInfo.instance);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_realtime(IntPtr L)
	{
		object o = null;

		try
		{
			// ToObject is used instead of CheckObject, so a nil receiver fails in the cast and
			// reaches the catch, which reports the indexing message.
			o = ToLua.ToObject(L, 1);
			PvpLoginInfo obj = (PvpLoginInfo)o;
			System.Single ret = obj.realtime;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index realtime on a nil value");
		}
	}
}

public class PvpLoginInfo
{
    static PvpLoginInfo _instance = null;

    public static string lastName
    {
        get
        {

            return LoadTextAsset("lastName");
        }
    }

    public static string firstName
    {
        get
        {
            return LoadTextAsset("firstName");
        }
    }

    private static string LoadTextAsset(string name)
    {
        TextAsset txt = Resources.Load<TextAsset>(name);
        // Splitting on commas, newlines and tabs accepts both one-name-per-line and comma lists; a
        // leftover carriage return is removed by the Trim calls.
        string[] content = txt.text.Split(new char[] { ',', '\n', '\t' });//换行符不一样
        List<string> contnetLis = new List<string>();
        for (int i = 0; i < content.Length; i++)
        {
            // Blank or whitespace-only entries are dropped. If none remain, index 0 below is out
            // of range and the lookup throws.
            if (content[i].Trim().Trim() != string.Empty && content[i].Trim() != "\n")
            {
                contnetLis.Add(content[i]);
            }
        }
        // The integer overload of Range excludes the maximum, so 5 names give an index from 0 to
        // 4.
        int index = (int)UnityEngine.Random.Range(0, contnetLis.Count);
        return contnetLis[index].Trim();
    }

    public static PvpLoginInfo instance
    {
        get
        {
            // The instance is created on first access with no locking.
            if (_instance == null)
            {
                _instance = new PvpLoginInfo();
            }
            return _instance;
        }
    }

    /// <summary>
    /// m_curTime keeps its last value while the clock is not started, so the colour check below
    /// still uses it.
    /// </summary>
    float m_curTime;
    float m_startTime;
    bool m_isGameStart;
    /// <summary>
    /// Flips on every call in the warning window, alternating red and grey.
    /// </summary>
    bool m_dieTime;
    [Serializable]
    public class LoginUserNameInfo
    {
        public string password;
        public string nickName;
    }
    public string UpdateTime()
    {
        string time = "00:00:00";
        if (m_isGameStart)
        {
            // leaveGameTime is divided by 1000 here, so 65000 becomes 65 seconds.
            m_curTime = BattleInfo.coreGaming.leaveGameTime / 1000;
            int h, m, s;
            int t = (int)m_curTime;
            // For example, t = 3725 gives s = 5, m = 2 and h = 1, which formats as "01:02:05".
            s = t % 60;
            m = (t / 60) % 60;
            h = ((t / 60) / 60);
            time = string.Format("{0:d2}:{1:d2}:{2:d2}", h, m, s);
        }
        // Zero is excluded, so a finished or never-started clock stays grey instead of flashing.
        if (m_curTime <= 10 && m_curTime != 0)
        {
            m_dieTime = !m_dieTime;
            time = "<color=" + (m_dieTime ? "#FF0000" : "#ACA998") + ">" + time + "</color>";
        }
        else
        {
            time = "<color='#ACA998'>" + time + "</color>";
        }

        return time;
    }

    public void SetStart(bool isStart)
    {
        m_isGameStart = isStart;
        m_startTime = BattleInfo.coreGaming.leaveGameTime;
    }

    public float realtime
    {
        get
        {
            // Counts real seconds since startup and is unaffected by Time.timeScale.
            return Time.realtimeSinceStartup;
        }
    }
}
/// <summary>
/// Marks a scene unit as either a player or an item.
/// </summary>
public enum SceneUnitTag
{
    Player,
    Item
}
