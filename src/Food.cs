/*
 * An item whose prefab, coin value and radius are loaded from the food table entry for its
 * resource id before InitComponent runs. ChangeCoin later overwrites the coin value.
 */
using UnityEngine;

public class Food : Item
{
    protected ResTable.ResFood m_resInfo;
    public ResTable.ResFood resInfo { get { return m_resInfo; } }

    private int m_nCoin;
    public int coin { get { return m_nCoin; } }

    public override void Init(uint unId, int resId, EItemType eItemType, SVector3 sPos)
    {
        base.Init(unId, resId, eItemType, sPos);

        m_resInfo = DataReader<ResTable.ResFood>.Get(resId);
        m_strPrefab = m_resInfo.prefab_name;
        m_nCoin = m_resInfo.coin;
        m_nRadius = m_resInfo.radius;

        InitComponent();
    }

    public void ChangeCoin(int coin)
    {
        m_nCoin = coin;
    }
}
