/*
 * Brings local game resources up to date during startup and then starts the remaining game
 * systems. SysEnterCo first unpacks the bundled assets and downloads the server's game config.
 * When that config carries a higher version number, it downloads the server's file hash list and
 * diffs it against the unpacked hashes. Each changed file is then fetched, decompressed, verified
 * and written under persistentDataPath. The config from before the download supplies the server
 * root used for every request.
 */
using System;
using UnityEngine;
using System.Collections;
using System.IO;
using System.Collections.Generic;
using System.Security.Cryptography;

public class GameUpdateSys : CGameSystem
{
    /// <summary>
    /// Captured before the server config is loaded, so GetURLRoot keeps building URLs from these
    /// settings throughout the update.
    /// </summary>
    private GameConfig m_cOldGameConfig;
    private GameConfig m_cNewGameConfig;

    public GameUpdateSys()
    {
    }

    public override bool SysEnter()
    {
        return true;
    }

    public override IEnumerator SysEnterCo()
    {
        m_cOldGameConfig = CResourceSys.instance.gameConfig;


        // Sets a progress target for the loading view before the unpack, download and update
        // steps.
        StartLoadingView.instance.SetTargetProgress(0.88f, 10);

        StartLoadingView.instance.SetTips("Unzip the installation package");
        UnPackStreamAssets cUnPackStreamAssets = new UnPackStreamAssets();
        CGameRoot.instance.StartCoroutine(cUnPackStreamAssets.BeginUnPack());
        // Polls once per frame until the unpack coroutine reports it is done, because its
        // lstFileMD5 list is needed for the diff below.
        while(!cUnPackStreamAssets.isEnd)
        {
            yield return null;
        }
        StartLoadingView.instance.SetTips("Download update file");
        string strGameConfigURL = GetURLRoot() + "/GameConfig/GameConfig.xml";
        WWW www = new WWW(strGameConfigURL);
        yield return www;
        // If the config download fails, this is only logged; the update is skipped and startup
        // continues with local data.
        if(!string.IsNullOrEmpty(www.error))
        {
            Debug.Log("下载游戏配置出错！");
        }
        else
        {
            CResourceSys.instance.InitGameConfig(www.bytes);
            m_cNewGameConfig = CResourceSys.instance.gameConfig;
            if(NeedUpdate())
            {
                string strMd5ConfigURL = GetURLRoot() + "/MD5Config.xml";
                www = new WWW(strMd5ConfigURL);
                yield return www;
                if (!string.IsNullOrEmpty(www.error))
                {
                    Debug.LogError("下载资源配置出错！");
                    StartLoadingView.instance.ShowPopup("Network connection failed", () =>
                    {
                        CGameRoot.instance.ApplicationExit();
                    });
                    yield break;
                }
                List<MD5Info> lstNewMD5Info = (List<MD5Info>)CUility.DeSerializerObjectFromBuff(www.bytes, typeof(List<MD5Info>));
                www.Dispose();
                // Only entries whose path and hash pair is not already in the unpacked list are
                // downloaded.
                List<MD5Info> lstFileMD5 = GetUpdateBundleMD5Info(cUnPackStreamAssets.lstFileMD5, lstNewMD5Info);
                for(int i = 0; i != lstFileMD5.Count;++i)
                {
                    MD5Info cMd5Info = lstFileMD5[i];
                    // Drops everything before the first '/', so "StreamingAssets/ui/a.bundle" maps
                    // to persistentDataPath + "/ui/a.bundle".
                    string strLocalPath = Application.persistentDataPath + cMd5Info.strPath.Substring(cMd5Info.strPath.IndexOf('/'));
                    // An entry whose resolved path falls outside persistentDataPath (for example
                    // through "..") is skipped rather than written.
                    if (!IsInsideFolder(strLocalPath, Application.persistentDataPath))
                    {
                        Debug.LogError("资源路径无效：" + cMd5Info.strPath);
                        continue;
                    }
                    string strURL = GetURL(cMd5Info.strPath);
                    www = new WWW(strURL);
                    yield return www;
                    if (!string.IsNullOrEmpty(www.error))
                    {
                        Debug.LogError("下载资源出错！");
                        StartLoadingView.instance.ShowPopup("Network connection failed", () =>
                        {
                            CGameRoot.instance.ApplicationExit();
                        });
                        yield break;
                    }
                    // The downloaded payload is gzip data, so the hash is computed on the
                    // decompressed bytes and compared as hex, ignoring case.
                    byte[] arrData = GzipHelper.GzipDecompress(www.bytes);
                    if (!string.Equals(Convert.ToHexString(MD5.HashData(arrData)), cMd5Info.strMD5, StringComparison.OrdinalIgnoreCase))
                    {
                        Debug.LogError("资源校验出错：" + cMd5Info.strPath);
                        StartLoadingView.instance.ShowPopup("Network connection failed", () =>
                        {
                            CGameRoot.instance.ApplicationExit();
                        });
                        yield break;
                    }
                    string strDirectory = strLocalPath.Substring(0, strLocalPath.LastIndexOf('/'));
                    if (!Directory.Exists(strDirectory))
                    {
                        Directory.CreateDirectory(strDirectory);
                    }
                    // FileMode.Create overwrites any existing file at this path.
                    using (FileStream fs = File.Open(strLocalPath, FileMode.Create, FileAccess.Write))
                    {
                        fs.Write(arrData, 0, arrData.Length);
                        fs.Close();
                    }
                    www.Dispose();
                }
                // The new hash list is written only when at least one file was downloaded.
                if(lstFileMD5.Count > 0)
                {
                    CUility.SerializerObject(Application.persistentDataPath + "/MD5Config", lstNewMD5Info);
                }
                // The config is saved whenever an update was needed, even if no files differed.
                CResourceSys.instance.SaveGameConfig();
            }
        }

        // The steps from here run whether or not the update branch ran or succeeded.
        CResourceSys.instance.GenManifestBundle();

        StartLoadingView.instance.SetTips("Initial configuration");

        LuaManager.instance.Init();
        LuaManager.instance.GetFunction("Main.Init").Call();

        SkillDataMgr.instance.LoadData();

        AudioSys.instance.Init();

        StartLoadingView.instance.SetTargetProgress(1.0f, 0.5f);
        // The 0.6 second wait outlasts the 0.5 passed to SetTargetProgress before the view is
        // destroyed.
        yield return new WaitForSeconds(0.6f);
        StartLoadingView.instance.Destroy();
        yield return null;
    }
    private string GetURLRoot()
    {
        return "http://" + m_cOldGameConfig.mResSvrUrl + "/Android_v" + m_cOldGameConfig.mMajorVersion;
    }
    private static bool IsInsideFolder(string strPath, string strFolder)
    {
        // Appending a separator stops a sibling folder such as ".../files2" from matching
        // ".../files"; GetFullPath resolves ".." segments first.
        string strFullFolder = Path.GetFullPath(strFolder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
        string strFullPath = Path.GetFullPath(strPath);
        return strFullPath.StartsWith(strFullFolder, StringComparison.Ordinal);
    }
    private string GetURL(string strPath)
    {
        string strRoot = GetURLRoot();
        // Replace removes every occurrence, so "StreamingAssets/ui/a.bundle" becomes root +
        // "/ui/a.bundle".
        strPath = strPath.Replace("StreamingAssets", string.Empty);
        return strRoot + strPath;
    }

    private bool NeedUpdate()
    {

        // Returns true when either the major or the minor number of the new config is greater than
        // the old one.
        if (m_cNewGameConfig.mMajorVersion > m_cOldGameConfig.mMajorVersion ||
            m_cNewGameConfig.mMinorVersion > m_cOldGameConfig.mMinorVersion)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Returns the new entries that have no old entry with both the same path and the same hash.
    /// Changed files and added files are both returned, while old entries absent from the new list
    /// are ignored.
    /// </summary>
    private List<MD5Info> GetUpdateBundleMD5Info(List<MD5Info> lstOldMD5Info,List<MD5Info> lstNewMD5Info)
    {
        List<MD5Info> ret = new List<MD5Info>();
        for(int i = 0; i != lstNewMD5Info.Count;++i)
        {
            bool bIsNewFile = true;
            MD5Info cNewMD5Info = lstNewMD5Info[i];
            for (int j = 0; j != lstOldMD5Info.Count; ++j)
            {
                MD5Info curMD5Info = lstOldMD5Info[j];
                if(cNewMD5Info.strPath == curMD5Info.strPath && cNewMD5Info.strMD5 == curMD5Info.strMD5)
                {
                    bIsNewFile = false;
                    break;
                }
            }
            if(bIsNewFile)
            {
                ret.Add(cNewMD5Info);
            }
        }
        return ret;
    }
}
