// Stand-in for the Unity engine: time, input, saved preferences, resources, the cursor, level loading,
// the log and the coroutine yield types.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
    public static class Time
    {
        internal static double now;
        public static float timeScale = 1;
        public static float deltaTime { get; internal set; }
        public static float time => (float)now;
    }

    public enum KeyCode
    {
        /// <summary>
        /// Only these few keys exist, unlike Unity's full KeyCode list.
        /// </summary>
        None, Space, Return, Escape, Q
    }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
        public static bool anyKeyDown => down.Count > 0;

        public static bool GetKeyDown(KeyCode key)
        {
            return down.Contains(key);
        }
    }

    /// <summary>Int and float values by key, kept in PlayerPrefs.txt beside the program by Save.</summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, object> values;
        static string file => Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");

        static Dictionary<string, object> Values
        {
            get
            {
                if (values == null)
                {
                    values = new Dictionary<string, object>();
                    if (File.Exists(file))
                        foreach (string line in File.ReadAllLines(file))
                        {
                            string[] part = line.Split('\t');
                            values[part[0]] = part[1] == "i" ? int.Parse(part[2], CultureInfo.InvariantCulture) : (object)float.Parse(part[2], CultureInfo.InvariantCulture);
                        }
                }
                return values;
            }
        }

        public static int GetInt(string key) => Values.TryGetValue(key, out object v) && v is int i ? i : 0;
        public static float GetFloat(string key) => Values.TryGetValue(key, out object v) && v is float f ? f : 0;
        public static void SetInt(string key, int value) => Values[key] = value;
        public static void SetFloat(string key, float value) => Values[key] = value;

        public static void Save()
        {
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, object> pair in Values)
                lines.Add(pair.Key + (pair.Value is int ? "\ti\t" : "\tf\t") + ((IFormattable)pair.Value).ToString("R", CultureInfo.InvariantCulture));
            File.WriteAllLines(file, lines);
        }

        public static void DeleteAll()
        {
            // Only the table in memory is replaced; the file keeps its old lines until the next
            // Save, whereas Unity's DeleteAll removes the stored keys themselves.
            values = new Dictionary<string, object>();
        }
    }

    public static class Resources
    {
        /// <summary>A blank placeholder prefab named by the path: the art is not here.</summary>
        public static Object Load(string path)
        {
            return EngineHost.Placeholder(path);
        }
    }

    public static class Cursor
    {
        public static bool visible = true;
    }

    public static class Application
    {
        public static void LoadLevel(int index)
        {
            EngineHost.RequestScene(index, null);
        }

        public static void LoadLevel(string name)
        {
            EngineHost.RequestScene(-1, name);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public sealed class Coroutine
    {
        readonly MonoBehaviour owner;
        readonly IEnumerator routine;
        internal bool stopped;
        int readyFrame;
        double readyTime;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            this.routine = routine;
        }

        internal bool ready => !stopped && EngineHost.frame >= readyFrame && Time.now >= readyTime;

        /// <summary>Runs the routine up to its next yield: null or any value waits a frame, WaitForSeconds its scaled time.</summary>
        internal void Step()
        {
            if (!routine.MoveNext())
            {
                stopped = true;
                owner.coroutines.Remove(this);
                return;
            }
            readyFrame = EngineHost.frame + 1;
            readyTime = routine.Current is WaitForSeconds wait ? Time.now + wait.seconds : 0;
        }
    }

    public class AsyncOperation
    {
        internal int sceneIndex;
        public float progress { get; internal set; }
        public bool isDone { get; internal set; }
        public bool allowSceneActivation = true;
    }
}
