/*
 * Runs the battle's coin flow on the frame-sync clock. Each Update first drains coins from living
 * heroes in a revive area into the shared m_nLostCount pool. Then, on its own interval, it
 * scatters the whole pool across battle areas as coin foods and empties it, and finally it makes
 * every living hero with no coins left exit the battle. When a hero dies, OnUnitDieBeforeDataReset
 * drops half of each of its three skills' experience as energy foods and moves a share of its
 * coins to the attacker.
 */
using ResTable;
using System.Collections.Generic;

public class CoreGamingCoin : IGamingSysComponent
{
    // 流失计时
    private int m_nCoinReviveLostTime;
    /// <summary>
    /// Frame-sync time of the last drain; Enter sets it to the current time, so the first drain
    /// comes one full interval later.
    /// </summary>
    private int m_nLastCoinReviveLostTime;
    // 流失计数
    private int m_nLostCount;

    // 生成金币数
    private int m_nCoinBattleGetCount;
    // 生成金币时间
    private int m_nCoinOutReviveGetTime;
    /// <summary>
    /// Time of the last scatter; GenerateCoinInScene compares it against m_nCoinOutReviveGetTime,
    /// which serves as the interval.
    /// </summary>
    private int m_nLastCoinBattleGetTime;

    // 产出数
    private int m_nCoinOutBattleGetCount;
    // 产出时间
    private int m_nLastCoinOutBattleGetTime;

    #region 接口
    public void Enter()
    {
        // 流失计时
        m_nCoinReviveLostTime = Singleton<GameConst>.instance.GetIntConst("revive_area_coin_lose_time");
        m_nLastCoinReviveLostTime = FrameSyncSys.time;
        m_nLostCount = 0;

        // 生成金币
        m_nCoinBattleGetCount = Singleton<GameConst>.instance.GetIntConst("battle_area_coin_get");
        m_nCoinOutReviveGetTime = Singleton<GameConst>.instance.GetIntConst("out_revive_area_coin_get_time");
        m_nLastCoinBattleGetTime = FrameSyncSys.time;

        // 产出
        m_nCoinOutBattleGetCount = Singleton<GameConst>.instance.GetIntConst("out_battle_area_coin_get");
        m_nLastCoinOutBattleGetTime = FrameSyncSys.time;
        
        Singleton<EventSys>.instance.AddEvent(EEventType.OnUnitDieBeforeDataReset, OnUnitDieBeforeDataReset);
    }

    public void EnterFinish()
    {
    }

