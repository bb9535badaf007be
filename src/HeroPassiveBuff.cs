/*
 * Keeps a Hero's passive buff table ids so they can come off on death and go back on revive.
 * ClearBuffs removes them from the unit but keeps the list and sets the flag ReaddBuffs requires;
 * Clear also empties the list.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class HeroPassiveBuff{
    private Hero m_cOwner;
    //缓存被动buff数据
    private List<int> m_lstIds;
    //被清除后不会更改缓存数据
    private bool m_bClear;

    public HeroPassiveBuff() {
    }

    public void Init(Hero owner) {
        m_cOwner = owner;
        m_lstIds = new List<int>();
        m_bClear = false;
    }

    public void AddBuff(int resBuffId) {
        // Duplicates are logged and ignored; a dead owner only records the id, applied at the next
        // ReaddBuffs.
        if (m_lstIds.IndexOf(resBuffId)>-1) {
            CUility.LogError("英雄resId="+m_cOwner.resId+"已存在被动buff:"+ resBuffId+",不能重复添加");
            return;
        }
        m_lstIds.Add(resBuffId);
        if (!m_cOwner.isDie) {
            int id = PvpTool.GenerateBuffId();
            m_cOwner.unitBuff.Add(id, resBuffId);
        }
    }
    
    public void RemoveBuff(int resBuffId) {
        // Only ids that were in the list are removed from the unit.
        bool isRemove = m_lstIds.Remove(resBuffId);
        if (isRemove) {
            m_cOwner.unitBuff.RemoveByResId(resBuffId);
        }
    }

    public void ClearBuffs() {
        for (int i = 0; i < m_lstIds.Count; ++i) {
            m_cOwner.unitBuff.RemoveByResId(m_lstIds[i]);
        }
        m_bClear = true;
    }

    public void ReaddBuffs() {
        if (m_bClear) {
            m_bClear = false;
            for (int i = 0; i < m_lstIds.Count; ++i) {
                int id = PvpTool.GenerateBuffId();
                m_cOwner.unitBuff.Add(id, m_lstIds[i]);
            }
        } else {
            CUility.LogError("英雄resId=" + m_cOwner.resId + "被动buff必须先清除，才能重新创建");
        }
    }

    public void Clear() {
        ClearBuffs();
        m_lstIds.Clear();
    }
}
