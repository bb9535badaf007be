// Stand-in for the DOTween tween library (namespaces DG.Tweening, DG.Tweening.Core,
// DG.Tweening.Core.Surrogates): only what the game calls. Tweens run on the engine's frames
// through a hidden MonoBehaviour runner and move their target over their time in scaled time.
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening.Core;

namespace DG.Tweening
{
    public delegate void TweenCallback();
    public delegate void TweenCallback<in T>(T value);

    /// <summary>
    /// This stub has only four eases, while the library's Ease enum has many more.
    /// </summary>
    public enum Ease
    {
        Unset,
        Linear,
        OutQuad,
        OutExpo,
    }

    public abstract class Tween
    {
        internal float m_fDuration;
        internal float m_fElapsed;
        internal bool m_bStarted;
        internal bool m_bKilled;
        internal bool m_bNested;
        internal TweenCallback m_onComplete;

        internal float fullDuration { get { return m_fDuration; } }

        /// <summary>
        /// Sets the target to its value at the given time from the tween's start.
        /// </summary>
        internal abstract void Goto(float fTime);

        /// <summary>
        /// Returns true once the tween has reached its end.
        /// </summary>
        internal bool Advance(float fDelta)
        {
            m_fElapsed += fDelta;
            if (m_fElapsed > m_fDuration)
            {
                m_fElapsed = m_fDuration;
            }
            Goto(m_fElapsed);
            return m_fElapsed >= m_fDuration;
        }

        internal void Complete()
        {
            m_fElapsed = m_fDuration;
            Goto(m_fDuration);
            m_bKilled = true;
            if (m_onComplete != null)
            {
                m_onComplete();
            }
        }
    }

    public abstract class Tweener : Tween
    {
    }

    /// <summary>
    /// A Vector3 tween between the value its getter gives when it starts and an end value.
    /// </summary>
    public sealed class TweenerVector3 : Tweener
    {
        private DOGetter<Vector3> m_cGetter;
        private DOSetter<Vector3> m_cSetter;
        private Vector3 m_sStart;
        private Vector3 m_sEnd;
        /// <summary>
        /// Every new tween starts at OutQuad here; the library also defaults to OutQuad, but it
        /// reads the default from its settable DOTween.defaultEaseType.
        /// </summary>
        internal Ease m_eEase = Ease.OutQuad;

        internal TweenerVector3(DOGetter<Vector3> getter, DOSetter<Vector3> setter, Vector3 end, float duration)
        {
            m_cGetter = getter;
            m_cSetter = setter;
            m_sEnd = end;
            m_fDuration = duration;
        }

        internal override void Goto(float fTime)
        {
            if (!m_bStarted)
            {
                m_bStarted = true;
                m_sStart = m_cGetter();
            }
            float t = m_fDuration <= 0f ? 1f : System.MathF.Min(1f, System.MathF.Max(0f, fTime / m_fDuration));
            m_cSetter(m_sStart + (m_sEnd - m_sStart) * EaseValue(m_eEase, t));
        }

        private static float EaseValue(Ease eEase, float t)
        {
            switch (eEase)
            {
                case Ease.Linear:
                    return t;
                case Ease.OutExpo:
                    return t >= 1f ? 1f : 1f - System.MathF.Pow(2f, -10f * t);
                default:
                    return t * (2f - t);
            }
        }
    }

    /// <summary>
    /// Runs its inserted tweens at their positions on its own timeline.
    /// </summary>
    public sealed class Sequence : Tween
    {
        private List<KeyValuePair<float, Tween>> m_lstTween = new List<KeyValuePair<float, Tween>>();

        internal void Add(float fAt, Tween t)
        {
            t.m_bNested = true;
            m_lstTween.Add(new KeyValuePair<float, Tween>(fAt, t));
            m_fDuration = System.MathF.Max(m_fDuration, fAt + t.fullDuration);
        }

        internal override void Goto(float fTime)
        {
            for (int i = 0; i < m_lstTween.Count; ++i)
            {
                float fLocal = fTime - m_lstTween[i].Key;
                if (fLocal >= 0f)
                {
                    Tween t = m_lstTween[i].Value;
                    t.m_fElapsed = System.MathF.Min(fLocal, t.fullDuration);
                    t.Goto(t.m_fElapsed);
                }
            }
        }
    }

    public static class DOTween
    {
        public static Sequence Sequence()
        {
            return TweenRunner.Play(new Sequence());
        }
    }

    public static class ShortcutExtensions
    {
        /// <summary>
        /// This stub ignores snapping; the library rounds the moved values to whole numbers when it
        /// is true.
        /// </summary>
        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            return TweenRunner.Play(new TweenerVector3(() => target.position, v => target.position = v, endValue, duration));
        }

        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            return TweenRunner.Play(new TweenerVector3(() => target.localScale, v => target.localScale = v, endValue, duration));
        }
    }

    public static class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T t, Ease ease) where T : Tween
        {
            // Only a TweenerVector3 takes the ease here, so a Sequence ignores it, while the
            // library applies the ease to the whole Sequence timeline.
            TweenerVector3 tv = t as TweenerVector3;
            if (tv != null)
            {
                tv.m_eEase = ease;
            }
            return t;
        }

        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            t.m_onComplete = action;
            return t;
        }

        public static Sequence Insert(this Sequence s, float atPosition, Tween t)
        {
            s.Add(atPosition, t);
            return s;
        }
    }

    public static class TweenExtensions
    {
        /// <summary>
        /// With complete the tween jumps to its end and calls its completion before it stops.
        /// </summary>
        public static void Kill(this Tween t, bool complete = false)
        {
            if (t.m_bKilled)
            {
                return;
            }
            if (complete)
            {
                t.Complete();
            }
            t.m_bKilled = true;
        }
    }
}

namespace DG.Tweening.Core
{
    public delegate T DOGetter<out T>();
    public delegate void DOSetter<in T>(T pNewValue);

    /// <summary>
    /// Hidden object that advances the running tweens on every frame of the engine.
    /// </summary>
    public class TweenRunner : MonoBehaviour
    {
        private static TweenRunner s_cInstance;
        private static List<Tween> s_lstTween = new List<Tween>();

        internal static T Play<T>(T t) where T : Tween
        {
            if (null == s_cInstance)
            {
                GameObject go = new GameObject("[DOTween]");
                Object.DontDestroyOnLoad(go);
                s_cInstance = go.AddComponent<TweenRunner>();
            }
            s_lstTween.Add(t);
            return t;
        }

        private void Update()
        {
            float fDelta = Time.deltaTime;
            for (int i = 0; i < s_lstTween.Count; ++i)
            {
                Tween t = s_lstTween[i];
                if (!t.m_bKilled && !t.m_bNested && t.Advance(fDelta))
                {
                    t.Complete();
                }
            }
            s_lstTween.RemoveAll(t => t.m_bKilled || t.m_bNested);
        }
    }
}

namespace DG.Tweening.Core.Surrogates
{
    /// <summary>
    /// These structs are empty in this stub; the library's surrogate structs each carry a value of
    /// the type they wrap.
    /// </summary>
    public struct Vector2Wrapper { }
    public struct Vector3Wrapper { }
    public struct Vector4Wrapper { }
    public struct QuaternionWrapper { }
    public struct ColorWrapper { }
}
