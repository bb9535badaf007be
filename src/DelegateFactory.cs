/*
 * Declares a partial class that holds one private static field per delegate type, grouped into
 * general-purpose, DOTween, Unity engine and game-specific delegates, with Init as its public
 * entry point, which calls Register. Because the fields are static, the whole program shares one
 * slot for each, and each slot holds null until something assigns it. Which fields get set, and
 * when, is decided by Register rather than by anything in these declarations.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using UnityEngine.Networking;
using UnityEngine.SceneManagement;
using DG.Tweening;

#pragma warning disable 1591

public partial class DelegateFactory
{
    #region 通用类
    
    /// <summary>
    /// Each field's declared delegate type is what records a callback signature. The field's value
    /// starts as null.
    /// </summary>
    private static Action action;
    private static UnityEngine.Events.UnityAction unityAction;
    private static Predicate<int> intPredicate;
    private static Action<int> intAction;

    private static Action<UnityEngine.Object> unityObjectAction;
    private static Action<UnityEngine.GameObject> gameObjectAction;
    private static Comparison<int> intComparison;
    private static Func<int, int> intFunc;
    private static MsgRecvCallback msgRecvCallback;
    private static EventHandler eventHandler;
    #endregion
    #region Tween自定义类
    /// <summary>
    /// DOGetter and DOSetter are the delegate pair that DOTween's generic tweening calls use to
    /// read and write a value. Each tweened type therefore appears as a getter field followed by
    /// its matching setter field.
    /// </summary>
    private static DG.Tweening.Core.DOGetter<float> floatGetter;
    private static DG.Tweening.Core.DOSetter<float> floatSetter;
    private static DG.Tweening.Core.DOGetter<double> doubleGetter;
    private static DG.Tweening.Core.DOSetter<double> doubleSetter;
    private static DG.Tweening.Core.DOGetter<int> intGetter;
    private static DG.Tweening.Core.DOSetter<int> intSetter;
    private static DG.Tweening.Core.DOGetter<uint> uintGetter;
    private static DG.Tweening.Core.DOSetter<uint> uintSetter;
    private static DG.Tweening.Core.DOGetter<long> longGetter;
    private static DG.Tweening.Core.DOSetter<long> longSetter;
    private static DG.Tweening.Core.DOGetter<ulong> ulongGetter;
    private static DG.Tweening.Core.DOSetter<ulong> ulongSetter;
    private static DG.Tweening.Core.DOGetter<string> stringGetter;
    private static DG.Tweening.Core.DOSetter<string> stringSetter;
    /// <summary>
    /// The Surrogates wrapper types are distinct from the plain Unity structs. So the
    /// Vector3Wrapper pair here and the Vector3 pair further down are different delegate types and
    /// need separate fields.
    /// </summary>
    private static DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.Vector2Wrapper> vector2WrapperGetter;
    private static DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.Vector2Wrapper> vector2WrapperSetter;
    private static DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.Vector3Wrapper> vector3WrapperGetter;
    private static DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.Vector3Wrapper> vector3WrapperSetter;
    private static DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.Vector4Wrapper> vector4WrapperGetter;
    private static DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.Vector4Wrapper> vector4WrapperSetter;
    private static DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.QuaternionWrapper> quaternionWrapperGetter;
    private static DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.QuaternionWrapper> quaternionWrapperSetter;
    private static DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.ColorWrapper> colorWrapperGetter;
    private static DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.ColorWrapper> colorWrapperSetter;
    private static DG.Tweening.Core.DOGetter<Rect> rectGetter;
    private static DG.Tweening.Core.DOSetter<Rect> rectSetter;
    private static DG.Tweening.Core.DOGetter<RectOffset> rectOffsetGetter;
    private static DG.Tweening.Core.DOSetter<RectOffset> rectOffsetSetter;
    #endregion
    #region Unity类
    private static DG.Tweening.Core.DOGetter<Vector3> vector3Getter;
    private static DG.Tweening.Core.DOSetter<Vector3> vector3Setter;
    /// <summary>
    /// TweenCallback is DOTween's parameterless callback, and TweenCallback&lt;int&gt; is its
    /// one-argument form. Both are separate types from Action and Action&lt;int&gt;, so neither can
    /// stand in for the other.
    /// </summary>
    private static TweenCallback tweenCallback;
    private static TweenCallback<int> intTweenCallback;
    private static Camera.CameraCallback cameraCallback;
    private static UnityEngine.RectTransform.ReapplyDrivenProperties reapplyDrivenProperties;
    private static Application.LowMemoryCallback lowMemoryCallback;
    private static Application.AdvertisingIdentifierCallback advertisingIdentifierCallback;
    private static Application.LogCallback logCallback;
    private static AudioClip.PCMReaderCallback pcmReaderCallback;
    private static AudioClip.PCMSetPositionCallback pcmSetPositionCallback;
    private static UnityAction<bool> boolUnityAction;
    /// <summary>
    /// These three UnityAction shapes match the signatures of SceneManager's sceneLoaded,
    /// sceneUnloaded and activeSceneChanged events.
    /// </summary>
    private static UnityAction<Scene, LoadSceneMode> sceneLoadedAction;
    private static UnityAction<Scene> sceneUnloadedAction;
    private static UnityAction<Scene, Scene> activeSceneChangedAction;
    private static InputField.OnValidateInput onValidateInput;
    #endregion
    #region 客户类
    /// <summary>
    /// Game-side delegate types are nested inside classes such as Joystick, Unit and UnitAttack, so
    /// each field names the owning class to pick the right nested type. Unit.UnitPositionChange and
    /// UnitView.UnitPositionChange share a name but are different types.
    /// </summary>
    private static Action<float> floatAction;
    private static Joystick.MoveHandler joystickMoveHandler;
    private static Joystick.MovingHandler joystickMovingHandler;
    private static Action<bool> boolAction;
    private static Action<object> objectAction;
    private static NetChannel.NetChannelReconnectHandler netChannelReconnectHandler;
    private static Action<GameObject, bool> gameObjectBoolAction;

        private static Action<GameObject, PointerEventData> gameObjectPointerAction;
        private static DGameStateChangeEventHandler gameStateChangeEventHandler;
	private static Hero.HeroItemHandler heroItemHandler;
	private static Unit.UnitHandler unitHandler;
	private static Unit.UnitPositionChange unitPositionChange;
	private static UnitView.UnitPositionChange unitViewPositionChange;
	private static UnitMove.UnitMoveHandler unitMoveHandler;
	private static UnitAttack.UnitAttackHandler unitAttackHandler;
	private static UnitAttack.UnitAttackSwapSkillHandler unitAttackSwapSkillHandler;
	private static UnitAttack.UnitAttackSkillTimeHandler unitAttackSkillTimeHandler;
	private static UnitAttr.UnitAttrHandler unitAttrHandler;
	private static ChangedContainer.ChangedHandler changedHandler;
	private static Skill.ExpChangeHandler expChangeHandler;
	private static FrameSyncSys.FrameSyncHandler frameSyncHandler;


	#endregion
	/// <summary>
	/// Init does no work of its own beyond calling Register. Any ordering rules or repeat-call
	/// behaviour therefore come from Register, and Init has to run before code that relies on what
	/// Register sets up.
	/// </summary>
	public static void Init()
    {
        Register();
    }
}
