/*
 * Applies coin-based level bonuses to a Hero. Init keeps the ResCoinLevel rows for the hero's type
 * sorted by level and subscribes to coin changes. Each change picks a level from the coin and,
 * when the level id differs, swaps the old attack and hp-limit bonus for the new one and replaces
 * the level buffs. Clear removes what was applied, and Reset also unsubscribes and drops the
 * owner.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class HeroLevelUp {
    private Hero m_cOwner;

    /// <summary>
    /// Bonus currently added to attackBase and hpLmtBase, kept so it can be subtracted before the
    /// next one is added.
    /// </summary>
    private int m_nChangeAtk;
    private int m_nChangeHPLmt;

    /// <summary>
    /// Runtime ids of the buffs granted by the current level.
    /// </summary>
    private List<int> m_lstLevelBuffIds = new List<int>();
    private List<ResTable.ResCoinLevel> m_lstResLevel = new List<ResTable.ResCoinLevel>();

    public void Init(Hero owner) {
        m_cOwner = owner;
        m_lstResLevel.Clear();
        m_lstLevelBuffIds.Clear();
        InitResLevel();
        m_cOwner.unitAttr.OnCoinChange += OnCoinChange;
        m_nChangeAtk = 0;
        m_nChangeHPLmt = 0;
    }

    private void InitResLevel() {
        int type = m_cOwner.resInfo.type;
        List<ResTable.ResCoinLevel> lstRes = DataReader<ResTable.ResCoinLevel>.DataList;
        for (int i = 0; i != lstRes.Count; ++i) {
            if (type == lstRes[i].type) {
                m_lstResLevel.Add(lstRes[i]);
            }
        }
        m_lstResLevel.Sort(Sort);
    }

    private int Sort(ResTable.ResCoinLevel a, ResTable.ResCoinLevel b) {
        return a.level - b.level;
    }

    /// <summary>
    /// Coin changes only reapply on a new level id; UpdateLevel forces it because InitAttr has just
    /// reset the base stats.
    /// </summary>
    private void OnCoinChange(int oldValue, int newValue) {
        UpdateCoinAttr(false);
    }

    public void UpdateLevel() {
        UpdateCoinAttr(true);
    }
    
    protected void UpdateCoinAttr(bool immediately) {
        UnitAttr cUnitAttr = m_cOwner.unitAttr;
        int coin = cUnitAttr.coin;
        ResTable.ResCoinLevel newLevel = GetResCoinLevel(coin);
        if (newLevel != null)
        {
            if (immediately || cUnitAttr.coinLevelID != newLevel.id)
            {
                int newLevelID = newLevel.id;
                cUnitAttr.coinLevelID = newLevel.id;
                int atkValue = newLevel.atk;
                int hpValue = newLevel.hp;
                int hpLmt = cUnitAttr.hpLmt;


				
                // Swaps by delta, e.g. attackBase 110 holding a bonus of 20 becomes 110-20+30 =
                // 120 for a new bonus of 30.
                cUnitAttr.attackBase = cUnitAttr.attackBase - m_nChangeAtk + atkValue;
                m_nChangeAtk = atkValue;
                cUnitAttr.hpLmtBase = cUnitAttr.hpLmtBase - m_nChangeHPLmt + hpValue;
                m_nChangeHPLmt = hpValue;
                // Hp rises by any increase of the limit, e.g. limit 1000 to 1200 takes hp 600 to
                // 800; it is then clamped to the limit and kept at least 1.
                int hpChange = cUnitAttr.hpLmt - hpLmt;
                int hpCurrent = cUnitAttr.hp;
                if (hpChange > 0) {
                    hpCurrent += hpChange;
                }
                if (hpCurrent > cUnitAttr.hpLmt) {
                    hpCurrent = cUnitAttr.hpLmt;
                }
                if (hpCurrent <= 0) {
                    hpCurrent = 1;
                }
                cUnitAttr.hp = hpCurrent;

                for (int i = 0; i < m_lstLevelBuffIds.Count; ++i) {
                    m_cOwner.unitBuff.Remove(m_lstLevelBuffIds[i]);
                }
                m_lstLevelBuffIds.Clear();
                for (int i = 0; i < newLevel.buffs.Count; ++i)
                {
                    int resId = newLevel.buffs[i];
                    int id = PvpTool.GenerateBuffId();
                    m_lstLevelBuffIds.Add(id);
                    m_cOwner.unitBuff.Add(id, resId);
                }
            }
        }
    }

    /// <summary>
    /// Scans from the highest level for the first whose up_coin the coin reaches and returns the
    /// level after it. With up_coin 100, 300 and 600, coin 50 gives the first level, 150 the
    /// second, and 700 stays on the last. An empty list returns null.
    /// </summary>
    private ResTable.ResCoinLevel GetResCoinLevel(int coin)
    {
        List<ResTable.ResCoinLevel> lstLevel = m_lstResLevel;
        ResTable.ResCoinLevel retLevel = null;
        if (lstLevel.Count > 0)
        {
            retLevel = lstLevel[0];
        }
        for (int i = lstLevel.Count-1; i > -1; --i)
        {
            if (coin >= lstLevel[i].up_coin)
            {
				if (i + 1 < lstLevel.Count) {
					retLevel = lstLevel [i + 1];
				} else {
					retLevel = lstLevel [i];
				}
                break;
            }
        }
        return retLevel;
    }

    public void Clear() {
        for (int i = 0; i < m_lstLevelBuffIds.Count; ++i) {
            m_cOwner.unitBuff.Remove(m_lstLevelBuffIds[i]);
        }
        m_lstLevelBuffIds.Clear();
        m_nChangeAtk = 0;
        m_nChangeHPLmt = 0;
    }

    public void Reset() {
        Clear();
        m_lstResLevel.Clear();
        if (m_cOwner != null) {
            m_cOwner.unitAttr.OnCoinChange -= OnCoinChange;
            m_cOwner = null;
        }
    }
}
