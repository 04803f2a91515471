// Stand-in for the Unity engine: the device and the outside world. Settings come from environment variables
// (UNITY_PERSISTENT_PATH, UNITY_SCREEN_WIDTH, UNITY_SCREEN_HEIGHT); figures are this machine's; every outside
// effect (URL, analytics, achievements, quality, share intent) prints one line through EngineHost.Effect.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace UnityEngine
{
    public static partial class Application
    {
        public static bool isEditor { get { return false; } }

        public static string persistentDataPath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("UNITY_PERSISTENT_PATH");
                if (string.IsNullOrEmpty(path)) path = Path.Combine(Path.GetTempPath(), "unity-standin");
                Directory.CreateDirectory(path);
                return path;
            }
        }

        public static void OpenURL(string url) { EngineHost.Effect("open url: " + url); }

        static int frameRate = -1;

        public static int targetFrameRate
        {
            get { return frameRate; }
            set { frameRate = value; EngineHost.Effect("target frame rate: " + value); }
        }

        // The screen is not drawn: the file holds a blank image of the screen's size.
        public static void CaptureScreenshot(string filename)
        {
            File.WriteAllBytes(Path.Combine(persistentDataPath, filename), Texture2D.BlankPng(Screen.width, Screen.height));
        }
    }

    public static class Screen
    {
        public static int width { get { return Setting("UNITY_SCREEN_WIDTH", 1920); } }
        public static int height { get { return Setting("UNITY_SCREEN_HEIGHT", 1080); } }

        static int Setting(string name, int fallback)
        {
            int value;
            return int.TryParse(Environment.GetEnvironmentVariable(name), out value) ? value : fallback;
        }
    }

    public enum DeviceType
    {
        Unknown,
        Handheld,
        Console,
        Desktop
    }

    public static class SystemInfo
    {
        public static string deviceName { get { return Environment.MachineName; } }
        /// <summary>
        /// This is always Desktop here, while Unity reports the type of the device it runs on, such
        /// as Handheld on a phone.
        /// </summary>
        public static DeviceType deviceType { get { return DeviceType.Desktop; } }
        public static string operatingSystem { get { return RuntimeInformation.OSDescription; } }
        public static int processorCount { get { return Environment.ProcessorCount; } }
        /// <summary>
        /// The figure is given in megabytes, as Unity gives it. It is the memory that the .NET
        /// garbage collector reports as available, which can be less than the machine's total that
        /// Unity reports.
        /// </summary>
        public static int systemMemorySize { get { return (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes >> 20); } }

        // The board's product name as the firmware gives it; Unity answers "n/a" where a figure is unknown.
        public static string deviceModel
        {
            get
            {
                foreach (string file in new[] { "/sys/class/dmi/id/product_name", "/proc/device-tree/model" })
                    if (File.Exists(file)) return File.ReadAllText(file).Trim('\0', '\n', ' ');
                return "n/a";
            }
        }
    }

    public static class QualitySettings
    {
        public static void SetQualityLevel(int index)
        {
            EngineHost.Effect("quality level: " + index);
        }
    }

    public enum TouchPhase
    {
        Began,
        Moved,
        Stationary,
        Ended,
        Canceled
    }

    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public Vector2 deltaPosition { get; set; }
        public TouchPhase phase { get; set; }
    }

    public static class Input
    {
        static Touch[] current = new Touch[0];

        public static int touchCount { get { return current.Length; } }
        public static Touch[] touches { get { return (Touch[])current.Clone(); } }

        public static Touch GetTouch(int index) { return current[index]; }
        // No keyboard on the device.
        public static bool GetKey(string name) { return false; }

        // Stand-in control for the host: the fingers on the screen.
        public static void SetTouches(params Touch[] t) { current = (Touch[])t.Clone(); }
    }

    // The player log goes to standard error.
    public static class Debug
    {
        public static void Log(object message) { Console.Error.WriteLine(message ?? "Null"); }
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
    }

    // No player is signed in.
    public static class Social
    {
        public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            EngineHost.Effect("social: report progress " + achievementID + " " + progress.ToString(CultureInfo.InvariantCulture) + ": no player signed in");
            callback(false);
        }
    }

    // The device's Java side: the clock since boot and the share intent.
    public class AndroidJavaObject : IDisposable
    {
        readonly string className;
        readonly string value;
        readonly List<string> calls = new List<string>();

        public AndroidJavaObject(string className, params object[] args)
        {
            this.className = className;
            value = string.Join(" ", args);
        }

        // Intent builders record what they set and return the intent itself.
        public ReturnType Call<ReturnType>(string methodName, params object[] args)
        {
            if (className != "android.content.Intent") throw NoSuch(methodName);
            calls.Add(methodName + " " + string.Join(" ", args));
            return (ReturnType)(object)this;
        }

        public void Call(string methodName, params object[] args)
        {
            if (methodName != "startActivity") throw NoSuch(methodName);
            EngineHost.Effect("share intent: " + args[0]);
        }

        public ReturnType CallStatic<ReturnType>(string methodName, params object[] args)
        {
            switch (className + "." + methodName)
            {
                case "android.os.SystemClock.elapsedRealtime":
                    // /proc/uptime counts seconds since boot, sleep included, as elapsedRealtime does.
                    string seconds = File.ReadAllText("/proc/uptime").Split(' ')[0];
                    return (ReturnType)(object)(long)(double.Parse(seconds, CultureInfo.InvariantCulture) * 1000);
                case "android.net.Uri.parse":
                    return (ReturnType)(object)new AndroidJavaObject("android.net.Uri", args);
            }
            throw NoSuch(methodName);
        }

        public FieldType GetStatic<FieldType>(string fieldName)
        {
            switch (className + "." + fieldName)
            {
                case "android.content.Intent.ACTION_SEND": return (FieldType)(object)"android.intent.action.SEND";
                case "android.content.Intent.EXTRA_STREAM": return (FieldType)(object)"android.intent.extra.STREAM";
                case "com.unity3d.player.UnityPlayer.currentActivity": return (FieldType)(object)new AndroidJavaObject("android.app.Activity");
            }
            throw NoSuch(fieldName);
        }

        /// <summary>
        /// Unity raises an AndroidJavaException for a missing Java member. This stub throws
        /// InvalidOperationException with the same Java message, so a catch written for
        /// AndroidJavaException does not catch it.
        /// </summary>
        Exception NoSuch(string member) { return new InvalidOperationException("java.lang.NoSuchMethodError: " + className + "." + member); }

        public override string ToString() { return calls.Count > 0 ? string.Join(", ", calls) : value; }

        // No Java reference is held, so there is nothing to release.
        public void Dispose() { }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}

namespace UnityEngine.Analytics
{
    public enum AnalyticsResult
    {
        Ok
    }

    public static class Analytics
    {
        public static AnalyticsResult CustomEvent(string customEventName)
        {
            EngineHost.Effect("analytics: " + customEventName);
            // The result is always Ok here. Unity's Analytics can also answer with other
            // AnalyticsResult values, for instance when analytics is disabled.
            return AnalyticsResult.Ok;
        }

        public static AnalyticsResult CustomEvent(string customEventName, IDictionary<string, object> eventData)
        {
            EngineHost.Effect("analytics: " + customEventName + " {" + string.Join(", ", eventData.Select(e => e.Key + "=" + e.Value)) + "}");
            return AnalyticsResult.Ok;
        }
    }
}

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem : MonoBehaviour
    {
    }
}
