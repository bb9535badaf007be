// Stand-in for Unity's Time, Application and Debug: time advanced by UnityStandIn.EngineLoop, paths set
// by the start, Quit raising a flag the start reads, log lines written to standard output.
using System;
using System.Diagnostics;
using UnityStandIn;

namespace UnityEngine
{
    public enum LogType
    {
        Error,
        Assert,
        Warning,
        Log,
        Exception
    }

    public enum RuntimePlatform
    {
        OSXEditor = 0,
        OSXPlayer = 1,
        WindowsPlayer = 2,
        WindowsEditor = 7,
        IPhonePlayer = 8,
        Android = 11,
        LinuxPlayer = 13,
        LinuxEditor = 16
    }

    public static class Time
    {
        private static readonly Stopwatch s_cClock = Stopwatch.StartNew();
        internal static float s_fDeltaTime;
        private static float s_fUnscaledDeltaTime;
        private static float s_fTime;
        private static float s_fUnscaledTime;
        private static int s_nFrameCount;

        internal static void BeginFrame(float fRealDelta)
        {
            s_nFrameCount++;
            s_fUnscaledDeltaTime = fRealDelta;
            s_fUnscaledTime += fRealDelta;
            s_fDeltaTime = fRealDelta * timeScale;
            s_fTime += s_fDeltaTime;
        }

        public static float deltaTime
        {
            get { return s_fDeltaTime; }
        }

        public static float unscaledDeltaTime
        {
            get { return s_fUnscaledDeltaTime; }
        }

        public static float time
        {
            get { return s_fTime; }
        }

        public static float unscaledTime
        {
            get { return s_fUnscaledTime; }
        }

        public static float timeSinceLevelLoad
        {
            get { return s_fTime; }
        }

        public static float realtimeSinceStartup
        {
            get { return (float)s_cClock.Elapsed.TotalSeconds; }
        }

        public static int frameCount
        {
            get { return s_nFrameCount; }
        }

        public static float timeScale { get; set; } = 1f;

        public static float fixedDeltaTime { get; set; } = 0.02f;
    }

    public sealed class Application
    {
        public delegate void LowMemoryCallback();

        public delegate void AdvertisingIdentifierCallback(string advertisingId, bool trackingEnabled, string errorMsg);

        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        internal static string s_strDataPath = System.IO.Path.Combine(System.IO.Directory.GetCurrentDirectory(), "Assets").Replace('\\', '/');
        internal static string s_strStreamingAssetsPath = s_strDataPath + "/StreamingAssets";
        internal static string s_strPersistentDataPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "persistent").Replace('\\', '/');

        public static event LogCallback logMessageReceived;

        public static string dataPath
        {
            get { return s_strDataPath; }
        }

        public static string streamingAssetsPath
        {
            get { return s_strStreamingAssetsPath; }
        }

        public static string persistentDataPath
        {
            get { return s_strPersistentDataPath; }
        }

        public static string temporaryCachePath
        {
            get { return System.IO.Path.GetTempPath().TrimEnd('/', '\\'); }
        }

        public static RuntimePlatform platform
        {
            get { return RuntimePlatform.LinuxPlayer; }
        }

        public static bool isEditor
        {
            get { return false; }
        }

        public static bool isPlaying
        {
            get { return true; }
        }

        public static bool isMobilePlatform
        {
            get { return false; }
        }

        public static string version
        {
            get { return "1.0"; }
        }

        public static int targetFrameRate { get; set; } = -1;

        public static bool runInBackground { get; set; }

        public static void Quit()
        {
            EngineLoop.QuitRequested = true;
        }

        internal static void RaiseLog(string condition, string stackTrace, LogType type)
        {
            LogCallback cb = logMessageReceived;
            if (cb != null)
            {
                cb(condition, stackTrace, type);
            }
        }
    }

    public static class Debug
    {
        private static readonly object s_cLock = new object();

        private static void Write(LogType type, object message)
        {
            string str = message == null ? "Null" : message.ToString();
            lock (s_cLock)
            {
                Console.Out.WriteLine(type == LogType.Log ? str : type.ToString() + ": " + str);
                Console.Out.Flush();
            }
            Application.RaiseLog(str, string.Empty, type);
        }

        public static void Log(object message)
        {
            Write(LogType.Log, message);
        }

        public static void Log(object message, Object context)
        {
            Write(LogType.Log, message);
        }

        public static void LogFormat(string format, params object[] args)
        {
            Write(LogType.Log, string.Format(format, args));
        }

        public static void LogWarning(object message)
        {
            Write(LogType.Warning, message);
        }

        public static void LogWarningFormat(string format, params object[] args)
        {
            Write(LogType.Warning, string.Format(format, args));
        }

        public static void LogError(object message)
        {
            Write(LogType.Error, message);
        }

        public static void LogError(object message, Object context)
        {
            Write(LogType.Error, message);
        }

        public static void LogErrorFormat(string format, params object[] args)
        {
            Write(LogType.Error, string.Format(format, args));
        }

        public static void LogException(Exception exception)
        {
            Write(LogType.Exception, exception);
        }

        public static void Assert(bool condition)
        {
            if (!condition)
            {
                Write(LogType.Assert, "Assertion failed");
            }
        }

        public static void Assert(bool condition, object message)
        {
            if (!condition)
            {
                Write(LogType.Assert, message);
            }
        }

        public static void DrawLine(Vector3 start, Vector3 end)
        {
        }

        public static void DrawLine(Vector3 start, Vector3 end, Color color)
        {
        }

        public static void DrawRay(Vector3 start, Vector3 dir)
        {
        }

        public static void DrawRay(Vector3 start, Vector3 dir, Color color)
        {
        }
    }
}
