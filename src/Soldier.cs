/*
 * A Unit subtype whose Init runs the shared Unit setup, then reads this soldier's resource row to
 * set its prefab name before building its components.
 */
using UnityEngine;

using CMessage;
using CProtocol;

public class Soldier : Unit
{
    private ResTable.ResSoldier m_resSoldier;

    #region Unity回调

    public Soldier()
    {
    }

    #endregion

    #region 公有方法

    /// <summary>
    /// 初始化单位
    /// </summary>
    public override void Init(uint unId, int nResId, EUnitType eUnitType, ECamp eCamp, SVector3 sPos, SVector3 sForward)
    {
        base.Init(unId, nResId, eUnitType, eCamp, sPos, sForward);

        // The same resource id given to the base Init keys the soldier table.
        m_resSoldier = DataReader<ResTable.ResSoldier>.Get(nResId);
        m_strPrefab = m_resSoldier.prefab_name;
        InitComponent();
    }

    #endregion

}
