using System.Collections.Generic;

/// <summary>
/// 可缓存对象: Reset runs when the object goes back to its pool.
/// </summary>
public interface IPoolable
{
    void Reset();
}

/// <summary>
/// 逻辑对象: a unit of the frame-synced simulation.
/// </summary>
public interface ILogicObject
{
}

/// <summary>
/// AI tasks told when the unit of their behaviour changes.
/// </summary>
public interface IBehaviorNotify
{
    void OnUnitChange();
}

/// <summary>
/// 事件回调 (EventSys, EventDispatcher, buff and skill conditions).
/// </summary>
public delegate void EventHandler(int eventId, object args);

/// <summary>
/// 一帧的校验数据: the frame's events, its state text and that text's MD5.
/// </summary>
public class FrameData
{
    public int mFrameId;
    public List<string> mLstEvent;
    public string mMd5;
    public string mData;
}

/// <summary>
/// 对象池, one per type. SaveObject resets the object; GetObject takes a saved one or makes a new one.
/// </summary>
public class CObjectPool<T> : Singleton<CObjectPool<T>> where T : class, IPoolable, new()
{
    private Stack<T> m_stackObj = new Stack<T>();

    public void Init(int nCount)
    {
        for (int i = m_stackObj.Count; i < nCount; ++i)
        {
            m_stackObj.Push(new T());
        }
    }

    public T GetObject(object cParam = null)
    {
        return m_stackObj.Count > 0 ? m_stackObj.Pop() : new T();
    }

    public void SaveObject(T cObj)
    {
        if (cObj == null || m_stackObj.Contains(cObj))
        {
            return;
        }
        cObj.Reset();
        m_stackObj.Push(cObj);
    }

    public void Clear()
    {
        m_stackObj.Clear();
    }
}
