/*
 * Static helpers for a battle session. They provide a seeded random generator that counts its
 * draws, and increasing id counters for units, food, buffs, halos and teams. They also give random
 * positions snapped onto the navigable area, cycling spawn points, and a random nickname taken
 * from Lua. InitRandom must run before any draw and InitUnitId before ids are generated.
 * GetPvpToolState writes the counters and the draw count as one text line.
 */
using UnityEngine;
using LuaInterface;

using System;
using System.Text;
using System.Collections.Generic;

public class PvpTool {

    static System.Random rand;
    static uint startUnitId;
    static uint startFoodId;
    static int startBuffId;
    static int startTeamId;
    static int startHaloId;
    /// <summary>
    /// This is incremented by every draw through either Random overload, including the draws made
    /// inside the position helpers.
    /// </summary>
    public static int randomCount;

    /// <summary>
    /// This is the cursor into map.mLstRevivePoint; InitRandom resets it and
    /// GenerateUnitBronPosition advances and wraps it.
    /// </summary>
    static int m_nUnitBornIndex;

    /// <summary>
    /// 初始化随机数
    /// </summary>
    /// <param name="seed"></param>
    public static void InitRandom(int seed)
    {
        // With the same seed, the draws repeat exactly as long as the same Random calls happen in
        // the same order.
        rand = new System.Random(seed);
        randomCount = 0;

        m_nUnitBornIndex = 0;
    }

    static StringBuilder m_strBuilder = new StringBuilder();
    public static string GetPvpToolState()
    {
        // The shared builder is emptied and refilled on each call, so the returned string is a
        // fresh snapshot.
        m_strBuilder.Remove(0, m_strBuilder.Length);
        m_strBuilder.Append("startUnitId:");
        m_strBuilder.Append(startUnitId);
        m_strBuilder.Append(" startFoodId:");
        m_strBuilder.Append(startFoodId);
        m_strBuilder.Append(" startBuffId:");
        m_strBuilder.Append(startBuffId);
        m_strBuilder.Append(" startHaloId:");
        m_strBuilder.Append(startHaloId);
        m_strBuilder.Append(" startTeamId:");
        m_strBuilder.Append(startTeamId);
        m_strBuilder.Append(" randomCount:");
        m_strBuilder.Append(randomCount);
        m_strBuilder.AppendLine();
        return m_strBuilder.ToString();
    }

    /// <summary>
    /// 初始化角色id
    /// </summary>
    /// <param name="id"></param>
    public static void InitUnitId(uint id)
    {
        // Every counter is incremented before it is returned. With id 100, the first unit and the
        // first food both get 101, and the first team gets 1.
        startUnitId = id;
        startFoodId = id;

        startBuffId = (int)id;

        startTeamId = 0;

        startHaloId = (int)id;
    }

    /// <summary>
    /// 产生一个0~max的随机数
    /// </summary>
    /// <param name="max"></param>
    /// <returns></returns>
    public static int Random(int max)
    {
        ++randomCount;
        // System.Random.Next(max) returns a value in [0, max): a max of 0 gives 0 and a negative
        // max throws ArgumentOutOfRangeException.
        return rand.Next(max);
    }

    /// <summary>
    /// 产生一个min~max的随机数
    /// </summary>
    /// <param name="min"></param>
    /// <param name="max"></param>
    /// <returns></returns>
    public static int Random(int min, int max)
    {
        ++randomCount;
        // The upper bound is exclusive, so Random(0, 360) yields 0 to 359. Equal bounds return
        // min, and min greater than max throws.
        return rand.Next(min, max);
    }
    
    /// <summary>
    /// 获得2d随机坐标
    /// </summary>
    /// <param name="radius"></param>
    /// <param name="center"></param>
    /// <returns></returns>
    public static SVector3 RandomCircleXZ(SVector3 center, int radius)
    {
        int angle = Random(0, 360);
        // The radius is drawn uniformly rather than by area, so points gather toward the center. A
        // radius of 0 always returns the center's x and z.
        radius = Random(0, radius);
        int x = center.x + CMath.Cos(angle) * radius / 1000;
        int z = center.z + CMath.Sin(angle) * radius / 1000;
        // y is always 0, whatever center.y is.
        SVector3 vec = new SVector3(x, 0, z);
        return vec;
    }

    /// <summary>
    /// 获得一个随机向前量
    /// </summary>
    /// <returns></returns>
    public static SVector3 RandomForwardXZ()
    {
        int angle = Random(0, 360);
        int x = CMath.Cos(angle);
        int z = CMath.Sin(angle);
        SVector3 vec = new SVector3(x, 0, z);
        // The vector is built from the cosine and sine of a whole-degree angle and then
        // normalized.
        vec.Normalize();
        return vec;
    }

    /// <summary>
    /// 获得下个角色id
    /// </summary>
    /// <returns></returns>
    public static uint GenerateUnitId()
    {
        return ++startUnitId;
    }

