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

    public static class Time
    {
        /// <summary>
        /// Fixed at 0.02 here. In Unity, fixedDeltaTime is a public property that scripts can set.
        /// </summary>
        internal const float fixedDeltaTime = 0.02f;
        private static readonly Stopwatch s_cClock = Stopwatch.StartNew();
        internal static float s_fDeltaTime;
        private static float s_fTime;
        internal static float s_fUnscaledTime;

        /// <summary>
        /// The frame delta has no cap here. Unity clamps deltaTime to Time.maximumDeltaTime.
        /// </summary>
        internal static void BeginFrame(float fRealDelta)
        {
            s_fUnscaledTime += fRealDelta;
            s_fDeltaTime = fRealDelta * timeScale;
            s_fTime += s_fDeltaTime;
        }

        public static float deltaTime
        {
            get { return s_fDeltaTime; }
        }

        public static float time
        {
            get { return s_fTime; }
        }

        public static float realtimeSinceStartup
        {
            get { return (float)s_cClock.Elapsed.TotalSeconds; }
        }

        public static float timeScale { get; set; } = 1f;
    }

    public sealed class Application
    {
        public delegate void LowMemoryCallback();

        public delegate void AdvertisingIdentifierCallback(string advertisingId, bool trackingEnabled, string errorMsg);

        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        internal static string s_strDataPath = System.IO.Path.Combine(System.IO.Directory.GetCurrentDirectory(), "Assets").Replace('\\', '/');
        internal static string s_strStreamingAssetsPath = s_strDataPath + "/StreamingAssets";
        internal static string s_strPersistentDataPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "persistent").Replace('\\', '/');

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

        public static void Quit()
        {
            EngineLoop.QuitRequested = true;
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
        }

        public static void Log(object message)
        {
            Write(LogType.Log, message);
        }

        public static void LogError(object message)
        {
            Write(LogType.Error, message);
        }

        public static void LogException(Exception exception)
        {
            Write(LogType.Exception, exception);
        }
    }
}
