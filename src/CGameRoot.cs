/*
 * Builds a fixed set of systems at start-up and drives them through state switches: each system is
 * tied to one EStateType, and SwitchToState leaves the systems of other states, enters those of
 * the new one, and fires the pre, change and post events around this. A switch finishes only once
 * no system is still entering, which CGameSystem reports back by calling CheckStateChangeFinish.
 * The state is kept in static fields backed by the one instance set in Awake, so the static
 * members need Awake to have run. Update and LateUpdate pass the frame to the enabled systems and
 * to the shared singletons in a fixed order.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Root of the start scene: creates the core singletons and the systems, runs the state machine
/// and pumps every per-frame update that has no other caller.
/// </summary>
public class CGameRoot : MonoBehaviour
{
    public static string cRootName = "GameRoot";

    /// <summary>
    /// SwitchToState and the GetGameSystem overloads reach m_lstSystem through this, so they need
    /// Awake to have run first.
    /// </summary>
    private static CGameRoot m_cInstance;
    /// <summary>
    /// Becomes true only once Awake has registered all four systems.
    /// </summary>
    private static bool m_bIsInitialed = false;
    private static EStateType m_ePreState = EStateType.None;
    private static EStateType m_eCurState = EStateType.None;
    /// <summary>
    /// This is not None only while a switch is pending; CheckStateChangeFinish resets it once every
    /// enter has finished.
    /// </summary>
    private static EStateType m_eWillStateType = EStateType.None;

    /// <summary>
    /// Handlers get (old, new). OnPreStateChange fires before any system leaves, OnStateChange
    /// fires after the leaves and the CurState update but before the enters, and OnPostStateChange
    /// fires when the switch finishes.
    /// </summary>
    public static event DGameStateChangeEventHandler OnPreStateChange;
    public static event DGameStateChangeEventHandler OnStateChange;
    public static event DGameStateChangeEventHandler OnPostStateChange;

    // 面板参数
    public bool mMonitorFrameState = false;
    public bool mUseUdp = false;
    public bool mShowDebugLog = false;
    public EStateType mFirstStateName = EStateType.GameUpdate;
    public bool isStandAlone = false;

    /// <summary>
    /// Registration order is also the order of updates, leaves, enters and finalization.
    /// </summary>
    private List<CGameSystem> m_lstSystem = new List<CGameSystem>();
    private bool m_bPause = false;
    private int m_nRealFPS = 0;
    private int m_nFrameCount = 0;
    private float m_fFPSTime = 0.0f;

    public static CGameRoot instance
    {
        get { return m_cInstance; }
    }

    public static bool IsInitialed
    {
        get { return m_bIsInitialed; }
    }

    public static EStateType PreState
    {
        get { return m_ePreState; }
    }

    public static EStateType CurState
    {
        get { return m_eCurState; }
    }

    public static EStateType willStateType
    {
        get { return m_eWillStateType; }
    }

    public int realFPS
    {
        get { return m_nRealFPS; }
    }

    public bool IsPause
    {
        get { return m_bPause; }
    }

    public void Awake()
    {
        m_cInstance = this;
        m_bIsInitialed = false;
        m_ePreState = EStateType.None;
        m_eCurState = EStateType.None;
        m_eWillStateType = EStateType.None;
        // Keeps the root, and so the systems added to it as components, alive across scene loads.
        DontDestroyOnLoad(gameObject);

        // The resource and view systems are initialised before any RegisterSystem call, so they
        // are ready when a system's SysInitial runs.
        CResourceSys.instance.Init();
        ViewSys.instance.Init();

        RegisterSystem(typeof(GameUpdateSys), EStateType.GameUpdate);
        RegisterSystem(typeof(SkillTestSys), EStateType.SkillTest);
        RegisterSystem(typeof(CoreGamingSys), EStateType.CoreGaming);
        RegisterSystem(typeof(MobaGamingSys), EStateType.MobaGaming);
        m_bIsInitialed = true;
    }

    private void RegisterSystem(Type type, EStateType eState)
    {
        // The system becomes a component of the root, so it shares the root's lifetime and can run
        // the enter coroutine through StartCoroutine.
        CGameSystem cSys = (CGameSystem)gameObject.AddComponent(type);
        // The state is set before SysInitial so the system can already read EnableInState there;
        // RegEvent follows SysInitial.
        cSys.EnableInState = eState;
        cSys.SysInitial();
        cSys.RegEvent();
        m_lstSystem.Add(cSys);
    }

    public void Start()
    {
        // The first switch waits for Start, which comes after Awake has registered every system.
        SwitchToState(mFirstStateName);
    }

    public static void SwitchToState(EStateType eState)
    {
        EStateType eOld = m_eCurState;
        Debug.Log("SwitchToState: " + eOld + " -> " + eState);
        // This is set before the pre-event so handlers can read the target state from
        // willStateType.
        m_eWillStateType = eState;
        if (OnPreStateChange != null)
        {
            OnPreStateChange(eOld, eState);
        }

        List<CGameSystem> lstLeave = new List<CGameSystem>();
        List<CGameSystem> lstSystem = m_cInstance.m_lstSystem;
        for (int i = 0; i < lstSystem.Count; i++)
        {
            CGameSystem cSys = lstSystem[i];
            // A system leaves if it is enabled or still entering, is tied to another state and is
            // not a Root system; from CoreGaming to MobaGaming, for example, CoreGamingSys leaves.
            if ((cSys.SysEnabled || cSys.SysEntering) && cSys.EnableInState != eState && cSys.EnableInState != EStateType.Root)
            {
                cSys._SysLeave();
                lstLeave.Add(cSys);
            }
        }
        // SysLastLeave runs in a second pass, only after every leaving system has had _SysLeave.
        for (int i = 0; i < lstLeave.Count; i++)
        {
            lstLeave[i].SysLastLeave();
        }

        m_ePreState = eOld;
        m_eCurState = eState;
        if (OnStateChange != null)
        {
            OnStateChange(m_ePreState, m_eCurState);
        }

        for (int i = 0; i < lstSystem.Count; i++)
        {
            CGameSystem cSys = lstSystem[i];
            // Systems already enabled or entering are skipped, so switching to the current state
            // enters nothing again.
            if (cSys.EnableInState == eState && !cSys.SysEnabled && !cSys.SysEntering)
            {
                cSys._SysEnter();
            }
        }
        // This closing call finishes a switch in which nothing was entered, such as a state with
        // no registered system.
        m_cInstance.CheckStateChangeFinish();
    }

    /// <summary>
    /// Once no system of the new state is still entering, the switch finishes.
    /// </summary>
    public void CheckStateChangeFinish()
    {
        if (m_eWillStateType == EStateType.None)
        {
            return;
        }
        // A system of any state that is still entering holds the switch open; each _EnterFinish
        // calls this method again.
        for (int i = 0; i < m_lstSystem.Count; i++)
        {
            if (m_lstSystem[i].SysEntering)
            {
                return;
            }
        }
        for (int i = 0; i < m_lstSystem.Count; i++)
        {
            if (m_lstSystem[i].EnableInState == m_eCurState)
            {
                m_lstSystem[i].OnStateChangeFinish();
            }
        }
        // Clearing this turns later calls into no-ops until the next switch.
        m_eWillStateType = EStateType.None;
        if (OnPostStateChange != null)
        {
            OnPostStateChange(m_ePreState, m_eCurState);
        }
    }

    public static CGameSystem GetGameSystem(string nameSpace)
    {
        List<CGameSystem> lstSystem = m_cInstance.m_lstSystem;
        for (int i = 0; i < lstSystem.Count; i++)
        {
            // The string may be the short type name or the full type name; the first match in
            // registration order wins, and null is returned when nothing matches.
            if (lstSystem[i].Name == nameSpace || lstSystem[i].GetType().FullName == nameSpace)
            {
                return lstSystem[i];
            }
        }
        return null;
    }

    public static CGameSystem GetGameSystem(Type type)
    {
        List<CGameSystem> lstSystem = m_cInstance.m_lstSystem;
        for (int i = 0; i < lstSystem.Count; i++)
        {
            if (lstSystem[i].GetType() == type)
            {
                return lstSystem[i];
            }
        }
        return null;
    }

    public static T GetGameSystem<T>() where T : CGameSystem
    {
        return GetGameSystem(typeof(T)) as T;
    }

    public static bool HaveSystemRegisted(Type ccsType)
    {
        // Returns false, rather than failing, when called before Awake has set the instance.
        return m_cInstance != null && GetGameSystem(ccsType) != null;
    }

    public void Update()
    {
        UpdateFPS();

        MainThreadRunner.instance.Update();
        NetSys.instance.Update();
        for (int i = 0; i < m_lstSystem.Count; i++)
        {
            // A system that is still entering is skipped until _EnterFinish sets SysEnabled.
            if (m_lstSystem[i].SysEnabled)
            {
                m_lstSystem[i].SysUpdate();
            }
        }
        CResourceSys.instance.Update();
        EffectManager.instance.Update();
        AudioSys.instance.Update();
        ViewSys.instance.Update();
        LuaManager.instance.Update();
    }

    public void LateUpdate()
    {
        for (int i = 0; i < m_lstSystem.Count; i++)
        {
            if (m_lstSystem[i].SysEnabled)
            {
                m_lstSystem[i].SysLateUpdate();
            }
        }
    }

    public void UpdateFPS()
    {
        m_nFrameCount++;
        m_fFPSTime += Time.deltaTime;
        if (m_fFPSTime >= 1.0f)
        {
            // The frame count is divided by float seconds, so 61 frames over 1.02 s gives 59.8,
            // which is stored as 59.
            m_nRealFPS = (int)(m_nFrameCount / m_fFPSTime);
            m_nFrameCount = 0;
            m_fFPSTime = 0.0f;
            UpdateTestView();
        }
    }

    public void UpdateTestView()
    {
        if (mShowDebugLog)
        {
            Debug.Log("FPS:" + m_nRealFPS + " State:" + m_eCurState);
        }
    }

    public void OnApplicationPause(bool pause)
    {
        m_bPause = pause;
        // true dispatches EGamePause and false dispatches EAwakeFromPauseStart, and the flag
        // itself goes along as the event argument.
        EventSys.instance.Dispatch(pause ? EEventType.EGamePause : EEventType.EAwakeFromPauseStart, pause);
    }

    public void OnApplicationQuit()
    {
        EventSys.instance.Dispatch(EEventType.EApplicationQuit);
    }

    public void ApplicationExit()
    {
        // The network is cleared before Application.Quit is called.
        NetSys.instance.Clear();
        Application.Quit();
    }

    public void OnDestroy()
    {
        for (int i = 0; i < m_lstSystem.Count; i++)
        {
            // Each system is finalized in registration order.
            m_lstSystem[i].SysFinalize();
        }
    }
}
