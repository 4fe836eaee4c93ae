// Unity 引擎的替身（stand-in for UnityEngine）：不是 Unity 的代码，只为让游戏脚本脱离引擎运行。
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogWarning(object message)
        {
            Console.WriteLine("Warning: " + message);
        }

        public static void LogError(object message)
        {
            Console.WriteLine("Error: " + message);
        }
    }

    /// <summary>
    /// 读取复制到输出目录 Assets/Resources 下的文件；GameObject 为启动程序登记的预制体
    /// </summary>
    public static class Resources
    {
        public static T Load<T>(string path) where T : Object
        {
            if (typeof(T) == typeof(GameObject))
            {
                GameObject prefab;
                Engine.sPrefabs.TryGetValue(path, out prefab);
                return prefab as T;
            }
            string dir = Path.Combine(AppContext.BaseDirectory, "Assets", "Resources", Path.GetDirectoryName(path));
            string[] files = Directory.Exists(dir) ? Directory.GetFiles(dir, Path.GetFileName(path) + ".*") : new string[0];
            if (files.Length == 0)
            {
                return null;
            }
            // Types other than TextAsset get an empty new instance with no data loaded, unlike
            // Unity, which loads the asset's content.
            Object asset = typeof(T) == typeof(TextAsset) ? new TextAsset(File.ReadAllText(files[0])) : (Object)Activator.CreateInstance(typeof(T));
            asset.name = Path.GetFileName(path);
            return (T)asset;
        }
    }

    public class TextAsset : Object
    {
        public string text { get; private set; }

        public TextAsset(string text)
        {
            this.text = text;
        }
    }

    public class Sprite : Object
    {
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Component
    {
        public AudioClip clip;
        public bool loop;

        public bool isPlaying { get; private set; }

        public void Play()
        {
            // isPlaying stays true until Stop, even for a clip that does not loop, whereas Unity
            // clears it when the clip finishes.
            isPlaying = clip != null;
        }

        public void Stop()
        {
            isPlaying = false;
        }
    }

    public class AnimationClip : Object
    {
    }

    public struct AnimatorStateInfo
    {
        private string mName;

        internal AnimatorStateInfo(string name, float length)
        {
            mName = name;
            this.length = length;
        }

        public float length { get; private set; }

        public bool IsName(string name)
        {
            return mName == name;
        }
    }

    public struct AnimatorClipInfo
    {
        public AnimationClip clip { get; internal set; }
    }

    /// <summary>
    /// 没有动画资源：Play 立即切换状态，每个状态视为一段 1 秒的占位片段
    /// </summary>
    public class Animator : Component
    {
        private const float CLIP_LENGTH = 1;
        private string mStateName = "";

        public float speed = 1;

        public void Play(string stateName)
        {
            mStateName = stateName;
        }

        /// <summary>
        /// layer and normalizedTime are ignored, so the state always starts from its beginning,
        /// unlike Unity, which starts at normalizedTime.
        /// </summary>
        public void Play(string stateName, int layer, float normalizedTime)
        {
            mStateName = stateName;
        }

        /// <summary>
        /// 占位片段没有曲线可采样
        /// </summary>
        public void Update(float deltaTime)
        {
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            // The length is always 1 second and layerIndex is ignored, unlike Unity, which reports
            // the real clip length for that layer.
            return new AnimatorStateInfo(mStateName, CLIP_LENGTH);
        }

        public AnimatorClipInfo[] GetCurrentAnimatorClipInfo(int layerIndex)
        {
            AnimatorClipInfo info = new AnimatorClipInfo();
            info.clip = new AnimationClip { name = mStateName };
            return new AnimatorClipInfo[] { info };
        }
    }

    /// <summary>
    /// 存档保存在工作目录的 PlayerPrefs.txt，重启后仍在
    /// </summary>
    public static class PlayerPrefs
    {
        private const string FILE_NAME = "PlayerPrefs.txt";
        private static Dictionary<string, string> sValues;

        private static Dictionary<string, string> Values
        {
            get
            {
                if (sValues == null)
                {
                    sValues = new Dictionary<string, string>();
                    foreach (string line in File.Exists(FILE_NAME) ? File.ReadAllLines(FILE_NAME) : new string[0])
                    {
                        string[] pair = line.Split('=');
                        sValues[pair[0]] = pair[1];
                    }
                }
                return sValues;
            }
        }

        public static int GetInt(string key, int defaultValue)
        {
            string value;
            return Values.TryGetValue(key, out value) ? int.Parse(value, CultureInfo.InvariantCulture) : defaultValue;
        }

        public static float GetFloat(string key, float defaultValue)
        {
            string value;
            return Values.TryGetValue(key, out value) ? float.Parse(value, CultureInfo.InvariantCulture) : defaultValue;
        }

        public static string GetString(string key, string defaultValue)
        {
            string value;
            return Values.TryGetValue(key, out value) ? value : defaultValue;
        }

        public static void SetString(string key, string value)
        {
            Set(key, value);
        }

        public static void SetInt(string key, int value)
        {
            Set(key, value.ToString(CultureInfo.InvariantCulture));
        }

        public static void SetFloat(string key, float value)
        {
            Set(key, value.ToString("R", CultureInfo.InvariantCulture));
        }

        public static void DeleteAll()
        {
            sValues = new Dictionary<string, string>();
            File.Delete(FILE_NAME);
        }

        private static void Set(string key, string value)
        {
            Values[key] = value;
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, string> pair in Values)
            {
                lines.Add(pair.Key + "=" + pair.Value);
            }
            // The file is rewritten on every Set, whereas Unity writes prefs to disk on Save or on
            // quit.
            File.WriteAllLines(FILE_NAME, lines);
        }
    }
}
