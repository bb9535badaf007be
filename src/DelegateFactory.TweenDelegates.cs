/*
 * Builds DOTween getter and setter delegates, DOGetter<T> and DOSetter<T>, around Lua functions
 * for long, ulong, string and the DOTween surrogate wrapper types, alongside Check and Push
 * helpers that work on a Lua stack. Every factory takes a LuaFunction, a LuaTable and a flag. A
 * null function yields an inert delegate; otherwise a per-type _Event object is built from the
 * function, plus the table when the flag is set, and one of its methods becomes the returned
 * delegate. The Check helpers pass the closed delegate type, the state pointer and a stack slot to
 * TypeChecker.CheckDelegateType and return its answer, while the Push helpers hand a delegate to
 * ToLua.Push. No state is kept between calls, and every non-null call creates a new _Event object.
 */
using System;
using LuaInterface;

public partial class DelegateFactory
{
	/// <summary>
	/// Returns a DOSetter&lt;long&gt; by one of three paths. A null func gives a setter that does
	/// nothing. With flag false, the setter is the Call method of a new event object holding only
	/// func. With flag true, it is CallWithSelf of an event object holding func and self. The self
	/// table is only read on the flag-true path, so with flag false it may be null.
	/// </summary>
	public DG.Tweening.Core.DOSetter<System.Int64> DG_Tweening_Core_DOSetter_long(LuaFunction func, LuaTable self, bool flag)
	{
		// Checking null first means the caller always receives a non-null delegate it can hand to
		// DOTween without its own null check, even when Lua supplied no function.
		if (func == null)
		{
			// The lambda ignores param0, so a tween driven through this setter computes values but
			// stores them nowhere.
			DG.Tweening.Core.DOSetter<System.Int64> d = (param0) => { };

			return d;
		}

		// The flag, not whether self is null, picks the call form: flag true with a null self
		// still takes the CallWithSelf path and passes null along.
		if (!flag)
		{
			// Each call creates its own event object, so two delegates made from the same
			// LuaFunction do not share a target instance.
			DG_Tweening_Core_DOSetter_long_Event target = new DG_Tweening_Core_DOSetter_long_Event(func);
			DG.Tweening.Core.DOSetter<System.Int64> d = target.Call;
			// The delegate has to exist before this line, because d.Method is read from the bound
			// delegate. On this path it is the MethodInfo of Call, which is what gets stored on
			// the target.
			target.method = d.Method;
			return d;
		}
		else
		{
			// Both func and self go to the two-argument constructor, and CallWithSelf is bound
			// instead of Call. Consequently target.method below records CallWithSelf rather than
			// Call.
			DG_Tweening_Core_DOSetter_long_Event target = new DG_Tweening_Core_DOSetter_long_Event(func,self);
			DG.Tweening.Core.DOSetter<System.Int64> d = target.CallWithSelf;
			target.method = d.Method;
			return d;
		}
	}

