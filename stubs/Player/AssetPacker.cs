// Stands in for the engine's asset bundle build and the install package: packs the plain sources
// under Assets/ into bundles (zip files named in their archive comment), gzip payloads and the
// MD5 list that UnPackStreamAssets and GameUpdateSys read.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Text;

public static class AssetPacker
{
    private const string MANIFEST_BUNDLE = "AndroidAssets";
    private static readonly DateTimeOffset s_sFixedTime = new DateTimeOffset(2018, 1, 1, 0, 0, 0, TimeSpan.Zero);

    /// <summary>
    /// Writes strStreamingAssetsDir/AndroidAssetsMD5Config.xml and AndroidAssetsCompress/&lt;bundle&gt;.
    /// </summary>
    public static void Pack(string strAssetsDir, string strStreamingAssetsDir)
    {
        List<MD5Info> lstMD5 = WritePayloads(BuildBundles(strAssetsDir), Path.Combine(strStreamingAssetsDir, "AndroidAssetsCompress"));
        CUility.SerializerObject(Path.Combine(strStreamingAssetsDir, "AndroidAssetsMD5Config.xml"), lstMD5);
    }

    /// <summary>
    /// Writes the update-server layout: Android_v&lt;major&gt;/GameConfig/GameConfig.xml, MD5Config.xml
    /// and AndroidAssets/&lt;bundle&gt;, the version taken from Assets/Resources/GameConfig.
    /// </summary>
    public static void PackServer(string strAssetsDir, string strServerRoot)
    {
        GameConfig cConfig = (GameConfig)CUility.DeSerializerObject(Path.Combine(strAssetsDir, "Resources/GameConfig/GameConfig.xml"), typeof(GameConfig));
        cConfig.mNeedUnPack = false;
        string strRoot = Path.Combine(strServerRoot, "Android_v" + cConfig.mMajorVersion);
        List<MD5Info> lstMD5 = WritePayloads(BuildBundles(strAssetsDir), Path.Combine(strRoot, "AndroidAssets"));
        CUility.SerializerObject(Path.Combine(strRoot, "MD5Config.xml"), lstMD5);
        CUility.SerializerObject(Path.Combine(strRoot, "GameConfig/GameConfig.xml"), cConfig);
    }

    private static List<MD5Info> WritePayloads(SortedDictionary<string, byte[]> dicBundle, string strOutDir)
    {
        List<MD5Info> lstMD5 = new List<MD5Info>();
        foreach (KeyValuePair<string, byte[]> kvp in dicBundle)
        {
            string strPath = Path.Combine(strOutDir, kvp.Key);
            Directory.CreateDirectory(Path.GetDirectoryName(strPath));
            File.WriteAllBytes(strPath, GzipHelper.GzipCompress(kvp.Value));
            MD5Info cInfo = new MD5Info();
            cInfo.strPath = "StreamingAssets/AndroidAssets/" + kvp.Key;
            cInfo.strMD5 = Convert.ToHexStringLower(MD5.HashData(kvp.Value));
            lstMD5.Add(cInfo);
        }
        return lstMD5;
    }

