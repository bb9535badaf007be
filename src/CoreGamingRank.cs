/*
 * Keeps a ranking of the units reported by OnUnitAdd and OnUnitRemove events, ordered by coins
 * descending and then by id ascending. The list is re-sorted once per 1000 ms of frame-sync time
 * or when SortRank is called, and each sort dispatches OnRankUpdate. Between sorts, the order can
 * lag behind coin changes.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class CoreGamingRank : IGamingSysComponent
{
    private int m_nLastRankTime;
    private List<Unit> m_lstRankUnits = new List<Unit>();

    public List<Unit> lstRankunit
    {
        get
        {
            return m_lstRankUnits;
        }
    }

    #region 接口

    public void Enter()
    {
        m_lstRankUnits.Clear();
        m_nLastRankTime = FrameSyncSys.time;
        
        Singleton<EventSys>.instance.AddEvent(EEventType.OnUnitRemove, OnUnitRemove);
        Singleton<EventSys>.instance.AddEvent(EEventType.OnUnitAdd, OnUnitAdd);
    }

    public void EnterFinish()
    {
    }

    public void Update(int deltaTime)
    {
        if (FrameSyncSys.time - m_nLastRankTime >= 1000)
        {
            m_nLastRankTime = FrameSyncSys.time;

            m_lstRankUnits.Sort(RankSort);
            Singleton<EventSys>.instance.Dispatch(EEventType.OnRankUpdate, null);
        }

    }

    public void Exit()
    {
        m_lstRankUnits.Clear();
        Singleton<EventSys>.instance.RemoveEvent(EEventType.OnUnitRemove, OnUnitRemove);
        Singleton<EventSys>.instance.RemoveEvent(EEventType.OnUnitAdd, OnUnitAdd);
    }

    public void ExitFinish()
    {
    }
    #endregion
    /// <summary>
    /// Returns the 1-based position from the last sort, or 0 when the unit is not in the list.
    /// </summary>
    public int GetRank(uint id)
    {
        for(int i=0; i< m_lstRankUnits.Count; ++i)
        {
            if(m_lstRankUnits[i].id == id)
            {
                return i + 1;
            }
        }

        return 0;
    }

    public void SortRank()
    {
        m_lstRankUnits.Sort(RankSort);
        Singleton<EventSys>.instance.Dispatch(EEventType.OnRankUpdate, null);
    }

    private int RankSort(Unit a, Unit b)
    {
        int aCoin = a.unitAttr.coin;
        int bCoin = b.unitAttr.coin;
        if (aCoin != bCoin)
        {
            // Richer units come first: a with 50 and b with 80 returns 30, which places b ahead.
            return bCoin - aCoin;
        }

        // Id ties use unsigned subtraction cast to int; ids 3 and 5 wrap to 0xFFFFFFFE, which
        // casts to -2, so the lower id comes first.
        return (int)(a.id - b.id);
    }

    private void OnUnitRemove(int eventId, System.Object args)
    {
        Unit unit = (Unit)args;
        m_lstRankUnits.Remove(unit);
    }

    private void OnUnitAdd(int eventId, System.Object args)
    {
        Unit unit = (Unit)args;
        if(!m_lstRankUnits.Contains(unit))
        {
            m_lstRankUnits.Add(unit);
        }
    }
}
