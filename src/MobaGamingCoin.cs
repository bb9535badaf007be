/*
 * Runs the coin economy on frame-sync time. Enter loads intervals and amounts from GameConst,
 * stamps every timer with FrameSyncSys.time and subscribes a death handler. Each Update first
 * drains coins from living heroes standing in revive areas into the shared m_nLostCount pool. When
 * the drop interval elapses, the pool is scattered as food items across random battle areas.
 * Finally, every living hero whose coin count has reached zero or below is removed from battle. On
 * a death, before unit data is reset, part of the defender's coins passes to the attacker.
 */
using UnityEngine;
using System.Collections.Generic;

public class MobaGamingCoin : IGamingSysComponent
{
    private int m_nCoinReviveLostTime;      //多少时间损失一次货币
    private int m_nLastCoinReviveLostTime;  //上次损失的时间
    private int m_nLostCount;               //总共损失的数量
    private int m_nCoinBattleGetCount;      //每秒战斗区增加的数量
    /// <summary>
    /// This interval, together with m_nLastCoinBattleGetTime, gates both GenerateCoinInScene and
    /// UpdateCoinBattle, so they share one timer.
    /// </summary>
    private int m_nCoinOutReviveGetTime;    //战场外多少时间增加一次
    private int m_nLastCoinBattleGetTime;   //上次战斗区增加的时间
    private int m_nCoinOutBattleGetCount;   //战斗区外每秒获取的金币数量
    private int m_nLastCoinOutBattleGetTime;//上次战场外获取金币的时间

    public MobaGamingCoin()
    { 

    }

    public void Enter()
    {
        m_nCoinReviveLostTime = Singleton<GameConst>.instance.GetIntConst("revive_area_coin_lose_time");
        // Stamping the timers with the current time makes the first loss and the first drop happen
        // a full interval after Enter, not on the first tick.
        m_nLastCoinReviveLostTime = FrameSyncSys.time;
        m_nLostCount = 0;

        m_nCoinBattleGetCount = Singleton<GameConst>.instance.GetIntConst("battle_area_coin_get");
        m_nCoinOutReviveGetTime = Singleton<GameConst>.instance.GetIntConst("out_revive_area_coin_get_time");
        m_nLastCoinBattleGetTime = FrameSyncSys.time;
        m_nCoinOutBattleGetCount = Singleton<GameConst>.instance.GetIntConst("out_battle_area_coin_get");
        m_nLastCoinOutBattleGetTime = FrameSyncSys.time;

        Singleton<EventSys>.instance.AddEvent(EEventType.OnUnitDieBeforeDataReset, OnUnitDieBeforeDataReset);
    }

    public void EnterFinish()
    {

    }

    public void Update(int deltaTime)
    {
        // Order matters: loss fills the pool first, so a drop due on the same tick includes it,
        // and the zero-coin check sees the final balances.
        UpdateCoinLost();
        GenerateCoinInScene();
        CheckCoinAndDie();
    }

    public void Exit()
    {
        Singleton<EventSys>.instance.RemoveEvent(EEventType.OnUnitDieBeforeDataReset, OnUnitDieBeforeDataReset);
    }

    public void ExitFinish()
    {
        
    }

    private void CheckCoinAndDie()
    {
        List<Hero> list = Singleton<BattleScene>.instance.lstHero;
        for (int i = list.Count - 1; i > -1 ; i--)
        {
            if (list[i].isDie)
            {
                continue;
            }

            // Revive-area loss always leaves at least one coin, so only other coin changes can
            // bring a hero to zero here.
            if (list[i].unitAttr.coin <= 0)
            {
                list[i].ExitBattle();
            }
        }
    }

    /// <summary>
    /// 复活区掉落货币
    /// </summary>
    private void UpdateCoinLost()
    {
        // Elapsed time is compared with >=, so an interval of 0 makes heroes lose coins on every
        // tick.
        if (FrameSyncSys.time - m_nLastCoinReviveLostTime >= m_nCoinReviveLostTime)
        {
            m_nLastCoinReviveLostTime = FrameSyncSys.time;

            List<Hero> list = Singleton<BattleScene>.instance.lstHero;

            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].isDie)
                {
                    continue;
                }

