using System.Collections.Generic;

/// <summary>
/// Integer values by key, with the time of each key's last change. A change runs the key's relate
/// handler and then raises OnValueChanged(key, oldValue, newValue); setting the same value again
/// changes nothing.
/// </summary>
public class ChangedContainer
{
    public delegate void ChangedHandler(int key, int oldValue, int newValue);

    public event ChangedHandler OnValueChanged;

    private Dictionary<int, int> m_dicValue = new Dictionary<int, int>();
    private Dictionary<int, int> m_dicTime = new Dictionary<int, int>();
    private Dictionary<int, IRelateChanged> m_dicRelate = new Dictionary<int, IRelateChanged>();

    public ChangedContainer()
    {
    }

    public List<int> GetAllKey()
    {
        return new List<int>(m_dicValue.Keys);
    }

    public void Add(int key, IRelateChanged relateHandle)
    {
        m_dicValue[key] = 0;
        m_dicTime[key] = 0;
        if (relateHandle != null)
        {
            m_dicRelate[key] = relateHandle;
        }
    }

    public virtual void SetValue(int key, int value)
    {
        int oldValue = GetValue(key);
        if (oldValue == value && m_dicValue.ContainsKey(key))
        {
            return;
        }
        m_dicValue[key] = value;
        m_dicTime[key] = GetTime();
        IRelateChanged relate;
        if (m_dicRelate.TryGetValue(key, out relate))
        {
            relate.Handler();
        }
        if (OnValueChanged != null)
        {
            OnValueChanged(key, oldValue, value);
        }
    }

    public int GetValue(int key)
    {
        int value;
        m_dicValue.TryGetValue(key, out value);
        return value;
    }

    public int GetLastTime(int key)
    {
        int time;
        m_dicTime.TryGetValue(key, out time);
        return time;
    }

    /// <summary>
    /// Every value and time back to 0; keys, handlers and subscribers stay.
    /// </summary>
    public void Reset()
    {
        foreach (int key in GetAllKey())
        {
            m_dicValue[key] = 0;
            m_dicTime[key] = 0;
        }
        foreach (IRelateChanged relate in m_dicRelate.Values)
        {
            relate.Reset();
        }
    }

    public virtual void Clear()
    {
        foreach (IRelateChanged relate in m_dicRelate.Values)
        {
            relate.Clear();
        }
        m_dicValue.Clear();
        m_dicTime.Clear();
        m_dicRelate.Clear();
        OnValueChanged = null;
    }

    protected virtual int GetTime()
    {
        return 0;
    }
}
