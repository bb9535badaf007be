/*
 * Fills the Lua binding tables that tie each listed delegate type to the `factory` members that
 * build, check and push delegates of that type. `Register` runs four blocks over the same 75
 * delegate types, in the same order. The first adds a `Type`-keyed entry to `dict` holding a
 * `DelegateCreate`. The second passes an equal creator to `DelegateTraits<T>.Init`, the third
 * passes the matching `Check_` member to `TypeTraits<T>.Init`, and the fourth assigns the matching
 * `Push_` member to `StackTraits<T>.Push`. All the state it writes is static and shared with the
 * rest of the partial class and the `LuaInterface` traits. The only ordering inside the method is
 * that `dict` is emptied before it is refilled.
 */
using System;

public partial class DelegateFactory
{	
	/// <summary>
	/// Rebinds every listed delegate type each time it runs, with no conditions or early exits, so
	/// a call always leaves all four tables describing exactly the types written below. To support
	/// a new delegate type, add one line for it in each of the four blocks, keeping the blocks in
	/// step. A type present in only some blocks is reachable through only some of the lookups. Each
	/// added line also needs its `System_…`-style, `Check_…` and `Push_…` member on `factory`, or
	/// this file does not compile.
	/// </summary>
	public static void Register()
	{
		// Entries below go in through `Add` rather than an indexer, so emptying the table first is
		// what lets `Register` run again over a table that already holds these keys. It also drops
		// any entry not listed here. Listing the same type twice in this block would reach `Add`
		// with a key already present.
		dict.Clear();
		// Keys are `System.Type` objects, so this table serves lookups that only have a runtime
		// type in hand. The generic traits blocks further down are resolved by the compile-time
		// type argument instead. The factory member name is the type's full name with dots and
		// generic brackets flattened to underscores, and built-in types shortened to their C#
		// aliases. For example, `System.Action` becomes `System_Action` and
		// `System.Func<System.Int32, System.Int32>` becomes `System_Func_int_int`.
		dict.Add(typeof(System.Action), new DelegateCreate(factory.System_Action));
		// `UnityAction` with no parameters has the same shape as `System.Action` above, but
		// delegate types are never interchangeable in .NET. Each needs its own key and its own
		// factory member, even when the signatures match.
		dict.Add(typeof(UnityEngine.Events.UnityAction), new DelegateCreate(factory.UnityEngine_Events_UnityAction));
		// `Predicate<int>` returns `bool`, so whatever `System_Predicate_int` builds has a value
		// to hand back, unlike the `Action` entries. It also keeps a key separate from `Func<int,
		// int>` and `Comparison<int>`, though all three take an `int`.
		dict.Add(typeof(System.Predicate<System.Int32>), new DelegateCreate(factory.System_Predicate_int));
		dict.Add(typeof(System.Action<System.Int32>), new DelegateCreate(factory.System_Action_int));
		dict.Add(typeof(System.Action<UnityEngine.Object>), new DelegateCreate(factory.System_Action_UnityEngine_Object));
		dict.Add(typeof(System.Action<UnityEngine.GameObject>), new DelegateCreate(factory.System_Action_UnityEngine_GameObject));
		// `Comparison<int>` takes two `int` values and returns an `int`. This is the delegate
		// shape that `List<int>.Sort` and `Array.Sort` accept. Its entry is independent of the
		// one-argument `int` delegates around it.
		dict.Add(typeof(System.Comparison<System.Int32>), new DelegateCreate(factory.System_Comparison_int));
		dict.Add(typeof(System.Func<System.Int32, System.Int32>), new DelegateCreate(factory.System_Func_int_int));
		// `MsgRecvCallback` is written without a namespace, so its factory member keeps the bare
		// type name with nothing to flatten. The same holds for `EventHandler` on the next line
		// and `DGameStateChangeEventHandler` further down.
		dict.Add(typeof(MsgRecvCallback), new DelegateCreate(factory.MsgRecvCallback));
		dict.Add(typeof(EventHandler), new DelegateCreate(factory.EventHandler));
		// DOTween's `DOGetter<T>` returns a `T` and `DOSetter<T>` takes one, and its generic `To`
		// tween is given one of each. Every value type in this run therefore appears as a
		// getter/setter pair. The `float` pair shows the alias rule: `System.Single` yields the
		// suffix `_float`.
		dict.Add(typeof(DG.Tweening.Core.DOGetter<System.Single>), new DelegateCreate(factory.DG_Tweening_Core_DOGetter_float));
		dict.Add(typeof(DG.Tweening.Core.DOSetter<System.Single>), new DelegateCreate(factory.DG_Tweening_Core_DOSetter_float));
		dict.Add(typeof(DG.Tweening.Core.DOGetter<System.Double>), new DelegateCreate(factory.DG_Tweening_Core_DOGetter_double));
		dict.Add(typeof(DG.Tweening.Core.DOSetter<System.Double>), new DelegateCreate(factory.DG_Tweening_Core_DOSetter_double));
		dict.Add(typeof(DG.Tweening.Core.DOGetter<System.Int32>), new DelegateCreate(factory.DG_Tweening_Core_DOGetter_int));
		dict.Add(typeof(DG.Tweening.Core.DOSetter<System.Int32>), new DelegateCreate(factory.DG_Tweening_Core_DOSetter_int));
		// Unsigned and 64-bit types follow the same alias rule: `System.UInt32` gives `_uint`,
		// `System.Int64` gives `_long` and `System.UInt64` gives `_ulong`. Each is a distinct
		// closed generic type, so a getter for `int` cannot stand in for a getter for `uint`.
		dict.Add(typeof(DG.Tweening.Core.DOGetter<System.UInt32>), new DelegateCreate(factory.DG_Tweening_Core_DOGetter_uint));
		dict.Add(typeof(DG.Tweening.Core.DOSetter<System.UInt32>), new DelegateCreate(factory.DG_Tweening_Core_DOSetter_uint));
		dict.Add(typeof(DG.Tweening.Core.DOGetter<System.Int64>), new DelegateCreate(factory.DG_Tweening_Core_DOGetter_long));
		dict.Add(typeof(DG.Tweening.Core.DOSetter<System.Int64>), new DelegateCreate(factory.DG_Tweening_Core_DOSetter_long));
		dict.Add(typeof(DG.Tweening.Core.DOGetter<System.UInt64>), new DelegateCreate(factory.DG_Tweening_Core_DOGetter_ulong));
		dict.Add(typeof(DG.Tweening.Core.DOSetter<System.UInt64>), new DelegateCreate(factory.DG_Tweening_Core_DOSetter_ulong));
		// `String` is the one reference type in the scalar getter/setter run, and it still gets
		// its own closed `DOGetter`/`DOSetter` keys like the numeric ones.
		dict.Add(typeof(DG.Tweening.Core.DOGetter<System.String>), new DelegateCreate(factory.DG_Tweening_Core_DOGetter_string));
		dict.Add(typeof(DG.Tweening.Core.DOSetter<System.String>), new DelegateCreate(factory.DG_Tweening_Core_DOSetter_string));
		// For type arguments outside `System`, the full namespace is kept in the member name.
		// `DG.Tweening.Core.Surrogates.Vector2Wrapper` inside a `DOGetter` therefore produces
		// `DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector2Wrapper`. This is why the
		// names in this stretch grow so long.
		dict.Add(typeof(DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.Vector2Wrapper>), new DelegateCreate(factory.DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector2Wrapper));
		dict.Add(typeof(DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.Vector2Wrapper>), new DelegateCreate(factory.DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector2Wrapper));
		dict.Add(typeof(DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.Vector3Wrapper>), new DelegateCreate(factory.DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector3Wrapper));
		dict.Add(typeof(DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.Vector3Wrapper>), new DelegateCreate(factory.DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector3Wrapper));
		dict.Add(typeof(DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.Vector4Wrapper>), new DelegateCreate(factory.DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector4Wrapper));
		dict.Add(typeof(DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.Vector4Wrapper>), new DelegateCreate(factory.DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector4Wrapper));
		dict.Add(typeof(DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.QuaternionWrapper>), new DelegateCreate(factory.DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_QuaternionWrapper));
		dict.Add(typeof(DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.QuaternionWrapper>), new DelegateCreate(factory.DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_QuaternionWrapper));
		dict.Add(typeof(DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.ColorWrapper>), new DelegateCreate(factory.DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_ColorWrapper));
		dict.Add(typeof(DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.ColorWrapper>), new DelegateCreate(factory.DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_ColorWrapper));
		// `Rect` and `RectOffset` come from `UnityEngine` and keep that prefix in the member name.
		// A getter and setter are registered for each, matching the pairing of the DOTween entries
		// above.
		dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Rect>), new DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_Rect));
		dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Rect>), new DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_Rect));
		dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>), new DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_RectOffset));
		dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>), new DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_RectOffset));
		// Plain `UnityEngine.Vector3` is registered here in addition to the `Vector3Wrapper`
		// surrogate above. The two are different type arguments, so `DOGetter<Vector3>` and
		// `DOGetter<Vector3Wrapper>` are separate keys with separate factory members. Neither
		// covers the other.
		dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector3>), new DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_Vector3));
		dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector3>), new DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_Vector3));
		// `TweenCallback` and `TweenCallback<int>` share a simple name but differ in generic
		// arity, which makes them two distinct types. The non-generic one gets no suffix, while
		// the generic one gets `_int`.
		dict.Add(typeof(DG.Tweening.TweenCallback), new DelegateCreate(factory.DG_Tweening_TweenCallback));
		dict.Add(typeof(DG.Tweening.TweenCallback<System.Int32>), new DelegateCreate(factory.DG_Tweening_TweenCallback_int));
		// Delegates nested in a class are written `Outer.Inner`. Flattening keeps the outer class
		// in the name, so `UnityEngine.Camera.CameraCallback` maps to
		// `UnityEngine_Camera_CameraCallback`.
		dict.Add(typeof(UnityEngine.Camera.CameraCallback), new DelegateCreate(factory.UnityEngine_Camera_CameraCallback));
		dict.Add(typeof(UnityEngine.RectTransform.ReapplyDrivenProperties), new DelegateCreate(factory.UnityEngine_RectTransform_ReapplyDrivenProperties));
		dict.Add(typeof(UnityEngine.Application.LowMemoryCallback), new DelegateCreate(factory.UnityEngine_Application_LowMemoryCallback));
		dict.Add(typeof(UnityEngine.Application.AdvertisingIdentifierCallback), new DelegateCreate(factory.UnityEngine_Application_AdvertisingIdentifierCallback));
		// `Application.LogCallback` takes the log message, the stack trace and a `LogType`, so a
		// delegate built for it receives three arguments per call.
		dict.Add(typeof(UnityEngine.Application.LogCallback), new DelegateCreate(factory.UnityEngine_Application_LogCallback));
		// `PCMReaderCallback` receives a `float[]` buffer that the callback fills, and
		// `PCMSetPositionCallback` on the next line receives an `int` position. Both belong to
		// `AudioClip`, and each gets its own entry.
		dict.Add(typeof(UnityEngine.AudioClip.PCMReaderCallback), new DelegateCreate(factory.UnityEngine_AudioClip_PCMReaderCallback));
		dict.Add(typeof(UnityEngine.AudioClip.PCMSetPositionCallback), new DelegateCreate(factory.UnityEngine_AudioClip_PCMSetPositionCallback));
		// `UnityAction<bool>` is a different type from `System.Action<bool>`, registered further
		// down. A Lua function handed to a parameter typed with one is converted through that
		// type's own entry only.
		dict.Add(typeof(UnityEngine.Events.UnityAction<System.Boolean>), new DelegateCreate(factory.UnityEngine_Events_UnityAction_bool));
		// The three `SceneManagement` entries differ only in their type arguments: `Scene` with
		// `LoadSceneMode`, a single `Scene`, and two `Scene` values. Because every argument is
		// spelled out in the member name, each one lands on a distinct factory member despite the
		// shared `UnityAction` prefix.
		dict.Add(typeof(UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene, UnityEngine.SceneManagement.LoadSceneMode>), new DelegateCreate(factory.UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_LoadSceneMode));
		dict.Add(typeof(UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene>), new DelegateCreate(factory.UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene));
		dict.Add(typeof(UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene, UnityEngine.SceneManagement.Scene>), new DelegateCreate(factory.UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_Scene));
		// `InputField.OnValidateInput` returns a `char`, so the delegate made for it must produce
		// a character for each call rather than just run side effects.
		dict.Add(typeof(UnityEngine.UI.InputField.OnValidateInput), new DelegateCreate(factory.UnityEngine_UI_InputField_OnValidateInput));
		// Position within this block carries no meaning for lookups by key. It only has to match
		// the position in the other three blocks so the lists can be compared side by side.
		dict.Add(typeof(System.Action<System.Single>), new DelegateCreate(factory.System_Action_float));
		// `Joystick.MoveHandler` and `Joystick.MovingHandler` are two separate nested delegate
		// types of `Joystick`. Each needs its own line in every block; registering one does
		// nothing for the other.
		dict.Add(typeof(Joystick.MoveHandler), new DelegateCreate(factory.Joystick_MoveHandler));
		dict.Add(typeof(Joystick.MovingHandler), new DelegateCreate(factory.Joystick_MovingHandler));
		dict.Add(typeof(System.Action<System.Boolean>), new DelegateCreate(factory.System_Action_bool));
		// `Action<System.Object>` flattens to `System_Action_object`, while
		// `Action<UnityEngine.Object>` near the top flattens to
		// `System_Action_UnityEngine_Object`. The alias rule applies only to the `System`
		// built-ins, which is what keeps these two members from colliding.
		dict.Add(typeof(System.Action<System.Object>), new DelegateCreate(factory.System_Action_object));
		dict.Add(typeof(NetChannel.NetChannelReconnectHandler), new DelegateCreate(factory.NetChannel_NetChannelReconnectHandler));
		// Two-argument `Action` types list both arguments in order. `GameObject` with `bool`
		// becomes `System_Action_UnityEngine_GameObject_bool`, and the next line's `GameObject`
		// with `PointerEventData` keeps the full `UnityEngine.EventSystems` path of its second
		// argument.
		dict.Add(typeof(System.Action<UnityEngine.GameObject, System.Boolean>), new DelegateCreate(factory.System_Action_UnityEngine_GameObject_bool));
		dict.Add(typeof(System.Action<UnityEngine.GameObject, UnityEngine.EventSystems.PointerEventData>), new DelegateCreate(factory.System_Action_UnityEngine_GameObject_UnityEngine_EventSystems_PointerEventData));
		dict.Add(typeof(DGameStateChangeEventHandler), new DelegateCreate(factory.DGameStateChangeEventHandler));
		dict.Add(typeof(Hero.HeroItemHandler), new DelegateCreate(factory.Hero_HeroItemHandler));
		dict.Add(typeof(Unit.UnitHandler), new DelegateCreate(factory.Unit_UnitHandler));
		// `Unit.UnitPositionChange` and `UnitView.UnitPositionChange` on the next line share a
		// simple name but are nested in different classes, so they are different types and
		// different keys. The outer-class prefix in `Unit_UnitPositionChange` and
		// `UnitView_UnitPositionChange` keeps their factory members apart.
		dict.Add(typeof(Unit.UnitPositionChange), new DelegateCreate(factory.Unit_UnitPositionChange));
		dict.Add(typeof(UnitView.UnitPositionChange), new DelegateCreate(factory.UnitView_UnitPositionChange));
		dict.Add(typeof(UnitMove.UnitMoveHandler), new DelegateCreate(factory.UnitMove_UnitMoveHandler));
		// `UnitAttack` declares three delegate types here. Each is keyed and bound separately, so
		// a handler of one kind cannot be converted through another's entry even if their
		// signatures agree.
		dict.Add(typeof(UnitAttack.UnitAttackHandler), new DelegateCreate(factory.UnitAttack_UnitAttackHandler));
		dict.Add(typeof(UnitAttack.UnitAttackSwapSkillHandler), new DelegateCreate(factory.UnitAttack_UnitAttackSwapSkillHandler));
		dict.Add(typeof(UnitAttack.UnitAttackSkillTimeHandler), new DelegateCreate(factory.UnitAttack_UnitAttackSkillTimeHandler));
		dict.Add(typeof(UnitAttr.UnitAttrHandler), new DelegateCreate(factory.UnitAttr_UnitAttrHandler));
		dict.Add(typeof(ChangedContainer.ChangedHandler), new DelegateCreate(factory.ChangedContainer_ChangedHandler));
		dict.Add(typeof(Skill.ExpChangeHandler), new DelegateCreate(factory.Skill_ExpChangeHandler));
		// Last `Type`-keyed entry. After this line `dict` holds exactly the 75 types listed above,
		// because `Clear` removed anything left over from before.
		dict.Add(typeof(FrameSyncSys.FrameSyncHandler), new DelegateCreate(factory.FrameSyncSys_FrameSyncHandler));

		// Second registration of the same creators, this time in a static generic class closed
		// over each delegate type. The lookup is fixed at compile time by `T`, with no `Type`
		// object or dictionary search. Each `new DelegateCreate` here is a separate delegate
		// instance from the one stored in `dict`, but both are bound to the same `factory` member
		// and the same target.
		LuaInterface.DelegateTraits<System.Action>.Init(new DelegateCreate(factory.System_Action));
		LuaInterface.DelegateTraits<UnityEngine.Events.UnityAction>.Init(new DelegateCreate(factory.UnityEngine_Events_UnityAction));
		LuaInterface.DelegateTraits<System.Predicate<System.Int32>>.Init(new DelegateCreate(factory.System_Predicate_int));
		LuaInterface.DelegateTraits<System.Action<System.Int32>>.Init(new DelegateCreate(factory.System_Action_int));
		LuaInterface.DelegateTraits<System.Action<UnityEngine.Object>>.Init(new DelegateCreate(factory.System_Action_UnityEngine_Object));
		LuaInterface.DelegateTraits<System.Action<UnityEngine.GameObject>>.Init(new DelegateCreate(factory.System_Action_UnityEngine_GameObject));
		LuaInterface.DelegateTraits<System.Comparison<System.Int32>>.Init(new DelegateCreate(factory.System_Comparison_int));
		LuaInterface.DelegateTraits<System.Func<System.Int32, System.Int32>>.Init(new DelegateCreate(factory.System_Func_int_int));
		LuaInterface.DelegateTraits<MsgRecvCallback>.Init(new DelegateCreate(factory.MsgRecvCallback));
		LuaInterface.DelegateTraits<EventHandler>.Init(new DelegateCreate(factory.EventHandler));
		// DOTween getters and setters go through the generic path as well, in the same pairwise
		// order as in `dict`. Code holding either a `Type` or a compile-time `T` for one of them
		// therefore reaches the same factory member.
		LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<System.Single>>.Init(new DelegateCreate(factory.DG_Tweening_Core_DOGetter_float));
		LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<System.Single>>.Init(new DelegateCreate(factory.DG_Tweening_Core_DOSetter_float));
		LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<System.Double>>.Init(new DelegateCreate(factory.DG_Tweening_Core_DOGetter_double));
		LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<System.Double>>.Init(new DelegateCreate(factory.DG_Tweening_Core_DOSetter_double));
		LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<System.Int32>>.Init(new DelegateCreate(factory.DG_Tweening_Core_DOGetter_int));
		LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<System.Int32>>.Init(new DelegateCreate(factory.DG_Tweening_Core_DOSetter_int));
		LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<System.UInt32>>.Init(new DelegateCreate(factory.DG_Tweening_Core_DOGetter_uint));
		LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<System.UInt32>>.Init(new DelegateCreate(factory.DG_Tweening_Core_DOSetter_uint));
		LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<System.Int64>>.Init(new DelegateCreate(factory.DG_Tweening_Core_DOGetter_long));
		LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<System.Int64>>.Init(new DelegateCreate(factory.DG_Tweening_Core_DOSetter_long));
		LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<System.UInt64>>.Init(new DelegateCreate(factory.DG_Tweening_Core_DOGetter_ulong));
		LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<System.UInt64>>.Init(new DelegateCreate(factory.DG_Tweening_Core_DOSetter_ulong));
		LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<System.String>>.Init(new DelegateCreate(factory.DG_Tweening_Core_DOGetter_string));
		LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<System.String>>.Init(new DelegateCreate(factory.DG_Tweening_Core_DOSetter_string));
		// The surrogate-wrapper creators are bound here exactly as in the `dict` block. A wrapper
		// type added in one block without the other would be known to one lookup and not the
		// other.
		LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.Vector2Wrapper>>.Init(new DelegateCreate(factory.DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector2Wrapper));
		LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.Vector2Wrapper>>.Init(new DelegateCreate(factory.DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector2Wrapper));
		LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.Vector3Wrapper>>.Init(new DelegateCreate(factory.DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector3Wrapper));
		LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.Vector3Wrapper>>.Init(new DelegateCreate(factory.DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector3Wrapper));
		LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.Vector4Wrapper>>.Init(new DelegateCreate(factory.DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector4Wrapper));
		LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.Vector4Wrapper>>.Init(new DelegateCreate(factory.DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector4Wrapper));
		LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.QuaternionWrapper>>.Init(new DelegateCreate(factory.DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_QuaternionWrapper));
		LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.QuaternionWrapper>>.Init(new DelegateCreate(factory.DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_QuaternionWrapper));
		LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.ColorWrapper>>.Init(new DelegateCreate(factory.DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_ColorWrapper));
		LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.ColorWrapper>>.Init(new DelegateCreate(factory.DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_ColorWrapper));
		LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Rect>>.Init(new DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_Rect));
		LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Rect>>.Init(new DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_Rect));
		LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>>.Init(new DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_RectOffset));
		LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>>.Init(new DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_RectOffset));
		LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector3>>.Init(new DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_Vector3));
		LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector3>>.Init(new DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_Vector3));
		// Non-generic and generic `TweenCallback` get separate `DelegateTraits` closures, since
		// `DelegateTraits<TweenCallback>` and `DelegateTraits<TweenCallback<int>>` are distinct
		// static classes with their own state.
		LuaInterface.DelegateTraits<DG.Tweening.TweenCallback>.Init(new DelegateCreate(factory.DG_Tweening_TweenCallback));
		LuaInterface.DelegateTraits<DG.Tweening.TweenCallback<System.Int32>>.Init(new DelegateCreate(factory.DG_Tweening_TweenCallback_int));
		LuaInterface.DelegateTraits<UnityEngine.Camera.CameraCallback>.Init(new DelegateCreate(factory.UnityEngine_Camera_CameraCallback));
		LuaInterface.DelegateTraits<UnityEngine.RectTransform.ReapplyDrivenProperties>.Init(new DelegateCreate(factory.UnityEngine_RectTransform_ReapplyDrivenProperties));
		LuaInterface.DelegateTraits<UnityEngine.Application.LowMemoryCallback>.Init(new DelegateCreate(factory.UnityEngine_Application_LowMemoryCallback));
		LuaInterface.DelegateTraits<UnityEngine.Application.AdvertisingIdentifierCallback>.Init(new DelegateCreate(factory.UnityEngine_Application_AdvertisingIdentifierCallback));
		LuaInterface.DelegateTraits<UnityEngine.Application.LogCallback>.Init(new DelegateCreate(factory.UnityEngine_Application_LogCallback));
		LuaInterface.DelegateTraits<UnityEngine.AudioClip.PCMReaderCallback>.Init(new DelegateCreate(factory.UnityEngine_AudioClip_PCMReaderCallback));
		LuaInterface.DelegateTraits<UnityEngine.AudioClip.PCMSetPositionCallback>.Init(new DelegateCreate(factory.UnityEngine_AudioClip_PCMSetPositionCallback));
		LuaInterface.DelegateTraits<UnityEngine.Events.UnityAction<System.Boolean>>.Init(new DelegateCreate(factory.UnityEngine_Events_UnityAction_bool));
		// As in the first block, the three scene `UnityAction` variants each close
		// `DelegateTraits` over a different type. Each therefore receives its own creator rather
		// than sharing one.
		LuaInterface.DelegateTraits<UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene, UnityEngine.SceneManagement.LoadSceneMode>>.Init(new DelegateCreate(factory.UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_LoadSceneMode));
		LuaInterface.DelegateTraits<UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene>>.Init(new DelegateCreate(factory.UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene));
		LuaInterface.DelegateTraits<UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene, UnityEngine.SceneManagement.Scene>>.Init(new DelegateCreate(factory.UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_Scene));
		LuaInterface.DelegateTraits<UnityEngine.UI.InputField.OnValidateInput>.Init(new DelegateCreate(factory.UnityEngine_UI_InputField_OnValidateInput));
		LuaInterface.DelegateTraits<System.Action<System.Single>>.Init(new DelegateCreate(factory.System_Action_float));
		LuaInterface.DelegateTraits<Joystick.MoveHandler>.Init(new DelegateCreate(factory.Joystick_MoveHandler));
		LuaInterface.DelegateTraits<Joystick.MovingHandler>.Init(new DelegateCreate(factory.Joystick_MovingHandler));
		LuaInterface.DelegateTraits<System.Action<System.Boolean>>.Init(new DelegateCreate(factory.System_Action_bool));
		LuaInterface.DelegateTraits<System.Action<System.Object>>.Init(new DelegateCreate(factory.System_Action_object));
		LuaInterface.DelegateTraits<NetChannel.NetChannelReconnectHandler>.Init(new DelegateCreate(factory.NetChannel_NetChannelReconnectHandler));
		LuaInterface.DelegateTraits<System.Action<UnityEngine.GameObject, System.Boolean>>.Init(new DelegateCreate(factory.System_Action_UnityEngine_GameObject_bool));
		LuaInterface.DelegateTraits<System.Action<UnityEngine.GameObject, UnityEngine.EventSystems.PointerEventData>>.Init(new DelegateCreate(factory.System_Action_UnityEngine_GameObject_UnityEngine_EventSystems_PointerEventData));
		LuaInterface.DelegateTraits<DGameStateChangeEventHandler>.Init(new DelegateCreate(factory.DGameStateChangeEventHandler));
		// The game-side handler types from here to the end are initialised the same way as the
		// library types above. Only the outer class and delegate name decide which factory member
		// is used.
		LuaInterface.DelegateTraits<Hero.HeroItemHandler>.Init(new DelegateCreate(factory.Hero_HeroItemHandler));
		LuaInterface.DelegateTraits<Unit.UnitHandler>.Init(new DelegateCreate(factory.Unit_UnitHandler));
		LuaInterface.DelegateTraits<Unit.UnitPositionChange>.Init(new DelegateCreate(factory.Unit_UnitPositionChange));
		LuaInterface.DelegateTraits<UnitView.UnitPositionChange>.Init(new DelegateCreate(factory.UnitView_UnitPositionChange));
		LuaInterface.DelegateTraits<UnitMove.UnitMoveHandler>.Init(new DelegateCreate(factory.UnitMove_UnitMoveHandler));
		LuaInterface.DelegateTraits<UnitAttack.UnitAttackHandler>.Init(new DelegateCreate(factory.UnitAttack_UnitAttackHandler));
		LuaInterface.DelegateTraits<UnitAttack.UnitAttackSwapSkillHandler>.Init(new DelegateCreate(factory.UnitAttack_UnitAttackSwapSkillHandler));
		LuaInterface.DelegateTraits<UnitAttack.UnitAttackSkillTimeHandler>.Init(new DelegateCreate(factory.UnitAttack_UnitAttackSkillTimeHandler));
		LuaInterface.DelegateTraits<UnitAttr.UnitAttrHandler>.Init(new DelegateCreate(factory.UnitAttr_UnitAttrHandler));
		LuaInterface.DelegateTraits<ChangedContainer.ChangedHandler>.Init(new DelegateCreate(factory.ChangedContainer_ChangedHandler));
		LuaInterface.DelegateTraits<Skill.ExpChangeHandler>.Init(new DelegateCreate(factory.Skill_ExpChangeHandler));
		// Last `DelegateTraits` initialisation, matching the final `dict` entry for
		// `FrameSyncSys.FrameSyncHandler`.
		LuaInterface.DelegateTraits<FrameSyncSys.FrameSyncHandler>.Init(new DelegateCreate(factory.FrameSyncSys_FrameSyncHandler));

		// Third block: `TypeTraits<T>` is given the `Check_`-prefixed member for each type. That
		// member carries the same flattened name as the creator, so `System.Action` pairs with
		// `Check_System_Action`. The method group is passed directly rather than wrapped in `new
		// DelegateCreate`, so the compiler converts it to whatever delegate type `Init` declares.
		LuaInterface.TypeTraits<System.Action>.Init(factory.Check_System_Action);
		LuaInterface.TypeTraits<UnityEngine.Events.UnityAction>.Init(factory.Check_UnityEngine_Events_UnityAction);
		LuaInterface.TypeTraits<System.Predicate<System.Int32>>.Init(factory.Check_System_Predicate_int);
		LuaInterface.TypeTraits<System.Action<System.Int32>>.Init(factory.Check_System_Action_int);
		LuaInterface.TypeTraits<System.Action<UnityEngine.Object>>.Init(factory.Check_System_Action_UnityEngine_Object);
		LuaInterface.TypeTraits<System.Action<UnityEngine.GameObject>>.Init(factory.Check_System_Action_UnityEngine_GameObject);
		LuaInterface.TypeTraits<System.Comparison<System.Int32>>.Init(factory.Check_System_Comparison_int);
		LuaInterface.TypeTraits<System.Func<System.Int32, System.Int32>>.Init(factory.Check_System_Func_int_int);
		LuaInterface.TypeTraits<MsgRecvCallback>.Init(factory.Check_MsgRecvCallback);
		LuaInterface.TypeTraits<EventHandler>.Init(factory.Check_EventHandler);
		// The DOTween pairs have one `Check_` member per closed type, for example
		// `Check_DG_Tweening_Core_DOGetter_float` and `Check_DG_Tweening_Core_DOSetter_float`. A
		// getter check is never reused for the matching setter.
		LuaInterface.TypeTraits<DG.Tweening.Core.DOGetter<System.Single>>.Init(factory.Check_DG_Tweening_Core_DOGetter_float);
		LuaInterface.TypeTraits<DG.Tweening.Core.DOSetter<System.Single>>.Init(factory.Check_DG_Tweening_Core_DOSetter_float);
		LuaInterface.TypeTraits<DG.Tweening.Core.DOGetter<System.Double>>.Init(factory.Check_DG_Tweening_Core_DOGetter_double);
		LuaInterface.TypeTraits<DG.Tweening.Core.DOSetter<System.Double>>.Init(factory.Check_DG_Tweening_Core_DOSetter_double);
		LuaInterface.TypeTraits<DG.Tweening.Core.DOGetter<System.Int32>>.Init(factory.Check_DG_Tweening_Core_DOGetter_int);
		LuaInterface.TypeTraits<DG.Tweening.Core.DOSetter<System.Int32>>.Init(factory.Check_DG_Tweening_Core_DOSetter_int);
		LuaInterface.TypeTraits<DG.Tweening.Core.DOGetter<System.UInt32>>.Init(factory.Check_DG_Tweening_Core_DOGetter_uint);
		LuaInterface.TypeTraits<DG.Tweening.Core.DOSetter<System.UInt32>>.Init(factory.Check_DG_Tweening_Core_DOSetter_uint);
		LuaInterface.TypeTraits<DG.Tweening.Core.DOGetter<System.Int64>>.Init(factory.Check_DG_Tweening_Core_DOGetter_long);
		LuaInterface.TypeTraits<DG.Tweening.Core.DOSetter<System.Int64>>.Init(factory.Check_DG_Tweening_Core_DOSetter_long);
		LuaInterface.TypeTraits<DG.Tweening.Core.DOGetter<System.UInt64>>.Init(factory.Check_DG_Tweening_Core_DOGetter_ulong);
		LuaInterface.TypeTraits<DG.Tweening.Core.DOSetter<System.UInt64>>.Init(factory.Check_DG_Tweening_Core_DOSetter_ulong);
		LuaInterface.TypeTraits<DG.Tweening.Core.DOGetter<System.String>>.Init(factory.Check_DG_Tweening_Core_DOGetter_string);
		LuaInterface.TypeTraits<DG.Tweening.Core.DOSetter<System.String>>.Init(factory.Check_DG_Tweening_Core_DOSetter_string);
		LuaInterface.TypeTraits<DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.Vector2Wrapper>>.Init(factory.Check_DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector2Wrapper);
		LuaInterface.TypeTraits<DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.Vector2Wrapper>>.Init(factory.Check_DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector2Wrapper);
		LuaInterface.TypeTraits<DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.Vector3Wrapper>>.Init(factory.Check_DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector3Wrapper);
		LuaInterface.TypeTraits<DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.Vector3Wrapper>>.Init(factory.Check_DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector3Wrapper);
		LuaInterface.TypeTraits<DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.Vector4Wrapper>>.Init(factory.Check_DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector4Wrapper);
		LuaInterface.TypeTraits<DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.Vector4Wrapper>>.Init(factory.Check_DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector4Wrapper);
		LuaInterface.TypeTraits<DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.QuaternionWrapper>>.Init(factory.Check_DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_QuaternionWrapper);
		LuaInterface.TypeTraits<DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.QuaternionWrapper>>.Init(factory.Check_DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_QuaternionWrapper);
		LuaInterface.TypeTraits<DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.ColorWrapper>>.Init(factory.Check_DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_ColorWrapper);
		LuaInterface.TypeTraits<DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.ColorWrapper>>.Init(factory.Check_DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_ColorWrapper);
		LuaInterface.TypeTraits<DG.Tweening.Core.DOGetter<UnityEngine.Rect>>.Init(factory.Check_DG_Tweening_Core_DOGetter_UnityEngine_Rect);
		LuaInterface.TypeTraits<DG.Tweening.Core.DOSetter<UnityEngine.Rect>>.Init(factory.Check_DG_Tweening_Core_DOSetter_UnityEngine_Rect);
		LuaInterface.TypeTraits<DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>>.Init(factory.Check_DG_Tweening_Core_DOGetter_UnityEngine_RectOffset);
		LuaInterface.TypeTraits<DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>>.Init(factory.Check_DG_Tweening_Core_DOSetter_UnityEngine_RectOffset);
		// The plain `Vector3` getter and setter checks sit after the surrogate ones, mirroring
		// their position in the earlier blocks.
		LuaInterface.TypeTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector3>>.Init(factory.Check_DG_Tweening_Core_DOGetter_UnityEngine_Vector3);
		LuaInterface.TypeTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector3>>.Init(factory.Check_DG_Tweening_Core_DOSetter_UnityEngine_Vector3);
		LuaInterface.TypeTraits<DG.Tweening.TweenCallback>.Init(factory.Check_DG_Tweening_TweenCallback);
		LuaInterface.TypeTraits<DG.Tweening.TweenCallback<System.Int32>>.Init(factory.Check_DG_Tweening_TweenCallback_int);
		LuaInterface.TypeTraits<UnityEngine.Camera.CameraCallback>.Init(factory.Check_UnityEngine_Camera_CameraCallback);
		LuaInterface.TypeTraits<UnityEngine.RectTransform.ReapplyDrivenProperties>.Init(factory.Check_UnityEngine_RectTransform_ReapplyDrivenProperties);
		LuaInterface.TypeTraits<UnityEngine.Application.LowMemoryCallback>.Init(factory.Check_UnityEngine_Application_LowMemoryCallback);
		LuaInterface.TypeTraits<UnityEngine.Application.AdvertisingIdentifierCallback>.Init(factory.Check_UnityEngine_Application_AdvertisingIdentifierCallback);
		LuaInterface.TypeTraits<UnityEngine.Application.LogCallback>.Init(factory.Check_UnityEngine_Application_LogCallback);
		LuaInterface.TypeTraits<UnityEngine.AudioClip.PCMReaderCallback>.Init(factory.Check_UnityEngine_AudioClip_PCMReaderCallback);
		LuaInterface.TypeTraits<UnityEngine.AudioClip.PCMSetPositionCallback>.Init(factory.Check_UnityEngine_AudioClip_PCMSetPositionCallback);
		LuaInterface.TypeTraits<UnityEngine.Events.UnityAction<System.Boolean>>.Init(factory.Check_UnityEngine_Events_UnityAction_bool);
		LuaInterface.TypeTraits<UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene, UnityEngine.SceneManagement.LoadSceneMode>>.Init(factory.Check_UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_LoadSceneMode);
		LuaInterface.TypeTraits<UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene>>.Init(factory.Check_UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene);
		LuaInterface.TypeTraits<UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene, UnityEngine.SceneManagement.Scene>>.Init(factory.Check_UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_Scene);
		LuaInterface.TypeTraits<UnityEngine.UI.InputField.OnValidateInput>.Init(factory.Check_UnityEngine_UI_InputField_OnValidateInput);
		// `Action<float>` keeps its place between the `UnityEngine.UI` entry and the `Joystick`
		// entries, as in every other block. This makes a missing or extra line easy to spot by
		// lining the blocks up.
		LuaInterface.TypeTraits<System.Action<System.Single>>.Init(factory.Check_System_Action_float);
		LuaInterface.TypeTraits<Joystick.MoveHandler>.Init(factory.Check_Joystick_MoveHandler);
		LuaInterface.TypeTraits<Joystick.MovingHandler>.Init(factory.Check_Joystick_MovingHandler);
		LuaInterface.TypeTraits<System.Action<System.Boolean>>.Init(factory.Check_System_Action_bool);
		LuaInterface.TypeTraits<System.Action<System.Object>>.Init(factory.Check_System_Action_object);
		LuaInterface.TypeTraits<NetChannel.NetChannelReconnectHandler>.Init(factory.Check_NetChannel_NetChannelReconnectHandler);
		LuaInterface.TypeTraits<System.Action<UnityEngine.GameObject, System.Boolean>>.Init(factory.Check_System_Action_UnityEngine_GameObject_bool);
		LuaInterface.TypeTraits<System.Action<UnityEngine.GameObject, UnityEngine.EventSystems.PointerEventData>>.Init(factory.Check_System_Action_UnityEngine_GameObject_UnityEngine_EventSystems_PointerEventData);
		// The game-specific `Check_` members follow the same naming as their creators, including
		// the outer-class prefix for nested types, as in `Check_Unit_UnitPositionChange` next to
		// `Check_UnitView_UnitPositionChange`.
		LuaInterface.TypeTraits<DGameStateChangeEventHandler>.Init(factory.Check_DGameStateChangeEventHandler);
		LuaInterface.TypeTraits<Hero.HeroItemHandler>.Init(factory.Check_Hero_HeroItemHandler);
		LuaInterface.TypeTraits<Unit.UnitHandler>.Init(factory.Check_Unit_UnitHandler);
		LuaInterface.TypeTraits<Unit.UnitPositionChange>.Init(factory.Check_Unit_UnitPositionChange);
		LuaInterface.TypeTraits<UnitView.UnitPositionChange>.Init(factory.Check_UnitView_UnitPositionChange);
		LuaInterface.TypeTraits<UnitMove.UnitMoveHandler>.Init(factory.Check_UnitMove_UnitMoveHandler);
		LuaInterface.TypeTraits<UnitAttack.UnitAttackHandler>.Init(factory.Check_UnitAttack_UnitAttackHandler);
		LuaInterface.TypeTraits<UnitAttack.UnitAttackSwapSkillHandler>.Init(factory.Check_UnitAttack_UnitAttackSwapSkillHandler);
		LuaInterface.TypeTraits<UnitAttack.UnitAttackSkillTimeHandler>.Init(factory.Check_UnitAttack_UnitAttackSkillTimeHandler);
		LuaInterface.TypeTraits<UnitAttr.UnitAttrHandler>.Init(factory.Check_UnitAttr_UnitAttrHandler);
		LuaInterface.TypeTraits<ChangedContainer.ChangedHandler>.Init(factory.Check_ChangedContainer_ChangedHandler);
		LuaInterface.TypeTraits<Skill.ExpChangeHandler>.Init(factory.Check_Skill_ExpChangeHandler);
		// Last `TypeTraits` initialisation. The `Push` block follows directly with the same type
		// order.
		LuaInterface.TypeTraits<FrameSyncSys.FrameSyncHandler>.Init(factory.Check_FrameSyncSys_FrameSyncHandler);
		// Fourth block: the `Push_`-prefixed member is stored into a static `Push` member of
		// `StackTraits<T>` by plain assignment, not through an `Init` call. Because it uses `=`
		// rather than `+=`, running `Register` again replaces the stored member instead of adding
		// a second one.
		LuaInterface.StackTraits<System.Action>.Push = factory.Push_System_Action;
		LuaInterface.StackTraits<UnityEngine.Events.UnityAction>.Push = factory.Push_UnityEngine_Events_UnityAction;
		LuaInterface.StackTraits<System.Predicate<System.Int32>>.Push = factory.Push_System_Predicate_int;
		LuaInterface.StackTraits<System.Action<System.Int32>>.Push = factory.Push_System_Action_int;
		LuaInterface.StackTraits<System.Action<UnityEngine.Object>>.Push = factory.Push_System_Action_UnityEngine_Object;
		LuaInterface.StackTraits<System.Action<UnityEngine.GameObject>>.Push = factory.Push_System_Action_UnityEngine_GameObject;
		LuaInterface.StackTraits<System.Comparison<System.Int32>>.Push = factory.Push_System_Comparison_int;
		LuaInterface.StackTraits<System.Func<System.Int32, System.Int32>>.Push = factory.Push_System_Func_int_int;
		LuaInterface.StackTraits<MsgRecvCallback>.Push = factory.Push_MsgRecvCallback;
		LuaInterface.StackTraits<EventHandler>.Push = factory.Push_EventHandler;
		// As in the check block, each DOTween getter and setter gets its own `Push_` member. For
		// example, `Push_DG_Tweening_Core_DOGetter_float` and
		// `Push_DG_Tweening_Core_DOSetter_float` are stored on different `StackTraits` closures.
		LuaInterface.StackTraits<DG.Tweening.Core.DOGetter<System.Single>>.Push = factory.Push_DG_Tweening_Core_DOGetter_float;
		LuaInterface.StackTraits<DG.Tweening.Core.DOSetter<System.Single>>.Push = factory.Push_DG_Tweening_Core_DOSetter_float;
		LuaInterface.StackTraits<DG.Tweening.Core.DOGetter<System.Double>>.Push = factory.Push_DG_Tweening_Core_DOGetter_double;
		LuaInterface.StackTraits<DG.Tweening.Core.DOSetter<System.Double>>.Push = factory.Push_DG_Tweening_Core_DOSetter_double;
		LuaInterface.StackTraits<DG.Tweening.Core.DOGetter<System.Int32>>.Push = factory.Push_DG_Tweening_Core_DOGetter_int;
		LuaInterface.StackTraits<DG.Tweening.Core.DOSetter<System.Int32>>.Push = factory.Push_DG_Tweening_Core_DOSetter_int;
		LuaInterface.StackTraits<DG.Tweening.Core.DOGetter<System.UInt32>>.Push = factory.Push_DG_Tweening_Core_DOGetter_uint;
		LuaInterface.StackTraits<DG.Tweening.Core.DOSetter<System.UInt32>>.Push = factory.Push_DG_Tweening_Core_DOSetter_uint;
		LuaInterface.StackTraits<DG.Tweening.Core.DOGetter<System.Int64>>.Push = factory.Push_DG_Tweening_Core_DOGetter_long;
		LuaInterface.StackTraits<DG.Tweening.Core.DOSetter<System.Int64>>.Push = factory.Push_DG_Tweening_Core_DOSetter_long;
		LuaInterface.StackTraits<DG.Tweening.Core.DOGetter<System.UInt64>>.Push = factory.Push_DG_Tweening_Core_DOGetter_ulong;
		LuaInterface.StackTraits<DG.Tweening.Core.DOSetter<System.UInt64>>.Push = factory.Push_DG_Tweening_Core_DOSetter_ulong;
		LuaInterface.StackTraits<DG.Tweening.Core.DOGetter<System.String>>.Push = factory.Push_DG_Tweening_Core_DOGetter_string;
		LuaInterface.StackTraits<DG.Tweening.Core.DOSetter<System.String>>.Push = factory.Push_DG_Tweening_Core_DOSetter_string;
		LuaInterface.StackTraits<DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.Vector2Wrapper>>.Push = factory.Push_DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector2Wrapper;
		LuaInterface.StackTraits<DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.Vector2Wrapper>>.Push = factory.Push_DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector2Wrapper;
		LuaInterface.StackTraits<DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.Vector3Wrapper>>.Push = factory.Push_DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector3Wrapper;
		LuaInterface.StackTraits<DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.Vector3Wrapper>>.Push = factory.Push_DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector3Wrapper;
		LuaInterface.StackTraits<DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.Vector4Wrapper>>.Push = factory.Push_DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector4Wrapper;
		LuaInterface.StackTraits<DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.Vector4Wrapper>>.Push = factory.Push_DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector4Wrapper;
		LuaInterface.StackTraits<DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.QuaternionWrapper>>.Push = factory.Push_DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_QuaternionWrapper;
		LuaInterface.StackTraits<DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.QuaternionWrapper>>.Push = factory.Push_DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_QuaternionWrapper;
		LuaInterface.StackTraits<DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.ColorWrapper>>.Push = factory.Push_DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_ColorWrapper;
		LuaInterface.StackTraits<DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.ColorWrapper>>.Push = factory.Push_DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_ColorWrapper;
		LuaInterface.StackTraits<DG.Tweening.Core.DOGetter<UnityEngine.Rect>>.Push = factory.Push_DG_Tweening_Core_DOGetter_UnityEngine_Rect;
		LuaInterface.StackTraits<DG.Tweening.Core.DOSetter<UnityEngine.Rect>>.Push = factory.Push_DG_Tweening_Core_DOSetter_UnityEngine_Rect;
		LuaInterface.StackTraits<DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>>.Push = factory.Push_DG_Tweening_Core_DOGetter_UnityEngine_RectOffset;
		LuaInterface.StackTraits<DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>>.Push = factory.Push_DG_Tweening_Core_DOSetter_UnityEngine_RectOffset;
		LuaInterface.StackTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector3>>.Push = factory.Push_DG_Tweening_Core_DOGetter_UnityEngine_Vector3;
		LuaInterface.StackTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector3>>.Push = factory.Push_DG_Tweening_Core_DOSetter_UnityEngine_Vector3;
		// `TweenCallback` and `TweenCallback<int>` again get separate `StackTraits` closures and
		// separate `Push_` members, so each keeps its own stored value.
		LuaInterface.StackTraits<DG.Tweening.TweenCallback>.Push = factory.Push_DG_Tweening_TweenCallback;
		LuaInterface.StackTraits<DG.Tweening.TweenCallback<System.Int32>>.Push = factory.Push_DG_Tweening_TweenCallback_int;
		LuaInterface.StackTraits<UnityEngine.Camera.CameraCallback>.Push = factory.Push_UnityEngine_Camera_CameraCallback;
		LuaInterface.StackTraits<UnityEngine.RectTransform.ReapplyDrivenProperties>.Push = factory.Push_UnityEngine_RectTransform_ReapplyDrivenProperties;
		LuaInterface.StackTraits<UnityEngine.Application.LowMemoryCallback>.Push = factory.Push_UnityEngine_Application_LowMemoryCallback;
		LuaInterface.StackTraits<UnityEngine.Application.AdvertisingIdentifierCallback>.Push = factory.Push_UnityEngine_Application_AdvertisingIdentifierCallback;
		LuaInterface.StackTraits<UnityEngine.Application.LogCallback>.Push = factory.Push_UnityEngine_Application_LogCallback;
		LuaInterface.StackTraits<UnityEngine.AudioClip.PCMReaderCallback>.Push = factory.Push_UnityEngine_AudioClip_PCMReaderCallback;
		LuaInterface.StackTraits<UnityEngine.AudioClip.PCMSetPositionCallback>.Push = factory.Push_UnityEngine_AudioClip_PCMSetPositionCallback;
		LuaInterface.StackTraits<UnityEngine.Events.UnityAction<System.Boolean>>.Push = factory.Push_UnityEngine_Events_UnityAction_bool;
		LuaInterface.StackTraits<UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene, UnityEngine.SceneManagement.LoadSceneMode>>.Push = factory.Push_UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_LoadSceneMode;
		LuaInterface.StackTraits<UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene>>.Push = factory.Push_UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene;
		LuaInterface.StackTraits<UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene, UnityEngine.SceneManagement.Scene>>.Push = factory.Push_UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_Scene;
		LuaInterface.StackTraits<UnityEngine.UI.InputField.OnValidateInput>.Push = factory.Push_UnityEngine_UI_InputField_OnValidateInput;
		LuaInterface.StackTraits<System.Action<System.Single>>.Push = factory.Push_System_Action_float;
		LuaInterface.StackTraits<Joystick.MoveHandler>.Push = factory.Push_Joystick_MoveHandler;
		LuaInterface.StackTraits<Joystick.MovingHandler>.Push = factory.Push_Joystick_MovingHandler;
		LuaInterface.StackTraits<System.Action<System.Boolean>>.Push = factory.Push_System_Action_bool;
		// `Action<object>` and `Action<UnityEngine.Object>` stay separate here too. Their `Push_`
		// members differ only in the `object` versus `UnityEngine_Object` suffix.
		LuaInterface.StackTraits<System.Action<System.Object>>.Push = factory.Push_System_Action_object;
		LuaInterface.StackTraits<NetChannel.NetChannelReconnectHandler>.Push = factory.Push_NetChannel_NetChannelReconnectHandler;
		LuaInterface.StackTraits<System.Action<UnityEngine.GameObject, System.Boolean>>.Push = factory.Push_System_Action_UnityEngine_GameObject_bool;
		LuaInterface.StackTraits<System.Action<UnityEngine.GameObject, UnityEngine.EventSystems.PointerEventData>>.Push = factory.Push_System_Action_UnityEngine_GameObject_UnityEngine_EventSystems_PointerEventData;
		LuaInterface.StackTraits<DGameStateChangeEventHandler>.Push = factory.Push_DGameStateChangeEventHandler;
		LuaInterface.StackTraits<Hero.HeroItemHandler>.Push = factory.Push_Hero_HeroItemHandler;
		LuaInterface.StackTraits<Unit.UnitHandler>.Push = factory.Push_Unit_UnitHandler;
		LuaInterface.StackTraits<Unit.UnitPositionChange>.Push = factory.Push_Unit_UnitPositionChange;
		LuaInterface.StackTraits<UnitView.UnitPositionChange>.Push = factory.Push_UnitView_UnitPositionChange;
		LuaInterface.StackTraits<UnitMove.UnitMoveHandler>.Push = factory.Push_UnitMove_UnitMoveHandler;
		LuaInterface.StackTraits<UnitAttack.UnitAttackHandler>.Push = factory.Push_UnitAttack_UnitAttackHandler;
		LuaInterface.StackTraits<UnitAttack.UnitAttackSwapSkillHandler>.Push = factory.Push_UnitAttack_UnitAttackSwapSkillHandler;
		LuaInterface.StackTraits<UnitAttack.UnitAttackSkillTimeHandler>.Push = factory.Push_UnitAttack_UnitAttackSkillTimeHandler;
		LuaInterface.StackTraits<UnitAttr.UnitAttrHandler>.Push = factory.Push_UnitAttr_UnitAttrHandler;
		LuaInterface.StackTraits<ChangedContainer.ChangedHandler>.Push = factory.Push_ChangedContainer_ChangedHandler;
		LuaInterface.StackTraits<Skill.ExpChangeHandler>.Push = factory.Push_Skill_ExpChangeHandler;
		// Last assignment. Every type registered in `dict` now also has its `DelegateTraits`
		// creator, its `TypeTraits` check and its `StackTraits` push bound to the `factory` member
		// of the matching flattened name.
		LuaInterface.StackTraits<FrameSyncSys.FrameSyncHandler>.Push = factory.Push_FrameSyncSys_FrameSyncHandler;
	}
}
