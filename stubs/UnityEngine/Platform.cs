// Stand-in for the Unity engine's platform services: the application, saved preferences, screen,
// input, immediate-mode GUI, editor attributes and the bridge to Android's Java classes. The
// build's target is Android; there is no device, so input reports nothing and the GUI draws nothing.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        Android = 11
    }

    public enum SystemLanguage
    {
        Chinese = 6,
        English = 10,
        ChineseSimplified = 40,
        ChineseTraditional = 41
    }

    public enum NetworkReachability
    {
        NotReachable = 0
    }

    public static class Application
    {
        /// <summary>
        /// Nothing here reads this; Player.Frame always advances a fixed 1/60 s of scaled time,
        /// whereas Unity paces frames by it.
        /// </summary>
        public static int targetFrameRate = -1;

        public static RuntimePlatform platform
        {
            get { return RuntimePlatform.Android; }
        }

        /// <summary>Follows the process's UI culture: zh-Hans is ChineseSimplified, zh-Hant ChineseTraditional, any other English.</summary>
        public static SystemLanguage systemLanguage
        {
            get
            {
                for (CultureInfo c = CultureInfo.CurrentUICulture; c.Name.Length > 0; c = c.Parent)
                {
                    if (c.Name == "zh-Hant") return SystemLanguage.ChineseTraditional;
                    if (c.Name == "zh-Hans") return SystemLanguage.ChineseSimplified;
                }
                return SystemLanguage.English;
            }
        }

        public static NetworkReachability internetReachability
        {
            // Always reports no connection, unlike Unity, which reports the device's actual
            // network state.
            get { return NetworkReachability.NotReachable; }
        }

        public static string persistentDataPath
        {
            get
            {
                // A folder under the system's temporary path, where Unity gives the application's
                // own storage directory.
                string path = Path.Combine(Path.GetTempPath(), "unity-player-data");
                Directory.CreateDirectory(path);
                return path;
            }
        }

        /// <summary>There is no browser: the address is logged.</summary>
        public static void OpenURL(string url)
        {
            Debug.Log("OpenURL: " + url);
        }
    }

    /// <summary>Preferences kept in memory for the life of the process.</summary>
    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key)
        {
            object value;
            return values.TryGetValue(key, out value) && value is int i ? i : 0;
        }

        public static string GetString(string key)
        {
            object value;
            return values.TryGetValue(key, out value) && value is string s ? s : "";
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static void SetString(string key, string value)
        {
            values[key] = value;
        }

        public static bool HasKey(string key)
        {
            return values.ContainsKey(key);
        }

        public static void DeleteAll()
        {
            values.Clear();
        }
    }

    public static class Screen
    {
        public static int width { get; private set; } = 1920;
        public static int height { get; private set; } = 1080;

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
        }
    }

    public enum KeyCode
    {
        Space = 32,
        P = 112,
        Home = 278,
        Escape = 27
    }

    /// <summary>No device: no key, button or touch is ever down.</summary>
    public static class Input
    {
        public static Vector3 mousePosition
        {
            get { return Vector3.zero; }
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return false;
        }

        public static bool GetMouseButtonDown(int button)
        {
            return false;
        }
    }

    public enum EventType
    {
        MouseDown = 0,
        MouseUp = 1,
        MouseDrag = 3,
        Ignore = 11
    }

    /// <summary>The GUI event being handled; with no input it is always ignored.</summary>
    public class Event
    {
        private static readonly Event ignored = new Event();

        public static Event current
        {
            get { return ignored; }
        }

        public EventType type
        {
            get { return EventType.Ignore; }
        }

        public Vector2 mousePosition
        {
            get { return Vector2.zero; }
        }
    }

    public class GUIStyleState
    {
        public Texture2D background;
        public Color textColor;
    }

    public class GUIStyle
    {
        public int fontSize;
        public GUIStyleState normal = new GUIStyleState();
    }

    public static class GUI
    {
        public static void Label(Rect position, string text, GUIStyle style)
        {
        }
    }

    public static class Gizmos
    {
        public static Color color;

        public static void DrawLine(Vector3 from, Vector3 to)
        {
        }
    }

    public class AsyncOperation
    {
    }

    public static class WWW
    {
        public static string EscapeURL(string s, Encoding e)
        {
            // The encoding argument is ignored and UTF-8 is always used, whereas Unity encodes
            // with the one given.
            return WebUtility.UrlEncode(s);
        }
    }

    public static class AndroidJNI
    {
        public static int AttachCurrentThread()
        {
            // Nothing is attached; Unity attaches the calling thread to the Java VM.
            return 0;
        }
    }

    /// <summary>Stands for a Java class: the C# class of the same full name among the loaded assemblies.</summary>
    public class AndroidJavaObject
    {
        internal Type type;

        public void CallStatic(string methodName, params object[] args)
        {
            Call(methodName, args);
        }

        public ReturnType CallStatic<ReturnType>(string methodName, params object[] args)
        {
            return (ReturnType)Call(methodName, args);
        }

        private object Call(string methodName, object[] args)
        {
            foreach (MethodInfo method in type.GetMethods(BindingFlags.Public | BindingFlags.Static))
            {
                // The first public static method with the name and argument count is chosen, with
                // no check of argument types, while Java picks by full signature.
                if (method.Name == methodName && method.GetParameters().Length == args.Length)
                {
                    return method.Invoke(null, BindingFlags.DoNotWrapExceptions, null, args, null);
                }
            }
            throw new Exception("java.lang.NoSuchMethodError: no static method " + methodName + " in class " + type.FullName);
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className)
        {
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                type = assembly.GetType(className);
                if (type != null) return;
            }
            throw new Exception("java.lang.ClassNotFoundException: " + className);
        }
    }

    public sealed class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName)
        {
        }
    }

    public sealed class CreateAssetMenuAttribute : Attribute
    {
        public string fileName { get; set; }
        public string menuName { get; set; }
    }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header)
        {
        }
    }

    public sealed class HideInInspector : Attribute
    {
    }

    public sealed class RangeAttribute : Attribute
    {
        public RangeAttribute(float min, float max)
        {
        }
    }

    public sealed class SerializeField : Attribute
    {
    }
}
