/*
 * Base game system for a match. On entry it initializes the shared battle singletons, picks an
 * online or local message executor, and subscribes to the two frame-sync callbacks. Subclasses
 * register components keyed by type. On the first synced frame the start time is recorded and
 * every component gets Enter, then EnterFinish. Each synced update forwards its delta to all
 * components. On leave, the callbacks are unsubscribed, the singletons are cleared, and components
 * get Exit, then ExitFinish, before the registry is emptied.
 */
using Proto;
using System.Collections.Generic;
using UnityEngine;

public class GamingSysBase : CGameSystem
{
    /// <summary>
    /// FrameSyncSys.time captured on the first synced frame; startTime and runTime are measured
    /// from it.
    /// </summary>
    int m_nStartTime;
    /// <summary>
    /// Remaining match time, which subclasses set and count down; this class only exposes it.
    /// </summary>
    protected int m_nLeaveGameTime;
    Dictionary<EGamingSysCompType, IGamingSysComponent> m_dicGamingSysComp = new Dictionary<EGamingSysCompType, IGamingSysComponent>();

    public int startTime 
    {
        get
        {
            return m_nStartTime;
        }
    }

    public int runTime 
    {
        get
        {
            // Example: a start of 5000 and a time of 12000 give a runTime of 7000. Before the
            // first frame the start is 0, so runTime equals the raw time.
            return FrameSyncSys.time - m_nStartTime;
        }
    }

    public int leaveGameTime
    {
        get
        {
            return m_nLeaveGameTime;
        }
    }

    public override bool SysEnter()
    {
        // Init runs before the callbacks are attached, so the singletons are ready before any
        // synced frame can reach this system.
        Init();
        Singleton<FrameSyncSys>.instance.OnFrameSyncUpdate += OnFrameSyncUpdate;
        Singleton<FrameSyncSys>.instance.OnFirstFrameRun += OnFirstFrameRun;
        return false;
    }

    public IGamingSysComponent GetSysComp(EGamingSysCompType sysCompType)
    {
        IGamingSysComponent comp = null;
        m_dicGamingSysComp.TryGetValue(sysCompType, out comp);
        return comp;
    }

    public override void SysUpdate()
    {
        // Game logic is not run here directly; each Unity frame is handed to the frame sync
        // system.
        Singleton<FrameSyncSys>.instance.Update();
    }

    public override void SysLateUpdate()
    {
        Singleton<ChaseCamera>.instance.Update();
    }

    public override void SysLeave()
    {
        // The handlers are detached before the singletons are cleared, using the same instance
        // methods that SysEnter attached.
        Singleton<FrameSyncSys>.instance.OnFrameSyncUpdate -= OnFrameSyncUpdate;
        Singleton<FrameSyncSys>.instance.OnFirstFrameRun -= OnFirstFrameRun;

        Singleton<BattleScene>.instance.Clear();
        CPhysics.Clear();
        Singleton<PvpPlayerManager>.instance.Clear();
        Singleton<ChaseCamera>.instance.Clear();
        Singleton<FlyObjManager>.instance.Clear();
        Singleton<FrameSyncSys>.instance.Clear();
        Singleton<GameFrameState>.instance.Clear();
        Singleton<NetSys>.instance.msgExecute = null;
        
        // Two passes: every component runs Exit before any component runs ExitFinish.
        foreach (var comp in m_dicGamingSysComp)
        {
            comp.Value.Exit();
        }
        foreach (var comp in m_dicGamingSysComp)
        {
            comp.Value.ExitFinish();
        }
        // Emptying the registry lets a later SysEnter register the same types again without
        // Dictionary.Add throwing.
        m_dicGamingSysComp.Clear();
    }

    public virtual string GetState()
    {
        return string.Empty;
    }

    void CreateMsgExecute()
    {
        if (!CGameRoot.instance.isStandAlone)
        {
            Singleton<NetSys>.instance.msgExecute = new OnlineMsgExecute();
        }
        else
        {
            Singleton<NetSys>.instance.msgExecute = new LocalMsgExecute();
        }
    }

    protected virtual void Init()
    {
        CPhysics.Init();
        Singleton<BattleScene>.instance.Init();
        Singleton<FrameSyncSys>.instance.Init();
        Singleton<PvpPlayerManager>.instance.Init();
        Singleton<ChaseCamera>.instance.Init();
        Singleton<FlyObjManager>.instance.Init();
        Singleton<GameFrameState>.instance.Init();

        CreateMsgExecute();
    }

    protected virtual void OnFrameSyncUpdate(int deltaTime)
    {
        foreach (var comp in m_dicGamingSysComp)
        {
            comp.Value.Update(deltaTime);
        }
    }

    protected virtual void OnFirstFrameRun(int deltaTime)
    {
        // The start time is taken before components enter, so startTime is already valid inside
        // their Enter calls.
        m_nStartTime = FrameSyncSys.time;
        foreach (var comp in m_dicGamingSysComp)
        {
            comp.Value.Enter();
        }
        // Same two-phase order as on exit: every Enter finishes before the first EnterFinish.
        foreach (var comp in m_dicGamingSysComp)
        {
            comp.Value.EnterFinish();
        }
    }

    protected void RegisterComp(EGamingSysCompType type, IGamingSysComponent comp)
    {
        // Dictionary.Add throws on a repeated type, so each component type can be registered only
        // once.
        m_dicGamingSysComp.Add(type, comp);
    }
}
