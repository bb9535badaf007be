using System;
using System.Collections.Generic;

using UnityEngine;
using System.Collections;
using System.IO;

/// <summary>
/// Downloads each entry of an MD5 list from StreamingAssets, gunzips it and writes it under
/// persistentDataPath. BeginUnPack is meant to be run as a coroutine, and isEnd reports when it has
/// stopped.
/// </summary>
public class UnPackStreamAssets
{
    private List<MD5Info> m_lstFileMD5;
    /// <summary>
    /// Set to true on every exit of BeginUnPack, whether it failed or succeeded, so it signals only
    /// that the coroutine has stopped.
    /// </summary>
    private bool m_bIsEnd = false;
    public UnPackStreamAssets()
    {

    }

    public List<MD5Info> lstFileMD5
    {
        get
        {
            return m_lstFileMD5;
        }
    }
    public bool isEnd
    {
        get
        {
            return m_bIsEnd;
        }
    }
    public IEnumerator BeginUnPack()
    {
        // A list already saved in persistent storage is used in place of the bundled XML, which is
        // fetched only when that file is absent.
        string strPersistentMd5Path = Application.persistentDataPath + "/MD5Config";
        if(File.Exists(strPersistentMd5Path))
        {
            m_lstFileMD5 = (List<MD5Info>)CUility.DeSerializerObject(strPersistentMd5Path, typeof(List<MD5Info>));

        }else
        {
            string strMd5ConfigURL = GetMD5ConfigPath();
            WWW www = new WWW(strMd5ConfigURL);
            yield return www;
            if (!string.IsNullOrEmpty(www.error))
            {
                Debug.LogError("读取配置出错！");
                m_bIsEnd = true;
                yield break;
            }
            m_lstFileMD5 = (List<MD5Info>)CUility.DeSerializerObjectFromBuff(www.bytes, typeof(List<MD5Info>));
            www.Dispose();
        }


        // The list is loaded even when no unpack is needed, so lstFileMD5 is filled in either
        // case.
        if (!CResourceSys.instance.gameConfig.mNeedUnPack)
        {
            m_bIsEnd = true;
            yield break;
        }

        for (int i = 0; i != m_lstFileMD5.Count; i++)
        {
            MD5Info cMd5Info = m_lstFileMD5[i];
            // Drops everything before the first '/'. For example,
            // "StreamingAssets/AndroidAssets/ui/a.ab" becomes persistentDataPath +
            // "/AndroidAssets/ui/a.ab".
            string strLocalPath = Application.persistentDataPath + cMd5Info.strPath.Substring(cMd5Info.strPath.IndexOf('/'));
            // An entry that resolves outside the persistent folder, such as one using "..", is
            // logged and skipped without stopping the loop.
            if (!IsInsideFolder(strLocalPath, Application.persistentDataPath))
            {
                Debug.LogError("资源路径无效：" + cMd5Info.strPath);
                continue;
            }
            string strURL = GetURL(cMd5Info.strPath);
            WWW www = new WWW(strURL);
            yield return www;
            // One failed download ends the whole run, and mNeedUnPack stays true.
            if (!string.IsNullOrEmpty(www.error))
            {
                Debug.LogError("读取资源出错！");
                m_bIsEnd = true;
                yield break;
            }
            byte[] arrData = GzipHelper.GzipDecompress(www.bytes);
            string strDirectory = strLocalPath.Substring(0, strLocalPath.LastIndexOf('/'));
            if (!Directory.Exists(strDirectory))
            {
                Directory.CreateDirectory(strDirectory);
            }
            // FileMode.Create overwrites any file already at this path.
            using (FileStream fs = File.Open(strLocalPath, FileMode.Create, FileAccess.Write))
            {
                fs.Write(arrData, 0, arrData.Length);
                fs.Close();
            }
            www.Dispose();
        }
        // Cleared and saved only after the loop completes, so an earlier failure keeps the flag
        // set.
        CResourceSys.instance.gameConfig.mNeedUnPack = false;
        CResourceSys.instance.SaveGameConfig();
        m_bIsEnd = true;
        yield return null;
    }
    private static bool IsInsideFolder(string strPath, string strFolder)
    {
        // The trailing separator stops "/data/app2" from matching the folder "/data/app". The
        // comparison is ordinal, so it is case-sensitive.
        string strFullFolder = Path.GetFullPath(strFolder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
        string strFullPath = Path.GetFullPath(strPath);
        return strFullPath.StartsWith(strFullFolder, StringComparison.Ordinal);
    }
    private string GetURLRoot()
    {
        string strRoot = null;
        strRoot = Application.streamingAssetsPath;
        return strRoot;
    }
    private string GetURL(string strPath)
    {
        string strRoot = GetURLRoot();

        // "StreamingAssets/AndroidAssets/ui/a.ab" maps to streamingAssetsPath +
        // "/AndroidAssetsCompress/ui/a.ab".
        strPath = strPath.Replace("StreamingAssets/AndroidAssets", "AndroidAssetsCompress");
        return strRoot + "/" + strPath;
    }
    private string GetMD5ConfigPath()
    {
        return GetURLRoot() + "/AndroidAssetsMD5Config.xml";
    }
}
