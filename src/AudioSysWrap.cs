/*
 * Exposes the AudioSys class to Lua through the tolua# binding layer. Register opens a Lua class
 * table for AudioSys with Singleton<AudioSys> as its base, binds each method and field name to a
 * static callback, and then closes the table. Every callback gets the raw Lua state, reads self
 * from stack slot 1 and any further arguments from the slots after it, calls the matching AudioSys
 * member, pushes any result, and returns how many values it pushed. Any exception thrown while
 * reading arguments or inside AudioSys is caught and passed to toluaL_exception, so the caller
 * sees a Lua error instead.
 */
using System;
using LuaInterface;
using UnityEngine;

/// <summary>
/// Holds no state: the constructor does nothing, and Lua reaches AudioSys only through the static
/// callbacks below.
/// </summary>
public class AudioSysWrap
{
	public AudioSysWrap()
	{
	}

	/// <summary>
	/// Must run against a LuaState before Lua code touches AudioSys. Every RegFunction and RegVar
	/// call is added to the class opened by BeginClass, so they must stay between BeginClass and
	/// EndClass.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(AudioSys), typeof(Singleton<AudioSys>), null);
		L.RegFunction("Init", new LuaCSFunction(AudioSysWrap.Init));
		L.RegFunction("Update", new LuaCSFunction(AudioSysWrap.Update));
		L.RegFunction("Clear", new LuaCSFunction(AudioSysWrap.Clear));
		L.RegFunction("SetVol", new LuaCSFunction(AudioSysWrap.SetVol));
		L.RegFunction("SetAllVol", new LuaCSFunction(AudioSysWrap.SetAllVol));
		L.RegFunction("Play", new LuaCSFunction(AudioSysWrap.Play));
		L.RegFunction("PlayByPos", new LuaCSFunction(AudioSysWrap.PlayByPos));
		L.RegFunction("PlayByPosLmt", new LuaCSFunction(AudioSysWrap.PlayByPosLmt));
		L.RegFunction("PlayByTrans", new LuaCSFunction(AudioSysWrap.PlayByTrans));
		L.RegFunction("Stop", new LuaCSFunction(AudioSysWrap.Stop));
		L.RegFunction("StopAll", new LuaCSFunction(AudioSysWrap.StopAll));
		L.RegFunction("GetPriorityCount", new LuaCSFunction(AudioSysWrap.GetPriorityCount));
		L.RegFunction("GetMaxPriority", new LuaCSFunction(AudioSysWrap.GetMaxPriority));
		// Lua's New is mapped to the creator callback, which builds a fresh AudioSys and does not
		// go through the Singleton base.
		L.RegFunction("New", new LuaCSFunction(AudioSysWrap._CreateAudioSys));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// Names registered with both a getter and a setter can be read and assigned from Lua. The
		// four below with a null setter (isMusicPlay, maxPriority and the two GameObject
		// properties) can only be read.
		L.RegVar("m_fDefaultVol", new LuaCSFunction(AudioSysWrap.get_m_fDefaultVol), new LuaCSFunction(AudioSysWrap.set_m_fDefaultVol));
		L.RegVar("enableAudio", new LuaCSFunction(AudioSysWrap.get_enableAudio), new LuaCSFunction(AudioSysWrap.set_enableAudio));
		L.RegVar("enableBg", new LuaCSFunction(AudioSysWrap.get_enableBg), new LuaCSFunction(AudioSysWrap.set_enableBg));
		L.RegVar("enableSound", new LuaCSFunction(AudioSysWrap.get_enableSound), new LuaCSFunction(AudioSysWrap.set_enableSound));
		L.RegVar("isMusicPlay", new LuaCSFunction(AudioSysWrap.get_isMusicPlay), null);
		L.RegVar("maxPriority", new LuaCSFunction(AudioSysWrap.get_maxPriority), null);
		L.RegVar("AudioListenerObj", new LuaCSFunction(AudioSysWrap.get_AudioListenerObj), null);
		L.RegVar("AudioChannelObj", new LuaCSFunction(AudioSysWrap.get_AudioChannelObj), null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateAudioSys(IntPtr L)
	{
		int result;
		try
		{
			// lua_gettop counts every argument, and the constructor accepts none. So it must be
			// called as AudioSys.New(); AudioSys:New() passes the class table as an argument, the
			// count becomes 1, and the invalid-arguments error is raised.
			int num = LuaDLL.lua_gettop(L);
			if (num == 0)
			{
				AudioSys o = new AudioSys();
				ToLua.PushObject(L, o);
				result = 1;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to ctor method: AudioSys.New");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Init(IntPtr L)
	{
		int result;
		try
		{
			// The count includes self, so obj:Init() gives exactly 1. Any extra argument makes
			// CheckArgsCount raise an error before Init runs.
			ToLua.CheckArgsCount(L, 1);
			// CheckObject<AudioSys> raises a Lua error when slot 1 is not an AudioSys, for example
			// when the method is called with a dot and no self.
			AudioSys audioSys = (AudioSys)ToLua.CheckObject<AudioSys>(L, 1);
			audioSys.Init();
			// Returns 0 because Init pushes nothing back to Lua; the wrappers that produce values
			// return 1.
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Update(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AudioSys audioSys = (AudioSys)ToLua.CheckObject<AudioSys>(L, 1);
			audioSys.Update();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Clear(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AudioSys audioSys = (AudioSys)ToLua.CheckObject<AudioSys>(L, 1);
			audioSys.Clear();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetVol(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			AudioSys audioSys = (AudioSys)ToLua.CheckObject<AudioSys>(L, 1);
			// The channel must arrive as an AudioChannelType value. It comes back boxed, so it is
			// unboxed through int and cast back to the enum.
			AudioChannelType audioType = (AudioChannelType)((int)ToLua.CheckObject(L, 2, typeof(AudioChannelType)));
			// Lua numbers are doubles; the volume is narrowed to float before it is passed to
			// SetVol.
			float num = (float)LuaDLL.luaL_checknumber(L, 3);
			audioSys.SetVol(audioType, num);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetAllVol(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AudioSys audioSys = (AudioSys)ToLua.CheckObject<AudioSys>(L, 1);
			float num = (float)LuaDLL.luaL_checknumber(L, 2);
			audioSys.SetAllVol(num);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Play(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AudioSys audioSys = (AudioSys)ToLua.CheckObject<AudioSys>(L, 1);
			// luaL_checknumber rejects non-numbers, and the int cast drops any fraction, so
			// Play(3.9) plays index 3.
			int nIndex = (int)LuaDLL.luaL_checknumber(L, 2);
			audioSys.Play(nIndex);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PlayByPos(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			AudioSys audioSys = (AudioSys)ToLua.CheckObject<AudioSys>(L, 1);
			int nIndex = (int)LuaDLL.luaL_checknumber(L, 2);
			// The position is converted with ToVector3 rather than a Check call, unlike the index
			// in slot 2.
			Vector3 v = ToLua.ToVector3(L, 3);
			audioSys.PlayByPos(nIndex, v);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PlayByPosLmt(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 4);
			AudioSys audioSys = (AudioSys)ToLua.CheckObject<AudioSys>(L, 1);
			int nIndex = (int)LuaDLL.luaL_checknumber(L, 2);
			Vector3 v = ToLua.ToVector3(L, 3);
			// Both vectors are read in argument order, slot 3 then slot 4, and passed unchanged to
			// PlayByPosLmt.
			Vector3 v2 = ToLua.ToVector3(L, 4);
			audioSys.PlayByPosLmt(nIndex, v, v2);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PlayByTrans(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			AudioSys audioSys = (AudioSys)ToLua.CheckObject<AudioSys>(L, 1);
			int nIndex = (int)LuaDLL.luaL_checknumber(L, 2);
			// The target must be a Transform; anything else in slot 3 raises an error before
			// playback starts.
			Transform target = (Transform)ToLua.CheckObject<Transform>(L, 3);
			audioSys.PlayByTrans(nIndex, target);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Stop(IntPtr L)
	{
		int result;
		try
		{
			// Stop is overloaded on its second argument, so the wrapper picks an overload by
			// inspecting the stack instead of calling CheckArgsCount.
			int num = LuaDLL.lua_gettop(L);
			AudioSys audioSys;
			// The enum test runs first, so a value that passes CheckTypes<AudioChannelType> goes
			// to Stop(AudioChannelType) even if the int test would also accept it.
			if (num == 2 && TypeChecker.CheckTypes<AudioChannelType>(L, 2))
			{
				audioSys = (AudioSys)ToLua.CheckObject<AudioSys>(L, 1);
				AudioChannelType audioType = (AudioChannelType)((int)ToLua.ToObject(L, 2));
				audioSys.Stop(audioType);
				result = 0;
			}
			else if (num == 2 && TypeChecker.CheckTypes<int>(L, 2))
			{
				audioSys = (AudioSys)ToLua.CheckObject<AudioSys>(L, 1);
				// An unchecked lua_tonumber is enough here because CheckTypes<int> has already
				// confirmed slot 2. The fraction is dropped, so 2.5 stops index 2.
				int num2 = (int)LuaDLL.lua_tonumber(L, 2);
				audioSys.Stop(num2);
				result = 0;
			}
			else
			{
				// Reached for any argument count other than 2, or when slot 2 is neither a channel
				// value nor a number.
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: AudioSys.Stop");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int StopAll(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AudioSys audioSys = (AudioSys)ToLua.CheckObject<AudioSys>(L, 1);
			audioSys.StopAll();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetPriorityCount(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AudioSys audioSys = (AudioSys)ToLua.CheckObject<AudioSys>(L, 1);
			// Unlike SetVol and Stop, this takes the channel as a plain number, not an
			// AudioChannelType value.
			int audioType = (int)LuaDLL.luaL_checknumber(L, 2);
			int num2 = audioSys.GetPriorityCount(audioType);
			// The count goes back as a Lua integer, and returning 1 tells Lua that one value was
			// pushed.
			LuaDLL.lua_pushinteger(L, num2);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetMaxPriority(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AudioSys audioSys = (AudioSys)ToLua.CheckObject<AudioSys>(L, 1);
			// Lua can get this value both through this method and through the read-only
			// maxPriority field registered above.
			int maxPriority = audioSys.GetMaxPriority();
			LuaDLL.lua_pushinteger(L, maxPriority);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_m_fDefaultVol(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			// Getters use ToObject rather than CheckObject. If slot 1 is nil, obj is null, the
			// field read throws, and the catch reports it with the "attempt to index ... on a nil
			// value" message along with obj.
			obj = ToLua.ToObject(L, 1);
			AudioSys audioSys = (AudioSys)obj;
			float m_fDefaultVol = audioSys.m_fDefaultVol;
			// The float field is widened to double because lua_pushnumber takes a double.
			LuaDLL.lua_pushnumber(L, (double)m_fDefaultVol);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index m_fDefaultVol on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_enableAudio(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			AudioSys audioSys = (AudioSys)obj;
			bool enableAudio = audioSys.enableAudio;
			LuaDLL.lua_pushboolean(L, enableAudio);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index enableAudio on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_enableBg(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			AudioSys audioSys = (AudioSys)obj;
			bool enableBg = audioSys.enableBg;
			LuaDLL.lua_pushboolean(L, enableBg);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index enableBg on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_enableSound(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			AudioSys audioSys = (AudioSys)obj;
			bool enableSound = audioSys.enableSound;
			LuaDLL.lua_pushboolean(L, enableSound);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index enableSound on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_isMusicPlay(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			AudioSys audioSys = (AudioSys)obj;
			bool isMusicPlay = audioSys.isMusicPlay;
			LuaDLL.lua_pushboolean(L, isMusicPlay);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index isMusicPlay on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_maxPriority(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			AudioSys audioSys = (AudioSys)obj;
			int maxPriority = audioSys.maxPriority;
			LuaDLL.lua_pushinteger(L, maxPriority);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index maxPriority on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_AudioListenerObj(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			AudioSys audioSys = (AudioSys)obj;
			GameObject audioListenerObj = audioSys.AudioListenerObj;
			// The GameObject is pushed with PushSealed<GameObject>, which pushes it as a
			// GameObject.
			ToLua.PushSealed<GameObject>(L, audioListenerObj);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index AudioListenerObj on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_AudioChannelObj(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			AudioSys audioSys = (AudioSys)obj;
			GameObject audioChannelObj = audioSys.AudioChannelObj;
			ToLua.PushSealed<GameObject>(L, audioChannelObj);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index AudioChannelObj on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_m_fDefaultVol(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			// Lua calls setters for an assignment such as obj.m_fDefaultVol = v, with the object
			// in slot 1 and the new value in slot 2.
			obj = ToLua.ToObject(L, 1);
			AudioSys audioSys = (AudioSys)obj;
			// A non-number value raises an error from luaL_checknumber, and the field is left
			// unchanged.
			float m_fDefaultVol = (float)LuaDLL.luaL_checknumber(L, 2);
			audioSys.m_fDefaultVol = m_fDefaultVol;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index m_fDefaultVol on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_enableAudio(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			AudioSys audioSys = (AudioSys)obj;
			// luaL_checkboolean rejects values that are not booleans, so a Lua number such as 0 or
			// 1 raises an error.
			bool enableAudio = LuaDLL.luaL_checkboolean(L, 2);
			audioSys.enableAudio = enableAudio;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index enableAudio on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_enableBg(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			AudioSys audioSys = (AudioSys)obj;
			bool enableBg = LuaDLL.luaL_checkboolean(L, 2);
			audioSys.enableBg = enableBg;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index enableBg on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_enableSound(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			AudioSys audioSys = (AudioSys)obj;
			bool enableSound = LuaDLL.luaL_checkboolean(L, 2);
			audioSys.enableSound = enableSound;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index enableSound on a nil value");
		}
		return result;
	}
}
