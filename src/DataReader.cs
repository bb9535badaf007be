/*
 * Caches, for each row type T, the list deserialised from the table bytes that
 * CResourceSys.LoadTable returns for typeof(T).Name. It also builds an index keyed by the string
 * form of each row's public id field. DataList and Get both trigger the load on first use.
 */
using System.Collections.Generic;
using System.Reflection;

/// <summary>
/// Rows of one config table (table/&lt;row type&gt;.xml), loaded on first use and keyed by the
/// row's id field. A missing key gives null.
/// </summary>
public static class DataReader<T> where T : class
{
    /// <summary>
    /// Null until a load succeeds, so it also serves as the loaded flag.
    /// </summary>
    private static List<T> m_lstData;
    private static Dictionary<string, T> m_dicData;

    public static List<T> DataList
    {
        get
        {
            Load();
            return m_lstData ?? new List<T>();
        }
    }

    public static T Get(int id)
    {
        return Get(id.ToString());
    }

    public static T Get(string key)
    {
        Load();
        T data;
        m_dicData.TryGetValue(key, out data);
        return data;
    }

    private static void Load()
    {
        if (m_lstData != null)
        {
            return;
        }
        byte[] arrData = CResourceSys.instance.LoadTable(typeof(T).Name);
        if (arrData == null)
        {
            // 表还没解压时不缓存，下次再读
            CUility.LogError("找不到配置表:" + typeof(T).Name);
            // An empty index lets Get return null without needing a dictionary.
            m_dicData = new Dictionary<string, T>();
            return;
        }
        List<T> lstData = (List<T>)CUility.DeSerializerObjectFromBuff(arrData, typeof(List<T>));
        Dictionary<string, T> dicData = new Dictionary<string, T>();
        // Only a public instance field named id is found. Without one the index stays empty and
        // Get always gives null, while DataList still holds every row.
        FieldInfo cKeyField = typeof(T).GetField("id");
        if (cKeyField != null)
        {
            for (int i = 0; i < lstData.Count; i++)
            {
                // When rows share an id, the later row wins.
                dicData[cKeyField.GetValue(lstData[i]).ToString()] = lstData[i];
            }
        }
        m_dicData = dicData;
        m_lstData = lstData;
    }
}
