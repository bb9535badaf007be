/*
 * Drives a fixed-step logic clock in which each logic frame advances a shared millisecond counter
 * by LOGIC_FRAME_DELTA, applies the network messages queued for that frame and then raises
 * OnFrameSyncUpdate. Update runs once per render frame and decides how many logic frames to run.
 * Offline, it turns accumulated real time into frames. Online, it runs frames while NetSys reports
 * them available, also limited by accumulated time while time scaling is on. Init must run before
 * Update does anything, and Clear stops the clock and drops every subscriber.
 */
using UnityEngine;
using Protocols;

public class FrameSyncSys : Singleton<FrameSyncSys>
{
    public delegate void FrameSyncHandler(int deltaTime);
    public event FrameSyncHandler OnFrameSyncUpdate;
    public event FrameSyncHandler OnFirstFrameRun;
    /// <summary>
    /// Milliseconds per logic frame; dividing by 1000 gives the seconds step that Update compares
    /// against accumulated time.
    /// </summary>
    public static int LOGIC_FRAME_DELTA = 50;
    public static int MAX_ACCELERATE_RATE = 8;
    /// <summary>
    /// Static logic time in milliseconds, advanced only by RunOneFrame and reset by Init.
    /// </summary>
    static int m_nTime = 0;
    public static int time
    {
        get{ return m_nTime;}
    }

    /// <summary>
    /// Real seconds gathered from Time.deltaTime that no logic frame has consumed yet.
    /// </summary>
    float m_fAccumilatedTime = 0f;
    float m_fLogicFrameDelta = 0f;

    bool m_bHasLeaveFrame = false;
    public bool hasLeaveFrame
    {
        get{return m_bHasLeaveFrame;}
    }

    bool m_bTimeScale = false;

    float m_fTimeScale = 0f;
    public float timeScale
    {
        get{ return m_fTimeScale;}
    }      

    int m_nCurFrame = 0;
    public int curFrame
    {
        get{ return m_nCurFrame;}
    }

    bool m_bRunning = false;
    public bool m_bShowView = false;
    public bool showView
    {
        get{ return m_bShowView;}
    }

    public void Init()
    {
        m_nTime = 0;
        m_fAccumilatedTime = 0;
        m_nCurFrame = 0;
        m_fTimeScale = 1f;
        // With scale 1 this gives 50 / 1000 = 0.05 seconds per logic frame.
        m_fLogicFrameDelta = LOGIC_FRAME_DELTA / (m_fTimeScale * 1000f);
        Time.timeScale = 1;      
        m_bTimeScale = false;   
        m_bRunning = true;    
        m_bHasLeaveFrame = false;
        m_bShowView = true;
    }

    public void Update()
    {
        if (!m_bRunning)
            return;

        bool run_online = !CGameRoot.instance.isStandAlone;

        if (run_online)
        {
            if (m_bTimeScale)
            {
                m_fAccumilatedTime += Time.deltaTime;
                // When NetSys has not received the frame yet, the loop breaks and keeps the
                // leftover time, so it is retried on the next Update.
                while (m_fAccumilatedTime >= m_fLogicFrameDelta)
                {
                    if (Singleton<NetSys>.instance.CanUpdateFrame(m_nCurFrame))
                    {
                        RunOneFrame();
                        m_fAccumilatedTime -= m_fLogicFrameDelta;
                    }
                    else
                        break;
                }
            }
            else
            {
                // Without time scaling, every frame the network layer allows runs in this one
                // Update, so a backlog is caught up at once.
                while (Singleton<NetSys>.instance.CanUpdateFrame(m_nCurFrame))
                {
                    RunOneFrame();
                }
            }
        }
        else
        {
            // For example, 0.12 s of deltaTime with a 0.05 s step runs two frames and carries 0.02
            // s forward.
            m_fAccumilatedTime += Time.deltaTime;
            while(m_fAccumilatedTime >= m_fLogicFrameDelta)
            {
                RunOneFrame();
                m_fAccumilatedTime -= m_fLogicFrameDelta;
            }
        }      
    }

    public void StartTimeScale(float timeScale)
    {
        CUility.LogColor("StartTimeScale:" + m_nCurFrame + ",netFrameId:" + Singleton<NetSys>.instance.netFrameId, "#ff0000");
        m_fTimeScale = timeScale;
        // A scale of 2 gives 50 / 2000 = 0.025 seconds per logic frame.
        m_fLogicFrameDelta = LOGIC_FRAME_DELTA / (m_fTimeScale * 1000f);
        Time.timeScale = timeScale;

        // Resetting the accumulator stops time gathered at the old step from being spent at the
        // new one.
        m_fAccumilatedTime = 0f;       
        m_bTimeScale = true;
    }

    public void StopTimeScale()
    {
        // The guard makes repeated calls harmless: nothing is logged or reset unless scaling is
        // active.
        if (m_bTimeScale)
        {
            CUility.LogColor("StopTimeScale:" + m_nCurFrame + ",netFrameId:" + Singleton<NetSys>.instance.netFrameId, "#ff0000");
            m_bTimeScale = false;
            m_fAccumilatedTime = 0f;
            m_fTimeScale = 1f;
            Time.timeScale = m_fTimeScale;
            m_fLogicFrameDelta = LOGIC_FRAME_DELTA / (m_fTimeScale * 1000f);
        }
    }

    public void SetShowView(bool showView)
    {
        // The event is dispatched only on an actual change.
        if (m_bShowView != showView)
        {
            m_bShowView = showView;
            Singleton<EventSys>.instance.Dispatch(EEventType.EFrameShowView, m_bShowView);
        }
    }

    public void RunOneFrame()
    {
        bool run_online = !CGameRoot.instance.isStandAlone;

        // Time advances before any handler runs, so handlers of frame 0 already see time = 50.
        m_nTime += LOGIC_FRAME_DELTA;
        // This fires once per Init cycle, before frame 0's messages and logic update.
        if (m_nCurFrame == 0 && OnFirstFrameRun != null)
        {
            OnFirstFrameRun(LOGIC_FRAME_DELTA);
        }

        // Messages for this frame are applied before the logic update, so game logic sees them in
        // the same frame.
        Singleton<NetSys>.instance.RunMsg(m_nCurFrame);

        UpdateLogicFrame();

        if (run_online && CGameRoot.instance.mMonitorFrameState)
        {
            Singleton<GameFrameState>.instance.ReqFrameState(m_nCurFrame);
        }

        ++m_nCurFrame;
        // After the increment, this records whether the next frame is already available, meaning
        // more frames are waiting.
        m_bHasLeaveFrame = Singleton<NetSys>.instance.CanUpdateFrame(m_nCurFrame);
    }

    public void Clear()
    {
        // Init does not restore subscribers, so listeners must subscribe again after Clear.
        OnFrameSyncUpdate = null;
        OnFirstFrameRun = null;
        m_bRunning = false;
        m_bHasLeaveFrame = false;
    }

    void UpdateLogicFrame()
    {
        if (OnFrameSyncUpdate != null)
        {
            OnFrameSyncUpdate(LOGIC_FRAME_DELTA);
        }
    }
};
