// DOTween 的替身（stand-in for DOTween, DG.Tweening）：不是 DOTween 的代码，只为让游戏脚本脱离引擎运行。
// 补间随游戏时间推进，由自带的 [DOTween] 物体在每帧 Update 中驱动。
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public class Tween
    {
        public TweenCallback onComplete;
        internal float mDuration;
        internal float mElapsed;
        internal bool mIsKilled;

        /// <summary>
        /// 跳到 elapsed 秒处
        /// </summary>
        internal virtual void Goto(float elapsed)
        {
        }

        /// <summary>
        /// 推进 deltaTime 秒，到终点时回调 onComplete；返回是否已结束
        /// </summary>
        internal bool Advance(float deltaTime)
        {
            if (mIsKilled)
            {
                return true;
            }
            mElapsed += deltaTime;
            Goto(Math.Min(mElapsed, mDuration));
            if (mElapsed < mDuration)
            {
                return false;
            }
            mIsKilled = true;
            onComplete?.Invoke();
            return true;
        }

        public void Kill(bool complete = false)
        {
            if (complete && !mIsKilled)
            {
                Goto(mDuration);
                onComplete?.Invoke();
            }
            mIsKilled = true;
        }
    }

    public class Tweener : Tween
    {
        private Action mBegin;
        private Action<float> mApply;

        /// <summary>
        /// 开始时读取起始值，之后按进度在起止值之间插值
        /// </summary>
        internal static Tweener To<T>(Func<T> getter, Action<T> setter, T endValue, float duration, Func<T, T, float, T> lerp)
        {
            Tweener tweener = new Tweener();
            tweener.mDuration = duration;
            tweener.mBegin = () =>
            {
                T startValue = getter();
                tweener.mApply = progress => setter(lerp(startValue, endValue, progress));
            };
            DOTween.Play(tweener);
            return tweener;
        }

        internal override void Goto(float elapsed)
        {
            if (mApply == null)
            {
                mBegin();
            }
            // Progress is applied linearly here, and this stub has no SetEase. DOTween itself
            // eases every tween with its default ease, OutQuad, unless another ease is set.
            mApply(mDuration <= 0 ? 1 : elapsed / mDuration);
        }
    }

    public class Sequence : Tween
    {
        private List<KeyValuePair<float, object>> mItems = new List<KeyValuePair<float, object>>();
        private int mNextIndex;

        public Sequence Append(Tween tween)
        {
            DOTween.sComponent.mTweens.Remove(tween);
            mItems.Add(new KeyValuePair<float, object>(mDuration, tween));
            mDuration += tween.mDuration;
            return this;
        }

        public Sequence AppendCallback(TweenCallback callback)
        {
            mItems.Add(new KeyValuePair<float, object>(mDuration, callback));
            return this;
        }

        public Sequence AppendInterval(float interval)
        {
            mDuration += interval;
            return this;
        }

        internal override void Goto(float elapsed)
        {
            while (mNextIndex < mItems.Count && mItems[mNextIndex].Key <= elapsed && !mIsKilled)
            {
                KeyValuePair<float, object> item = mItems[mNextIndex];
                Tween tween = item.Value as Tween;
                if (tween == null)
                {
                    mNextIndex++;
                    ((TweenCallback)item.Value)();
                    continue;
                }
                float local = elapsed - item.Key;
                tween.Goto(Math.Min(local, tween.mDuration));
                if (local < tween.mDuration)
                {
                    return;
                }
                mNextIndex++;
                tween.onComplete?.Invoke();
            }
        }
    }

    public static class DOTween
    {
        internal static DOTweenComponent sComponent;

        public static Sequence Sequence()
        {
            Sequence sequence = new Sequence();
            Play(sequence);
            return sequence;
        }

        internal static void Play(Tween tween)
        {
            if (sComponent == null || sComponent.gameObject.mIsDestroyed)
            {
                GameObject go = new GameObject("[DOTween]");
                UnityEngine.Object.DontDestroyOnLoad(go);
                sComponent = go.AddComponent<DOTweenComponent>();
            }
            sComponent.mTweens.Add(tween);
        }
    }

    public class DOTweenComponent : MonoBehaviour
    {
        internal List<Tween> mTweens = new List<Tween>();

        void Update()
        {
            foreach (Tween tween in mTweens.ToArray())
            {
                if (tween.Advance(Time.deltaTime))
                {
                    mTweens.Remove(tween);
                }
            }
        }
    }

    public static class ShortcutExtensions
    {
        private static float Lerp(float a, float b, float t)
        {
            return a * (1 - t) + b * t;
        }

        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration)
        {
            return Tweener.To(() => target.position, value => target.position = value, endValue, duration, Vector3.Lerp);
        }

        public static Tweener DOMoveX(this Transform target, float endValue, float duration)
        {
            return Tweener.To(() => target.position.x, value => target.position = new Vector3(value, target.position.y, target.position.z), endValue, duration, Lerp);
        }

        public static Tweener DOLocalMoveX(this Transform target, float endValue, float duration)
        {
            return Tweener.To(() => target.localPosition.x, value => target.localPosition = new Vector3(value, target.localPosition.y, target.localPosition.z), endValue, duration, Lerp);
        }

        public static Tweener DOLocalMoveY(this Transform target, float endValue, float duration)
        {
            return Tweener.To(() => target.localPosition.y, value => target.localPosition = new Vector3(target.localPosition.x, value, target.localPosition.z), endValue, duration, Lerp);
        }

        public static Tweener DORotate(this Transform target, Vector3 endValue, float duration)
        {
            return target.DORotateQuaternion(Quaternion.Euler(endValue.x, endValue.y, endValue.z), duration);
        }

        public static Tweener DORotateQuaternion(this Transform target, Quaternion endValue, float duration)
        {
            return Tweener.To(() => target.rotation, value => target.rotation = value, endValue, duration, Quaternion.Lerp);
        }

        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            return Tweener.To(() => target.localScale, value => target.localScale = value, endValue, duration, Vector3.Lerp);
        }

        public static Tweener DOColor(this RawImage target, Color endValue, float duration)
        {
            return Tweener.To(() => target.color, value => target.color = value, endValue, duration, Color.Lerp);
        }

        public static T OnComplete<T>(this T tween, TweenCallback action) where T : Tween
        {
            tween.onComplete = action;
            return tween;
        }
    }
}
