/*
 * Checks the integer fixed-point maths, where a unit vector has length 1000 and angles are whole
 * degrees. It covers normalising, signed angles, CPhysics overlap tests between circles, sectors,
 * segments and rectangles, and path finding and area parsing on the shipped Scene1 grid. It also
 * checks that SFraction keeps its sign. LoadScene1 reads the A* data file from the assets folder
 * again for each test that needs a map.
 */
using System.Collections.Generic;
using System.IO;
using Xunit;

public class MathTests
{
    private static Map LoadScene1()
    {
        Map cMap = new Map();
        cMap.LoadMapFile(File.ReadAllBytes(Path.Combine(TestEnv.AssetsDir, "AssetBundles/config/MapConfig/Scene1_AStarData.txt")));
        return cMap;
    }

    [Fact]
    public void NormalizeKeepsLength1000AndZeroStaysZero()
    {
        SVector3 v = new SVector3(123, -77, 999);
        v.Normalize();
        // Cast to long so that squaring components near 1000 cannot overflow int. The range of 999
        // to 1001 allows for integer rounding.
        Assert.InRange(CMath.Sqrt((long)v.x * v.x + (long)v.y * v.y + (long)v.z * v.z), 999, 1001);
        SVector3 w = new SVector3(3, 500, 4);
        w.NormalizeXz();
        // The xz part (3, 4) has length 5, so it scales to (600, 800) with y set to 0.
        Assert.Equal(new SVector3(600, 0, 800), w);
        // magnitudeXz ignores y: sqrt(3000² + 4000²) = 5000.
        Assert.Equal(5000, new SVector3(3000, 7, -4000).magnitudeXz);
        // A zero vector, or one with only a y part for the xz form, normalises to zero.
        Assert.Equal(SVector3.zero, SVector3.zero.normalized);
        Assert.Equal(SVector3.zero, new SVector3(0, 9, 0).normalizedXz);
    }

    [Fact]
    public void SignedAngleTurnsTheWayAngleAxisDoes()
    {
        SVector3 right = new SVector3(1000, 0, 0);
        // Turning from +z to +x about up is +90, and the reverse turn is -90.
        Assert.Equal(90, SVector3.SignedAngle(SVector3.forward, right, SVector3.up));
        Assert.Equal(-90, SVector3.SignedAngle(right, SVector3.forward, SVector3.up));
        SVector3 to = new SVector3(-500, 0, -866);
        int nAngle = SVector3.SignedAngle(SVector3.forward, to, SVector3.up);
        // (-500, -866) is 150 degrees from +z toward -x, which gives a negative sign.
        Assert.Equal(-150, nAngle);
        // Rotating forward by the returned angle lands on the same integer vector, so the angle
        // and the rotation round the same way.
        Assert.Equal(to, SQuaternion.AngleAxis(nAngle, SVector3.up) * SVector3.forward);
    }

    [Fact]
    public void ShapesHitAndMiss()
    {
        SVector3 o = SVector3.zero, f = SVector3.forward;
        // A distance of 1500 equals the sum of the radii, 1000 + 500, and counts as a hit; 1501
        // misses.
        Assert.True(CPhysics.CheckCircleAndCircle(o, 1000, new SVector3(1500, 0, 0), 500));
        Assert.False(CPhysics.CheckCircleAndCircle(o, 1000, new SVector3(1501, 0, 0), 500));
        // (600, 800) lies exactly 1000 from the centre and counts as inside; at z 801 it is
        // outside.
        Assert.True(CPhysics.CheckCicleAndPos(o, 1000, new SVector3(600, 0, 800)));
        Assert.False(CPhysics.CheckCicleAndPos(o, 1000, new SVector3(600, 0, 801)));
        // sector 90 degrees wide facing +z: inside, touching an edge, beside it
        Assert.True(CPhysics.CheckCircleAndSector(new SVector3(700, 0, 1000), 100, o, f, 2000, 90));
        // (1100, 1000) is about 71 beyond the edge x = z, which is less than its radius of 200, so
        // it touches.
        Assert.True(CPhysics.CheckCircleAndSector(new SVector3(1100, 0, 1000), 200, o, f, 2000, 90));
        // (1500, 1000) is about 354 from the edge, which is more than its radius of 100.
        Assert.False(CPhysics.CheckCircleAndSector(new SVector3(1500, 0, 1000), 100, o, f, 2000, 90));
        SVector3 line = new SVector3(0, 0, 3000);
        // The segment runs from the origin to z 3000; (400, 2000) lies 400 from it, within the
        // radius of 500.
        Assert.True(CPhysics.CheckCicleAndLine(o, ref line, new SVector3(400, 0, 2000), 500));
        // (400, 3400) is past the segment's end, about 566 from (0, 0, 3000), which is more than
        // 500.
        Assert.False(CPhysics.CheckCicleAndLine(o, ref line, new SVector3(400, 0, 3400), 500));
        // rectangle 1000 wide and 4000 long around the origin, turned to face +x
        SVector3 x = new SVector3(1000, 0, 0);
        // The half-width is 500 and the half-length 2000 along x. The circle at x 2200 with radius
        // 300 reaches back to x 1900.
        Assert.True(CPhysics.CheckRectangleAndCircle(o, x, 500, 2000, new SVector3(2200, 0, 0), 300));
        // z 900 minus 300 is 600, beyond the half-width of 500.
        Assert.False(CPhysics.CheckRectangleAndCircle(o, x, 500, 2000, new SVector3(0, 0, 900), 300));
        Assert.True(CPhysics.CheckRectangleAndPos(o, x, 500, 2000, new SVector3(-1900, 0, 400)));
        Assert.False(CPhysics.CheckRectangleAndPos(o, x, 500, 2000, new SVector3(0, 0, 600)));
    }

