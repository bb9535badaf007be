/// <summary>
/// 碰撞检测 on the XZ plane with integer maths; y is ignored. Touching counts as a hit.
/// </summary>
public static class CPhysics
{
    /// <summary>
    /// Nothing is cached between battles: every test works from its arguments alone.
    /// </summary>
    public static void Init()
    {
    }

    public static void Clear()
    {
    }

    public static bool CheckCircleAndCircle(SVector3 sCenter1, int nRadius1, SVector3 sCenter2, int nRadius2)
    {
        long lDis = (long)nRadius1 + nRadius2;
        return (sCenter1 - sCenter2).sqrMagnitudeXz <= lDis * lDis;
    }

    public static bool CheckCicleAndPos(SVector3 sCenter, int nRadius, SVector3 sPos)
    {
        return (sPos - sCenter).sqrMagnitudeXz <= (long)nRadius * nRadius;
    }

    /// <summary>
    /// Segment from sStart to sStart + sOffset against a circle.
    /// </summary>
    public static bool CheckCicleAndLine(SVector3 sStart, ref SVector3 sOffset, SVector3 sCenter, int nRadius)
    {
        SVector3 v = sCenter - sStart;
        long lLenSqr = sOffset.sqrMagnitudeXz;
        long lProj = (long)v.x * sOffset.x + (long)v.z * sOffset.z;
        if (lLenSqr == 0 || lProj <= 0)
        {
            return CheckCicleAndPos(sStart, nRadius, sCenter);
        }
        if (lProj >= lLenSqr)
        {
            return CheckCicleAndPos(sStart + sOffset, nRadius, sCenter);
        }
        // distance to the line = |v x offset| / |offset|
        long lCross = (long)v.x * sOffset.z - (long)v.z * sOffset.x;
        return (lCross < 0 ? -lCross : lCross) <= (long)nRadius * CMath.Sqrt(lLenSqr);
    }

    /// <summary>
    /// Sector at sCenter facing sDir, radius nSectorRadius, nAngle degrees wide in all (half on
    /// each side of sDir).
    /// </summary>
    public static bool CheckCircleAndSector(SVector3 sCircle, int nCircleRadius, SVector3 sCenter, SVector3 sDir, int nSectorRadius, int nAngle)
    {
        if (!CheckCircleAndCircle(sCircle, nCircleRadius, sCenter, nSectorRadius))
        {
            return false;
        }
        SVector3 v = sCircle - sCenter;
        v.y = 0;
        sDir.y = 0;
        if (nAngle >= 360 || CheckCicleAndPos(sCenter, nCircleRadius, sCircle) || SVector3.Angle(sDir, v) * 2 <= nAngle)
        {
            return true;
        }
        // otherwise the circle must cross one of the two edges
        for (int nSide = -1; nSide <= 1; nSide += 2)
        {
            SVector3 sEdge = SQuaternion.AngleAxis(nSide * nAngle / 2, SVector3.up) * sDir.normalizedXz * nSectorRadius / 1000;
            if (CheckCicleAndLine(sCenter, ref sEdge, sCircle, nCircleRadius))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Rectangle centred on sCenter: nHalfWidth across sDir, nHalfLength along it.
    /// </summary>
    public static bool CheckRectangleAndCircle(SVector3 sCenter, SVector3 sDir, int nHalfWidth, int nHalfLength, SVector3 sCircle, int nRadius)
    {
        long lAcross, lAlong;
        ToRect(sCenter, sDir, sCircle, out lAcross, out lAlong);
        long lDx = lAcross > nHalfWidth ? lAcross - nHalfWidth : 0;
        long lDz = lAlong > nHalfLength ? lAlong - nHalfLength : 0;
        return lDx * lDx + lDz * lDz <= (long)nRadius * nRadius;
    }

    public static bool CheckRectangleAndPos(SVector3 sCenter, SVector3 sDir, int nHalfWidth, int nHalfLength, SVector3 sPos)
    {
        long lAcross, lAlong;
        ToRect(sCenter, sDir, sPos, out lAcross, out lAlong);
        return lAcross <= nHalfWidth && lAlong <= nHalfLength;
    }

    // absolute distances of sPos from the rectangle's centre, across and along sDir
    private static void ToRect(SVector3 sCenter, SVector3 sDir, SVector3 sPos, out long lAcross, out long lAlong)
    {
        SVector3 d = sDir.normalizedXz;
        SVector3 v = sPos - sCenter;
        lAlong = ((long)v.x * d.x + (long)v.z * d.z) / 1000;
        lAcross = ((long)v.x * d.z - (long)v.z * d.x) / 1000;
        lAlong = lAlong < 0 ? -lAlong : lAlong;
        lAcross = lAcross < 0 ? -lAcross : lAcross;
    }
}
