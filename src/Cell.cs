/*
 * One grid cell of the path-finding map: a byte of static flag bits plus area ids, with blockers
 * added and removed at run time. Units are kept in a list, side barriers as a count, and every
 * other obstacle type sets the GRID_WALK bit. Walkable tests a mask against all three and ignores
 * the unit that is asking.
 */
using System.Collections.Generic;

/// <summary>
/// 地图格子. mFlagValue holds the map's static bits (PathFinding.GRID_WALK = blocked ground);
/// units and side barriers are added at run time. A walk mask picks what blocks: GRID_WALK the
/// static block, GRID_UNIT other units, SIDE side barriers.
/// </summary>
public class Cell
{
    public Cell(SVector3 sCenterPos, byte btFlag)
    {
        centerPos = sCenterPos;
        mFlagValue = btFlag;
    }

    public short rowIndex;

    public short columnIndex;

    public SVector3 centerPos;

    public byte mFlagValue;

    public byte mGrassId;

    public byte mReviveAreaId;

    public byte mBattleAreaId;

    public byte mBornAreaCampType;

    // 占据本格的单位
    public List<Unit> lstUnit = new List<Unit>();

    /// <summary>
    /// A count rather than a bit, so overlapping side barriers each add one and the cell stays
    /// blocked until every one of them is removed.
    /// </summary>
    private int m_nSideCount;

    // walk-mask bit of the side barriers
    private const byte SIDE = 4;

    public bool Walkable(byte mask, Unit self)
    {
        if ((mask & PathFinding.GRID_WALK) != 0 && (mFlagValue & PathFinding.GRID_WALK) != 0)
        {
            return false;
        }
        if ((mask & SIDE) != 0 && m_nSideCount > 0)
        {
            return false;
        }
        if ((mask & PathFinding.GRID_UNIT) != 0)
        {
            // The asking unit is skipped: with only itself in lstUnit the cell is walkable, and
            // with any other unit present it is not.
            for (int i = 0; i < lstUnit.Count; ++i)
            {
                if (lstUnit[i] != self)
                {
                    return false;
                }
            }
        }
        return true;
    }

    public void AddObstacle(ObstacleType eType, Unit cUnit)
    {
        if (eType == ObstacleType.UNIT)
        {
            lstUnit.Add(cUnit);
        }
        else if (eType == ObstacleType.DynamicObstacleSide)
        {
            m_nSideCount++;
        }
        else
        {
            // Uses the same GRID_WALK bit as the map's static block, so RemoveObstacle for these
            // types clears that bit no matter what set it.
            mFlagValue |= PathFinding.GRID_WALK;
        }
    }

    public void RemoveObstacle(ObstacleType eType, Unit cUnit)
    {
        if (eType == ObstacleType.UNIT)
        {
            lstUnit.Remove(cUnit);
        }
        else if (eType == ObstacleType.DynamicObstacleSide)
        {
            // Keeps the count from going below zero on a removal that had no matching add.
            if (m_nSideCount > 0)
            {
                m_nSideCount--;
            }
        }
        else
        {
            // ~ promotes the byte to int, so the result is cast back to byte inside unchecked.
            mFlagValue &= unchecked((byte)~PathFinding.GRID_WALK);
        }
    }

    public bool IsObstacle(ObstacleType eType)
    {
        if (eType == ObstacleType.UNIT)
        {
            return lstUnit.Count > 0;
        }
        if (eType == ObstacleType.DynamicObstacleSide)
        {
            return m_nSideCount > 0;
        }
        return (mFlagValue & PathFinding.GRID_WALK) != 0;
    }

    /// <summary>
    /// mFlagValue is left as it is, so GRID_WALK bits set through AddObstacle survive a Clear.
    /// </summary>
    public void Clear()
    {
        lstUnit.Clear();
        m_nSideCount = 0;
    }
}