    /// <summary>
    /// Bundle name -> zip bytes. Under Assets/AssetBundles a folder named *_b is one bundle of all
    /// files beneath it; any other file is a bundle of its own named by its path, lower-cased, without
    /// extension. Assets/Lua/*.lua go to lua/lua, Assets/Lua/a/b/*.lua to lua/lua_a_b. The
    /// manifest bundle lists every bundle name.
    /// </summary>
    public static SortedDictionary<string, byte[]> BuildBundles(string strAssetsDir)
    {
        SortedDictionary<string, SortedDictionary<string, string>> dicSource = new SortedDictionary<string, SortedDictionary<string, string>>(StringComparer.Ordinal);
        string strBundleRoot = Path.Combine(strAssetsDir, "AssetBundles");
        if (Directory.Exists(strBundleRoot))
        {
            CollectBundleDir(dicSource, strBundleRoot, strBundleRoot);
        }
        string strLuaRoot = Path.Combine(strAssetsDir, "Lua");
        if (Directory.Exists(strLuaRoot))
        {
            foreach (string strFile in Directory.GetFiles(strLuaRoot, "*.lua", SearchOption.AllDirectories))
            {
                string strDir = RelPath(strLuaRoot, Path.GetDirectoryName(strFile));
                string strBundle = strDir.Length == 0 ? "lua/lua" : "lua/lua_" + strDir.Replace('/', '_').ToLowerInvariant();
                AddEntry(dicSource, strBundle, Path.GetFileName(strFile), strFile);
            }
        }

        SortedDictionary<string, byte[]> dicBundle = new SortedDictionary<string, byte[]>(StringComparer.Ordinal);
        foreach (KeyValuePair<string, SortedDictionary<string, string>> kvp in dicSource)
        {
            Dictionary<string, byte[]> dicEntry = new Dictionary<string, byte[]>();
            foreach (KeyValuePair<string, string> entry in kvp.Value)
            {
                dicEntry.Add(entry.Key, File.ReadAllBytes(entry.Value));
            }
            dicBundle.Add(kvp.Key, MakeZip(kvp.Key, dicEntry));
        }
        Dictionary<string, byte[]> dicManifest = new Dictionary<string, byte[]>();
        // Unity stores the manifest as a serialized AssetBundleManifest asset under this entry
        // name, read through LoadAsset. Here the entry is plain UTF-8 text: the bundle names in
        // ordinal order, joined by newlines. The manifest bundle itself is added after this join,
        // so its own name is not in the list.
        dicManifest.Add("AssetBundleManifest", Encoding.UTF8.GetBytes(string.Join("\n", dicBundle.Keys)));
        dicBundle.Add(MANIFEST_BUNDLE, MakeZip(MANIFEST_BUNDLE, dicManifest));
        return dicBundle;
    }

    private static void CollectBundleDir(SortedDictionary<string, SortedDictionary<string, string>> dicSource, string strRoot, string strDir)
    {
        foreach (string strFile in Directory.GetFiles(strDir))
        {
            string strRel = RelPath(strRoot, strFile);
            int nDot = strRel.LastIndexOf('.');
            string strBundle = (nDot > strRel.LastIndexOf('/') ? strRel.Substring(0, nDot) : strRel).ToLowerInvariant();
            AddEntry(dicSource, strBundle, Path.GetFileName(strFile), strFile);
        }
        foreach (string strSub in Directory.GetDirectories(strDir))
        {
            if (strSub.EndsWith("_b", StringComparison.Ordinal))
            {
                string strBundle = RelPath(strRoot, strSub).ToLowerInvariant();
                foreach (string strFile in Directory.GetFiles(strSub, "*", SearchOption.AllDirectories))
                {
                    AddEntry(dicSource, strBundle, RelPath(strSub, strFile), strFile);
                }
            }
            else
            {
                CollectBundleDir(dicSource, strRoot, strSub);
            }
        }
    }

    private static void AddEntry(SortedDictionary<string, SortedDictionary<string, string>> dicSource, string strBundle, string strEntry, string strFile)
    {
        SortedDictionary<string, string> dicEntry;
        if (!dicSource.TryGetValue(strBundle, out dicEntry))
        {
            dicEntry = new SortedDictionary<string, string>(StringComparer.Ordinal);
            dicSource.Add(strBundle, dicEntry);
        }
        dicEntry[strEntry] = strFile;
    }

    private static string RelPath(string strRoot, string strPath)
    {
        string strRel = Path.GetRelativePath(strRoot, strPath).Replace('\\', '/');
        return strRel == "." ? string.Empty : strRel;
    }

    // 固定时间戳，内容不变时 MD5 不变
    private static byte[] MakeZip(string strBundleName, Dictionary<string, byte[]> dicEntry)
    {
        using (MemoryStream ms = new MemoryStream())
        {
            using (ZipArchive zip = new ZipArchive(ms, ZipArchiveMode.Create, true))
            {
                zip.Comment = strBundleName;
                List<string> lstName = new List<string>(dicEntry.Keys);
                lstName.Sort(StringComparer.Ordinal);
                foreach (string strName in lstName)
                {
                    ZipArchiveEntry cEntry = zip.CreateEntry(strName, CompressionLevel.Optimal);
                    cEntry.LastWriteTime = s_sFixedTime;
                    using (Stream s = cEntry.Open())
                    {
                        s.Write(dicEntry[strName], 0, dicEntry[strName].Length);
                    }
                }
            }
            return ms.ToArray();
        }
    }
}