	/// <summary>
	/// Answers whether the Lua value at stack slot pos fits DOSetter&lt;long&gt;. It does this only
	/// by passing that closed generic type, L and pos to TypeChecker.CheckDelegateType and
	/// returning the result unchanged.
	/// </summary>
	private bool Check_DG_Tweening_Core_DOSetter_long(System.IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<System.Int64>), L, pos);
	}

	/// <summary>
	/// Places a DOSetter&lt;long&gt; onto the Lua stack at L by calling ToLua.Push with it. The
	/// delegate is passed as given, with no null handling here.
	/// </summary>
	private void Push_DG_Tweening_Core_DOSetter_long(System.IntPtr L, DG.Tweening.Core.DOSetter<System.Int64> o)
	{
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Builds a DOGetter&lt;ulong&gt; in the same three-way pattern as the setter factories. The
	/// difference is that the null-func fallback must return a value.
	/// </summary>
	public DG.Tweening.Core.DOGetter<System.UInt64> DG_Tweening_Core_DOGetter_ulong(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			// With no Lua function, every read yields default(ulong), which is 0. A tween built on
			// this getter therefore sees a starting value of 0.
			DG.Tweening.Core.DOGetter<System.UInt64> d = () => { return default(System.UInt64); };

			return d;
		}

		if (!flag)
		{
			DG_Tweening_Core_DOGetter_ulong_Event target = new DG_Tweening_Core_DOGetter_ulong_Event(func);
			DG.Tweening.Core.DOGetter<System.UInt64> d = target.Call;
			target.method = d.Method;
			return d;
		}
		else
		{
			// Taking the flag-true path binds CallWithSelf on an object that keeps both func and
			// self. target.method then records CallWithSelf.
			DG_Tweening_Core_DOGetter_ulong_Event target = new DG_Tweening_Core_DOGetter_ulong_Event(func,self);
			DG.Tweening.Core.DOGetter<System.UInt64> d = target.CallWithSelf;
			target.method = d.Method;
			return d;
		}
	}

	/// <summary>
	/// Checks the slot against DOGetter&lt;ulong&gt; by delegating to TypeChecker.CheckDelegateType
	/// with L and pos.
	/// </summary>
	private bool Check_DG_Tweening_Core_DOGetter_ulong(System.IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<System.UInt64>), L, pos);
	}

	private void Push_DG_Tweening_Core_DOGetter_ulong(System.IntPtr L, DG.Tweening.Core.DOGetter<System.UInt64> o)
	{
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Builds a DOSetter&lt;ulong&gt;. A null func gives a setter that discards its argument, and
	/// the flag picks Call or CallWithSelf on a fresh event object.
	/// </summary>
	public DG.Tweening.Core.DOSetter<System.UInt64> DG_Tweening_Core_DOSetter_ulong(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			DG.Tweening.Core.DOSetter<System.UInt64> d = (param0) => { };

			return d;
		}

		if (!flag)
		{
			DG_Tweening_Core_DOSetter_ulong_Event target = new DG_Tweening_Core_DOSetter_ulong_Event(func);
			DG.Tweening.Core.DOSetter<System.UInt64> d = target.Call;
			// The MethodInfo stored here is read from d after binding, so it always names the
			// method that d actually invokes on this branch.
			target.method = d.Method;
			return d;
		}
		else
		{
			DG_Tweening_Core_DOSetter_ulong_Event target = new DG_Tweening_Core_DOSetter_ulong_Event(func,self);
			DG.Tweening.Core.DOSetter<System.UInt64> d = target.CallWithSelf;
			target.method = d.Method;
			return d;
		}
	}

	private bool Check_DG_Tweening_Core_DOSetter_ulong(System.IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<System.UInt64>), L, pos);
	}

	/// <summary>
	/// Sends a DOSetter&lt;ulong&gt; to the Lua stack through ToLua.Push.
	/// </summary>
	private void Push_DG_Tweening_Core_DOSetter_ulong(System.IntPtr L, DG.Tweening.Core.DOSetter<System.UInt64> o)
	{
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Builds a DOGetter&lt;string&gt;. It follows the same null, flag-false and flag-true paths as
	/// the numeric getters.
	/// </summary>
	public DG.Tweening.Core.DOGetter<System.String> DG_Tweening_Core_DOGetter_string(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			// default(string) is null rather than an empty string. A consumer of this fallback
			// getter therefore receives null on every call.
			DG.Tweening.Core.DOGetter<System.String> d = () => { return default(System.String); };

			return d;
		}

		if (!flag)
		{
			DG_Tweening_Core_DOGetter_string_Event target = new DG_Tweening_Core_DOGetter_string_Event(func);
			DG.Tweening.Core.DOGetter<System.String> d = target.Call;
			target.method = d.Method;
			return d;
		}
		else
		{
			DG_Tweening_Core_DOGetter_string_Event target = new DG_Tweening_Core_DOGetter_string_Event(func,self);
			DG.Tweening.Core.DOGetter<System.String> d = target.CallWithSelf;
			target.method = d.Method;
			return d;
		}
	}

	/// <summary>
	/// Checks stack slot pos against DOGetter&lt;string&gt; via TypeChecker.CheckDelegateType.
	/// </summary>
	private bool Check_DG_Tweening_Core_DOGetter_string(System.IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<System.String>), L, pos);
	}

	private void Push_DG_Tweening_Core_DOGetter_string(System.IntPtr L, DG.Tweening.Core.DOGetter<System.String> o)
	{
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Builds a DOSetter&lt;string&gt;. A null func yields a setter that drops every string it is
	/// given, so nothing is written.
	/// </summary>
	public DG.Tweening.Core.DOSetter<System.String> DG_Tweening_Core_DOSetter_string(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			DG.Tweening.Core.DOSetter<System.String> d = (param0) => { };

			return d;
		}

		if (!flag)
		{
			DG_Tweening_Core_DOSetter_string_Event target = new DG_Tweening_Core_DOSetter_string_Event(func);
			DG.Tweening.Core.DOSetter<System.String> d = target.Call;
			target.method = d.Method;
			return d;
		}
		else
		{
			// The self table is handed to the event object only here, on the flag-true branch. On
			// the flag-false branch, self never reaches the event object.
			DG_Tweening_Core_DOSetter_string_Event target = new DG_Tweening_Core_DOSetter_string_Event(func,self);
			DG.Tweening.Core.DOSetter<System.String> d = target.CallWithSelf;
			target.method = d.Method;
			return d;
		}
	}

	private bool Check_DG_Tweening_Core_DOSetter_string(System.IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<System.String>), L, pos);
	}

	private void Push_DG_Tweening_Core_DOSetter_string(System.IntPtr L, DG.Tweening.Core.DOSetter<System.String> o)
	{
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Builds a DOGetter over DOTween's Vector2Wrapper surrogate type. The structure is the same as
	/// the primitive factories; only the type argument and the event class differ.
	/// </summary>
	public DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.Vector2Wrapper> DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector2Wrapper(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			// The fallback returns default(Vector2Wrapper) on each call rather than reading
			// anything from Lua.
			DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.Vector2Wrapper> d = () => { return default(DG.Tweening.Core.Surrogates.Vector2Wrapper); };

			return d;
		}

		if (!flag)
		{
			DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector2Wrapper_Event target = new DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector2Wrapper_Event(func);
			DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.Vector2Wrapper> d = target.Call;
			target.method = d.Method;
			return d;
		}
		else
		{
			DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector2Wrapper_Event target = new DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector2Wrapper_Event(func,self);
			DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.Vector2Wrapper> d = target.CallWithSelf;
			target.method = d.Method;
			return d;
		}
	}

	/// <summary>
	/// Checks the slot against DOGetter&lt;Vector2Wrapper&gt; through
	/// TypeChecker.CheckDelegateType.
	/// </summary>
	private bool Check_DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector2Wrapper(System.IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.Vector2Wrapper>), L, pos);
	}

	private void Push_DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector2Wrapper(System.IntPtr L, DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.Vector2Wrapper> o)
	{
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Builds a DOSetter over Vector2Wrapper. A null func gives a setter that ignores its argument;
	/// otherwise the flag decides between Call and CallWithSelf.
	/// </summary>
	public DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.Vector2Wrapper> DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector2Wrapper(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.Vector2Wrapper> d = (param0) => { };

			return d;
		}

		if (!flag)
		{
			DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector2Wrapper_Event target = new DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector2Wrapper_Event(func);
			DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.Vector2Wrapper> d = target.Call;
			target.method = d.Method;
			return d;
		}
		else
		{
			// This two-argument constructor is the only place self enters the Vector2Wrapper
			// setter path.
			DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector2Wrapper_Event target = new DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector2Wrapper_Event(func,self);
			DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.Vector2Wrapper> d = target.CallWithSelf;
			target.method = d.Method;
			return d;
		}
	}

	private bool Check_DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector2Wrapper(System.IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.Vector2Wrapper>), L, pos);
	}

	private void Push_DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector2Wrapper(System.IntPtr L, DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.Vector2Wrapper> o)
	{
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Builds a DOGetter over Vector3Wrapper. The null-func fallback returns
	/// default(Vector3Wrapper) each time it is called.
	/// </summary>
	public DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.Vector3Wrapper> DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector3Wrapper(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.Vector3Wrapper> d = () => { return default(DG.Tweening.Core.Surrogates.Vector3Wrapper); };

			return d;
		}

		if (!flag)
		{
			DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector3Wrapper_Event target = new DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector3Wrapper_Event(func);
			DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.Vector3Wrapper> d = target.Call;
			target.method = d.Method;
			return d;
		}
		else
		{
			// Binds CallWithSelf so that the event object holding both func and self drives the
			// getter. target.method is then set from this delegate.
			DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector3Wrapper_Event target = new DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector3Wrapper_Event(func,self);
			DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.Vector3Wrapper> d = target.CallWithSelf;
			target.method = d.Method;
			return d;
		}
	}

	private bool Check_DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector3Wrapper(System.IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.Vector3Wrapper>), L, pos);
	}

	private void Push_DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector3Wrapper(System.IntPtr L, DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.Vector3Wrapper> o)
	{
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Builds a DOSetter over Vector3Wrapper, with a do-nothing fallback when func is null.
	/// </summary>
	public DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.Vector3Wrapper> DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector3Wrapper(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.Vector3Wrapper> d = (param0) => { };

			return d;
		}

		if (!flag)
		{
			// On the flag-false path, only func is given to the event object, and its Call method
			// is bound as the delegate.
			DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector3Wrapper_Event target = new DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector3Wrapper_Event(func);
			DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.Vector3Wrapper> d = target.Call;
			target.method = d.Method;
			return d;
		}
		else
		{
			DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector3Wrapper_Event target = new DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector3Wrapper_Event(func,self);
			DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.Vector3Wrapper> d = target.CallWithSelf;
			target.method = d.Method;
			return d;
		}
	}

	private bool Check_DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector3Wrapper(System.IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.Vector3Wrapper>), L, pos);
	}

	private void Push_DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector3Wrapper(System.IntPtr L, DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.Vector3Wrapper> o)
	{
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Builds a DOGetter over Vector4Wrapper. A null func yields a getter that returns
	/// default(Vector4Wrapper).
	/// </summary>
	public DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.Vector4Wrapper> DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector4Wrapper(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.Vector4Wrapper> d = () => { return default(DG.Tweening.Core.Surrogates.Vector4Wrapper); };

			return d;
		}

		if (!flag)
		{
			DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector4Wrapper_Event target = new DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector4Wrapper_Event(func);
			DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.Vector4Wrapper> d = target.Call;
			target.method = d.Method;
			return d;
		}
		else
		{
			DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector4Wrapper_Event target = new DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector4Wrapper_Event(func,self);
			DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.Vector4Wrapper> d = target.CallWithSelf;
			target.method = d.Method;
			return d;
		}
	}

	private bool Check_DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector4Wrapper(System.IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.Vector4Wrapper>), L, pos);
	}

	private void Push_DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector4Wrapper(System.IntPtr L, DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.Vector4Wrapper> o)
	{
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Builds a DOSetter over Vector4Wrapper. The flag picks the bound method, and a null func
	/// gives an inert setter.
	/// </summary>
	public DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.Vector4Wrapper> DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector4Wrapper(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.Vector4Wrapper> d = (param0) => { };

			return d;
		}

		if (!flag)
		{
			DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector4Wrapper_Event target = new DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector4Wrapper_Event(func);
			DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.Vector4Wrapper> d = target.Call;
			target.method = d.Method;
			return d;
		}
		else
		{
			DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector4Wrapper_Event target = new DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector4Wrapper_Event(func,self);
			DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.Vector4Wrapper> d = target.CallWithSelf;
			// Again, target.method is assigned after d is created, because the MethodInfo comes
			// from the delegate just bound to CallWithSelf.
			target.method = d.Method;
			return d;
		}
	}

	private bool Check_DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector4Wrapper(System.IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.Vector4Wrapper>), L, pos);
	}

	/// <summary>
	/// Pushes a DOSetter&lt;Vector4Wrapper&gt; through ToLua.Push.
	/// </summary>
	private void Push_DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector4Wrapper(System.IntPtr L, DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.Vector4Wrapper> o)
	{
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Builds a DOGetter over QuaternionWrapper, returning default(QuaternionWrapper) when no
	/// function is supplied.
	/// </summary>
	public DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.QuaternionWrapper> DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_QuaternionWrapper(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.QuaternionWrapper> d = () => { return default(DG.Tweening.Core.Surrogates.QuaternionWrapper); };

			return d;
		}

		if (!flag)
		{
			DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_QuaternionWrapper_Event target = new DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_QuaternionWrapper_Event(func);
			DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.QuaternionWrapper> d = target.Call;
			target.method = d.Method;
			return d;
		}
		else
		{
			DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_QuaternionWrapper_Event target = new DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_QuaternionWrapper_Event(func,self);
			DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.QuaternionWrapper> d = target.CallWithSelf;
			target.method = d.Method;
			return d;
		}
	}

	private bool Check_DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_QuaternionWrapper(System.IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.QuaternionWrapper>), L, pos);
	}

	private void Push_DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_QuaternionWrapper(System.IntPtr L, DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.QuaternionWrapper> o)
	{
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Builds a DOSetter over QuaternionWrapper, which ignores its value when func is null.
	/// </summary>
	public DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.QuaternionWrapper> DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_QuaternionWrapper(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.QuaternionWrapper> d = (param0) => { };

			return d;
		}

		if (!flag)
		{
			// The flag-false path binds Call on an event object that holds only func.
			DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_QuaternionWrapper_Event target = new DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_QuaternionWrapper_Event(func);
			DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.QuaternionWrapper> d = target.Call;
			target.method = d.Method;
			return d;
		}
		else
		{
			DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_QuaternionWrapper_Event target = new DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_QuaternionWrapper_Event(func,self);
			DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.QuaternionWrapper> d = target.CallWithSelf;
			target.method = d.Method;
			return d;
		}
	}

	private bool Check_DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_QuaternionWrapper(System.IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.QuaternionWrapper>), L, pos);
	}

	/// <summary>
	/// Hands a DOSetter&lt;QuaternionWrapper&gt; to ToLua.Push for placement on the stack at L.
	/// </summary>
	private void Push_DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_QuaternionWrapper(System.IntPtr L, DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.QuaternionWrapper> o)
	{
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Builds a DOGetter over ColorWrapper. It uses the same null, flag-false and flag-true paths
	/// as the other getters.
	/// </summary>
	public DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.ColorWrapper> DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_ColorWrapper(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			// The fallback yields default(ColorWrapper) on every call, so a tween reading from it
			// starts from that default.
			DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.ColorWrapper> d = () => { return default(DG.Tweening.Core.Surrogates.ColorWrapper); };

			return d;
		}

		if (!flag)
		{
			DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_ColorWrapper_Event target = new DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_ColorWrapper_Event(func);
			DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.ColorWrapper> d = target.Call;
			target.method = d.Method;
			return d;
		}
		else
		{
			DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_ColorWrapper_Event target = new DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_ColorWrapper_Event(func,self);
			DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.ColorWrapper> d = target.CallWithSelf;
			target.method = d.Method;
			return d;
		}
	}

	/// <summary>
	/// Checks stack slot pos against DOGetter&lt;ColorWrapper&gt; by passing that type, L and pos
	/// to TypeChecker.CheckDelegateType.
	/// </summary>
	private bool Check_DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_ColorWrapper(System.IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.ColorWrapper>), L, pos);
	}
}
