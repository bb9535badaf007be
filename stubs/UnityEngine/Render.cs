// Stand-in for Unity's rendering, animation, particles, audio and screen. Nothing is drawn or played:
// values set are kept (Animator parameters, material properties, particle timings), a camera projects
// points onto a fixed-size screen, and an AudioSource plays for its clip's length (0 for the blank
// placeholder clip).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class Sprite : Object
    {
    }

    public class Material : Object
    {
        private readonly Dictionary<string, object> m_dicProps = new Dictionary<string, object>();

        internal Material()
        {
        }

        public Material(Material source)
        {
            m_strName = source.m_strName;
            m_dicProps = new Dictionary<string, object>(source.m_dicProps);
        }

        public Vector2 mainTextureOffset
        {
            get { object v; return m_dicProps.TryGetValue("_MainTex_Offset", out v) ? (Vector2)v : Vector2.zero; }
            set { m_dicProps["_MainTex_Offset"] = value; }
        }

        // The blank material has only the properties set on it.
        public bool HasProperty(string name)
        {
            return m_dicProps.ContainsKey(name);
        }

        public void SetFloat(string name, float value)
        {
            m_dicProps[name] = value;
        }

        public void SetColor(string name, Color value)
        {
            m_dicProps[name] = value;
        }

        public Color GetColor(string name)
        {
            object v;
            return m_dicProps.TryGetValue(name, out v) && v is Color ? (Color)v : default(Color);
        }
    }

    public class Renderer : Component
    {
        private Material m_cMaterial;

        public bool enabled { get; set; } = true;

        public Material material
        {
            get
            {
                if (m_cMaterial == null)
                {
                    m_cMaterial = new Material();
                }
                return m_cMaterial;
            }
            set { m_cMaterial = value; }
        }

        public Material[] materials
        {
            // Only one material is kept here: the getter gives a one-element array and the setter
            // keeps only the first entry (null for a null or empty array), unlike Unity, which
            // keeps every material slot of the renderer.
            get { return new Material[] { material }; }
            set { m_cMaterial = value != null && value.Length > 0 ? value[0] : null; }
        }
    }

    public class SkinnedMeshRenderer : Renderer
    {
    }

    public class LineRenderer : Renderer
    {
        private Vector3[] m_arrPositions = new Vector3[2];

        public int positionCount
        {
            get { return m_arrPositions.Length; }
            set { Array.Resize(ref m_arrPositions, value); }
        }

        public void SetPosition(int index, Vector3 position)
        {
            m_arrPositions[index] = position;
        }
    }

    // The headless screen: a fixed size.
    public static class Screen
    {
        public static int width
        {
            get { return 1280; }
        }

        public static int height
        {
            get { return 720; }
        }
    }

    public class Camera : Behaviour
    {
        public delegate void CameraCallback(Camera cam);

        /// <summary>
        /// The field of view is fixed at 60 degrees and cannot be set, unlike Unity's Camera, whose
        /// fieldOfView is settable (its default is also 60).
        /// </summary>
        private const float FIELD_OF_VIEW = 60f;

        // Perspective projection: pixels from the bottom-left of the screen, z the depth in front.
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 v = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            float fHalfH = Mathf.Tan(FIELD_OF_VIEW * 0.5f * Mathf.Deg2Rad) * v.z;
            float fHalfW = fHalfH * Screen.width / Screen.height;
            if (fHalfH == 0f)
            {
                return new Vector3(0f, 0f, v.z);
            }
            return new Vector3((v.x / fHalfW + 1f) * 0.5f * Screen.width, (v.y / fHalfH + 1f) * 0.5f * Screen.height, v.z);
        }
    }

    public sealed class Canvas : Behaviour
    {
        public bool overrideSorting { get; set; }

        public int sortingOrder { get; set; }
    }

    public struct AnimatorStateInfo
    {
        // Blank animations last no time.
        public float length
        {
            get { return 0f; }
        }
    }

    public class Animator : Behaviour
    {
        private readonly Dictionary<string, object> m_dicParams = new Dictionary<string, object>();
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            return new AnimatorStateInfo();
        }

        // No clips: playing a state shows nothing.
        public void Play(string stateName)
        {
        }

        public void SetFloat(string name, float value)
        {
            m_dicParams[name] = value;
        }

        public float GetFloat(string name)
        {
            object v;
            return m_dicParams.TryGetValue(name, out v) && v is float ? (float)v : 0f;
        }

        public void SetTrigger(string name)
        {
            m_dicParams[name] = true;
        }

        public void ResetTrigger(string name)
        {
            m_dicParams[name] = false;
        }
    }

    public sealed class ParticleSystem : Component
    {
        internal float m_fDuration = 5f;
        internal MinMaxCurve m_sStartDelay;
        internal MinMaxCurve m_sStartLifetime = 5f;

        public struct MinMaxCurve
        {
            public float constantMax { get; set; }

            public static implicit operator MinMaxCurve(float constant)
            {
                return new MinMaxCurve { constantMax = constant };
            }
        }

        // Like Unity's module: a handle whose properties read and write the particle system itself.
        public struct MainModule
        {
            internal ParticleSystem m_cSystem;

            public float duration
            {
                get { return m_cSystem.m_fDuration; }
                set { m_cSystem.m_fDuration = value; }
            }

            public MinMaxCurve startDelay
            {
                get { return m_cSystem.m_sStartDelay; }
                set { m_cSystem.m_sStartDelay = value; }
            }

            public MinMaxCurve startLifetime
            {
                get { return m_cSystem.m_sStartLifetime; }
                set { m_cSystem.m_sStartLifetime = value; }
            }
        }

        public MainModule main
        {
            get { return new MainModule { m_cSystem = this }; }
        }
    }

    public enum AudioRolloffMode
    {
        Logarithmic,
        Linear,
        Custom
    }

    public sealed class AudioClip : Object
    {
        public delegate void PCMReaderCallback(float[] data);

        public delegate void PCMSetPositionCallback(int position);

        // The blank placeholder clip holds no samples.
        internal float length
        {
            get { return 0f; }
        }
    }

    public sealed class AudioListener : Behaviour
    {
    }

    public sealed class AudioSource : Behaviour
    {
        private bool m_bPlaying;
        private float m_fStartTime;

        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public bool loop { get; set; }
        public bool playOnAwake { get; set; } = true;
        public int priority { get; set; } = 128;
        public bool spatialize { get; set; }
        public float spatialBlend { get; set; }
        public AudioRolloffMode rolloffMode { get; set; }
        public float minDistance { get; set; } = 1f;
        public float maxDistance { get; set; } = 500f;

        // Playing lasts the clip's length (looping lasts until Stop).
        public bool isPlaying
        {
            get { return m_bPlaying && clip != null && (loop || Time.s_fUnscaledTime - m_fStartTime < clip.length); }
        }

        public void Play()
        {
            m_bPlaying = clip != null;
            m_fStartTime = Time.s_fUnscaledTime;
        }

        public void Stop()
        {
            m_bPlaying = false;
        }
    }
}
