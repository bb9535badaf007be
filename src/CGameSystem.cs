/*
 * Base of the state-bound systems that CGameRoot creates: the root sets EnableInState, calls
 * SysInitial and RegEvent once, then calls _SysEnter and _SysLeave on state switches, leaving the
 * virtual hooks to subclasses. Two flags track progress: entering from _SysEnter until
 * _EnterFinish, and enabled from then until _SysLeave.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// A system the root enables in one state. SysEnter returning true means an asynchronous enter:
/// SysEnterCo runs as a coroutine and _EnterFinish follows it.
/// </summary>
public class CGameSystem : MonoBehaviour
{
    private EStateType m_eEnableInState = EStateType.None;
    private bool m_bSysEnabled = false;
    private bool m_bSysEntering = false;

    public string Name
    {
        get { return GetType().Name; }
    }

    public EStateType EnableInState
    {
        get { return m_eEnableInState; }
        set { m_eEnableInState = value; }
    }

    public bool SysEnabled
    {
        get { return m_bSysEnabled; }
    }

    public bool SysEntering
    {
        get { return m_bSysEntering; }
    }

    public virtual void RegEvent()
    {
    }

    public virtual void SysInitial()
    {
    }

    public virtual void SysFinalize()
    {
    }

    public bool _SysEnter()
    {
        // Entering is set before SysEnter, so the root counts the system as pending while an
        // asynchronous enter runs.
        m_bSysEntering = true;
        if (SysEnter())
        {
            StartCoroutine(EnterCo());
            return true;
        }
        _EnterFinish();
        return false;
    }

    public virtual bool SysEnter()
    {
        return false;
    }

    public virtual IEnumerator SysEnterCo()
    {
        yield break;
    }

    // 离开状态时停止未完成的进入协程
    private IEnumerator EnterCo()
    {
        IEnumerator co = SysEnterCo();
        while (m_bSysEntering && co.MoveNext())
        {
            // The inner routine's yields, such as wait instructions, are passed on to Unity
            // unchanged.
            yield return co.Current;
        }
        if (m_bSysEntering)
        {
            _EnterFinish();
        }
    }

    public void _EnterFinish()
    {
        m_bSysEntering = false;
        m_bSysEnabled = true;
        if (CGameRoot.instance != null)
        {
            CGameRoot.instance.CheckStateChangeFinish();
        }
    }

    public void _SysLeave()
    {
        // The override runs before the flags are cleared, so it still sees SysEnabled and
        // SysEntering as they were.
        SysLeave();
        m_bSysEntering = false;
        m_bSysEnabled = false;
    }

    public virtual void SysLeave()
    {
    }

    public virtual void SysLastLeave()
    {
    }

    public virtual void SysUpdate()
    {
    }

    public virtual void SysLateUpdate()
    {
    }

    public virtual void OnStateChangeFinish()
    {
    }

    // 编辑器选择调试用，运行时没有选择
    public static GameObject[] GetSelectGameObj()
    {
        return new GameObject[0];
    }

    public static bool IsSelectGameObj(GameObject go)
    {
        return false;
    }
}
