/*
 * Keeps a field of food items stocked and lets heroes pick items up. Enter spawns food_max_count
 * foods split by configured weights and records the ids of the foods it spawned. When the scene
 * reports one of those removed, a replacement of the same resource id is spawned, so the
 * population holds steady. Each Update, every living hero collects any item within its adsorb
 * radius plus the item's radius on the XZ plane. Pickup applies skill energy, buffs and coins,
 * then removes the item from the scene.
 */
using UnityEngine;
using System.Collections.Generic;

public class MobaGamingItem : IGamingSysComponent
{
    private List<uint> m_lstFood = new List<uint>();

    public MobaGamingItem()
    {

    }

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
        List<Hero> heroList = Singleton<BattleScene>.instance.lstHero;
        List<Item> itemList = Singleton<BattleScene>.instance.GetAllItems();
        int heroCount = heroList.Count;

        for (int i = heroCount - 1; i > -1; i--)
        {
            Hero hero = heroList[i];

            if (hero.isDie)
            {
                continue;
            }

            int ar = hero.resInfo.adsorb_radius;

            for (int j = itemList.Count - 1; j > -1; j--)
            {
                Item item = itemList[j];

                int dis = ar + item.radius;

                // Squared XZ distances are compared to avoid a square root. Example: adsorb radius
                // 3 and item radius 2 give dis 5, so pickup needs a squared distance below 25
                // (strictly less).
                if ((hero.curPosition - item.curPosition).sqrMagnitudeXz < dis * dis)
                {
                    // OnHitFood hard-casts the item to Food, so every item reaching here is
                    // treated as food.
                    OnHitFood(hero, item);
                    hero.HitItem(itemList[j]);
                    Singleton<EventSys>.instance.DispatchByParam(EEventType.OnUnitHitItem, new object[] { hero, itemList[j] });
                    Singleton<BattleScene>.instance.RemoveItem(itemList[j]);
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

    private void OnItemRemove(int eventId, object args)
    {
        Item item = (Item)args;
        // Only foods this component spawned are in the list, so other items, such as coin drops
        // from MobaGamingCoin, are not replaced when removed.
        if (m_lstFood.Remove(item.id))
        {
            GenerateFood(item.resId);
        }
    }

    private void InitFoods()
    {
        int max = Singleton<GameConst>.instance.GetIntConst("food_max_count");
        string strIds = Singleton<GameConst>.instance.GetStringConst("food_ids");
        string strWeights = Singleton<GameConst>.instance.GetStringConst("food_weights");
        int[] ids = CUility.ParseArrayToInt(strIds, new char[] { ',' });
        // ids are split on ',' but weights on ':', and weights are matched to ids by position.
        // Example: max 100 with weights 1:3 gives 25 and 75; with 1:1:1 and max 10, integer
        // division gives 3 each, 9 in total.
        int[] weights = CUility.ParseArrayToInt(strWeights, new char[] { ':' });
        int totalWeigth = 0;
        for (int i = 0; i < weights.Length; i++)
        {
            totalWeigth = totalWeigth + weights[i];
        }
        for (int i = 0; i < ids.Length; i++)
        {
            int createCount = weights[i] * max / totalWeigth;
            for (int j = 0; j < createCount; j++)
            {
                GenerateFood(ids[i]);
            }
        }
    }

    private void GenerateFood(int resId)
    {
        List<BattleArea> areaList = Singleton<BattleScene>.instance.lstBattleArea;

        // Up to 10 random positions are tried, rejecting any strictly inside a battle-area rect
        // (rect y is compared with pos.z). If all 10 are rejected, the last candidate is used
        // anyway.
        int times = 10;
        SVector3 pos = SVector3.zero;
        for (int i = 0; i < times; i++)
        {
            pos = PvpTool.RandomItemPosition();

            bool invaild = false;
            for (int j = 0; j < areaList.Count; j++)
            {
                SRect rect = areaList[j].rect;
                if (pos.x > rect.xMin && pos.x < rect.xMax && pos.z > rect.yMin && pos.z < rect.yMax)
                {
                    invaild = true;
                    break;
                }
            }

            if (!invaild)
            {
                break;
            }
        }

        Food food = Singleton<BattleScene>.instance.CreateFood(PvpTool.GenerateFoodId(), resId, pos);
        Singleton<BattleScene>.instance.OnAddItem(food);
        m_lstFood.Add(food.id);
    }

    private void OnHitFood(Hero hero, Item item)
    {
        Food food = (Food)item;

        hero.unitAttack.AddSkillExp(food.resInfo.energy1, food.resInfo.energy2, food.resInfo.energy3);

        for (int i = 0; i < food.resInfo.buff_ids.Count; i++)
        {
            hero.unitBuff.Add(PvpTool.GenerateBuffId(), food.resInfo.buff_ids[i], null);
        }
        if (food.coin > 0)
        {
            hero.unitAttr.coin += food.coin;
        }
    }
}
