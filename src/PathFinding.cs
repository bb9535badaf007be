using System.Collections.Generic;

/// <summary>
/// 寻路 on the map's grid: A* over cells that Cell.Walkable(mask, self) lets through, eight
/// neighbours without cutting corners, integer costs (10 straight, 14 diagonal) and ties broken
/// by cell index, so every client finds the same path.
/// </summary>
public class PathFinding
{
    // walk-mask bits: the map's static block, and other units' barriers
    public const byte GRID_WALK = 1;

    public const byte GRID_UNIT = 2;

    private static readonly int[] s_arrDRow = new int[] { -1, 1, 0, 0, -1, -1, 1, 1 };

    private static readonly int[] s_arrDCol = new int[] { 0, 0, -1, 1, -1, 1, -1, 1 };

    private Map m_cMap;

    public PathFinding(Map cMap)
    {
        m_cMap = cMap;
    }

    /// <summary>
    /// Leaves a walkable point as it is; otherwise moves it to the centre of the nearest walkable
    /// cell within nRange. False when there is none (the point is left unchanged).
    /// </summary>
    public bool SamplePosition(ref SVector3 sPos, int nRange, Unit self = null, byte mask = 255)
    {
        Cell cCell = m_cMap.GetCellByWorldPos(sPos);
        if (cCell != null && cCell.Walkable(mask, self))
        {
            return true;
        }
        SVector3 sMapPos = m_cMap.GetMapPos(sPos);
        int nRow = sMapPos.x / 1000, nCol = sMapPos.y / 1000, nCells = nRange / m_cMap.cellSize + 1;
        Cell cBest = null;
        long lBest = (long)nRange * nRange;
        for (int i = System.Math.Max(nRow - nCells, 0); i <= System.Math.Min(nRow + nCells, m_cMap.rowCount - 1); ++i)
        {
            for (int j = System.Math.Max(nCol - nCells, 0); j <= System.Math.Min(nCol + nCells, m_cMap.columnCount - 1); ++j)
            {
                Cell cTemp = m_cMap[i, j];
                long lDis = (cTemp.centerPos - sPos).sqrMagnitudeXz;
                if (lDis <= lBest && (cBest == null || lDis < lBest) && cTemp.Walkable(mask, self))
                {
                    cBest = cTemp;
                    lBest = lDis;
                }
            }
        }
        if (cBest == null)
        {
            return false;
        }
        sPos = cBest.centerPos;
        return true;
    }

    /// <summary>
    /// Walks the straight line from sFrom to sTo and cuts sTo back to the last point before the
    /// first cell that is off the map or blocked for mask. bFlag is true for walking moves and
    /// false for dashes; both are cut the same way.
    /// </summary>
    public void GetReachablePosition(SVector3 sFrom, ref SVector3 sTo, bool bFlag, Unit self, byte mask = GRID_WALK)
    {
        SVector3 sLast;
        if (!LineWalkable(sFrom, sTo, self, mask, out sLast))
        {
            sTo = sLast;
        }
    }