                if (list[i].reviveAreaId > 0)
                {
                    // Example: with 50 coins and a row [0,100) losing 10, the hero drops to 40.
                    // With 5 coins and a loss of 10, the loss is cut to 4, leaving 1. A hero with
                    // 0 coins gets -1, which is clamped to 0.
                    int lostCount = GetReviveAreaCoinLostCount(list[i].unitAttr.coin);

                    if (list[i].unitAttr.coin <= lostCount)
                    {
                        lostCount = list[i].unitAttr.coin - 1;
                    }

                    if (lostCount < 0)
                    {
                        lostCount = 0;
                    }

                    list[i].unitAttr.coin -= lostCount;
                    m_nLostCount += lostCount;
                }
            }
        }

    }

    /// <summary>
    /// 根据当前货币多少计算损失的钱
    /// </summary>
    /// <returns></returns>
    private int GetReviveAreaCoinLostCount(int coin)
    {
        // Rows are checked in order, and the first whose half-open range [min_coin, max_coin)
        // holds the balance wins. With no match the whole balance is returned, which the caller
        // then trims to leave one coin.
        List<ResTable.ResCoinLost> list = DataReader<ResTable.ResCoinLost>.DataList;

        int minLostCount = coin;
        for (int i = 0; i < list.Count; i++)
        {
            if (coin >= list[i].min_coin && coin < list[i].max_coin)
            {
                minLostCount = list[i].lost_coin;
                break;
            }
        }

        return minLostCount;
    }

    /// <summary>
    /// 把损失的货币分给战斗区域内的英雄，不够分时再分给两区域外的英雄
    /// </summary>
    private void UpdateCoinBattle()
    {
        // Heroes in battle areas are paid from the pool first. Example: pool 30, amount 20, two
        // heroes → total 40 ≥ 30, so each gets 30/2 = 15. With pool 100, each gets 20 and
        // outReviveAreaGet stays true, so the remaining 60 goes to heroes outside both areas.
        if (FrameSyncSys.time - m_nLastCoinBattleGetTime >= m_nCoinOutReviveGetTime)
        {
            m_nLastCoinBattleGetTime = FrameSyncSys.time;

            bool outReviveAreaGet = false;
            List<Hero> list = Singleton<BattleScene>.instance.lstHero;

            if (m_nLostCount > 0)
            {
                int totalCount = 0;
                int battleCount = 0;
                for (int i = 0; i < list.Count; i++)
                {
                    if (list[i].isDie)
                    {
                        continue;
                    }

                    if (list[i].battleAreaId > 0)
                    {
                        totalCount += m_nCoinBattleGetCount;
                        ++battleCount;
                    }
                }

                int getCount = m_nCoinBattleGetCount;
                outReviveAreaGet = true;
                if (totalCount >= m_nLostCount)
                {
                    if (battleCount > 0)
                    {
                        // Integer division can leave a remainder: a pool of 31 split between 2
                        // gives 15 each, and 1 coin stays in the pool because the outside pass is
                        // skipped.
                        getCount = m_nLostCount / battleCount;
                    }
                    outReviveAreaGet = false;
                }

                for (int i = list.Count - 1; i > -1; i--)
                {
                    if (list[i].isDie)
                    {
                        continue;
                    }

                    if (m_nLostCount <= 0)
                    {
                        break;
                    }

                    if (list[i].battleAreaId > 0)
                    {
                        int get = getCount;
                        get = m_nLostCount < get ? m_nLostCount : get;
                        list[i].unitAttr.coin += get;
                        m_nLostCount -= get;
                    }
                }
            }

            // The outside pass runs only when battle-area heroes could not absorb the pool, and it
            // uses the same even-split-or-fixed-amount rule with the outside amount.
            if (m_nLostCount > 0 && outReviveAreaGet)
            {
                int totalCount = 0;
                int outCount = 0;
                for (int i = 0; i < list.Count; i++)
                {
                    if (list[i].isDie)
                    {
                        continue;
                    }

                    if (list[i].battleAreaId < 1 && list[i].reviveAreaId < 1)
                    {
                        totalCount += m_nCoinOutBattleGetCount;
                        ++outCount;
                    }
                }

                int getCount = m_nCoinOutBattleGetCount;
                if (totalCount >= m_nLostCount && outCount > 0)
                {
                    getCount = m_nLostCount / outCount;
                }

                for (int i = list.Count - 1; i > -1; i--)
                {
                    if (list[i].isDie)
                    {
                        continue;
                    }

                    if (m_nLostCount <= 0)
                    {
                        break;
                    }

                    if (list[i].battleAreaId < 1 && list[i].reviveAreaId < 1)
                    {
                        int get = getCount;
                        get = m_nLostCount < get ? m_nLostCount : get;
                        list[i].unitAttr.coin += get;
                        m_nLostCount -= get;
                    }
                }
            }
        }

       
    }

    /// <summary>
    /// 在战场中产生货币资源
    /// </summary>
    private void GenerateCoinInScene()
    {
        // The timer is restamped even when the pool is empty, so an empty interval still delays
        // the next drop by a full interval.
        if(FrameSyncSys.time - m_nLastCoinBattleGetTime >= m_nCoinOutReviveGetTime)
        {
            m_nLastCoinBattleGetTime = FrameSyncSys.time;

            if (m_nLostCount <= 0)
            {
                return;
            }

            //掉落缺省资源
            ResTable.ResSession session = DataReader<ResTable.ResSession>.Get(BattleInfo.sessionId);
            // The big food's coin value decides how the pool is split. The pool is zeroed after
            // the call even if ExplodeCoin returns early for lack of battle areas.
            ResTable.ResFood resFood = DataReader<ResTable.ResFood>.Get(session.big_food_id);
            ExplodeCoin(m_nLostCount, session.big_food_id, session.small_food_id, resFood.coin);
            m_nLostCount = 0;
        }
    }

    /// <summary>
    /// 产生货币
    /// </summary>
    /// <param name="totalCoin">货币总数</param>
    /// <param name="foodId">大缺省资源的id</param>
    /// <param name="leaveFoodId">小缺省资源的id</param>
    /// <param name="foodCoin">大缺省资源的值</param>
    private void ExplodeCoin(int totalCoin, int foodId, int leaveFoodId, int foodCoin)
    {
        // Example: 23 coins with big food worth 10 gives two big foods of 10 and one small food
        // holding the 3 left over. If the big food is worth 0, all 23 go into a single small food.
        int totalCount = foodCoin > 0 ? totalCoin / foodCoin : 0;
        List<BattleArea> areaList = Singleton<BattleScene>.instance.lstBattleArea;

        if (areaList.Count <= 0)
        {
            return;
        }

        if (foodCoin > 0)
        {
            for (int i = 0; i < totalCount; i++)
            {
                // Each food picks a random battle area and then a random point inside its rect, so
                // drops land only within battle areas.
                int index = PvpTool.Random(areaList.Count);
                SVector3 pos = PvpTool.RandomInSRect(areaList[index].rect);
                Food food = Singleton<BattleScene>.instance.CreateFood(PvpTool.GenerateFoodId(), foodId, pos);
                food.ChangeCoin(foodCoin);
                Singleton<BattleScene>.instance.OnAddItem(food);
            }
        }

        int leaveCoin = totalCoin;
        if (foodCoin > 0)
        {
            leaveCoin = totalCoin % foodCoin;
        }

        if (leaveCoin > 0)
        {
            int index = PvpTool.Random(areaList.Count);
            SVector3 pos = PvpTool.RandomInSRect(areaList[index].rect);
            Food food = Singleton<BattleScene>.instance.CreateFood(PvpTool.GenerateFoodId(), leaveFoodId, pos);
            food.ChangeCoin(leaveCoin);
            Singleton<BattleScene>.instance.OnAddItem(food);
        }
       
    }

    /// <summary>
    /// 战斗死亡掉落
    /// </summary>
    /// <param name="eventId"></param>
    /// <param name="args"></param>
    private void OnUnitDieBeforeDataReset(int eventId, object args)
    {
        // Runs before the defender's data is reset, so its coin balance is still intact when the
        // loss is computed.
        DamageInfo hitInfo = (DamageInfo)args;

        // Only a null defender is handled; a non-null defender goes through the hard cast to Hero.
        Hero defence = (Hero)hitInfo.defence;
        if (defence == null)
        {
            return;
        }

        // coinLossRate is in parts per 10000. Example: rate 2500 with 80 coins gives 20, then
        // raised to coinLossMin if below it and capped at the balance. With no attacker the coins
        // are taken and go nowhere.
        int lost = defence.unitAttr.coinLossRate * defence.unitAttr.coin/10000;
        lost = lost < defence.unitAttr.coinLossMin ? defence.unitAttr.coinLossMin : lost;
        if (lost > defence.unitAttr.coin)
        {
            lost = defence.unitAttr.coin;
        }
        defence.unitAttr.coin -= lost;

        if (hitInfo.attack != null)
        {
            hitInfo.attack.unitAttr.coin += lost;
        }
        
    }

}
