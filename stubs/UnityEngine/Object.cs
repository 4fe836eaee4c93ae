// Unity 引擎的替身（stand-in for UnityEngine）：不是 Unity 的代码，只为让游戏脚本脱离引擎运行。
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// 引擎对象基类
    /// </summary>
    public class Object
    {
        private string mName;

        public virtual string name { get => mName; set => mName = value; }

        /// <summary>
        /// 复制物体树，连同组件及其字段值；树内的引用指向副本
        /// </summary>
        public static GameObject Instantiate(GameObject original, Transform parent)
        {
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            List<Component> components = new List<Component>();
            GameObject copy = CopyTree(original, map, components);
            copy.name = original.name + "(Clone)";
            copy.transform.SetParent(parent, false);
            foreach (Component source in components)
            {
                for (Type type = source.GetType(); type != typeof(Component) && type != typeof(MonoBehaviour); type = type.BaseType)
                {
                    // Every instance field is copied, private ones included, and lists or other
                    // non-Object references end up shared with the original, whereas Unity copies
                    // only serialized fields and deep-copies serialized collections.
                    foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        object value = field.GetValue(source);
                        Object mapped;
                        if (value is Object && map.TryGetValue((Object)value, out mapped))
                        {
                            value = mapped;
                        }
                        field.SetValue(map[source], value);
                    }
                }
            }
            return copy;
        }

        private static GameObject CopyTree(GameObject source, Dictionary<Object, Object> map, List<Component> components)
        {
            GameObject copy = new GameObject(source.name);
            copy.SetActive(source.activeSelf);
            map[source] = copy;
            map[source.transform] = copy.transform;
            copy.transform.localPosition = source.transform.localPosition;
            copy.transform.rotation = source.transform.rotation;
            copy.transform.localScale = source.transform.localScale;
            foreach (Component component in source.mComponents)
            {
                if (!(component is Transform))
                {
                    map[component] = copy.Attach((Component)Activator.CreateInstance(component.GetType()));
                    components.Add(component);
                }
            }
            foreach (Transform child in source.transform.mChildren)
            {
                CopyTree(child.gameObject, map, components).transform.SetParent(copy.transform, false);
            }
            return copy;
        }

        public static void Destroy(Object obj)
        {
            // Passing a component throws InvalidCastException, unlike Unity, which removes just
            // that component.
            GameObject go = (GameObject)obj;
            // The object is detached and flagged as destroyed at once, whereas Unity delays
            // destruction until after the current Update loop.
            go.transform.SetParent(null, false);
            DestroyTree(go);
        }

        private static void DestroyTree(GameObject go)
        {
            go.mIsDestroyed = true;
            Engine.sObjects.Remove(go);
            foreach (Transform child in go.transform.mChildren)
            {
                DestroyTree(child.gameObject);
            }
        }

        /// <summary>
        /// Passing a component throws here, whereas Unity accepts it and keeps its whole
        /// GameObject.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
            ((GameObject)target).mIsDontDestroy = true;
        }

        /// <summary>
        /// 场景中所有激活物体上的 T 组件
        /// </summary>
        public static T[] FindObjectsOfType<T>() where T : Component
        {
            List<T> result = new List<T>();
            foreach (GameObject go in Engine.sObjects)
            {
                // Only the first T on each object is found, whereas Unity returns every matching
                // component.
                T component = go.GetComponent<T>();
                if (component != null && go.activeInHierarchy)
                {
                    result.Add(component);
                }
            }
            return result.ToArray();
        }
    }

    public sealed class GameObject : Object
    {
        internal List<Component> mComponents = new List<Component>();
        internal bool mIsActive = true;
        internal bool mIsDestroyed;
        internal bool mIsDontDestroy;
        internal bool mIsAsset;

        public Transform transform { get; private set; }

        public GameObject(string name)
        {
            this.name = name;
            transform = (Transform)Attach(new Transform());
            Engine.sObjects.Add(this);
        }

        public bool activeSelf => mIsActive;
        public bool activeInHierarchy => mIsActive && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        public bool active => activeInHierarchy;

        public void SetActive(bool value)
        {
            mIsActive = value;
        }

        public T GetComponent<T>()
        {
            foreach (Component component in mComponents)
            {
                if (component is T)
                {
                    return (T)(object)component;
                }
            }
            return default(T);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            return (T)Attach(new T());
        }

        internal Component Attach(Component component)
        {
            component.mGameObject = this;
            mComponents.Add(component);
            if (component is MonoBehaviour)
            {
                Engine.sBehaviours.Add((MonoBehaviour)component);
            }
            return component;
        }
    }

    public class Component : Object
    {
        internal GameObject mGameObject;

        public GameObject gameObject => mGameObject;
        public Transform transform => mGameObject.transform;
        public override string name { get => mGameObject.name; set => mGameObject.name = value; }

        public T GetComponent<T>()
        {
            return mGameObject.GetComponent<T>();
        }
    }

    /// <summary>
    /// 位置按父节点平移累加（不计父节点的旋转与缩放）
    /// </summary>
    public class Transform : Component
    {
        internal Transform mParent;
        internal List<Transform> mChildren = new List<Transform>();

        public Vector3 localPosition { get; set; }
        /// <summary>
        /// Stored per object and never combined with the parent's rotation, unlike Unity's
        /// world-space rotation.
        /// </summary>
        public Quaternion rotation { get; set; } = Quaternion.identity;
        public Vector3 localScale { get; set; } = Vector3.one;

        public Vector3 position
        {
            get => mParent == null ? localPosition : mParent.position + localPosition;
            set => localPosition = mParent == null ? value : value - mParent.position;
        }

        public Transform parent => mParent;
        public int childCount => mChildren.Count;

        public Transform GetChild(int index)
        {
            return mChildren[index];
        }

        public void SetParent(Transform parent, bool worldPositionStays)
        {
            Vector3 worldPosition = position;
            if (mParent != null)
            {
                mParent.mChildren.Remove(this);
            }
            mParent = parent;
            if (parent != null)
            {
                parent.mChildren.Add(this);
            }
            if (worldPositionStays)
            {
                position = worldPosition;
            }
        }

        public void SetAsFirstSibling()
        {
            // A root object throws here because mParent is null, whereas Unity reorders it among
            // the scene's root objects.
            mParent.mChildren.Remove(this);
            mParent.mChildren.Insert(0, this);
        }

        public void SetAsLastSibling()
        {
            mParent.mChildren.Remove(this);
            mParent.mChildren.Add(this);
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool mIsStarted;

        /// <summary>
        /// time 秒后按方法名调用
        /// </summary>
        public void Invoke(string methodName, float time)
        {
            Engine.sInvokes.Add(new Engine.InvokeItem(this, methodName, Engine.sFrame + Engine.ToFrames(time)));
        }

        public void CancelInvoke()
        {
            Engine.sInvokes.RemoveAll(item => item.mOwner == this);
        }

        public Coroutine StartCoroutine(System.Collections.IEnumerator routine)
        {
            Coroutine coroutine = new Coroutine(this, routine);
            if (coroutine.Step())
            {
                Engine.sCoroutines.Add(coroutine);
            }
            return coroutine;
        }
    }
}
