/*
 * Exposes UnitAttack to Lua scripts through the ToLua binding layer. Register fills a Lua class
 * table that maps script-visible names to the static callbacks below. Each callback finds the
 * UnitAttack instance at stack slot 1 and its arguments at fixed later slots, converts them, calls
 * the matching UnitAttack member, pushes any result, and returns how many values it pushed.
 * Overloaded members choose a branch by argument count, and some also by the runtime type in slot
 * 2. Events appear as getter/setter pairs whose setter applies Add or Sub to the C# event. Apart
 * from the event getters, every callback turns a thrown exception into a Lua error with
 * toluaL_exception.
 */
using System;
using LuaInterface;

public class UnitAttackWrap
{
	/// <summary>
	/// Registers every UnitAttack entry on L. All RegFunction and RegVar calls must sit between
	/// BeginClass and EndClass so they land in UnitAttack's table, with System.Object given as its
	/// base. Register has to run on a LuaState before any script there can reach UnitAttack by
	/// name.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnitAttack), typeof(System.Object));
		L.RegFunction("Init", Init);
		L.RegFunction("AddSkill", AddSkill);
		L.RegFunction("AddSupportSkill", AddSupportSkill);
		L.RegFunction("RemoveSkill", RemoveSkill);
		L.RegFunction("GetNormalSkillCount", GetNormalSkillCount);
		L.RegFunction("GetNormalSkillByIdx", GetNormalSkillByIdx);
		L.RegFunction("GetActiveSkillCount", GetActiveSkillCount);
		L.RegFunction("GetActiveSkillByIdx", GetActiveSkillByIdx);
		L.RegFunction("GetActiveSkillIdx", GetActiveSkillIdx);
		L.RegFunction("UpdateSkillLeaveTime", UpdateSkillLeaveTime);
		L.RegFunction("SwapActiveSkillPosition", SwapActiveSkillPosition);
		L.RegFunction("GetSkill", GetSkill);
		L.RegFunction("CanSpell", CanSpell);
		L.RegFunction("IsAttackSpeedLmt", IsAttackSpeedLmt);
		L.RegFunction("CanReceiveInputCast", CanReceiveInputCast);
		L.RegFunction("ReceiveInputCast", ReceiveInputCast);
		L.RegFunction("CastSpell", CastSpell);
		L.RegFunction("BreakSkill", BreakSkill);
		L.RegFunction("Update", Update);
		L.RegFunction("IsAttacking", IsAttacking);
		L.RegFunction("CanMove", CanMove);
		L.RegFunction("CanForward", CanForward);
		L.RegFunction("Clear", Clear);
		L.RegFunction("BreakAllSkill", BreakAllSkill);
		L.RegFunction("GetLongestCastableSkillDis", GetLongestCastableSkillDis);
		L.RegFunction("AddSkillExp", AddSkillExp);
		L.RegFunction("ReCalCD", ReCalCD);
		// Lua builds instances with UnitAttack.New(), which is routed to _CreateUnitAttack rather
		// than to a method of the same name.
		L.RegFunction("New", _CreateUnitAttack);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// These four fields are registered with a null setter, so Lua can read them but gets no
		// setter callback for them.
		L.RegVar("owner", get_owner, null);
		L.RegVar("lstCurSkill", get_lstCurSkill, null);
		L.RegVar("lastnormalSkillStartTime", get_lastnormalSkillStartTime, null);
		L.RegVar("lastDoSkillId", get_lastDoSkillId, null);
		// Event entries get both a getter and a setter, because subscribing from Lua is done by
		// assigning to the name, and the setter decodes that assignment.
		L.RegVar("OnSkillStart", get_OnSkillStart, set_OnSkillStart);
		L.RegVar("OnSkillEnd", get_OnSkillEnd, set_OnSkillEnd);
		L.RegVar("OnSkillBreak", get_OnSkillBreak, set_OnSkillBreak);
		L.RegVar("OnSkillBackswing", get_OnSkillBackswing, set_OnSkillBackswing);
		L.RegVar("OnSwapActiveSkillPosition", get_OnSwapActiveSkillPosition, set_OnSwapActiveSkillPosition);
		L.RegVar("OnSkillLeaveTime", get_OnSkillLeaveTime, set_OnSkillLeaveTime);
		// Registered under the delegate type names so Lua can wrap a function, optionally bound to
		// a table, into a UnitAttack delegate before subscribing it.
		L.RegFunction("UnitAttackSkillTimeHandler", UnitAttack_UnitAttackSkillTimeHandler);
		L.RegFunction("UnitAttackSwapSkillHandler", UnitAttack_UnitAttackSwapSkillHandler);
		L.RegFunction("UnitAttackHandler", UnitAttack_UnitAttackHandler);
		L.EndClass();
	}

	/// <summary>
	/// The MonoPInvokeCallback attribute lets native Lua call this static method under
	/// ahead-of-time compilation. Only the zero-argument form exists, so passing anything to New
	/// ends in the throw branch.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUnitAttack(IntPtr L)
	{
		try
		{
			// lua_gettop returns the number of values Lua passed, which here is the constructor's
			// argument count.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				UnitAttack obj = new UnitAttack();
				// The new instance is pushed as one userdata, and returning 1 tells Lua that one
				// result is on the stack.
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: UnitAttack.New");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Expects exactly self and a Unit. CheckArgsCount rejects any other count, and CheckObject
	/// raises a Lua error when a slot holds the wrong type. Returns no values.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Init(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnitAttack obj = (UnitAttack)ToLua.CheckObject<UnitAttack>(L, 1);
			Unit arg0 = (Unit)ToLua.CheckObject<Unit>(L, 2);
			obj.Init(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Adds a Skill through obj.AddSkill. It takes the same two-argument shape as Init and pushes
	/// nothing back.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddSkill(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnitAttack obj = (UnitAttack)ToLua.CheckObject<UnitAttack>(L, 1);
			Skill arg0 = (Skill)ToLua.CheckObject<Skill>(L, 2);
			obj.AddSkill(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Identical to AddSkill except that it forwards to AddSupportSkill.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddSupportSkill(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnitAttack obj = (UnitAttack)ToLua.CheckObject<UnitAttack>(L, 1);
			Skill arg0 = (Skill)ToLua.CheckObject<Skill>(L, 2);
			obj.AddSupportSkill(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Dispatches between two RemoveSkill overloads, one taking a Skill object and one taking a
	/// number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveSkill(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// The Skill test runs first. A number in slot 2 fails it and falls through to the int
			// branch. With any other type, or a count other than 2, control reaches luaL_throw.
			if (count == 2 && TypeChecker.CheckTypes<Skill>(L, 2))
			{
				UnitAttack obj = (UnitAttack)ToLua.CheckObject<UnitAttack>(L, 1);
				// ToObject is enough here because CheckTypes has already confirmed that slot 2
				// holds a Skill.
				Skill arg0 = (Skill)ToLua.ToObject(L, 2);
				obj.RemoveSkill(arg0);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes<int>(L, 2))
			{
				UnitAttack obj = (UnitAttack)ToLua.CheckObject<UnitAttack>(L, 1);
				// lua_tonumber yields a double, and the int cast truncates toward zero. For
				// example, 3.7 from Lua becomes 3.
				int arg0 = (int)LuaDLL.lua_tonumber(L, 2);
				obj.RemoveSkill(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: UnitAttack.RemoveSkill");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetNormalSkillCount(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UnitAttack obj = (UnitAttack)ToLua.CheckObject<UnitAttack>(L, 1);
			// The count comes back to Lua as an integer. Self is the only argument.
			int o = obj.GetNormalSkillCount();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetNormalSkillByIdx(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnitAttack obj = (UnitAttack)ToLua.CheckObject<UnitAttack>(L, 1);
			// luaL_checknumber raises a Lua error if slot 2 is not a number. Otherwise the value
			// is truncated to int, so 2.9 becomes index 2.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			Skill o = obj.GetNormalSkillByIdx(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetActiveSkillCount(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UnitAttack obj = (UnitAttack)ToLua.CheckObject<UnitAttack>(L, 1);
			int o = obj.GetActiveSkillCount();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Mirrors GetNormalSkillByIdx but reads from the active skill set.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetActiveSkillByIdx(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnitAttack obj = (UnitAttack)ToLua.CheckObject<UnitAttack>(L, 1);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			Skill o = obj.GetActiveSkillByIdx(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetActiveSkillIdx(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnitAttack obj = (UnitAttack)ToLua.CheckObject<UnitAttack>(L, 1);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			// Takes an int and returns an int. Both values pass through unchanged apart from the
			// double-to-int truncation of the argument.
			int o = obj.GetActiveSkillIdx(arg0);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Requires exactly four stack values, self plus three numbers. Each number is truncated to int
	/// and passed to UpdateSkillLeaveTime in slot order.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateSkillLeaveTime(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			UnitAttack obj = (UnitAttack)ToLua.CheckObject<UnitAttack>(L, 1);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
			obj.UpdateSkillLeaveTime(arg0, arg1, arg2);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SwapActiveSkillPosition(IntPtr L)
	{
		try
		{
			// Self plus two numbers. The values in slots 2 and 3 become the first and second
			// arguments of SwapActiveSkillPosition in that order.
			ToLua.CheckArgsCount(L, 3);
			UnitAttack obj = (UnitAttack)ToLua.CheckObject<UnitAttack>(L, 1);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			obj.SwapActiveSkillPosition(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSkill(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnitAttack obj = (UnitAttack)ToLua.CheckObject<UnitAttack>(L, 1);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			// GetSkill receives the truncated number from slot 2, and the returned Skill is pushed
			// as one result.
			Skill o = obj.GetSkill(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CanSpell(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnitAttack obj = (UnitAttack)ToLua.CheckObject<UnitAttack>(L, 1);
			Skill arg0 = (Skill)ToLua.CheckObject<Skill>(L, 2);
			// The bool from CanSpell reaches Lua as a Lua boolean.
			bool o = obj.CanSpell(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Uses the same Skill-then-int dispatch as RemoveSkill, and each branch pushes one boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsAttackSpeedLmt(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2 && TypeChecker.CheckTypes<Skill>(L, 2))
			{
				UnitAttack obj = (UnitAttack)ToLua.CheckObject<UnitAttack>(L, 1);
				Skill arg0 = (Skill)ToLua.ToObject(L, 2);
				bool o = obj.IsAttackSpeedLmt(arg0);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 2 && TypeChecker.CheckTypes<int>(L, 2))
			{
				UnitAttack obj = (UnitAttack)ToLua.CheckObject<UnitAttack>(L, 1);
				int arg0 = (int)LuaDLL.lua_tonumber(L, 2);
				bool o = obj.IsAttackSpeedLmt(arg0);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: UnitAttack.IsAttackSpeedLmt");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Unlike the type-based dispatchers, this one chooses an overload by argument count alone. Two
	/// values call the single-argument overload, and three values add an ECastType.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CanReceiveInputCast(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				UnitAttack obj = (UnitAttack)ToLua.CheckObject<UnitAttack>(L, 1);
				Skill arg0 = (Skill)ToLua.CheckObject<Skill>(L, 2);
				bool o = obj.CanReceiveInputCast(arg0);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 3)
			{
				UnitAttack obj = (UnitAttack)ToLua.CheckObject<UnitAttack>(L, 1);
				Skill arg0 = (Skill)ToLua.CheckObject<Skill>(L, 2);
				// The enum is read with the Type-taking CheckObject, which raises a Lua error when
				// slot 3 is not an ECastType.
				ECastType arg1 = (ECastType)ToLua.CheckObject(L, 3, typeof(ECastType));
				bool o = obj.CanReceiveInputCast(arg0, arg1);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: UnitAttack.CanReceiveInputCast");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Always takes an int and an ECastType, so the cast type cannot be omitted here as it can in
	/// CanReceiveInputCast.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReceiveInputCast(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			UnitAttack obj = (UnitAttack)ToLua.CheckObject<UnitAttack>(L, 1);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			ECastType arg1 = (ECastType)ToLua.CheckObject(L, 3, typeof(ECastType));
			obj.ReceiveInputCast(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CastSpell(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Both overloads need five stack values. CheckTypes checks four types starting at slot
			// 2, so only the Skill-versus-number test in slot 2 separates the branches.
			if (count == 5 && TypeChecker.CheckTypes<Skill, uint, SVector3, SVector3>(L, 2))
			{
				UnitAttack obj = (UnitAttack)ToLua.CheckObject<UnitAttack>(L, 1);
				Skill arg0 = (Skill)ToLua.ToObject(L, 2);
				// The double from slot 3 is cast to uint.
				uint arg1 = (uint)LuaDLL.lua_tonumber(L, 3);
				// StackTraits<SVector3>.To converts each Lua value into an SVector3. Slots 4 and 5
				// become the third and fourth arguments of CastSpell.
				SVector3 arg2 = StackTraits<SVector3>.To(L, 4);
				SVector3 arg3 = StackTraits<SVector3>.To(L, 5);
				bool o = obj.CastSpell(arg0, arg1, arg2, arg3);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 5 && TypeChecker.CheckTypes<int, uint, SVector3, SVector3>(L, 2))
			{
				UnitAttack obj = (UnitAttack)ToLua.CheckObject<UnitAttack>(L, 1);
				int arg0 = (int)LuaDLL.lua_tonumber(L, 2);
				uint arg1 = (uint)LuaDLL.lua_tonumber(L, 3);
				SVector3 arg2 = StackTraits<SVector3>.To(L, 4);
				SVector3 arg3 = StackTraits<SVector3>.To(L, 5);
				// This overload's result is not pushed, and the branch returns 0. A Lua caller
				// that passes a number gets nothing back, while the Skill form returns a boolean.
				obj.CastSpell(arg0, arg1, arg2, arg3);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: UnitAttack.CastSpell");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Uses the same dispatch as RemoveSkill. Either form pushes no result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int BreakSkill(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2 && TypeChecker.CheckTypes<Skill>(L, 2))
			{
				UnitAttack obj = (UnitAttack)ToLua.CheckObject<UnitAttack>(L, 1);
				Skill arg0 = (Skill)ToLua.ToObject(L, 2);
				obj.BreakSkill(arg0);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes<int>(L, 2))
			{
				UnitAttack obj = (UnitAttack)ToLua.CheckObject<UnitAttack>(L, 1);
				int arg0 = (int)LuaDLL.lua_tonumber(L, 2);
				obj.BreakSkill(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: UnitAttack.BreakSkill");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Update(IntPtr L)
	{
		try
		{
			// Takes only self. Whatever per-tick work UnitAttack.Update does runs once per Lua
			// call.
			ToLua.CheckArgsCount(L, 1);
			UnitAttack obj = (UnitAttack)ToLua.CheckObject<UnitAttack>(L, 1);
			obj.Update();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsAttacking(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UnitAttack obj = (UnitAttack)ToLua.CheckObject<UnitAttack>(L, 1);
			// IsAttacking, CanMove and CanForward share this shape. Each takes self only and
			// returns one boolean.
			bool o = obj.IsAttacking();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CanMove(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UnitAttack obj = (UnitAttack)ToLua.CheckObject<UnitAttack>(L, 1);
			bool o = obj.CanMove();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CanForward(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UnitAttack obj = (UnitAttack)ToLua.CheckObject<UnitAttack>(L, 1);
			bool o = obj.CanForward();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Clear and BreakAllSkill take self only and return nothing to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Clear(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UnitAttack obj = (UnitAttack)ToLua.CheckObject<UnitAttack>(L, 1);
			obj.Clear();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int BreakAllSkill(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UnitAttack obj = (UnitAttack)ToLua.CheckObject<UnitAttack>(L, 1);
			obj.BreakAllSkill();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLongestCastableSkillDis(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UnitAttack obj = (UnitAttack)ToLua.CheckObject<UnitAttack>(L, 1);
			// The distance is returned as an int and pushed as a Lua integer.
			int o = obj.GetLongestCastableSkillDis();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddSkillExp(IntPtr L)
	{
		try
		{
			// Requires self plus three numbers. Each number is truncated to int before AddSkillExp
			// runs.
			ToLua.CheckArgsCount(L, 4);
			UnitAttack obj = (UnitAttack)ToLua.CheckObject<UnitAttack>(L, 1);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
			obj.AddSkillExp(arg0, arg1, arg2);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReCalCD(IntPtr L)
	{
		try
		{
			// ReCalCD takes no arguments beyond self.
			ToLua.CheckArgsCount(L, 1);
			UnitAttack obj = (UnitAttack)ToLua.CheckObject<UnitAttack>(L, 1);
			obj.ReCalCD();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_owner(IntPtr L)
	{
		// o is declared outside the try so the catch can pass whatever came from slot 1 to
		// toluaL_exception, together with the nil-index message.
		object o = null;

		try
		{
			// Getters read slot 1 with ToObject instead of CheckObject. A non-UnitAttack value
			// makes the cast throw, and a nil makes reading obj.owner throw. Both cases land in
			// the catch.
			o = ToLua.ToObject(L, 1);
			UnitAttack obj = (UnitAttack)o;
			Unit ret = obj.owner;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index owner on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_lstCurSkill(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitAttack obj = (UnitAttack)o;
			System.Collections.Generic.List<Skill> ret = obj.lstCurSkill;
			// The List<Skill> is pushed with PushSealed, the ToLua push used for sealed types.
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index lstCurSkill on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_lastnormalSkillStartTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitAttack obj = (UnitAttack)o;
			// The int field is pushed as a Lua integer. lastDoSkillId below follows the same path.
			int ret = obj.lastnormalSkillStartTime;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index lastnormalSkillStartTime on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_lastDoSkillId(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnitAttack obj = (UnitAttack)o;
			int ret = obj.lastDoSkillId;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index lastDoSkillId on a nil value");
		}
	}

	/// <summary>
	/// Reading an event never returns its current subscribers. It pushes a new EventObject tagged
	/// only with the handler type, does not look at slot 1, and needs no try block.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnSkillStart(IntPtr L)
	{
		ToLua.Push(L, new EventObject(typeof(UnitAttack.UnitAttackHandler)));
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnSkillEnd(IntPtr L)
	{
		ToLua.Push(L, new EventObject(typeof(UnitAttack.UnitAttackHandler)));
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnSkillBreak(IntPtr L)
	{
		ToLua.Push(L, new EventObject(typeof(UnitAttack.UnitAttackHandler)));
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnSkillBackswing(IntPtr L)
	{
		ToLua.Push(L, new EventObject(typeof(UnitAttack.UnitAttackHandler)));
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnSwapActiveSkillPosition(IntPtr L)
	{
		// This event uses UnitAttackSwapSkillHandler, and OnSkillLeaveTime below uses
		// UnitAttackSkillTimeHandler, so Lua functions for them must be wrapped by the matching
		// factory.
		ToLua.Push(L, new EventObject(typeof(UnitAttack.UnitAttackSwapSkillHandler)));
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnSkillLeaveTime(IntPtr L)
	{
		ToLua.Push(L, new EventObject(typeof(UnitAttack.UnitAttackSkillTimeHandler)));
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OnSkillStart(IntPtr L)
	{
		try
		{
			// Self must be a UnitAttack. The Type-taking CheckObject raises a Lua error otherwise.
			UnitAttack obj = (UnitAttack)ToLua.CheckObject(L, 1, typeof(UnitAttack));
			EventObject op = null;

			// Only userdata is accepted as the new value. Assigning a plain function, nil or a
			// table takes the throw branch, so Lua cannot replace the event's subscribers
			// outright.
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				// If the userdata is not an EventObject, this cast throws and the catch reports it
				// as a Lua error.
				op = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'UnitAttack.OnSkillStart' can only appear on the left hand side of += or -= when used outside of the type 'UnitAttack'");
			}

			// Add subscribes op.func and Sub removes it. Any other op value leaves the event
			// untouched and still returns 0.
			if (op.op == EventOp.Add)
			{
				// op.func must be a UnitAttackHandler. A delegate of another type throws
				// InvalidCastException here, before the event changes.
				UnitAttack.UnitAttackHandler ev = (UnitAttack.UnitAttackHandler)op.func;
				obj.OnSkillStart += ev;
			}
			else if (op.op == EventOp.Sub)
			{
				UnitAttack.UnitAttackHandler ev = (UnitAttack.UnitAttackHandler)op.func;
				obj.OnSkillStart -= ev;
			}

			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OnSkillEnd(IntPtr L)
	{
		try
		{
			// OnSkillEnd, OnSkillBreak and OnSkillBackswing repeat the OnSkillStart setter,
			// differing only in the event they change and the message they throw.
			UnitAttack obj = (UnitAttack)ToLua.CheckObject(L, 1, typeof(UnitAttack));
			EventObject op = null;

			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				op = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'UnitAttack.OnSkillEnd' can only appear on the left hand side of += or -= when used outside of the type 'UnitAttack'");
			}

			if (op.op == EventOp.Add)
			{
				UnitAttack.UnitAttackHandler ev = (UnitAttack.UnitAttackHandler)op.func;
				obj.OnSkillEnd += ev;
			}
			else if (op.op == EventOp.Sub)
			{
				UnitAttack.UnitAttackHandler ev = (UnitAttack.UnitAttackHandler)op.func;
				obj.OnSkillEnd -= ev;
			}

			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OnSkillBreak(IntPtr L)
	{
		try
		{
			UnitAttack obj = (UnitAttack)ToLua.CheckObject(L, 1, typeof(UnitAttack));
			EventObject op = null;

			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				op = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'UnitAttack.OnSkillBreak' can only appear on the left hand side of += or -= when used outside of the type 'UnitAttack'");
			}

			if (op.op == EventOp.Add)
			{
				UnitAttack.UnitAttackHandler ev = (UnitAttack.UnitAttackHandler)op.func;
				obj.OnSkillBreak += ev;
			}
			else if (op.op == EventOp.Sub)
			{
				UnitAttack.UnitAttackHandler ev = (UnitAttack.UnitAttackHandler)op.func;
				obj.OnSkillBreak -= ev;
			}

			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OnSkillBackswing(IntPtr L)
	{
		try
		{
			UnitAttack obj = (UnitAttack)ToLua.CheckObject(L, 1, typeof(UnitAttack));
			EventObject op = null;

			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				op = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'UnitAttack.OnSkillBackswing' can only appear on the left hand side of += or -= when used outside of the type 'UnitAttack'");
			}

			if (op.op == EventOp.Add)
			{
				UnitAttack.UnitAttackHandler ev = (UnitAttack.UnitAttackHandler)op.func;
				obj.OnSkillBackswing += ev;
			}
			else if (op.op == EventOp.Sub)
			{
				UnitAttack.UnitAttackHandler ev = (UnitAttack.UnitAttackHandler)op.func;
				obj.OnSkillBackswing -= ev;
			}

			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OnSwapActiveSkillPosition(IntPtr L)
	{
		try
		{
			UnitAttack obj = (UnitAttack)ToLua.CheckObject(L, 1, typeof(UnitAttack));
			EventObject op = null;

			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				op = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'UnitAttack.OnSwapActiveSkillPosition' can only appear on the left hand side of += or -= when used outside of the type 'UnitAttack'");
			}

			if (op.op == EventOp.Add)
			{
				// This cast requires a UnitAttackSwapSkillHandler, so a delegate built by
				// UnitAttackHandler fails here.
				UnitAttack.UnitAttackSwapSkillHandler ev = (UnitAttack.UnitAttackSwapSkillHandler)op.func;
				obj.OnSwapActiveSkillPosition += ev;
			}
			else if (op.op == EventOp.Sub)
			{
				UnitAttack.UnitAttackSwapSkillHandler ev = (UnitAttack.UnitAttackSwapSkillHandler)op.func;
				obj.OnSwapActiveSkillPosition -= ev;
			}

			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OnSkillLeaveTime(IntPtr L)
	{
		try
		{
			UnitAttack obj = (UnitAttack)ToLua.CheckObject(L, 1, typeof(UnitAttack));
			EventObject op = null;

			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				op = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'UnitAttack.OnSkillLeaveTime' can only appear on the left hand side of += or -= when used outside of the type 'UnitAttack'");
			}

			if (op.op == EventOp.Add)
			{
				// This cast requires a UnitAttackSkillTimeHandler.
				UnitAttack.UnitAttackSkillTimeHandler ev = (UnitAttack.UnitAttackSkillTimeHandler)op.func;
				obj.OnSkillLeaveTime += ev;
			}
			else if (op.op == EventOp.Sub)
			{
				UnitAttack.UnitAttackSkillTimeHandler ev = (UnitAttack.UnitAttackSkillTimeHandler)op.func;
				obj.OnSkillLeaveTime -= ev;
			}

			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds a UnitAttackSkillTimeHandler delegate from a Lua function. Slot 1 must be a function
	/// or CheckLuaFunction raises an error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnitAttack_UnitAttackSkillTimeHandler(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			// With only the function, the delegate calls it as is. With two or more values, slot 2
			// must be a table, which DelegateTraits binds as self. Values past slot 2 are ignored.
			if (count == 1)
			{
				Delegate obj = DelegateTraits<UnitAttack.UnitAttackSkillTimeHandler>.Create(func);
				ToLua.Push(L, obj);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate obj = DelegateTraits<UnitAttack.UnitAttackSkillTimeHandler>.Create(func, self);
				ToLua.Push(L, obj);
			}

			// Both branches push exactly one delegate, so the count is always 1 on success.
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same construction as above, for UnitAttackSwapSkillHandler.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnitAttack_UnitAttackSwapSkillHandler(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate obj = DelegateTraits<UnitAttack.UnitAttackSwapSkillHandler>.Create(func);
				ToLua.Push(L, obj);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate obj = DelegateTraits<UnitAttack.UnitAttackSwapSkillHandler>.Create(func, self);
				ToLua.Push(L, obj);
			}

			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same construction for UnitAttackHandler. That type is shared by OnSkillStart, OnSkillEnd,
	/// OnSkillBreak and OnSkillBackswing, so one wrapped delegate fits any of them.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnitAttack_UnitAttackHandler(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate obj = DelegateTraits<UnitAttack.UnitAttackHandler>.Create(func);
				ToLua.Push(L, obj);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate obj = DelegateTraits<UnitAttack.UnitAttackHandler>.Create(func, self);
				ToLua.Push(L, obj);
			}

			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
