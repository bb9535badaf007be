/*
 * Keeps, per key, a list of entries sorted by priority and a flag that is set only while Dispatch
 * walks a list. While the flag is set, adds and removes wait in a pending list and nested
 * dispatches wait in a queue. When the walk ends, spent entries are dropped, pending changes are
 * applied in call order, and the next queued dispatch starts. Each change to the dictionary, and
 * HasKey, takes a lock on it.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// An object registered under a key; OnDispatcher returns false when it is spent and must be
/// removed. EqualOther matches it for removal.
/// </summary>
public interface IDynamicDispatcherObj
{
    bool OnDispatcher(object arg);
    bool EqualOther(IDynamicDispatcherObj dispatcherObj);
}

/// <summary>
/// Dispatches by int key to IDynamicDispatcherObj entries, highest priority first. Adds, removes and
/// dispatches made during a dispatch are held back and applied when it ends, as EventDispatcher
/// does. HasKey may be asked from the network thread.
/// </summary>
public class EDynamicDispatcher
{
    /// <summary>
    /// Insert keeps each list ordered high to low priority. A key is dropped once its list is
    /// empty, so HasKey is true only while something is registered.
    /// </summary>
    private Dictionary<int, List<DynamicDispatcherObjEntry>> m_dicEntry = new Dictionary<int, List<DynamicDispatcherObjEntry>>();
    /// <summary>
    /// Held-back adds (TOINSERT) and removes (TODELETE), in call order. An add followed by a remove
    /// of the same object leaves it removed; a remove followed by an add leaves it registered.
    /// </summary>
    private List<DynamicDispatcherObjEntry> m_lstPending = new List<DynamicDispatcherObjEntry>();
    private Queue<DynamicDispatcherEntry> m_queDispatch = new Queue<DynamicDispatcherEntry>();
    private bool m_bIsDispatching;

    public void AddDispatcherObj(int nKey, IDynamicDispatcherObj cObj,
        DynamicDispatcherObjEntry.EntryPriority ePriority = DynamicDispatcherObjEntry.EntryPriority.NORMAL)
    {
        DynamicDispatcherObjEntry cEntry = new DynamicDispatcherObjEntry();
        cEntry.Key = nKey;
        cEntry.Obj = cObj;
        cEntry.Priority = ePriority;
        if (m_bIsDispatching)
        {
            cEntry.Status = DynamicDispatcherObjEntry.EntryStatus.TOINSERT;
            m_lstPending.Add(cEntry);
        }
        else
        {
            Insert(cEntry);
        }
    }

    public void RemoveDispatcherObj(int nKey, IDynamicDispatcherObj cObj)
    {
        if (m_bIsDispatching)
        {
            DynamicDispatcherObjEntry cEntry = new DynamicDispatcherObjEntry();
            cEntry.Key = nKey;
            cEntry.Obj = cObj;
            cEntry.Status = DynamicDispatcherObjEntry.EntryStatus.TODELETE;
            m_lstPending.Add(cEntry);
        }
        else
        {
            SafeRemove(nKey, cObj);
        }
    }

    public bool HasKey(int nKey)
    {
        lock (m_dicEntry)
        {
            return m_dicEntry.ContainsKey(nKey);
        }
    }

    public void Clear()
    {
        lock (m_dicEntry)
        {
            m_dicEntry.Clear();
        }
        m_lstPending.Clear();
        m_queDispatch.Clear();
    }

    public void Dispatch(int nKey, object arg)
    {
        List<DynamicDispatcherObjEntry> lstEntry;
        // A key with no entries returns here, before the dispatching check. So a nested dispatch
        // is queued only if its key has entries when it is asked for.
        if (!m_dicEntry.TryGetValue(nKey, out lstEntry))
        {
            return;
        }
        if (m_bIsDispatching)
        {
            DynamicDispatcherEntry cWait = new DynamicDispatcherEntry();
            cWait.Key = nKey;
            cWait.Args = arg;
            m_queDispatch.Enqueue(cWait);
            return;
        }

        // A queued argument is stored as given and unwrapped only when its dispatch runs. A
        // DynamicDispatcherParam hands over its Arg; any other value is passed as is.
        object objArg = (arg is DynamicDispatcherParam) ? (arg as DynamicDispatcherParam).Arg : arg;
        m_bIsDispatching = true;
        for (int i = 0; i < lstEntry.Count; ++i)
        {
            bool bKeep = false;
            try
            {
                bKeep = lstEntry[i].Obj.OnDispatcher(objArg);
            }
            catch (Exception e)
            {
                // A handler that throws leaves bKeep false, so it is removed just like one that
                // returned false.
                CUility.LogError(e.ToString());
            }
            if (!bKeep)
            {
                lstEntry[i].Status = DynamicDispatcherObjEntry.EntryStatus.TODELETE;
            }
        }
        m_bIsDispatching = false;

        // Spent entries go first, so a one-shot entry added again by its own handler stays.
        lock (m_dicEntry)
        {
            lstEntry.RemoveAll(e => e.Status == DynamicDispatcherObjEntry.EntryStatus.TODELETE);
            // The identity check leaves the dictionary alone if the key was dropped during the
            // walk, for example by a handler calling Clear.
            if (lstEntry.Count == 0 && m_dicEntry.ContainsKey(nKey) && m_dicEntry[nKey] == lstEntry)
            {
                m_dicEntry.Remove(nKey);
            }
        }
        for (int i = 0; i < m_lstPending.Count; ++i)
        {
            DynamicDispatcherObjEntry cEntry = m_lstPending[i];
            if (cEntry.Status == DynamicDispatcherObjEntry.EntryStatus.TOINSERT)
            {
                Insert(cEntry);
            }
            else
            {
                SafeRemove(cEntry.Key, cEntry.Obj);
            }
        }
        m_lstPending.Clear();

        if (m_queDispatch.Count > 0)
        {
            DynamicDispatcherEntry cWait = m_queDispatch.Dequeue();
            // Only one queued dispatch starts here. Its own tail starts the next one, so the queue
            // drains in order.
            Dispatch(cWait.Key, cWait.Args);
        }
    }

    private void Insert(DynamicDispatcherObjEntry cEntry)
    {
        cEntry.Status = DynamicDispatcherObjEntry.EntryStatus.ACTIVE;
        lock (m_dicEntry)
        {
            List<DynamicDispatcherObjEntry> lstEntry;
            if (!m_dicEntry.TryGetValue(cEntry.Key, out lstEntry))
            {
                lstEntry = new List<DynamicDispatcherObjEntry>();
                m_dicEntry.Add(cEntry.Key, lstEntry);
            }
            // Higher priority first; equal priority keeps the order of adding.
            int nIdx = lstEntry.FindIndex(e => e.Priority < cEntry.Priority);
            // Example: priorities are HIGH, NORMAL, NORMAL, LOW. A new NORMAL gets index 3 (the
            // LOW), so it goes after both NORMALs. A new LOW finds nothing lower, gets -1, and
            // goes to the end.
            lstEntry.Insert(nIdx < 0 ? lstEntry.Count : nIdx, cEntry);
        }
    }

    private void SafeRemove(int nKey, IDynamicDispatcherObj cObj)
    {
        lock (m_dicEntry)
        {
            List<DynamicDispatcherObjEntry> lstEntry;
            if (m_dicEntry.TryGetValue(nKey, out lstEntry))
            {
                // Every entry whose object reports EqualOther is removed, not just the first, so
                // duplicates go together.
                lstEntry.RemoveAll(e => e.Obj.EqualOther(cObj));
                if (lstEntry.Count == 0)
                {
                    m_dicEntry.Remove(nKey);
                }
            }
        }
    }
}
