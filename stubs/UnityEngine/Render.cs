// Stand-in for Unity's rendering, animation, particles and audio components. Nothing is drawn or
// played: values set are kept so that reading them back works (Animator parameters, material
// properties), and an AudioSource plays for its clip's length (0 for the blank placeholder clip).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Texture : Object
    {
        public int width { get; set; }

        public int height { get; set; }
    }

    public class Texture2D : Texture
    {
    }

    public sealed class Sprite : Object
    {
        public Texture2D texture { get; set; }
    }

    public class Shader : Object
    {
        public static Shader Find(string name)
        {
            return new Shader { m_strName = name };
        }
    }

    public class Material : Object
    {
        private readonly Dictionary<string, object> m_dicProps = new Dictionary<string, object>();

        public Material(Shader shader)
        {
            this.shader = shader;
        }

        public Material(Material source)
        {
            m_strName = source.m_strName;
            shader = source.shader;
            m_dicProps = new Dictionary<string, object>(source.m_dicProps);
        }

        public Shader shader { get; set; }

        public Color color
        {
            get { return GetColor("_Color"); }
            set { SetColor("_Color", value); }
        }

        public Vector2 mainTextureOffset
        {
            get { object v; return m_dicProps.TryGetValue("_MainTex_ST_Offset", out v) ? (Vector2)v : Vector2.zero; }
            set { m_dicProps["_MainTex_ST_Offset"] = value; }
        }

        public bool HasProperty(string name)
        {
            return m_dicProps.ContainsKey(name);
        }

        public void SetFloat(string name, float value)
        {
            m_dicProps[name] = value;
        }

        public float GetFloat(string name)
        {
            object v;
            return m_dicProps.TryGetValue(name, out v) && v is float ? (float)v : 0f;
        }

        public void SetColor(string name, Color value)
        {
            m_dicProps[name] = value;
        }

        public Color GetColor(string name)
        {
            object v;
            return m_dicProps.TryGetValue(name, out v) && v is Color ? (Color)v : Color.white;
        }
    }

    public class Renderer : Component
    {
        private Material m_cSharedMaterial;
        private Material m_cMaterial;

        public bool enabled { get; set; } = true;

        public bool isVisible
        {
            get { return false; }
        }

        public Material sharedMaterial
        {
            get { return m_cSharedMaterial; }
            set { m_cSharedMaterial = value; m_cMaterial = null; }
        }

        // Like Unity, the first read makes this renderer's own copy of the shared material.
        public Material material
        {
            get
            {
                if (m_cMaterial == null)
                {
                    m_cMaterial = m_cSharedMaterial != null ? new Material(m_cSharedMaterial) : new Material((Shader)null);
                }
                return m_cMaterial;
            }
            set { m_cMaterial = value; }
        }

        public Material[] materials
        {
            get { return new Material[] { material }; }
            set { m_cMaterial = value != null && value.Length > 0 ? value[0] : null; }
        }

        public int sortingOrder { get; set; }
    }

    public class MeshRenderer : Renderer
    {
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

        public Vector3 GetPosition(int index)
        {
            return m_arrPositions[index];
        }
    }

    public class Camera : Behaviour
    {
        public delegate void CameraCallback(Camera cam);

        // The first enabled camera tagged "MainCamera".
        public static Camera main
        {
            get
            {
                foreach (GameObject go in UnityStandIn.EngineLoop.RootObjects())
                {
                    foreach (Camera c in go.GetComponentsInChildren<Camera>())
                    {
                        if (c.enabled && c.tag == "MainCamera")
                        {
                            return c;
                        }
                    }
                }
                return null;
            }
        }

        public float fieldOfView { get; set; } = 60f;

        public float nearClipPlane { get; set; } = 0.3f;

        public float farClipPlane { get; set; } = 1000f;

        public bool orthographic { get; set; }

        public float orthographicSize { get; set; } = 5f;

        public float depth { get; set; }

        public int cullingMask { get; set; } = -1;

        public float aspect
        {
            get { return (float)Screen.width / Screen.height; }
        }

        // Pixels from the bottom-left of the screen; z is the depth in front of the camera.
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 v = transform.InverseTransformDirection(position - transform.position);
            float fHalfH = orthographic ? orthographicSize : Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad) * v.z;
            float fHalfW = fHalfH * aspect;
            if (fHalfH == 0f)
            {
                return new Vector3(0f, 0f, v.z);
            }
            return new Vector3((v.x / fHalfW + 1f) * 0.5f * Screen.width, (v.y / fHalfH + 1f) * 0.5f * Screen.height, v.z);
        }
    }

    // The headless screen: a fixed size.
    public static class Screen
    {
        public static int width { get; set; } = 1280;

        public static int height { get; set; } = 720;

        public static float dpi
        {
            get { return 96f; }
        }

        public static int sleepTimeout { get; set; }
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }

    public enum RenderMode
    {
        ScreenSpaceOverlay,
        ScreenSpaceCamera,
        WorldSpace
    }

    public sealed class Canvas : Behaviour
    {
        public bool overrideSorting { get; set; }

        public int sortingOrder { get; set; }

        public RenderMode renderMode { get; set; }

        public Camera worldCamera { get; set; }
    }

    public struct AnimatorStateInfo
    {
        internal int m_nNameHash;

        public float length
        {
            get { return 0f; }
        }

        public float normalizedTime
        {
            get { return 0f; }
        }

        public bool IsName(string name)
        {
            return m_nNameHash == Animator.StringToHash(name);
        }
    }

    public class Animator : Behaviour
    {
        private readonly Dictionary<string, object> m_dicParams = new Dictionary<string, object>();
        private string m_strState = string.Empty;

        public float speed { get; set; } = 1f;

        public static int StringToHash(string name)
        {
            int h = 0;
            foreach (char ch in name)
            {
                h = h * 31 + ch;
            }
            return h;
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            return new AnimatorStateInfo { m_nNameHash = StringToHash(m_strState) };
        }

        public void Play(string stateName)
        {
            m_strState = stateName;
        }

        public void Play(string stateName, int layer, float normalizedTime)
        {
            m_strState = stateName;
        }

        public void CrossFade(string stateName, float normalizedTransitionDuration)
        {
            m_strState = stateName;
        }

        private T Get<T>(string name)
        {
            object v;
            return m_dicParams.TryGetValue(name, out v) && v is T ? (T)v : default(T);
        }

        public void SetFloat(string name, float value) { m_dicParams[name] = value; }
        public float GetFloat(string name) { return Get<float>(name); }
        public void SetInteger(string name, int value) { m_dicParams[name] = value; }
        public int GetInteger(string name) { return Get<int>(name); }
        public void SetBool(string name, bool value) { m_dicParams[name] = value; }
        public bool GetBool(string name) { return Get<bool>(name); }
        public void SetTrigger(string name) { m_dicParams[name] = true; }
        public void ResetTrigger(string name) { m_dicParams[name] = false; }
    }

    public sealed class ParticleSystem : Component
    {
        private bool m_bPlaying;
        internal float m_fDuration = 5f;
        internal bool m_bLoop = true;
        internal MinMaxCurve m_sStartDelay;
        internal MinMaxCurve m_sStartLifetime = 5f;

        public struct MinMaxCurve
        {
            public MinMaxCurve(float constant)
            {
                this.constant = constant;
                constantMax = constant;
            }

            public float constantMax { get; set; }

            public float constant { get; set; }

            public static implicit operator MinMaxCurve(float constant)
            {
                return new MinMaxCurve(constant);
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

            public bool loop
            {
                get { return m_cSystem.m_bLoop; }
                set { m_cSystem.m_bLoop = value; }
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

        public bool isPlaying
        {
            get { return m_bPlaying; }
        }

        public void Play() { m_bPlaying = true; }
        public void Stop() { m_bPlaying = false; }
        public void Clear() { }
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

        public float length
        {
            get { return 0f; }
        }
    }

    public sealed class AudioListener : Behaviour
    {
        public static float volume { get; set; } = 1f;

        public static bool pause { get; set; }
    }

    public sealed class AudioSource : Behaviour
    {
        private bool m_bPlaying;
        private float m_fStartTime;

        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public float pitch { get; set; } = 1f;
        public bool loop { get; set; }
        public bool mute { get; set; }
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
            get { return m_bPlaying && clip != null && (loop || Time.unscaledTime - m_fStartTime < clip.length); }
        }

        public void Play()
        {
            m_bPlaying = clip != null;
            m_fStartTime = Time.unscaledTime;
        }

        public void PlayOneShot(AudioClip clip)
        {
        }

        public void Stop()
        {
            m_bPlaying = false;
        }

        public void Pause()
        {
            m_bPlaying = false;
        }
    }
}
