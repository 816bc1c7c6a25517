// Stand-in for Unity's runtime services: Time, Input (set by the host), Screen, Camera (orthographic
// screen/world conversion), Application, Debug (prints), PlayerPrefs (kept in a file), Resources (blank
// placeholder assets named after their path), SceneManager and the coroutine yield instructions.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; private set; }
        public static float deltaTime { get; private set; }
        public static float unscaledDeltaTime { get; private set; }
        public static float realtimeSinceStartup { get; private set; }
        public static int frameCount { get; private set; }
        public static float timeScale { get; set; } = 1f;

        internal static void Advance(float seconds)
        {
            frameCount++;
            unscaledDeltaTime = seconds;
            // realtimeSinceStartup grows by the fixed frame step rather than by the wall clock
            // that Unity reads, so it never shows how long a frame really took.
            realtimeSinceStartup += seconds;
            deltaTime = seconds * timeScale;
            time += deltaTime;
        }

        internal static void Reset()
        {
            time = deltaTime = unscaledDeltaTime = realtimeSinceStartup = 0f;
            frameCount = 0;
            timeScale = 1f;
        }
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public int fingerId;
        public Vector2 position;
        public Vector2 deltaPosition;
        public TouchPhase phase;
    }

    /// <summary>The host sets the pointer, the buttons, the touches and the wheel before each frame.</summary>
    public static class Input
    {
        private static readonly bool[] buttons = new bool[3];
        private static readonly bool[] previousButtons = new bool[3];
        private static Touch[] currentTouches = new Touch[0];
        private static float wheel;

        public static Vector3 mousePosition { get; private set; }

        public static bool GetMouseButton(int button) { return buttons[button]; }
        public static bool GetMouseButtonDown(int button) { return buttons[button] && !previousButtons[button]; }
        public static bool GetMouseButtonUp(int button) { return !buttons[button] && previousButtons[button]; }
        /// <summary>
        /// Only the wheel axis has a value and every other name gives 0. Unity reads the axes set
        /// up for the project and throws an ArgumentException for a name that is not set up.
        /// </summary>
        public static float GetAxis(string axisName) { return axisName == "Mouse ScrollWheel" ? wheel : 0f; }

        public static int touchCount { get { return currentTouches.Length; } }
        public static Touch[] touches { get { return (Touch[])currentTouches.Clone(); } }
        public static Touch GetTouch(int index) { return currentTouches[index]; }

        public static void SetMouse(Vector3 position, bool pressed)
        {
            mousePosition = position;
            // Only the left button can be set, so GetMouseButton(1) and GetMouseButton(2) always
            // return false, unlike Unity where those buttons follow the real mouse.
            buttons[0] = pressed;
        }

        public static void SetTouches(params Touch[] fingers) { currentTouches = fingers; }
        public static void SetWheel(float delta) { wheel = delta; }

        internal static void EndFrame()
        {
            Array.Copy(buttons, previousButtons, buttons.Length);
            wheel = 0f;
        }

        internal static void Reset()
        {
            Array.Clear(buttons, 0, buttons.Length);
            Array.Clear(previousButtons, 0, previousButtons.Length);
            currentTouches = new Touch[0];
            wheel = 0f;
            mousePosition = Vector3.zero;
        }
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class Screen
    {
        public static int width { get; set; } = 1280;
        public static int height { get; set; } = 720;
        public static int sleepTimeout { get; set; }
    }

    public class Camera : Behaviour
    {
        public float orthographicSize = 5f;
        public bool orthographic = true;

        public int pixelWidth { get { return Screen.width; } }
        public int pixelHeight { get { return Screen.height; } }

        /// <summary>The first enabled camera tagged MainCamera.</summary>
        public static Camera main
        {
            get
            {
                return Player.objects.Where(go => go != null && go.activeInHierarchy && go.tag == "MainCamera")
                    .Select(go => go.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);
            }
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            // The conversion is always orthographic because the orthographic field is never read.
            // Unity uses a perspective projection when that field is false.
            float halfHeight = orthographicSize;
            float halfWidth = orthographicSize * pixelWidth / pixelHeight;
            var offset = new Vector3((position.x / pixelWidth * 2f - 1f) * halfWidth, (position.y / pixelHeight * 2f - 1f) * halfHeight, position.z);
            return transform.position + transform.rotation * offset;
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            float halfHeight = orthographicSize;
            float halfWidth = orthographicSize * pixelWidth / pixelHeight;
            return new Vector3((local.x / halfWidth + 1f) / 2f * pixelWidth, (local.y / halfHeight + 1f) / 2f * pixelHeight, local.z);
        }
    }

    public enum LogType { Error, Assert, Warning, Log, Exception }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        public static event LogCallback logMessageReceived;

        /// <summary>
        /// version is always "1.0" and isPlaying always true. Unity returns the version set in the
        /// player settings, and isPlaying is false in the editor outside play mode.
        /// </summary>
        public static string version { get { return "1.0"; } }
        public static int targetFrameRate { get; set; }
        public static bool isPlaying { get { return true; } }
        public static string loadedLevelName { get { return Player.ActiveScene; } }

        public static string persistentDataPath
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "unity-standin"); }
        }

        public static void LoadLevel(string name) { Player.RequestScene(name); }

        public static void Quit()
        {
            Debug.Log("Application.Quit");
            Player.QuitRequested = true;
        }

        /// <summary>No browser here: the URL is logged.</summary>
        public static void OpenURL(string url) { Debug.Log("Application.OpenURL " + url); }

        /// <summary>No web page hosts the player here: the script is logged.</summary>
        public static void ExternalEval(string script) { Debug.Log("Application.ExternalEval " + script); }

        /// <summary>The renderer is not rebuilt: the screenshot is a blank 1x1 PNG.</summary>
        public static void CaptureScreenshot(string filename)
        {
            File.WriteAllBytes(filename, System.Convert.FromBase64String(
                "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mNkYPhfDwAChwGA60e6kgAAAABJRU5ErkJggg=="));
            Debug.Log("Application.CaptureScreenshot " + filename);
        }

        internal static void Report(string message, LogType type)
        {
            Console.WriteLine(message);
            LogCallback callback = logMessageReceived;
            if (callback != null)
            {
                // Listeners always get an empty stack trace, while Unity passes the trace of the
                // logged message.
                callback(message, string.Empty, type);
            }
        }
    }

    public static class Debug
    {
        public static void Log(object message) { Application.Report(message == null ? "Null" : message.ToString(), LogType.Log); }
        public static void LogWarning(object message) { Application.Report("WARNING " + message, LogType.Warning); }
        public static void LogError(object message) { Application.Report("ERROR " + message, LogType.Error); }
        public static void LogException(Exception exception) { Application.Report("EXCEPTION " + exception, LogType.Exception); }
    }

    /// <summary>Kept in a text file (one key a line), written at every change, so they survive a restart.</summary>
    public static class PlayerPrefs
    {
        private static Dictionary<string, string> values;
        private static string filePath;

        /// <summary>PLAYERPREFS_FILE names the file; by default it sits in Application.persistentDataPath.</summary>
        public static string FilePath
        {
            get
            {
                return filePath ?? Environment.GetEnvironmentVariable("PLAYERPREFS_FILE")
                    ?? Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt");
            }
            set
            {
                filePath = value;
                values = null;
            }
        }

        private static Dictionary<string, string> Values
        {
            get
            {
                if (values == null)
                {
                    values = new Dictionary<string, string>();
                    if (File.Exists(FilePath))
                    {
                        foreach (string line in File.ReadAllLines(FilePath))
                        {
                            int tab = line.IndexOf('\t');
                            if (tab > 0)
                            {
                                values[Uri.UnescapeDataString(line.Substring(0, tab))] = Uri.UnescapeDataString(line.Substring(tab + 1));
                            }
                        }
                    }
                }
                return values;
            }
        }

        /// <summary>Every key and its value, for the host to print.</summary>
        public static IDictionary<string, string> All { get { return new SortedDictionary<string, string>(Values, StringComparer.Ordinal); } }

        public static int GetInt(string key, int defaultValue = 0)
        {
            string value;
            int result;
            return Values.TryGetValue(key, out value) && int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out result) ? result : defaultValue;
        }

        public static void SetInt(string key, int value) { Set(key, value.ToString(CultureInfo.InvariantCulture)); }

        public static bool HasKey(string key) { return Values.ContainsKey(key); }

        public static void DeleteAll()
        {
            Values.Clear();
            Save();
        }

        public static void Save()
        {
            string directory = Path.GetDirectoryName(Path.GetFullPath(FilePath));
            Directory.CreateDirectory(directory);
            File.WriteAllLines(FilePath, Values.Select(p => Uri.EscapeDataString(p.Key) + "\t" + Uri.EscapeDataString(p.Value)));
        }

        private static void Set(string key, string value)
        {
            Values[key] = value;
            // Every set rewrites the whole file at once. Unity keeps preferences in memory and
            // writes them on Save or when the application quits.
            Save();
        }
    }

    public static class Resources
    {
        /// <summary>No asset files here: a blank placeholder named after its path.</summary>
        public static T Load<T>(string path) where T : Object
        {
            // The result is never null, unlike Unity's Resources.Load, which returns null when no
            // asset sits at the path.
            var asset = (T)Activator.CreateInstance(typeof(T), true);
            asset.name = path;
            return asset;
        }
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal object waitFor;
        internal float resumeAt;
        internal int startFrame;
        internal bool done;

        internal bool Ready()
        {
            if (waitFor is WaitForSeconds)
            {
                return Time.time >= resumeAt;
            }
            if (waitFor is WWW)
            {
                return ((WWW)waitFor).isDone;
            }
            if (waitFor is Coroutine)
            {
                return ((Coroutine)waitFor).done;
            }
            return true;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        public static void LoadScene(string sceneName) { Player.RequestScene(sceneName); }
        public static Scene GetActiveScene() { return new Scene { name = Player.ActiveScene }; }
    }
}
