// Stands in for Unity: time, input, saved ints, the log, the browser and the Android bridge, as the
// scripts of src/ call them. What a player would see of them is printed.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }

        public static float timeScale { get; set; } = 1f;
    }

    public static class Input
    {
        internal static bool down;

        public static Vector3 mousePosition { get; private set; }

        // The host's touch: the button goes down at this point for one frame.
        public static void Press(Vector3 position)
        {
            mousePosition = position;
            down = true;
        }

        public static bool GetMouseButtonDown(int button)
        {
            return down && button == 0;
        }
    }

    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            return GetInt(key, 0);
        }

        public static int GetInt(string key, int defaultValue)
        {
            return ints.TryGetValue(key, out int value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            ints[key] = value;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        // Lines for the editor's view, which is not rebuilt.
        public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration)
        {
        }
    }

    public static class Application
    {
        public static void OpenURL(string url)
        {
            Console.WriteLine("open: " + url);
        }
    }

    // The Android bridge: an object keeps the calls made on it; a static field names itself.
    public class AndroidJavaObject
    {
        readonly string className;
        readonly List<(string method, object[] args)> calls = new List<(string, object[])>();

        public AndroidJavaObject(string className)
        {
            this.className = className;
        }

        public T Call<T>(string methodName, params object[] args)
        {
            calls.Add((methodName, args));
            return this is T self ? self : default;
        }

        public void Call(string methodName, params object[] args)
        {
            calls.Add((methodName, args));
            if (methodName == "startActivity" && args[0] is AndroidJavaObject intent)
            {
                Console.WriteLine("startActivity: " + string.Join(", ", intent.calls.Select(call => call.method + " " + string.Join(" = ", call.args))));
            }
        }

        public T GetStatic<T>(string fieldName)
        {
            string field = className + "." + fieldName;
            return typeof(T) == typeof(string) ? (T)(object)field : (T)(object)new AndroidJavaObject(field);
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className)
        {
        }
    }
}
