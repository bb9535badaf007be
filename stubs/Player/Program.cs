// Stands in for the engine's player: sets the application paths, packs the install package
// (AssetPacker), builds the start scene (GameRoot with CGameRoot, StartLoadingView with its nodes)
// and runs frames at real time until Application.Quit or the frame limit.
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;
using UnityStandIn;

public static class Program
{
    public static int Main(string[] args)
    {
        string strData = FindAssets();
        string strPersistent = Path.GetFullPath(".player/persistent");
        string strStreaming = null;
        string strPackServer = null;
        int nFrames = 0;
        GameObject objRoot = NewGameRoot();
        CGameRoot cRoot = objRoot.GetComponent<CGameRoot>();
        for (int i = 0; i < args.Length; i++)
        {
            switch (args[i])
            {
                case "--data": strData = Path.GetFullPath(args[++i]); break;
                case "--persistent": strPersistent = Path.GetFullPath(args[++i]); break;
                case "--streaming": strStreaming = Path.GetFullPath(args[++i]); break;
                case "--pack-server": strPackServer = Path.GetFullPath(args[++i]); break;
                case "--frames": nFrames = int.Parse(args[++i]); break;
                case "--first-state": cRoot.mFirstStateName = (EStateType)Enum.Parse(typeof(EStateType), args[++i]); break;
                case "--standalone": cRoot.isStandAlone = true; break;
                case "--use-udp": cRoot.mUseUdp = true; break;
                case "--monitor-frame-state": cRoot.mMonitorFrameState = true; break;
                case "--show-debug-log": cRoot.mShowDebugLog = true; break;
                default:
                    Console.Error.WriteLine("unknown option " + args[i]);
                    return 2;
            }
        }
        if (strPackServer != null)
        {
            AssetPacker.PackServer(strData, strPackServer);
            Console.WriteLine("packed update server folder " + strPackServer);
            return 0;
        }
        if (strStreaming == null)
        {
            strStreaming = Path.Combine(Path.GetDirectoryName(strPersistent), "StreamingAssets");
        }
        Directory.CreateDirectory(strPersistent);
        EngineLoop.DataPath = strData;
        EngineLoop.StreamingAssetsPath = strStreaming;
        EngineLoop.PersistentDataPath = strPersistent;
        AssetPacker.Pack(strData, strStreaming);

        StartScene(objRoot);
        Run(nFrames);
        return 0;
    }

    /// <summary>
    /// The scene's GameRoot, inactive so that its inspector fields can be set before Awake.
    /// </summary>
    public static GameObject NewGameRoot()
    {
        GameObject objRoot = new GameObject(CGameRoot.cRootName);
        objRoot.SetActive(false);
        objRoot.AddComponent<CGameRoot>();
        return objRoot;
    }

    /// <summary>
    /// Builds the loading view and wakes the scene: Awake now, Start on the first frame.
    /// </summary>
    public static void StartScene(GameObject objRoot)
    {
        BuildStartLoadingView();
        objRoot.SetActive(true);
    }

    /// <summary>
    /// The loading view and the child nodes StartLoadingView looks up; Awake runs on activation,
    /// as when a scene loads.
    /// </summary>
    public static GameObject BuildStartLoadingView()
    {
        GameObject objView = new GameObject("StartLoadingView");
        objView.SetActive(false);
        GameObject objTip = AddNode(objView, "TipPopup");
        AddNode(objTip, "txtContent").AddComponent<Text>();
        AddNode(objTip, "btnClose").AddComponent<Button>();
        AddNode(objView, "txtLoading").AddComponent<Text>();
        AddNode(AddNode(objView, "ProgressBg"), "progress");
        objView.AddComponent<StartLoadingView>();
        UnityEngine.Object.DontDestroyOnLoad(objView);
        objView.SetActive(true);
        return objView;
    }

    private static GameObject AddNode(GameObject parent, string strName)
    {
        GameObject obj = new GameObject(strName);
        obj.transform.SetParent(parent.transform, false);
        return obj;
    }

    /// <summary>
    /// Frames paced at real time (about 60 a second) until Application.Quit or nFrames (0 = no limit).
    /// </summary>
    public static void Run(int nFrames)
    {
        const double FRAME_SECONDS = 1.0 / 60.0;
        Stopwatch sw = Stopwatch.StartNew();
        double dLast = 0.0;
        for (int n = 0; (nFrames <= 0 || n < nFrames) && !EngineLoop.QuitRequested; n++)
        {
            double dNow = sw.Elapsed.TotalSeconds;
            EngineLoop.RunFrame((float)(dNow - dLast));
            dLast = dNow;
            double dWait = (n + 1) * FRAME_SECONDS - sw.Elapsed.TotalSeconds;
            if (dWait > 0)
            {
                Thread.Sleep(TimeSpan.FromSeconds(dWait));
            }
        }
        EngineLoop.Broadcast("OnApplicationQuit");
    }

    private static string FindAssets()
    {
        for (DirectoryInfo dir = new DirectoryInfo(Directory.GetCurrentDirectory()); dir != null; dir = dir.Parent)
        {
            if (Directory.Exists(Path.Combine(dir.FullName, "Assets")) && Directory.Exists(Path.Combine(dir.FullName, "src")))
            {
                return Path.Combine(dir.FullName, "Assets");
            }
        }
        return Path.GetFullPath("Assets");
    }
}
