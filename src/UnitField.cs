/*
 * Rebuilds, on each Update, lists of the living, targetable units of the blue, red and neutral
 * camps that lie within a fixed range of the owner on the XZ plane. Each such unit goes into the
 * all list and into either the own-side list or the enemy list. The lists are cleared before each
 * rebuild, so they reflect only the last Update.
 */
using System.Collections.Generic;

public class UnitField
{
    /// <summary>
    /// A squared range compared against squared XZ distance, equal to a distance of 20000 units.
    /// </summary>
    public const long FIELD_DISTANCE_SQR = 400000000;
    private Unit m_cOwner;

	//为了要功能 这个不得不遍历所有单位筛选出来
    public List<Unit> mLstEnemyUnit = new List<Unit>();
    public List<Unit> mLstOurUnit = new List<Unit>();
    public List<Unit> mLstAllUnit = new List<Unit>();
    public void Init(Unit cOwner)
    {
        mLstEnemyUnit.Clear();
        mLstOurUnit.Clear();
        mLstAllUnit.Clear();
        m_cOwner = cOwner;
    }
    public void Clear()
    {
        mLstEnemyUnit.Clear();
        mLstOurUnit.Clear();
        mLstAllUnit.Clear();

        m_cOwner = null;
    }
    public void Reset()
    {
        mLstEnemyUnit.Clear();
        mLstOurUnit.Clear();
        mLstAllUnit.Clear();
    }

    public void Update()
    {
        mLstEnemyUnit.Clear();
        mLstOurUnit.Clear();
        mLstAllUnit.Clear();
        BattleCamp cBattleCamp = Singleton<BattleScene>.instance.GetBattleCamp(ECamp.EBlue);
        CheckCampUnit(cBattleCamp);
        cBattleCamp = Singleton<BattleScene>.instance.GetBattleCamp(ECamp.ERed);
        CheckCampUnit(cBattleCamp);
        cBattleCamp = Singleton<BattleScene>.instance.GetBattleCamp(ECamp.ENeutral);
        CheckCampUnit(cBattleCamp);
    }
    private void CheckCampUnit(BattleCamp cBattleCamp)
    {
        if (cBattleCamp == null)
        {
            return;
        }
        Dictionary<uint, Unit> dicUnit = cBattleCamp.mDicAllUnit;
        foreach (KeyValuePair<uint, Unit> item in dicUnit)
        {
            Unit cUnit = item.Value;
            if (cUnit.isDie == true)
            {
                continue;
            }
            if (cUnit.unitBuff.CheckActionState(EUnitState.NoUnitTarget))
            {
                continue;
            }
            if ((cUnit.curPosition - m_cOwner.curPosition).sqrMagnitudeXz <= FIELD_DISTANCE_SQR)
            {
                // Own side means the same camp and the same team with the owner in a team, or the
                // owner itself; a same-camp unit while the owner has no team counts as an enemy.
                if ((m_cOwner.camp == cUnit.camp && m_cOwner.hasTeam && cUnit.teamId == m_cOwner.teamId) || cUnit.id == m_cOwner.id)
                {
                    mLstOurUnit.Add(cUnit);
                }
                else
                {
                    mLstEnemyUnit.Add(cUnit);
                }
                mLstAllUnit.Add(cUnit);
            }
        }
    }


}
