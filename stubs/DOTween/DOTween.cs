// Stand-in for DOTween. A tween set on a transform or an image takes its target to the end value
// once its duration (times its loops) has passed in the player loop, in scaled time, and then
// fires OnComplete; a loop count of -1 never completes. Nothing is eased in between.
// DOTweenAnimation is set up in the scene's inspector, which isn't here: it keeps its play state.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening.Core
{
    public enum DOTweenAnimationType
    {
        LocalMove = 2,
        ShakeRotation = 15
    }
}

namespace DG.Tweening
{
    public enum Ease
    {
        Linear = 1,
        OutQuad = 6,
        InBack = 26,
        OutBack = 27,
        InOutBack = 28,
        OutBounce = 30,
        Flash = 32,
        InFlash = 33
    }

    public enum LoopType
    {
        Yoyo = 1
    }

    public enum PathType
    {
        CatmullRom = 1
    }

    public enum PathMode
    {
        Ignore = 0
    }

    public enum RotateMode
    {
        FastBeyond360 = 1
    }

    public delegate void TweenCallback();

    public abstract class Tween
    {
        internal object target;
        internal float duration;
        internal float elapsed;
        internal int loops = 1;
        internal bool paused;
        internal bool autoKill = true;
        internal TweenCallback onComplete;
        internal Action finish;
    }

    public class Tweener : Tween
    {
    }

    /// <summary>Runs the tweens from the player loop, on a hidden object as DOTween does.</summary>
    internal class DOTweenComponent : MonoBehaviour
    {
        private static readonly List<Tween> tweens = new List<Tween>();
        private static DOTweenComponent instance;

        internal static Tweener Add(object target, float duration, Action finish)
        {
            if (instance == null)
            {
                tweens.Clear();
                instance = new GameObject("[DOTween]").AddComponent<DOTweenComponent>();
            }
            Tweener tween = new Tweener { target = target, duration = duration, finish = finish };
            tweens.Add(tween);
            return tween;
        }

        internal static int Pause(object target)
        {
            int count = 0;
            foreach (Tween tween in tweens)
            {
                if (tween.target == target && !tween.paused)
                {
                    tween.paused = true;
                    count++;
                }
            }
            return count;
        }

        private void Update()
        {
            foreach (Tween tween in tweens.ToArray())
            {
                if (tween.target is UnityEngine.Object o && o == null)
                {
                    tweens.Remove(tween);
                    continue;
                }
                if (tween.paused || tween.loops < 0 || tween.elapsed >= tween.duration * tween.loops) continue;
                tween.elapsed += Time.deltaTime;
                if (tween.elapsed < tween.duration * tween.loops) continue;
                if (tween.autoKill) tweens.Remove(tween);
                try
                {
                    tween.finish();
                    if (tween.onComplete != null) tween.onComplete();
                }
                catch (Exception e)
                {
                    Debug.LogError("DOTWEEN ► An error inside a tween callback was taken care of: " + e.GetType().Name + ": " + e.Message);
                }
            }
        }
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            return DOTweenComponent.Add(target, duration, () => target.localPosition = endValue);
        }

        public static Tweener DOLocalMoveX(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return DOTweenComponent.Add(target, duration, () => target.localPosition = new Vector3(endValue, target.localPosition.y, target.localPosition.z));
        }

        public static Tweener DOLocalMoveY(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return DOTweenComponent.Add(target, duration, () => target.localPosition = new Vector3(target.localPosition.x, endValue, target.localPosition.z));
        }

        public static Tweener DOLocalRotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = 0)
        {
            return DOTweenComponent.Add(target, duration, () => target.localEulerAngles = endValue);
        }

        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            return DOTweenComponent.Add(target, duration, () => target.position = endValue);
        }

        public static Tweener DOPath(this Transform target, Vector3[] path, float duration, PathType pathType, PathMode pathMode, int resolution, Color? gizmoColor)
        {
            return DOTweenComponent.Add(target, duration, () => target.position = path[path.Length - 1]);
        }

        public static Tweener DORotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = 0)
        {
            return DOTweenComponent.Add(target, duration, () => target.eulerAngles = endValue);
        }

        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            return DOTweenComponent.Add(target, duration, () => target.localScale = endValue);
        }

        /// <summary>A shake ends where it started.</summary>
        public static Tweener DOShakeRotation(this Transform target, float duration, Vector3 strength, int vibrato, float randomness, bool fadeOut)
        {
            Vector3 start = target.localEulerAngles;
            return DOTweenComponent.Add(target, duration, () => target.localEulerAngles = start);
        }

        /// <summary>Pauses the tweens set on the target; returns how many.</summary>
        public static int DOPause(this Component target)
        {
            return DOTweenComponent.Pause(target);
        }
    }

    public static class DOTweenModuleUI
    {
        public static Tweener DOFade(this Image target, float endValue, float duration)
        {
            return DOTweenComponent.Add(target, duration, () => target.color = new Color(target.color.r, target.color.g, target.color.b, endValue));
        }
    }

    public static class TweenSettingsExtensions
    {
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onComplete = action;
            return t;
        }

        public static T SetAutoKill<T>(this T t, bool autoKillOnCompletion) where T : Tween
        {
            t.autoKill = autoKillOnCompletion;
            return t;
        }

        public static T SetEase<T>(this T t, Ease ease) where T : Tween
        {
            return t;
        }

        public static T SetLoops<T>(this T t, int loops) where T : Tween
        {
            t.loops = loops;
            return t;
        }

        /// <summary>
        /// The loop type is ignored, so a Yoyo tween ends at its end value here. In DOTween, a Yoyo
        /// tween with an even loop count ends back where it started.
        /// </summary>
        public static T SetLoops<T>(this T t, int loops, LoopType loopType) where T : Tween
        {
            t.loops = loops;
            return t;
        }
    }

    public static class TweenExtensions
    {
        public static T Pause<T>(this T t) where T : Tween
        {
            t.paused = true;
            return t;
        }

        public static T Play<T>(this T t) where T : Tween
        {
            t.paused = false;
            return t;
        }
    }

    /// <summary>A tween animation set up in the inspector; without the scene it keeps its play state only.</summary>
    public class DOTweenAnimation : MonoBehaviour
    {
        public float duration = 1;
        internal bool playing;

        public void DOPlay()
        {
            playing = true;
        }

        public void DOPlayBackwards()
        {
            playing = true;
        }

        public void DOPause()
        {
            playing = false;
        }

        public void DORestart(bool fromHere = false)
        {
            playing = true;
        }

        public void DORestartById(string id)
        {
            playing = true;
        }
    }
}