    public void Update(int deltaTime)
    {
        // Order matters: a hero drained to zero here is caught by CheckCoinAndDie in the same
        // tick, and coins drained now can be scattered in this same call if the scatter interval
        // has also elapsed.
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
    #endregion

    private void CheckCoinAndDie()
    {
        List<Hero> lstHero = Singleton<BattleScene>.instance.lstHero;
        // Walked from the last index so that no hero is skipped if ExitBattle leads to a hero
        // being removed from lstHero.
        for (int i = lstHero.Count - 1; i > -1; i--)
        {
            Hero hero = lstHero[i];
            if (hero.isDie)
            {
                continue;
            }

            if(hero.unitAttr.coin <= 0)
            {
                hero.ExitBattle();
            }
        }
    }

    // 贫民区流失
    private void UpdateCoinLost()
    {
        // Interval check on the frame-sync clock; the timestamp moves to now rather than forward
        // by one interval, so a late tick does not trigger catch-up drains.
        if (FrameSyncSys.time - m_nLastCoinReviveLostTime >= m_nCoinReviveLostTime)
        {
            m_nLastCoinReviveLostTime = FrameSyncSys.time;

            List<Hero> lstHero = Singleton<BattleScene>.instance.lstHero;
            for (int i = 0; i < lstHero.Count; i++)
            {
                Hero hero = lstHero[i];
                if (hero.isDie)
                {
                    continue;
                }

                // 在贫民区
                if(hero.reviveAreaId > 0)
                {
                    // The table amount is capped at the hero's balance, so coin never goes
                    // negative, and every coin taken is added to m_nLostCount, the pool that
                    // GenerateCoinInScene later scatters. E.g. lost_coin 20 taken from a balance
                    // of 250 leaves 230 and adds 20 to the pool.
                    int currencyLostCount = GetReviveAreaCoinLostCount(hero.unitAttr.coin);
                    if(hero.unitAttr.coin < currencyLostCount)
                    {
                        currencyLostCount = hero.unitAttr.coin;
                    }
                    hero.unitAttr.coin -= currencyLostCount;
                    m_nLostCount += currencyLostCount;
                }
            }
        }
    }

    /// <summary>
    /// Returns lost_coin of the first ResCoinLost row whose half-open range [min_coin, max_coin)
    /// contains coin; if no row matches, the whole balance is returned. E.g. rows [0,100)-&gt;5 and
    /// [100,500)-&gt;20 give 20 for a coin of 250 and 600 for a coin of 600.
    /// </summary>
    private int GetReviveAreaCoinLostCount(int coin)
    {
        List<ResTable.ResCoinLost> lstLost = DataReader<ResTable.ResCoinLost>.DataList;
        int retCount = coin;
        for (int i = 0; i < lstLost.Count; i++)
        {
            ResTable.ResCoinLost resLost = lstLost[i];
            if (coin >= resLost.min_coin && coin < resLost.max_coin)
            {
                retCount = resLost.lost_coin;
                break;
            }
        }
        return retCount;
    }

    // 战斗区获得
    private void UpdateCoinBattle()
    {
        if (FrameSyncSys.time - m_nLastCoinBattleGetTime >= m_nCoinOutReviveGetTime)
        {
            m_nLastCoinBattleGetTime = FrameSyncSys.time;

            bool isBalance = false;

            List<Hero> lstHero = Singleton<BattleScene>.instance.lstHero;
            if (m_nLostCount > 0)
            {
                int allAreaMaxCanGetCount = 0;
                int areaHaveHeroCount = 0;
                
                for (int i = 0; i < lstHero.Count; i++)
                {
                    Hero hero = lstHero[i];
                    if(hero.isDie)
                    {
                        continue;
                    }
                    if (hero.battleAreaId > 0)
                    {
                        allAreaMaxCanGetCount += m_nCoinBattleGetCount;
                        areaHaveHeroCount++;
                    }
                }

                int handOutCount = m_nCoinBattleGetCount;

                isBalance = true;
                if (allAreaMaxCanGetCount >= m_nLostCount)
                {
                    if (areaHaveHeroCount > 0)
                    {
                        handOutCount = m_nLostCount / areaHaveHeroCount;
                    }
                    
                    isBalance = false;
                }

                for (int i = lstHero.Count - 1; i > -1; i--)
                {
                    Hero hero = lstHero[i];
                    if (hero.isDie)
                    {
                        continue;
                    }
                    if (m_nLostCount <= 0)
                    {
                        break;
                    }

                    if (hero.battleAreaId > 0)
                    {
                        int count = handOutCount;
                        int countConfirmed = m_nLostCount < count ? m_nLostCount : count;

                        hero.unitAttr.coin += countConfirmed;
                        m_nLostCount -= countConfirmed;
                    }
                }
            }

            // 如果还有剩余平均在外部产出区分配
            if(m_nLostCount > 0 && isBalance)
            {
                int allAreaMaxCanGetCount = 0;
                int areaHaveHeroCount = 0;

                for (int i = 0; i < lstHero.Count; i++)
                {
                    Hero hero = lstHero[i];
                    if (hero.isDie)
                    {
                        continue;
                    }
                    if (hero.battleAreaId < 1 && hero.reviveAreaId < 1)
                    {
                        allAreaMaxCanGetCount += m_nCoinOutBattleGetCount;
                        areaHaveHeroCount++;
                    }
                }
                
                int handOutCount = m_nCoinOutBattleGetCount;
                if (allAreaMaxCanGetCount >= m_nLostCount && areaHaveHeroCount > 0)
                {
                    handOutCount = m_nLostCount / areaHaveHeroCount;
                }

                for (int i = lstHero.Count - 1; i > -1; i--)
                {
                    Hero hero = lstHero[i];
                    if (hero.isDie)
                    {
                        continue;
                    }
                    if (m_nLostCount <= 0)
                    {
                        break;
                    }

                    if (hero.battleAreaId < 1 && hero.reviveAreaId < 1)
                    {
                        int count = handOutCount;
                        int countConfirmed = m_nLostCount < count ? m_nLostCount : count;

                        hero.unitAttr.coin += countConfirmed;
                        m_nLostCount -= countConfirmed;
                    }
                }
            }
        }
    }

    // 爆炸金币
    private void GenerateCoinInScene()
    {
        // The timestamp is reset before the empty-pool check, so a tick with nothing to scatter
        // still starts a new full interval.
        if(FrameSyncSys.time - m_nLastCoinBattleGetTime >= m_nCoinOutReviveGetTime)
        {
            m_nLastCoinBattleGetTime = FrameSyncSys.time;

            if (m_nLostCount <= 0)
            {
                return;
            }

            // Big foods come from the session's big_food_id and each is worth that food's coin
            // value; the remainder uses small_food_id.
            ResSession resSession = DataReader<ResTable.ResSession>.Get(BattleInfo.sessionId);
            ResFood food = DataReader<ResFood>.Get(resSession.big_food_id);

            ExplodeCoin(m_nLostCount, resSession.big_food_id, resSession.small_food_id, food.coin);

            m_nLostCount = 0;
        }
    }

    /// <summary>
    /// Splits totalCoin into totalCoin / foodCoin foods worth foodCoin each, each placed at a
    /// random point in an independently chosen battle area, plus one leaveFoodId food carrying the
    /// remainder. E.g. 230 coins with foodCoin 50 make four 50-coin foods and one 30-coin food.
    /// With foodCoin 0 or less, the whole 230 goes into the single remainder food. Nothing is
    /// created when the scene has no battle area.
    /// </summary>
    private void ExplodeCoin(int totalCoin, int foodId, int leaveFoodId, int foodCoin)
    {
        int count = foodCoin > 0 ? totalCoin / foodCoin : 0;

        List<BattleArea> lstBattleArea = Singleton<BattleScene>.instance.lstBattleArea;
        if (lstBattleArea.Count <= 0)
        {
            return;
        }

        // 散落食物
        if(foodCoin > 0)
        {
            for (int i = 0; i < count; i++)
            {
                int areaIdx = PvpTool.Random(lstBattleArea.Count);

                SVector3 pos = PvpTool.RandomInSRect(lstBattleArea[areaIdx].rect);

                Food food = Singleton<BattleScene>.instance.CreateFood(PvpTool.GenerateFoodId(), foodId, pos);
                food.ChangeCoin(foodCoin);

                Singleton<BattleScene>.instance.OnAddItem(food);
            }
        }

        int leaveCoinCount = totalCoin;
        if(foodCoin > 0)
        {
            leaveCoinCount = totalCoin % foodCoin;
        }

        // 余下的金币
        if (leaveCoinCount > 0)
        {
            int areaIdx = PvpTool.Random(lstBattleArea.Count);

            SVector3 pos = PvpTool.RandomInSRect(lstBattleArea[areaIdx].rect);

            Food food = Singleton<BattleScene>.instance.CreateFood(PvpTool.GenerateFoodId(), leaveFoodId, pos);
            food.ChangeCoin(leaveCoinCount);

            Singleton<BattleScene>.instance.OnAddItem(food);
        }
    }

    private void OnUnitDieBeforeDataReset(int eventId, object args)
    {
        DamageInfo info = (DamageInfo)args;
        // A non-Hero defence yields null and is skipped by the null check.
        Hero hero = info.defence as Hero;
        if(hero == null)
        {
            return;
        }

        // Each of the three active skills gives up half of its total experience, rounded down by
        // integer division (7 becomes 3). That amount is first scattered as energy foods and then
        // subtracted through ReduceExp.
        Skill skill1 = hero.unitAttack.GetActiveSkillByIdx(0);
        Skill skill2 = hero.unitAttack.GetActiveSkillByIdx(1);
        Skill skill3 = hero.unitAttack.GetActiveSkillByIdx(2);
        
        int skill1ExpHalf = skill1.totalExp / 2;
        int skill2ExpHalf = skill2.totalExp / 2;
        int skill3ExpHalf = skill3.totalExp / 2;

        ExplodeEnergy(hero, skill1ExpHalf, hero.resInfo.energy1_food_id, DataReader<ResFood>.Get(hero.resInfo.energy1_food_id).energy1);
        ExplodeEnergy(hero, skill2ExpHalf, hero.resInfo.energy2_food_id, DataReader<ResFood>.Get(hero.resInfo.energy2_food_id).energy2);
        ExplodeEnergy(hero, skill3ExpHalf, hero.resInfo.energy3_food_id, DataReader<ResFood>.Get(hero.resInfo.energy3_food_id).energy3);

        skill1.ReduceExp(skill1ExpHalf);
        skill2.ReduceExp(skill2ExpHalf);
        skill3.ReduceExp(skill3ExpHalf);
        // 金币掉落
        // coinLossRate万分比
        int coinLoss = hero.unitAttr.coinLossRate * hero.unitAttr.coin / 10000;
        // coinLossRate is in ten-thousandths, and the result is raised to coinLossMin and then
        // capped at the balance. E.g. a rate of 2000 on 300 coins gives 60; with coinLossMin 100
        // the loss becomes 100; a hero holding 80 loses all 80.
        coinLoss = coinLoss < hero.unitAttr.coinLossMin ? hero.unitAttr.coinLossMin : coinLoss;
        if(coinLoss > hero.unitAttr.coin)
        {
            coinLoss = hero.unitAttr.coin;
        }
        int coinExiestEnd = hero.unitAttr.coin - coinLoss;
        hero.unitAttr.coin = coinExiestEnd;

        // The lost coins go to the attacker when there is one; otherwise they are only taken from
        // the dying hero.
        if(info.attack != null)
        {
            info.attack.unitAttr.coin += coinLoss;
        }
    }

    /// <summary>
    /// Turns totalEnergy into totalEnergy / foodEnergy foods, rounding half up: 25 with foodEnergy
    /// 10 gives 2, plus one more because the remainder 5 reaches half of 10, so 3. Unlike
    /// ExplodeCoin, it picks one battle area once and puts every food there, and the foods carry
    /// only what their resource defines. A zero foodEnergy returns before dividing.
    /// </summary>
    private void ExplodeEnergy(Hero hero, int totalEnergy, int foodId, int foodEnergy)
    {
        if(foodEnergy == 0)
        {
            return;
        }

        int radius = 8000 * hero.radius / 1000;

        int count = totalEnergy / foodEnergy;
        if(foodEnergy == 0)
        {
            return;
        }

        if (totalEnergy % foodEnergy >= foodEnergy/2)
        {
            count += 1;
        }

        List<BattleArea> lstBattleArea = Singleton<BattleScene>.instance.lstBattleArea;
        if (lstBattleArea.Count <= 0)
        {
            return;
        }

        int areaIdx = PvpTool.Random(lstBattleArea.Count);
        for (int i = 0; i < count; i++)
        {
            SVector3 pos = PvpTool.RandomInSRect(lstBattleArea[areaIdx].rect);

            Food food = Singleton<BattleScene>.instance.CreateFood(PvpTool.GenerateFoodId(), foodId, pos);

            Singleton<BattleScene>.instance.OnAddItem(food);
        }
    }
}