    /// <summary>
    /// 获得下个食物id
    /// </summary>
    /// <returns></returns>
    public static uint GenerateFoodId()
    {
        return ++startFoodId;
    }

    /// <summary>
    /// 获得下个team的id
    /// </summary>
    /// <returns></returns>
    public static int GenerateTeamId()
    {
        return ++startTeamId;
    }
    /// <summary>
    /// 随机矩形中坐标
    /// </summary>
    /// <param name="rect"></param>
    /// <returns></returns>
    public static SVector3 RandomInSRect(SRect rect)
    {
        SVector3 resPos = SVector3.zero;
        int findTime = 0;
        // Up to five samples are tried. A sample is kept only if, after snapping, it lies strictly
        // inside the rectangle, so a point on the border is rejected.
        for (findTime = 0; findTime < 5; ++findTime)
        {
            resPos = new SVector3(Random(rect.xMin, rect.xMax), 0, Random(rect.yMin, rect.yMax));
            Singleton<BattleScene>.instance.pathFind.SamplePosition(ref resPos, 10000);

            if (resPos.x > rect.xMin && resPos.x < rect.xMax && resPos.z > rect.yMin && resPos.z < rect.yMax)
                break;
        }
        // findTime reaches 5 only when no attempt broke out of the loop. The center fallback is
        // not snapped.
        if (findTime >= 5)
        {
            resPos = new SVector3(rect.xCenter, 0, rect.yCenter);
        }
        return resPos;
    }
    /// <summary>
    /// 随机角色位置
    /// </summary>
    /// <returns></returns>
    public static SVector3 RandomUnitPosition()
    {
        ResTable.ResScene cData = Singleton<BattleScene>.instance.sceneData;
        int w = cData.width / 2;
        int h = cData.height / 2;
        // The scene is treated as centered on the origin. For example, width 1000 gives x in
        // [-500, 500).
        SVector3 pos = new SVector3(Random(-w, w), 0, Random(-h, h));
        Singleton<BattleScene>.instance.pathFind.SamplePosition(ref pos, 10000);
        return pos;
    }
    /// <summary>
    /// 获得角色出生位置
    /// </summary>
    /// <returns></returns>
    public static SVector3 GenerateUnitBronPosition()
    {
        if (Singleton<BattleScene>.instance.map.mLstRevivePoint.Count > 0)
        {
            // The spawn points are used in turn: with three points, calls return points 0, 1, 2, 0
            // and so on.
            MapRevivePoint point = Singleton<BattleScene>.instance.map.mLstRevivePoint[m_nUnitBornIndex];
            SVector3 resPos = new SVector3(point.x, 0, point.z);
            m_nUnitBornIndex++;
            m_nUnitBornIndex %= Singleton<BattleScene>.instance.map.mLstRevivePoint.Count;
            return resPos;
        }
        // A random position is used only when the map has no revive points.
        return RandomUnitPosition();
    }

    /// <summary>
    /// 随机道具位置
    /// </summary>
    /// <returns></returns>
    public static SVector3 RandomItemPosition()
    {
        // This draws and snaps the same way as RandomUnitPosition.
        ResTable.ResScene cData = Singleton<BattleScene>.instance.sceneData;
        int w = cData.width / 2;
        int h = cData.height / 2;
        SVector3 pos = new SVector3(Random(-w, w), 0, Random(-h, h));
        Singleton<BattleScene>.instance.pathFind.SamplePosition(ref pos, 10000);
        return pos;
    }

    public static int GenerateBuffId()
    {
        return ++startBuffId;
    }

    public static int GenerateHaloId()
    {
        return ++startHaloId;
    }

    /// <summary>
    /// 随机名字
    /// </summary>
    /// <returns></returns>
    public static string RandomNickName()
    {
        // The name comes from the Lua function NameMgr.RandomName; "Test" is returned when that
        // function is not found.
        LuaFunction cFun = Singleton<LuaManager>.instance.GetFunction("NameMgr.RandomName");
        if (cFun != null)
        {
            // BeginPCall, PCall, CheckString and EndPCall run in this order to call the function
            // and read back its string result.
            cFun.BeginPCall();
            cFun.PCall();
            string s = cFun.CheckString();
            cFun.EndPCall();
            return s;
        }
        return "Test";
    }

    /// <summary>
    /// Unlike RandomCircleXZ, this places the point on the XY plane at exactly the given radius,
    /// with z set to 0.
    /// </summary>
    public static Vector3 GetRandomCirclePos(Vector3 center, int radius)
    {
        int angle = Random(0, 360);
        float x = center.x + CMath.Cos(angle) * radius / 1000;
        float y = center.y + CMath.Sin(angle) * radius / 1000;
        Vector3 vec = new Vector3(x, y, 0);
        return vec;
    }
    
    static readonly int[] m_arr_number = { 1, -1 };
}
