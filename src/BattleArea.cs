/*
 * Tracks which units are inside one battle area, identified by a byte id and bounded by a rect.
 * When a unit enters, it gets the buffs listed in the current scene data and an optional join
 * effect, and join events are dispatched. When it leaves, an optional leave effect plays, those
 * buffs are removed by resource id, and leave events are dispatched. The membership list makes a
 * repeated enter or leave do nothing, so each stay applies its buffs once.
 */
using ResTable;
using System.Collections.Generic;
using UnityEngine;

public class BattleArea
{
    byte m_btId;
    SRect m_sRect;
    /// <summary>
    /// Units currently inside the area. The Contains checks in UnitEnter and UnitLeave keep each
    /// unit in the list at most once.
    /// </summary>
    List<Unit> m_lstUnit = new List<Unit>();

    public BattleArea(byte btId)
    {
        m_btId = btId;
    }

    public byte id
    {
        get
        {
            return m_btId;
        }
    }

    public SRect rect
    {
        get
        {
            return m_sRect;
        }
    }

    public void SetRect(SRect rect)
    {
        m_sRect = rect;
    }

    public void UnitEnter(Unit cUnit)
    {
        if (m_lstUnit.Contains(cUnit))
        {
            return;
        }
        ResScene cScene = Singleton<BattleScene>.instance.sceneData;
        List<int> lstBuff = cScene.battle_area_buffIds;

        for (int i = 0; i < lstBuff.Count; ++i)
        {
            // Each buff gets a freshly generated instance id that is not kept. UnitLeave therefore
            // removes the buffs by their resource ids from the same scene list.
            cUnit.unitBuff.Add(PvpTool.GenerateBuffId(), lstBuff[i], null);
        }

        if (!string.IsNullOrEmpty(cScene.join_battle_area_effect))
        {
            Transform hangPoint = cUnit.unitView.unitHangPoint.GetTransform(cScene.join_battle_area_effect_hangpoint);
            Singleton<EffectManager>.instance.Create(cScene.join_battle_area_effect, true, hangPoint);
        }
        m_lstUnit.Add(cUnit);
        // The main hero also triggers its own event with no argument. The general event that
        // follows carries the unit and fires for every unit, including the main hero.
        if (Singleton<BattleScene>.instance.mainHero != null && cUnit.id == Singleton<BattleScene>.instance.mainHero.id)
        {
            Singleton<EventSys>.instance.Dispatch(EEventType.OnMainHeroJoinBattleArea, null);
        }
        Singleton<EventSys>.instance.Dispatch(EEventType.OnUnitJoinBattleArea, cUnit);

    }

    public void UnitLeave(Unit cUnit)
    {
        if (!m_lstUnit.Contains(cUnit))
        {
            return;
        }

        ResScene cScene = Singleton<BattleScene>.instance.sceneData;
        // A destroyed unit gets no leave effect, but its area buffs are still removed and both
        // leave events still fire.
        if (!cUnit.destroy)
        {
            if (!string.IsNullOrEmpty(cScene.leave_battle_area_effect))
            {
                Transform hangPoint = cUnit.unitView.unitHangPoint.GetTransform(cScene.leave_battle_area_effect_hangpoint);
                Singleton<EffectManager>.instance.Create(cScene.leave_battle_area_effect, true, hangPoint);
            }
        }
        for (int i = 0; i < cScene.battle_area_buffIds.Count; ++i)
        {
            cUnit.unitBuff.RemoveByResId(cScene.battle_area_buffIds[i]);
        }


        // The unit is taken out of the list before the events fire, so listeners already see it as
        // outside the area.
        m_lstUnit.Remove(cUnit);
        if (Singleton<BattleScene>.instance.mainHero != null && cUnit.id == Singleton<BattleScene>.instance.mainHero.id)
        {
            Singleton<EventSys>.instance.Dispatch(EEventType.OnMainHeroLeaveBattleArea, null);
        }
        Singleton<EventSys>.instance.Dispatch(EEventType.OnUnitLeaveBattleArea, cUnit);
    }
}
