/*
 * Keeps the scene stocked with food and lets heroes pick it up. Enter fills the scene with a
 * weighted mix of food types and records their ids. Whenever one of those recorded foods is
 * removed, a new food of the same type spawns at a random position, so the stock stays constant.
 * Update checks each living hero against every item and applies, reports and removes any item
 * within reach.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class CoreGamingItem : IGamingSysComponent
{
    /// <summary>
    /// Ids of foods spawned by GenerateFood; only these are replaced on removal, so foods created
    /// elsewhere, such as coin or energy drops, are not respawned.
    /// </summary>
    private List<uint> m_lstFood = new List<uint>();

    #region 接口
    public void Enter()
    {
        m_lstFood.Clear();

        Singleton<EventSys>.instance.AddEvent(EEventType.OnItemRemove, OnItemRemove);

        InitFoods();
    }

    public void EnterFinish()
    {
    }

    public void Update(int deltaTime)
    {
        List<Hero> lstHero = Singleton<BattleScene>.instance.lstHero;
        List<Item> lstFood = Singleton<BattleScene>.instance.GetAllItems();

        int heroCount = lstHero.Count;
        for (int i = heroCount - 1; i > -1; i--)
        {
            Hero hero = lstHero[i];
            if (hero.isDie)
            {
                continue;
            }

            int adorRadius = hero.resInfo.adsorb_radius;
            for (int j = lstFood.Count - 1; j > -1; j--)
            {
                Item item = lstFood[j];
                int allRadius = adorRadius + item.radius;
                // Comparing the squared XZ distance against the squared sum of radii avoids a
                // square root; e.g. adsorb 500 and item radius 100 reach when the squared distance
                // is under 360000.
                if ((hero.curPosition - item.curPosition).sqrMagnitudeXz < allRadius * allRadius)
                {
                    // Rewards are applied first, then OnUnitHitItem is dispatched with hero and
                    // item, which BaseGamingStatistics reads as an array, and only then is the
                    // item removed from the scene.
                    OnHitFood(hero, item);

                    hero.HitItem(lstFood[j]);
                    Singleton<EventSys>.instance.DispatchByParam(EEventType.OnUnitHitItem, hero, lstFood[j]);
                    Singleton<BattleScene>.instance.RemoveItem(lstFood[j]);
                }
            }
        }
    }

    public void Exit()
    {
        m_lstFood.Clear();

        Singleton<EventSys>.instance.RemoveEvent(EEventType.OnItemRemove, OnItemRemove);
    }

    public void ExitFinish()
    {
    }
    #endregion

    private void OnItemRemove(int eventId, System.Object args)
    {
        Item food = (Item)args;
        if(m_lstFood.Remove(food.id))
        {
            GenerateFood(food.resId);
        }
    }

    private void InitFoods()
    {
        int foodCount = Singleton<GameConst>.instance.GetIntConst("food_max_count");
        string strFoodsId = Singleton<GameConst>.instance.GetStringConst("food_ids");
        string strWeight = Singleton<GameConst>.instance.GetStringConst("food_weights");

        int []foodsId = CUility.ParseArrayToInt(strFoodsId, new char[] { ',' });
        int []weight = CUility.ParseArrayToInt(strWeight, new char[] { ':' });

        int weightSum = 0;
        for(int i=0; i< weight.Length; ++i)
        {
            weightSum += weight[i];
        }

        // foodsId and weight are paired by index, so weight needs at least as many entries as
        // foodsId. Counts round down: food_max_count 100 with weights 1:1:1 spawns 33 of each, 99
        // in all.
        for(int i=0; i< foodsId.Length; ++i)
        {
            int maxCount = weight[i] * foodCount / weightSum;
            for(int j=0; j<maxCount; ++j)
            {
                GenerateFood(foodsId[i]);
            }
        }
    }

    private void GenerateFood(int resId)
    {
        Food food = Singleton<BattleScene>.instance.CreateFood(PvpTool.GenerateFoodId(), resId, PvpTool.RandomItemPosition());
        Singleton<BattleScene>.instance.OnAddItem(food);

        m_lstFood.Add(food.id);
    }

    private void OnHitFood(Hero hero, Item item)
    {
        Food foodService = (Food)item;

        hero.unitAttack.AddSkillExp(foodService.resInfo.energy1,
                                foodService.resInfo.energy2,
                                foodService.resInfo.energy3);

        for (int i = 0; i < foodService.resInfo.buff_ids.Count; ++i)
        {
            hero.unitBuff.Add(PvpTool.GenerateBuffId(), foodService.resInfo.buff_ids[i]);
        }

        if(foodService.coin > 0)
        {
            hero.unitAttr.coin += foodService.coin;
        }
    }
}
