/*
 * Keeps per-unit combat counters in a dictionary keyed by unit id, each counter paired with the
 * run time of its last change. Enter clears the table and subscribes the die, hurt and item-hit
 * handlers, and Exit unsubscribes them and clears the table again. Records are created lazily
 * through GetStatisticsData, whose factory CreateStatisticsData throws here, so only a subclass
 * that overrides it can be used.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class BaseStatisticsData
{
    public int kill;
    public int killTime;
    public int die;
    public int dieTime;
    public int damage;
    public int damageTime;
    public int foodCount;
    public int foodCountTime;
}

public class BaseGamingStatistics : IGamingSysComponent
{
    /// <summary>
    /// Holds one record per unit id; entries are only added, never removed, until Enter or Exit
    /// clears the table.
    /// </summary>
    protected Dictionary<uint, BaseStatisticsData> m_dicData = new Dictionary<uint, BaseStatisticsData>();

    #region ISysComp
    public BaseGamingStatistics()
    {
    }

    private void OnUnitDie(int eventId, System.Object args)
    {
        // A null args passes the cast and returns below, while an args of any other type throws
        // InvalidCastException.
        DamageInfo damageInfo = (DamageInfo)args;
        if (damageInfo == null)
        {
            return;
        }

        // Killer and victim are handled independently, so a death with no attacker still counts
        // for the victim.
        if (damageInfo.attack != null)
        {
            BaseStatisticsData killData = GetStatisticsData(damageInfo.attack.id);
            killData.kill++;
            killData.killTime = BattleInfo.coreGaming.runTime;
        }

        if (damageInfo.defence != null)
        {
            BaseStatisticsData dieData = GetStatisticsData(damageInfo.defence.id);
            dieData.die++;
            dieData.dieTime = BattleInfo.coreGaming.runTime;
        }
    }

    private void OnUnitDamage(int eventId, System.Object args)
    {
        DamageInfo damageInfo = (DamageInfo)args;
        if (damageInfo == null)
        {
            return;
        }

        // Only the attacker's total grows; the damage the defender receives is not recorded.
        if (damageInfo.attack != null)
        {
            BaseStatisticsData damageData = GetStatisticsData(damageInfo.attack.id);
            damageData.damage += damageInfo.damage;
            damageData.damageTime = BattleInfo.coreGaming.runTime;
        }
    }

    private void OnUnitHit(int eventId, System.Object args)
    {
        // Args arrive as an array holding the unit first and the food second; the food is not used
        // here.
        object[] argsArray = (object[])args;
        Unit unit = (Unit)argsArray[0];
        Food food = (Food)argsArray[1];

        if (unit != null)
        {
            BaseStatisticsData foodData = GetStatisticsData(unit.id);
            foodData.foodCount++;
            foodData.foodCountTime = BattleInfo.coreGaming.runTime;
        }
    }

    /// <summary>
    /// Creates and stores a record on first access, so asking about a unit with no events returns
    /// zeroed counters and adds an entry.
    /// </summary>
    public BaseStatisticsData GetStatisticsData(uint unitId)
    {
        BaseStatisticsData data;
        if(!m_dicData.TryGetValue(unitId, out data))
        {
            data = CreateStatisticsData();
            m_dicData.Add(unitId, data);
        }

        return data;
    }

    protected virtual BaseStatisticsData CreateStatisticsData()
    {
        throw new Exception(this.GetType() + "需要实现CreateStatisticsData()");
    }

    public virtual void Enter()
    {
        m_dicData.Clear();

        Singleton<EventSys>.instance.AddEvent(EEventType.OnUnitDie, OnUnitDie);
        Singleton<EventSys>.instance.AddEvent(EEventType.OnUnitHurt, OnUnitDamage);
        Singleton<EventSys>.instance.AddEvent(EEventType.OnUnitHitItem, OnUnitHit);
    }

    public virtual void EnterFinish()
    {
    }

    public virtual void Exit()
    {
        Singleton<EventSys>.instance.RemoveEvent(EEventType.OnUnitDie, OnUnitDie);
        Singleton<EventSys>.instance.RemoveEvent(EEventType.OnUnitHurt, OnUnitDamage);
        Singleton<EventSys>.instance.RemoveEvent(EEventType.OnUnitHitItem, OnUnitHit);

        m_dicData.Clear();
    }

    public virtual void ExitFinish()
    {
    }

    public virtual void Update(int deltaTime)
    {
    }
    #endregion
}
