// Unity 引擎的替身（stand-in for UnityEngine）：不是 Unity 的代码，只为让游戏脚本脱离引擎运行。
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// 替身专用：按 Unity 的顺序跑帧（每帧 1/60 秒：Start、Update、到期的 Invoke、协程、帧末协程、切换场景），
    /// 并登记场景构建方法与预制体。只供启动程序与测试调用。
    /// </summary>
    public static class Engine
    {
        internal class InvokeItem
        {
            public MonoBehaviour mOwner;
            public string mMethodName;
            public int mFrame;

            public InvokeItem(MonoBehaviour owner, string methodName, int frame)
            {
                mOwner = owner;
                mMethodName = methodName;
                mFrame = frame;
            }
        }

        internal const int FRAME_RATE = 60;
        internal static int sFrame;
        internal static List<GameObject> sObjects = new List<GameObject>();
        internal static List<MonoBehaviour> sBehaviours = new List<MonoBehaviour>();
        internal static List<InvokeItem> sInvokes = new List<InvokeItem>();
        internal static List<Coroutine> sCoroutines = new List<Coroutine>();
        internal static Dictionary<string, GameObject> sPrefabs = new Dictionary<string, GameObject>();
        private static Dictionary<string, Action> sScenes = new Dictionary<string, Action>();
        internal static string sPendingScene;

        /// <summary>
        /// 登记场景：LoadScene(sceneName) 时调用 builder 搭建场景
        /// </summary>
        public static void RegisterScene(string sceneName, Action builder)
        {
            sScenes[sceneName] = builder;
        }

        /// <summary>
        /// 登记预制体：Resources.Load&lt;GameObject&gt;(path) 返回它，它本身不在场景中
        /// </summary>
        public static void RegisterPrefab(string path, GameObject prefab)
        {
            MarkAsset(prefab);
            sPrefabs[path] = prefab;
        }

        private static void MarkAsset(GameObject go)
        {
            go.mIsAsset = true;
            sObjects.Remove(go);
            foreach (Transform child in go.transform.mChildren)
            {
                MarkAsset(child.gameObject);
            }
        }

        /// <summary>
        /// 运行 seconds 秒游戏时间（至少一帧）
        /// </summary>
        public static void Run(float seconds)
        {
            int frames = Math.Max(1, (int)Math.Round(seconds * FRAME_RATE));
            for (int i = 0; i < frames; i++)
            {
                Frame();
            }
        }

        internal static int ToFrames(float seconds)
        {
            return Math.Max(1, (int)Math.Ceiling(seconds * FRAME_RATE - 0.001f));
        }

        internal static bool IsRunning(MonoBehaviour behaviour)
        {
            GameObject go = behaviour.gameObject;
            return go != null && !go.mIsDestroyed && !go.mIsAsset && go.activeInHierarchy;
        }

        private static void Frame()
        {
            sFrame++;
            sBehaviours.RemoveAll(behaviour => behaviour.gameObject.mIsDestroyed);
            // Only Start and Update are called by name here; Awake, OnEnable, LateUpdate and
            // OnDestroy are never called, unlike Unity.
            foreach (MonoBehaviour behaviour in sBehaviours.ToArray())
            {
                if (!behaviour.mIsStarted && IsRunning(behaviour))
                {
                    behaviour.mIsStarted = true;
                    Call(behaviour, "Start");
                }
            }
            foreach (MonoBehaviour behaviour in sBehaviours.ToArray())
            {
                if (behaviour.mIsStarted && IsRunning(behaviour))
                {
                    Call(behaviour, "Update");
                }
            }
            List<InvokeItem> dueList = sInvokes.FindAll(item => item.mFrame <= sFrame);
            dueList.Sort((a, b) => a.mFrame.CompareTo(b.mFrame));
            foreach (InvokeItem item in dueList)
            {
                if (sInvokes.Remove(item) && !item.mOwner.gameObject.mIsDestroyed)
                {
                    Call(item.mOwner, item.mMethodName);
                }
            }
            ResumeCoroutines(false);
            ResumeCoroutines(true);
            if (sPendingScene != null)
            {
                LoadPendingScene();
            }
        }

        private static void ResumeCoroutines(bool isEndOfFrame)
        {
            foreach (Coroutine coroutine in sCoroutines.ToArray())
            {
                if (!IsRunning(coroutine.mOwner))
                {
                    //物体被隐藏或销毁时协程停止
                    sCoroutines.Remove(coroutine);
                }
                else if (coroutine.mIsWaitEndOfFrame == isEndOfFrame && sFrame >= coroutine.mWakeFrame && !coroutine.Step())
                {
                    sCoroutines.Remove(coroutine);
                }
            }
        }

        private static void LoadPendingScene()
        {
            string sceneName = sPendingScene;
            sPendingScene = null;
            foreach (GameObject go in sObjects.ToArray())
            {
                if (go.transform.parent == null && !go.mIsDontDestroy && !go.mIsDestroyed)
                {
                    Object.Destroy(go);
                }
            }
            // A scene name that was never registered throws KeyNotFoundException, whereas Unity
            // logs an error that the scene can't be loaded.
            sScenes[sceneName]();
        }

        /// <summary>
        /// 按名调用脚本方法；脚本抛出的异常像 Unity 一样记录后继续
        /// </summary>
        private static void Call(MonoBehaviour behaviour, string methodName)
        {
            MethodInfo method = behaviour.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            try
            {
                // A name with no matching method silently does nothing, whereas Unity's Invoke
                // logs an error for it.
                method?.Invoke(behaviour, null);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogError(e.InnerException);
            }
        }
    }

    public static class Time
    {
        /// <summary>
        /// Always exactly 1/60 of a second, unlike Unity, where it is the measured duration of the
        /// previous frame.
        /// </summary>
        public static float deltaTime => 1f / Engine.FRAME_RATE;
    }

    public class WaitForSeconds
    {
        internal float mSeconds;

        public WaitForSeconds(float seconds)
        {
            mSeconds = seconds;
        }
    }

    public class WaitForEndOfFrame
    {
    }

    /// <summary>
    /// 协程：null 或其他值等一帧；WaitForSeconds 等到时间；WaitForEndOfFrame 等到帧末；
    /// 嵌套的 IEnumerator 先跑完（其 Current 保留最后的值）
    /// </summary>
    public class Coroutine
    {
        internal MonoBehaviour mOwner;
        internal Stack<IEnumerator> mStack = new Stack<IEnumerator>();
        internal int mWakeFrame;
        internal bool mIsWaitEndOfFrame;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            mOwner = owner;
            mStack.Push(routine);
        }

        /// <summary>
        /// 跑到下一个等待点；跑完返回 false
        /// </summary>
        internal bool Step()
        {
            try
            {
                while (mStack.Count > 0)
                {
                    IEnumerator top = mStack.Peek();
                    if (!top.MoveNext())
                    {
                        mStack.Pop();
                        continue;
                    }
                    object current = top.Current;
                    if (current is IEnumerator)
                    {
                        mStack.Push((IEnumerator)current);
                        continue;
                    }
                    mIsWaitEndOfFrame = current is WaitForEndOfFrame;
                    WaitForSeconds wait = current as WaitForSeconds;
                    mWakeFrame = Engine.sFrame + (wait != null ? Engine.ToFrames(wait.mSeconds) : mIsWaitEndOfFrame ? 0 : 1);
                    return true;
                }
            }
            catch (Exception e)
            {
                Debug.LogError(e);
            }
            return false;
        }
    }
}
