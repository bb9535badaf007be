/*
 * Holds the units of one camp. A dictionary keyed by unit id holds every unit, and separate hero
 * and soldier lists are filled according to unit type; an optional base soldier is kept as well.
 * Add fills the dictionary and the matching type list. Remove takes a unit out of the type lists
 * and the base slot at once but only queues it, so it stays in the dictionary and still gets its
 * logic tick. The next Update drops queued units from the dictionary and returns heroes and
 * soldiers to their object pools. Clear empties every collection at once without the pooling step.
 */
using System.Collections.Generic;
using UnityEngine;

public class BattleCamp
{
    /// <summary>
    /// Assigned from outside this class. Remove and Clear set it back to null when that unit goes.
    /// </summary>
    public Soldier mBase;
    public List<Hero> mLstHero = new List<Hero>();
    public List<Soldier> mLstSoldier = new List<Soldier>();
    /// <summary>
    /// Keyed by unit id; used by Get and iterated by Update. Units queued for removal stay here
    /// until the end of the next Update.
    /// </summary>
    public Dictionary<uint, Unit> mDicAllUnit = new Dictionary<uint, Unit>();
    
    /// <summary>
    /// 临时关键字，用于暂时收集，只收集一帧处理无需保存，
    /// 不会出现结束帧需要刷新Target而重复新建
    /// </summary>
    List<Unit> m_lstToRemove = new List<Unit>();

    public BattleCamp()
    {
    }

    public bool Add(Unit cUnit)
    {
        if (cUnit == null)
        {
            return false;
        }
        // A null unit or an id that is already present returns false, so Dictionary.Add never sees
        // a duplicate key. Units that are neither heroes nor soldiers go only into the dictionary.
        if (Get(cUnit.id) != null)
        {
            return false;
        }
        else
        {
            mDicAllUnit.Add(cUnit.id, cUnit);
            switch (cUnit.unitType)
            {
                case EUnitType.EHero:
                    mLstHero.Add((Hero)cUnit);
                    break;
                case EUnitType.ESoldier:
                    mLstSoldier.Add((Soldier)cUnit);
                    break;
            }
            return true;
        }
    }

    public Unit Get(uint unId)
    {
        Unit cUnit = null;
        mDicAllUnit.TryGetValue(unId, out cUnit);
        return cUnit;
    }

    /// <summary>
    /// Linear scan with no early exit, so if several units share a userId, the last one in
    /// enumeration order is returned; null if none match.
    /// </summary>
    public Unit GetByUserId(ulong userId)
    {
        Unit cUnit = null;
        foreach (var pair in mDicAllUnit)
        {
            if (pair.Value.userId == userId)
            {
                cUnit = pair.Value;
            }
        }
        return cUnit;
    }

    /// <summary>
    /// 只标记为销毁，保留信息以供后续可能使用
    /// </summary>
    public void Remove(Unit cUnit)
    {
        if (cUnit == null)
        {
            return;
        }
        // Only queued here: the dictionary still holds the unit, so Get keeps finding it until the
        // next Update.
        m_lstToRemove.Add(cUnit);

        if(mBase == cUnit)
        {
            mBase = null;
        }
        switch (cUnit.unitType)
        {
            case EUnitType.EHero:
                mLstHero.Remove((Hero)cUnit);
                break;
            case EUnitType.ESoldier:
                mLstSoldier.Remove((Soldier)cUnit);
                break;
        }
    }

    public void Update(int nMillisecond)
    {
        // Queued units are still ticked in this pass. They are removed only after the loop, which
        // also keeps the dictionary unchanged while it is being enumerated.
        foreach ( var pair in mDicAllUnit )
        {
            pair.Value.UpdateLogicFrame(nMillisecond);
        }

        for (int i=m_lstToRemove.Count-1; i>=0; --i)
        {
            Unit cUnit = m_lstToRemove[i];
            // Each queued unit leaves the dictionary. Heroes and soldiers are handed back to their
            // pools; units of any other type are simply dropped.
            mDicAllUnit.Remove(cUnit.id);
            switch (m_lstToRemove[i].unitType)
            {
                case EUnitType.EHero:
                    Singleton<CObjectPool<Hero>>.instance.SaveObject((Hero)cUnit);
                    break;
                case EUnitType.ESoldier:
                    Singleton<CObjectPool<Soldier>>.instance.SaveObject((Soldier)cUnit);
                    break;
            }
        }
        m_lstToRemove.Clear();
    }

    public void Clear()
    {
        // Remove only changes the type lists and the queue, never the dictionary, so calling it
        // during this enumeration is allowed. The queue is then cleared, so no unit reaches a pool
        // from here.
        foreach (var pair in mDicAllUnit)
        {
            Remove(pair.Value);
        }
        mDicAllUnit.Clear();
        m_lstToRemove.Clear();
        mLstHero.Clear();
        mLstSoldier.Clear();
        mBase = null;
    }

    public int GetHeroCount()
    {
        return mLstHero.Count;
    }
}
