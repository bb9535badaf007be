/*
 * Reads named constants from the ResConst table and caches the parsed list of default player ids.
 * A missing key logs an error and yields 0 or an empty string.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameConst : Singleton<GameConst>
{
    private List<int> m_lstDefaultPlayer;

    public int GetIntConst(string key)
    {
        var res = GetConstRes(key);
        if (res == null)
        {
            return 0;
        }

        return res.p_int;
    }

    public string GetStringConst(string key)
    {
        var res = GetConstRes(key);
        if (res == null)
        {
            return string.Empty;
        }

        return res.p_string;
    }

    public ResTable.ResConst GetConstRes(string key)
    {
        var res = DataReader<ResTable.ResConst>.Get(key);
        if (res == null)
        {
            CUility.LogError("找不到key为:" + key + "的常量配置");
        }

        return res;
    }

    public List<int> GetDefaultPlayerIds()
    {
        // Parsed once from a comma-separated value, and the same list instance is returned on
        // every later call.
        if (m_lstDefaultPlayer == null)
        {
            string str = GetStringConst("default_player_id");
            int[] ints = CUility.ParseArrayToInt(str, ',');
            m_lstDefaultPlayer = new List<int>(ints);
        }

        return m_lstDefaultPlayer;
    }
}