    /// <summary>
    /// Fills lstPath with the unit's own position, the turning points and sTarget. False when the
    /// target cell is off the map or blocked for mask, or no way leads there. nFlag is 0 in every
    /// caller.
    /// </summary>
    public bool CalculatePath(Unit cUnit, SVector3 sTarget, List<SVector3> lstPath, int nFlag, byte mask)
    {
        lstPath.Clear();
        Cell cStart = m_cMap.GetCellByWorldPos(cUnit.curPosition);
        Cell cEnd = m_cMap.GetCellByWorldPos(sTarget);
        if (cStart == null || cEnd == null || !cEnd.Walkable(mask, cUnit))
        {
            return false;
        }
        int nCols = m_cMap.columnCount, nCount = m_cMap.rowCount * nCols;
        int nStart = cStart.rowIndex * nCols + cStart.columnIndex, nEnd = cEnd.rowIndex * nCols + cEnd.columnIndex;
        int[] arrCost = new int[nCount];
        int[] arrParent = new int[nCount];
        bool[] arrClosed = new bool[nCount];
        for (int i = 0; i < nCount; ++i)
        {
            arrCost[i] = int.MaxValue;
        }
        SortedSet<long> setOpen = new SortedSet<long>();
        arrCost[nStart] = 0;
        arrParent[nStart] = -1;
        setOpen.Add(nStart);
        while (setOpen.Count > 0 && !arrClosed[nEnd])
        {
            long lMin = setOpen.Min;
            setOpen.Remove(lMin);
            int nCur = (int)(lMin & 0xFFFFFFFF);
            if (arrClosed[nCur])
            {
                continue;
            }
            arrClosed[nCur] = true;
            int nRow = nCur / nCols, nCol = nCur % nCols;
            for (int k = 0; k < 8; ++k)
            {
                int nR = nRow + s_arrDRow[k], nC = nCol + s_arrDCol[k];
                Cell cNext = m_cMap[nR, nC];
                if (cNext == null || arrClosed[nR * nCols + nC] || !cNext.Walkable(mask, cUnit))
                {
                    continue;
                }
                // a diagonal step needs both cells beside it free
                if (k >= 4 && (!m_cMap[nRow, nC].Walkable(mask, cUnit) || !m_cMap[nR, nCol].Walkable(mask, cUnit)))
                {
                    continue;
                }
                int nNext = nR * nCols + nC, nCost = arrCost[nCur] + (k >= 4 ? 14 : 10);
                if (nCost < arrCost[nNext])
                {
                    arrCost[nNext] = nCost;
                    arrParent[nNext] = nCur;
                    int nDr = System.Math.Abs(nR - cEnd.rowIndex), nDc = System.Math.Abs(nC - cEnd.columnIndex);
                    long lF = nCost + 10 * System.Math.Max(nDr, nDc) + 4 * System.Math.Min(nDr, nDc);
                    setOpen.Add((lF << 32) | (uint)nNext);
                }
            }
        }
        if (!arrClosed[nEnd])
        {
            return false;
        }
        List<int> lstCell = new List<int>();
        for (int n = arrParent[nEnd]; n >= 0 && n != nStart; n = arrParent[n])
        {
            lstCell.Add(n);
        }
        lstCell.Reverse();
        // keeps a cell centre only where the straight line from the last kept point is blocked
        SVector3 sAnchor = cUnit.curPosition, sLast;
        lstPath.Add(sAnchor);
        for (int i = 0; i < lstCell.Count; ++i)
        {
            SVector3 sNext = i + 1 < lstCell.Count ? CellPos(lstCell[i + 1]) : sTarget;
            if (!LineWalkable(sAnchor, sNext, cUnit, mask, out sLast))
            {
                sAnchor = CellPos(lstCell[i]);
                lstPath.Add(sAnchor);
            }
        }
        lstPath.Add(sTarget);
        return true;
    }

    private SVector3 CellPos(int nIndex)
    {
        return m_cMap[nIndex / m_cMap.columnCount, nIndex % m_cMap.columnCount].centerPos;
    }

    // steps of a quarter cell from sFrom to sTo; sLast is the last point before a blocked one
    private bool LineWalkable(SVector3 sFrom, SVector3 sTo, Unit self, byte mask, out SVector3 sLast)
    {
        SVector3 sDelta = sTo - sFrom;
        int nSteps = sDelta.magnitudeXz / System.Math.Max(m_cMap.cellSize / 4, 1) + 1;
        sLast = sFrom;
        for (int i = 1; i <= nSteps; ++i)
        {
            SVector3 sPos = new SVector3(sFrom.x + (int)((long)sDelta.x * i / nSteps),
                sFrom.y + (int)((long)sDelta.y * i / nSteps), sFrom.z + (int)((long)sDelta.z * i / nSteps));
            Cell cCell = m_cMap.GetCellByWorldPos(sPos);
            if (cCell == null || !cCell.Walkable(mask, self))
            {
                return false;
            }
            sLast = sPos;
        }
        return true;
    }
}
