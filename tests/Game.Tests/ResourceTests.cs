/*
 * Each test gets a fresh temporary player: TestEnv empties the engine and the game's singletons,
 * packs the repository's Assets into the new StreamingAssets folder and pumps frames until a
 * condition holds. The update tests build a modified copy of Assets, pack it as an update server
 * and serve it over a local HttpListener. They then boot the game in the GameUpdate state and
 * check the result: changed files downloaded and matching the server's MD5 list, Lua started, and
 * on a bad list or payload a popup that quits without saving the new version. The other tests
 * cover table lookups, LocalStorage persistence and audio group and priority rules.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine;
using UnityStandIn;
using Xunit;

/// <summary>
/// Paths of a fresh temp player (persistent + packed StreamingAssets) over the repository's Assets.
/// </summary>
internal static class TestEnv
{
    /// <summary>
    /// Walks up from the test binary's folder to the first one that holds Assets; if none does,
    /// falls back to two levels above this source file's folder.
    /// </summary>
    public static string AssetsDir
    {
        get
        {
            string strDir = AppContext.BaseDirectory;
            while (strDir != null && !Directory.Exists(Path.Combine(strDir, "Assets")))
            {
                // GetDirectoryName returns null above the filesystem root, which ends the loop and
                // selects the fallback.
                strDir = Path.GetDirectoryName(strDir);
            }
            return Path.Combine(strDir ?? SourceDir() + "/../..", "Assets");
        }
    }

    /// <summary>
    /// With the argument omitted, CallerFilePath makes the compiler pass this source file's path.
    /// </summary>
    private static string SourceDir([System.Runtime.CompilerServices.CallerFilePath] string strFile = "")
    {
        return Path.GetDirectoryName(strFile);
    }

    public static string NewRoot()
    {
        // A GUID in the name gives each call its own folder, so no test sees another's persistent
        // data.
        string strRoot = Path.Combine(Path.GetTempPath(), "h6test_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(strRoot + "/persistent");
        // the last test's game leaves its state (unhooking the battle) and its sounds before the engine is emptied
        if (CGameRoot.instance != null)
        {
            CGameRoot.SwitchToState(EStateType.None);
        }
        AudioSys.instance.Clear();
        EngineLoop.Reset();
        EngineLoop.DataPath = AssetsDir;
        EngineLoop.PersistentDataPath = strRoot + "/persistent";
        EngineLoop.StreamingAssetsPath = strRoot + "/StreamingAssets";
        // The paths must be set before Pack so that the install package is written into this
        // root's StreamingAssets.
        AssetPacker.Pack(AssetsDir, EngineLoop.StreamingAssetsPath);
        return strRoot;
    }

    /// <summary>
    /// Each frame gets a fixed 0.02 s delta whatever the real time. The loop stops when done is
    /// true or after dSeconds of wall time without failing, so callers assert the outcome
    /// themselves. The 2 ms sleep leaves time for work on other threads, such as the HTTP server.
    /// </summary>
    public static void RunUntil(Func<bool> done, double dSeconds = 20)
    {
        Stopwatch sw = Stopwatch.StartNew();
        while (!done() && sw.Elapsed.TotalSeconds < dSeconds)
        {
            EngineLoop.RunFrame(0.02f);
            Thread.Sleep(2);
        }
    }

    // 解压安装包到缓存目录并读清单
    public static void Unpack()
    {
        // Order matters: a fresh root, then resource init, then the unpack coroutine, and only
        // after it ends the manifest is generated from the unpacked files.
        NewRoot();
        CResourceSys.instance.Init();
        UnPackStreamAssets cUnPack = new UnPackStreamAssets();
        // StartCoroutine needs a MonoBehaviour, so a throwaway GameObject hosts the unpack.
        new GameObject("host").AddComponent<CoHost>().StartCoroutine(cUnPack.BeginUnPack());
        RunUntil(() => cUnPack.isEnd);
        CResourceSys.instance.GenManifestBundle();
    }

    /// <summary>
    /// An empty component, used only as a coroutine host.
    /// </summary>
    public class CoHost : MonoBehaviour
    {
    }
}

[Collection("Engine")]
public class ResourceTests
{
    private static HttpListener Serve(string strRoot, out int nPort)
    {
        // The port is picked at random between 20000 and 39999.
        nPort = 20000 + new System.Random().Next(20000);
        HttpListener cListener = new HttpListener();
        cListener.Prefixes.Add("http://127.0.0.1:" + nPort + "/");
        cListener.Start();
        Task.Run(() =>
        {
            while (cListener.IsListening)
            {
                HttpListenerContext ctx;
                // GetContext throws once the listener is closed by the caller's using block, which
                // ends this background loop.
                try { ctx = cListener.GetContext(); } catch (Exception) { return; }
                // The URL path maps directly to a file under strRoot; anything not found gets a
                // 404.
                string strFile = Path.Combine(strRoot, ctx.Request.Url.AbsolutePath.TrimStart('/'));
                if (File.Exists(strFile))
                {
                    byte[] arr = File.ReadAllBytes(strFile);
                    ctx.Response.OutputStream.Write(arr, 0, arr.Length);
                }
                else
                {
                    ctx.Response.StatusCode = 404;
                }
                ctx.Response.Close();
            }
        });
        return cListener;
    }

    // 服务器上 1.1 版：一个改过的包
    private static string MakeServer(string strRoot)
    {
        // Copies the whole Assets tree so that the server build starts from the shipped files.
        string strAssets = Path.Combine(strRoot, "AssetsV2");
        foreach (string strFile in Directory.GetFiles(TestEnv.AssetsDir, "*", SearchOption.AllDirectories))
        {
            string strDest = Path.Combine(strAssets, Path.GetRelativePath(TestEnv.AssetsDir, strFile));
            Directory.CreateDirectory(Path.GetDirectoryName(strDest));
            File.Copy(strFile, strDest);
        }
        string strConfig = Path.Combine(strAssets, "Resources/GameConfig/GameConfig.xml");
        // The Replace only takes effect if the shipped config has minor version 0, making the
        // server's version 1.
        File.WriteAllText(strConfig, File.ReadAllText(strConfig).Replace("<mMinorVersion>0<", "<mMinorVersion>1<"));
        // Appending bytes changes that bundle's packed content and MD5, so exactly this file
        // differs from the install package.
        File.AppendAllText(Path.Combine(strAssets, "AssetBundles/view/SkillTestView.prefab"), "v2");
        AssetPacker.PackServer(strAssets, Path.Combine(strRoot, "server"));
        return Path.Combine(strRoot, "server");
    }

    private static void StartGameUpdate(string strRoot, int nPort)
    {
        GameConfig cConfig = (GameConfig)CUility.DeSerializerObject(Path.Combine(TestEnv.AssetsDir, "Resources/GameConfig/GameConfig.xml"), typeof(GameConfig));
        // Points the resource server at the local listener; the changed config is written into the
        // persistent folder before the scene starts.
        cConfig.mResSvrUrl = "127.0.0.1:" + nPort;
        CUility.SerializerObject(Application.persistentDataPath + "/GameConfig", cConfig);
        GameObject objRoot = Program.NewGameRoot();
        objRoot.GetComponent<CGameRoot>().mFirstStateName = EStateType.GameUpdate;
        Program.StartScene(objRoot);
    }

    [Fact]
    public void StartUnpacksDownloadsChangedFilesThenBootsLua()
    {
        string strRoot = TestEnv.NewRoot();
        string strServer = MakeServer(strRoot);
        int nPort;
        StringWriter cLog = new StringWriter();
        TextWriter cOut = Console.Out;
        // Console output is captured so the Lua boot messages can be checked in order.
        Console.SetOut(cLog);
        using (HttpListener cListener = Serve(strServer, out nPort))
        {
            try
            {
                StartGameUpdate(strRoot, nPort);
                TestEnv.RunUntil(() => StartLoadingView.instance == null);
                // One more frame after the loading view is gone, so the Lua update the assertion
                // looks for has run.
                EngineLoop.RunFrame(0.02f);
            }
            finally
            {
                Console.SetOut(cOut);
            }
            string strLog = cLog.ToString();
            // Main.Init has to be logged after Config.lua.
            Assert.True(strLog.IndexOf("Main.Init") > strLog.IndexOf("Config.lua"), strLog);
            Assert.Contains("Main.Update frame 1", strLog);
            Assert.NotNull(SkillDataMgr.instance.Get(1001));
            string strSavedList = Application.persistentDataPath + "/MD5Config";
            List<MD5Info> lstServer = (List<MD5Info>)CUility.DeSerializerObject(strServer + "/Android_v1/MD5Config.xml", typeof(List<MD5Info>));
            List<MD5Info> lstSaved = (List<MD5Info>)CUility.DeSerializerObject(strSavedList, typeof(List<MD5Info>));
            Assert.Equal(lstServer.Count, lstSaved.Count);
            MD5Info cView = lstServer.Find(x => x.strPath.EndsWith("/view/skilltestview"));
            byte[] arrLocal = File.ReadAllBytes(CResourceSys.GetCacheRoot() + "view/skilltestview");
            // The cached bundle hashes to the server's lowercase MD5 entry, proving the changed
            // file was downloaded and stored.
            Assert.Equal(cView.strMD5, Convert.ToHexStringLower(System.Security.Cryptography.MD5.HashData(arrLocal)));
            Assert.True(File.Exists(CResourceSys.GetCacheRoot() + "table/resaudio"));
            Assert.Equal(1, CResourceSys.instance.gameConfig.mMinorVersion);
            Assert.False(CResourceSys.instance.gameConfig.mNeedUnPack);
        }
    }

    // 清单缺失、或下载的包与清单的 MD5 不符：弹窗退出，不写坏包，也不存新版本号（下次启动重新更新）
    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void MissingFileListOrAPayloadNotMatchingItsMD5ShowsPopupWhoseButtonQuits(bool bTamperPayload)
    {
        string strRoot = TestEnv.NewRoot();
        string strServer = MakeServer(strRoot);
        string strPayload = strServer + "/Android_v1/AndroidAssets/view/skilltestview";
        // True replaces the payload with gzip of three bytes so its MD5 no longer matches; false
        // deletes the file list instead.
        if (bTamperPayload)
        {
            File.WriteAllBytes(strPayload, GzipHelper.GzipCompress(new byte[] { 1, 2, 3 }));
        }
        else
        {
            File.Delete(strServer + "/Android_v1/MD5Config.xml");
        }
        int nPort;
        using (HttpListener cListener = Serve(strServer, out nPort))
        {
            StartGameUpdate(strRoot, nPort);
            GameObject objTip = StartLoadingView.instance.transform.Find("TipPopup").gameObject;
            TestEnv.RunUntil(() => objTip.activeSelf);
            Assert.Equal("Network connection failed", objTip.transform.Find("txtContent").GetComponent<UnityEngine.UI.Text>().text);
            // There is no input system, so the click is delivered by calling the handler directly.
            objTip.transform.Find("btnClose").GetComponent<EventTriggerListener>().OnPointerClick(null);
            Assert.True(EngineLoop.QuitRequested);
            // The tampered bytes must not have been written into the cache.
            Assert.NotEqual(new byte[] { 1, 2, 3 }, File.ReadAllBytes(CResourceSys.GetCacheRoot() + "view/skilltestview"));
            GameConfig cSaved = (GameConfig)CUility.DeSerializerObject(Application.persistentDataPath + "/GameConfig", typeof(GameConfig));
            Assert.Equal(0, cSaved.mMinorVersion);
        }
    }

    [Fact]
    public void DataReaderMissingKeyIsNullAndDataListKeepsFileOrder()
    {
        TestEnv.Unpack();
        // Both an unknown integer key and an unknown string key give null rather than throwing.
        Assert.Null(DataReader<ResTable.ResAudio>.Get(999));
        Assert.Null(DataReader<ResTable.ResConst>.Get("no_such_key"));
        Assert.Equal(1, DataReader<ResTable.ResConst>.Get("battle_bg_id").p_int);
        List<ResTable.ResAudioGroup> lstGroup = DataReader<ResTable.ResAudioGroup>.DataList;
        Assert.Equal(new[] { 0, 1 }, lstGroup.ConvertAll(x => x.index));
    }

    [Fact]
    public void LocalStorageValuesSurviveARestart()
    {
        TestEnv.NewRoot();
        LocalStorage cStorage = new LocalStorage();
        // The value contains '<' and must come back unchanged.
        cStorage.SetString("name", "a<b");
        cStorage.SetInt("count", 7);
        cStorage.SetFloat("vol", 0.25f);
        cStorage.DeleteKey("count");
        // A new instance reading the same persistent folder stands in for a restart.
        LocalStorage cNext = new LocalStorage();
        Assert.Equal("a<b", cNext.GetString("name"));
        Assert.False(cNext.HasKey("count"));
        // After DeleteKey the key is gone, so the given default 3 is returned.
        Assert.Equal(3, cNext.GetInt("count", 3));
        Assert.Equal(0.25f, cNext.GetFloat("vol"));
    }

    [Fact]
    public void AudioGroupLimitReusesChannelsAndPriorityDucks()
    {
        TestEnv.Unpack();
        AudioSys cAudio = new AudioSys();
        cAudio.Init();
        cAudio.Play(1);                     // 背景音乐 priority 1
        Assert.Equal(1, cAudio.maxPriority);
        for (int i = 0; i < 4; i++)
        {
            cAudio.Play(2);                 // 组 1 最多 3 个通道
            cAudio.Play(3);                 // 组 0 只有 1 个通道
        }
        Assert.Equal(4, cAudio.GetPriorityCount(2));
        cAudio.Play(4);                     // UI priority 5 压低其它声音
        Assert.Equal(5, cAudio.maxPriority);
        cAudio.Stop(4);
        // Once the UI sound stops, the highest priority still playing is 2.
        Assert.Equal(2, cAudio.maxPriority);
        cAudio.enableSound = false;
        cAudio.StopAll();
        cAudio.Play(2);
        // With sound disabled, Play starts nothing.
        Assert.Equal(0, cAudio.GetPriorityCount(2));
        // The enableSound setting is persisted in LocalStorage as the string "false".
        Assert.Equal("false", LocalStorage.instance.GetString("combo_kill_20180614_enableSound"));
    }
}