    [Fact]
    public void PathGoesAroundTheWallOfTheShippedMap()
    {
        Map cMap = LoadScene1();
        PathFinding cPathFind = new PathFinding(cMap);
        SVector3 sTarget = new SVector3(0, 0, 5000);
        List<SVector3> lstPath = new List<SVector3>();
        Assert.True(cPathFind.CalculatePath(new Soldier(), sTarget, lstPath, 0, 255));
        Assert.Equal(SVector3.zero, lstPath[0]);
        Assert.Equal(sTarget, lstPath[lstPath.Count - 1]);
        Assert.True(lstPath.Count > 2);
        // Each leg of the path must be walkable in a straight line, so GetReachablePosition leaves
        // every next point where it is.
        for (int i = 1; i < lstPath.Count; ++i)
        {
            SVector3 sTo = lstPath[i];
            cPathFind.GetReachablePosition(lstPath[i - 1], ref sTo, true, null, 255);
            Assert.Equal(lstPath[i], sTo);
        }
        // the straight line stops at the wall, and a point in the wall is moved to ground
        cPathFind.GetReachablePosition(SVector3.zero, ref sTarget, true, null);
        Assert.InRange(sTarget.z, 1500, 1999);
        SVector3 sInWall = new SVector3(0, 0, 2500);
        Assert.False(cMap.IsReachable(sInWall, null));
        // SamplePosition moves a point inside the wall onto reachable ground within a radius of
        // 3000.
        cPathFind.SamplePosition(ref sInWall, 3000);
        Assert.True(cMap.IsReachable(sInWall, null));
        // A position outside the grid has no cell and gives null.
        Assert.Null(cMap.GetCellByWorldPos(new SVector3(-6100, 0, 0)));
    }

    [Fact]
    public void ShippedMapHasTheAreasTheBattleNeeds()
    {
        Map cMap = LoadScene1();
        // ParseArea fills the area lists of the shared BattleScene.instance, which the checks
        // below read.
        cMap.ParseArea();
        BattleScene cScene = BattleScene.instance;
        Assert.NotNull(cScene.GetBornArea(0));
        Assert.NotNull(cScene.GetBornArea(1));
        Assert.True(cScene.lstBattleArea.Count > 0);
        ReviveArea cRevive = cScene.lstReviveArea[cScene.lstReviveArea.Count - 1];
        MapRevivePoint cPoint = cMap.mLstRevivePoint[0];
        // The first revive point must lie inside the last revive area. The rect's y bounds hold
        // world z.
        Assert.InRange(cPoint.x, cRevive.rect.xMin, cRevive.rect.xMax);
        Assert.InRange(cPoint.z, cRevive.rect.yMin, cRevive.rect.yMax);
        Assert.True(cMap.GetCellByWorldPos(new SVector3(-3250, 0, -2500)).mGrassId >= 2);
    }

    [Fact]
    public void NegativeFractionKeepsItsSign()
    {
        // -2/4 is reduced to a denominator of 2, stays negative, and compares below 1/2.
        SFraction a = new SFraction(-2, 4);
        Assert.True(a < 0);
        Assert.False(a > 0);
        Assert.True(a < new SFraction(1, 2));
        Assert.Equal(2, a.below);
    }
}
