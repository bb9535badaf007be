/*
 * Loads GameConfig as XML, preferring a saved copy over the one in Resources, and loads assets
 * from bundles under the cache root. Bundles and assets are both cached by bundle name. A load
 * without a callback returns the asset at once. A load with a callback is queued, and it only
 * moves forward while Update is called: Update starts up to MAX_ASYN_LOAD_COUNT requests and calls
 * back as each one finishes. Once GenManifestBundle succeeds, only bundle names listed in the
 * manifest can load; before that, any bundle file that exists is loaded. LoadTable and
 * LoadBuffFromFile hand out bytes through curData, which every call overwrites.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// Game config and asset loading from the bundles unpacked under the cache root. A resource
/// (type, name) lives in the bundle "&lt;type folder&gt;/&lt;name lower-cased, no extension&gt;" whose
/// single entry is the asset; loaded assets are cached by bundle name until unloaded.
/// </summary>
public class CResourceSys : Singleton<CResourceSys>
{
    /// <summary>
    /// Path under Resources for the shipped config, read only when no saved config file exists.
    /// </summary>
    public const string GAMECONFIG_PATH = "GameConfig/GameConfig";
    /// <summary>
    /// Cap on requests started at the same time; further requests wait in m_queWaitRequest until
    /// Update sees a running one finish.
    /// </summary>
    public const int MAX_ASYN_LOAD_COUNT = 200;
    // 清单包：与缓存目录同名，一行一个包名
    private const string MANIFEST_BUNDLE = "AndroidAssets";
    /// <summary>
    /// Asset inside the manifest bundle, read as a TextAsset with one bundle name per line.
    /// </summary>
    private const string MANIFEST_ASSET = "AssetBundleManifest";

    private GameConfig m_cGameConfig;
    /// <summary>
    /// Shared output of LoadTable and LoadBuffFromFile: the latest call's bytes, or null when that
    /// call found nothing.
    /// </summary>
    private byte[] m_arrCurData;
    /// <summary>
    /// Always equal to the number of entries in m_lstRequest; only Update changes it, once for each
    /// request added or removed.
    /// </summary>
    private int m_nCurrentAsynLoadCount = 0;
    /// <summary>
    /// Null until GenManifestBundle succeeds; while it is null, GetBundle only checks that the
    /// bundle file exists.
    /// </summary>
    private HashSet<string> m_hashBundle;
    /// <summary>
    /// Bundles stay open here until UnLoadAllAsset, so an asset dropped by UnloadAsset can be
    /// loaded again from the open bundle.
    /// </summary>
    private Dictionary<string, AssetBundle> m_dicBundle = new Dictionary<string, AssetBundle>();
    private Dictionary<string, UnityEngine.Object> m_dicAsset = new Dictionary<string, UnityEngine.Object>();
    /// <summary>
    /// Requests whose LoadAssetAsync has started. m_queWaitRequest holds those not started yet,
    /// whose mRequest is still null.
    /// </summary>
    private List<RequestInfo> m_lstRequest = new List<RequestInfo>();
    private Queue<RequestInfo> m_queWaitRequest = new Queue<RequestInfo>();

    public GameConfig gameConfig
    {
        get { return m_cGameConfig; }
    }

    public byte[] curData
    {
        get { return m_arrCurData; }
    }

    public int currentAsynLoadCount
    {
        get { return m_nCurrentAsynLoadCount; }
    }

    public static string GetCacheRoot()
    {
        // Ends in '/' so that bundle names such as "table/skill" can be appended directly.
        return Application.persistentDataPath + "/AndroidAssets/";
    }

    private static string GetGameConfigSavePath()
    {
        return Application.persistentDataPath + "/GameConfig";
    }

    /// <summary>
    /// Reads the saved config if one exists, else the one shipped in Resources.
    /// </summary>
    public void Init()
    {
        // A config written by SaveGameConfig wins over the shipped one on every later Init.
        if (File.Exists(GetGameConfigSavePath()))
        {
            m_cGameConfig = (GameConfig)CUility.DeSerializerObject(GetGameConfigSavePath(), typeof(GameConfig));
        }
        else
        {
            TextAsset cText = Resources.Load<TextAsset>(GAMECONFIG_PATH);
            InitGameConfig(cText.bytes);
        }
    }

    public void InitGameConfig(byte[] bytes)
    {
        m_cGameConfig = (GameConfig)CUility.DeSerializerObjectFromBuff(bytes, typeof(GameConfig));
    }

    public void SaveGameConfig()
    {
        CUility.SerializerObject(GetGameConfigSavePath(), m_cGameConfig);
    }

    public void GenManifestBundle()
    {
        string strPath = GetCacheRoot() + MANIFEST_BUNDLE;
        AssetBundle cBundle = File.Exists(strPath) ? AssetBundle.LoadFromFile(strPath) : null;
        if (cBundle == null)
        {
            CUility.LogError("找不到资源清单:" + strPath);
            return;
        }
        TextAsset cText = cBundle.LoadAsset(MANIFEST_ASSET) as TextAsset;
        // Both CR and LF split lines and empty entries are dropped, so CRLF files and blank lines
        // add no names. The set compares case-sensitively and GetBundleName lower-cases its
        // result, so only lower-case lines can ever match.
        m_hashBundle = new HashSet<string>(cText.text.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries));
        // Unload(true) frees the manifest bundle and its text once the names have been copied into
        // the set.
        cBundle.Unload(true);
    }

    private static string GetBundleName(EResType eType, string pkgFileName)
    {
        string strName = pkgFileName;
        int nDot = strName.LastIndexOf('.');
        // Strips the extension only when the last dot comes after the last '/': "AI/Boss.txt"
        // becomes "AI/Boss", but "Hero/a.b/Model" stays whole. When there is no '/', the test is
        // against -1, so any dot counts.
        if (nDot > strName.LastIndexOf('/'))
        {
            strName = strName.Substring(0, nDot);
        }
        // The enum name loses its first character, so EResType.EConfig with "AI/Boss.txt" gives
        // "config/ai/boss".
        return (eType.ToString().Substring(1) + "/" + strName).ToLowerInvariant();
    }

    private AssetBundle GetBundle(string strBundleName)
    {
        AssetBundle cBundle;
        // A cached bundle is returned without checking the manifest again.
        if (m_dicBundle.TryGetValue(strBundleName, out cBundle))
        {
            return cBundle;
        }
        string strPath = GetCacheRoot() + strBundleName;
        // A name missing from the manifest, or a file missing from disk, is logged and gives null.
        if ((m_hashBundle != null && !m_hashBundle.Contains(strBundleName)) || !File.Exists(strPath))
        {
            CUility.LogError("资源不存在:" + strBundleName);
            return null;
        }
        cBundle = AssetBundle.LoadFromFile(strPath);
        // A failed LoadFromFile is not cached, so the next request reads the file again.
        if (cBundle != null)
        {
            m_dicBundle.Add(strBundleName, cBundle);
        }
        return cBundle;
    }

    /// <summary>
    /// Without a callback the asset is loaded at once and returned. With one, the load is queued,
    /// at most MAX_ASYN_LOAD_COUNT run at a time, the callback gets the asset from Update and this
    /// returns null (or the cached asset, after calling back with it).
    /// </summary>
    public UnityEngine.Object Load(EResType eType, string pkgFileName, Action<UnityEngine.Object> onLoaded = null)
    {
        string strBundleName = GetBundleName(eType, pkgFileName);
        UnityEngine.Object cObj;
        // A cached asset is returned at once even when a callback is given; in that case the
        // callback runs before Load returns.
        if (m_dicAsset.TryGetValue(strBundleName, out cObj))
        {
            if (onLoaded != null)
            {
                onLoaded(cObj);
            }
            return cObj;
        }
        AssetBundle cBundle = GetBundle(strBundleName);
        if (cBundle == null)
        {
            if (onLoaded != null)
            {
                // Callers of the async form get null here, synchronously, when the bundle cannot
                // be found.
                onLoaded(null);
            }
            return null;
        }
        // Only the first asset name is used, since each bundle holds its one asset.
        string strAssetName = cBundle.GetAllAssetNames()[0];
        if (onLoaded == null)
        {
            return CacheAsset(eType, pkgFileName, strBundleName, cBundle.LoadAsset(strAssetName));
        }

        RequestInfo cInfo = new RequestInfo();
        cInfo.mFunAsynCallback = onLoaded;
        cInfo.mResType = eType;
        cInfo.mAssetName = pkgFileName;
        cInfo.mPath = strBundleName;
        cInfo.mAssetBundle = cBundle;
        cInfo.mRequest = null;
        m_queWaitRequest.Enqueue(cInfo);
        // The asset arrives later through onLoaded, called from Update, and never through this
        // return value.
        return null;
    }

    private UnityEngine.Object CacheAsset(EResType eType, string pkgFileName, string strBundleName, UnityEngine.Object cObj)
    {
        UnityEngine.Object cCached;
        // Two queued requests for the same bundle can both finish. The second one gets the
        // instance the first one cached, so Dictionary.Add never sees a duplicate key.
        if (m_dicAsset.TryGetValue(strBundleName, out cCached))
        {
            return cCached;
        }
        // 行为树配置以文本存放，加载成外部行为树
        TextAsset cText = cObj as TextAsset;
        // The "AI/" test uses the name as passed, before lower-casing, so it is case-sensitive.
        if (eType == EResType.EConfig && cText != null && pkgFileName.StartsWith("AI/"))
        {
            cObj = BehaviorDesigner.Runtime.ExternalBehaviorTree.FromText(cText.text, pkgFileName);
        }
        // Null results are not cached, so a later Load tries again.
        if (cObj != null)
        {
            m_dicAsset.Add(strBundleName, cObj);
        }
        return cObj;
    }

    public void Update()
    {
        // Walks backwards so that RemoveAt does not shift entries still to be visited.
        for (int i = m_lstRequest.Count - 1; i >= 0; i--)
        {
            RequestInfo cInfo = m_lstRequest[i];
            if (!cInfo.mRequest.isDone)
            {
                continue;
            }
            m_lstRequest.RemoveAt(i);
            m_nCurrentAsynLoadCount--;
            // The request is removed and the count lowered before the callback runs, so the list
            // and the count already agree if the callback calls Load again.
            UnityEngine.Object cObj = CacheAsset(cInfo.mResType, cInfo.mAssetName, cInfo.mPath, cInfo.mRequest.asset);
            cInfo.mFunAsynCallback(cObj);
        }
        // Freed slots are refilled in the same call. For example, with 200 running and 3
        // finishing, up to 3 queued requests start.
        while (m_nCurrentAsynLoadCount < MAX_ASYN_LOAD_COUNT && m_queWaitRequest.Count > 0)
        {
            RequestInfo cInfo = m_queWaitRequest.Dequeue();
            cInfo.mRequest = cInfo.mAssetBundle.LoadAssetAsync(cInfo.mAssetBundle.GetAllAssetNames()[0]);
            m_lstRequest.Add(cInfo);
            m_nCurrentAsynLoadCount++;
        }
    }

    /// <summary>
    /// Bytes of the table asset table/&lt;filePath&gt;, kept in curData for Lua.
    /// </summary>
    public byte[] LoadTable(string filePath)
    {
        // A filePath such as "Skill" maps to the bundle "table/skill". A result that is not a
        // TextAsset also gives null.
        TextAsset cText = Load(EResType.ETable, filePath) as TextAsset;
        m_arrCurData = cText == null ? null : cText.bytes;
        return m_arrCurData;
    }

    public byte[] LoadBuffFromFile(string filePath)
    {
        m_arrCurData = File.Exists(filePath) ? File.ReadAllBytes(filePath) : null;
        return m_arrCurData;
    }

    public void UnloadAsset(UnityEngine.Object obj)
    {
        // Keys are collected first, because removing from a Dictionary while enumerating it
        // throws.
        List<string> lstKey = new List<string>();
        foreach (KeyValuePair<string, UnityEngine.Object> kvp in m_dicAsset)
        {
            // Only the cache entry is removed; the bundle stays loaded in m_dicBundle.
            if (kvp.Value == obj)
            {
                lstKey.Add(kvp.Key);
            }
        }
        for (int i = 0; i < lstKey.Count; i++)
        {
            m_dicAsset.Remove(lstKey[i]);
        }
    }

    public void UnLoadAllAsset()
    {
        foreach (AssetBundle cBundle in m_dicBundle.Values)
        {
            // Unload(true) also destroys objects already loaded from each bundle, including ones
            // that Load returned earlier.
            cBundle.Unload(true);
        }
        m_dicBundle.Clear();
        // Both caches are now empty, so the next Load opens its bundle from disk again.
        m_dicAsset.Clear();
    }
}
