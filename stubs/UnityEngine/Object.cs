// Stand-in for the Unity engine's object model (UnityEngine.Object, GameObject, Component, Behaviour,
// MonoBehaviour, ScriptableObject, the serialization attributes): a headless scene of GameObjects with
// components, driven by UnityStandIn.EngineLoop. Written from the project's callers only.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityStandIn;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        /// <summary>
        /// Only one required type is held here. Unity's attribute also has m_Type1 and m_Type2, and
        /// constructors taking two or three types. AddComponent in this stub reads only m_Type0.
        /// </summary>
        public System.Type m_Type0;

        public RequireComponent(System.Type requiredComponent)
        {
            m_Type0 = requiredComponent;
        }
    }

    public class Object
    {
        [NonSerialized] internal string m_strName = string.Empty;
        [NonSerialized] internal bool m_bDestroyed;

        public string name
        {
            get { return GetName(); }
            set { SetName(value); }
        }

        internal virtual string GetName()
        {
            return m_strName;
        }

        internal virtual void SetName(string value)
        {
            m_strName = value;
        }

        internal Object CloneShallow()
        {
            Object o = (Object)MemberwiseClone();
            o.m_bDestroyed = false;
            return o;
        }

        public override string ToString()
        {
            return m_strName + " (" + GetType().FullName + ")";
        }

        // Unity's "fake null": a destroyed object compares equal to null.
        internal static bool IsNull(Object o)
        {
            return (object)o == null || o.m_bDestroyed;
        }

        public static bool operator ==(Object x, Object y)
        {
            bool bXNull = IsNull(x);
            bool bYNull = IsNull(y);
            if (bXNull || bYNull)
            {
                return bXNull && bYNull;
            }
            return ReferenceEquals(x, y);
        }

        public static bool operator !=(Object x, Object y)
        {
            return !(x == y);
        }

        public static implicit operator bool(Object exists)
        {
            return !IsNull(exists);
        }

        public override bool Equals(object other)
        {
            if (other == null)
            {
                return IsNull(this);
            }
            Object o = other as Object;
            return (object)o != null && this == o;
        }

        public override int GetHashCode()
        {
            return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);
        }

        public static Object Instantiate(Object original)
        {
            return SceneCloner.Clone(original, null);
        }

        // Takes effect at the end of the frame (OnDestroy then).
        public static void Destroy(Object obj)
        {
            EngineLoop.RequestDestroy(obj);
        }

        public static void DestroyImmediate(Object obj)
        {
            EngineLoop.DestroyNow(obj);
        }

        // Scenes are not modelled: every object already lives on.
        public static void DontDestroyOnLoad(Object target)
        {
        }
    }

    public class ScriptableObject : Object
    {
    }

    public sealed class GameObject : Object
    {
        [NonSerialized] internal Transform m_cTransform;
        [NonSerialized] internal List<Component> m_lstComponents = new List<Component>();
        [NonSerialized] internal bool m_bActiveSelf = true;
        // A prefab/asset placeholder: not part of the running scene, gets no messages.
        [NonSerialized] internal bool m_bIsAsset;
        // Being built by Instantiate: components wait for the copy to finish before Awake.
        [NonSerialized] internal bool m_bCloning;

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name)
        {
            m_strName = name;
            AttachTransform(new Transform());
            EngineLoop.AddRoot(this);
        }

        internal static GameObject CreateAsset(string name)
        {
            GameObject go = new GameObject(name);
            EngineLoop.RemoveRoot(go);
            go.m_bIsAsset = true;
            return go;
        }

        private void AttachTransform(Transform t)
        {
            t.m_cGameObject = this;
            m_cTransform = t;
            m_lstComponents.Insert(0, t);
        }

        public Transform transform
        {
            get { return m_cTransform; }
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        public bool activeSelf
        {
            get { return m_bActiveSelf; }
        }

        public bool activeInHierarchy
        {
            get
            {
                Transform p = m_cTransform.m_cParent;
                return m_bActiveSelf && !m_bIsAsset && (p == null || p.m_cGameObject.activeInHierarchy);
            }
        }

        public void SetActive(bool value)
        {
            if (value == m_bActiveSelf)
            {
                return;
            }
            bool bWasActive = activeInHierarchy;
            m_bActiveSelf = value;
            EngineLoop.ActivationChanged(this, bWasActive);
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(System.Type componentType)
        {
            foreach (RequireComponent req in componentType.GetCustomAttributes(typeof(RequireComponent), true))
            {
                if (req.m_Type0 != null && !m_lstComponents.Exists(c => req.m_Type0.IsInstanceOfType(c) && !c.m_bDestroyed))
                {
                    AddComponent(req.m_Type0);
                }
            }
            if (typeof(Transform).IsAssignableFrom(componentType))
            {
                return m_cTransform.ReplaceWith(componentType);
            }
            Component c = (Component)Activator.CreateInstance(componentType, true);
            c.m_cGameObject = this;
            m_lstComponents.Add(c);
            EngineLoop.OnComponentAdded(c);
            return c;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in m_lstComponents)
            {
                if (c is T && !c.m_bDestroyed)
                {
                    return (T)(object)c;
                }
            }
            return default(T);
        }

        internal void CollectComponents<T>(List<T> lst)
        {
            foreach (Component c in m_lstComponents)
            {
                if (c is T && !c.m_bDestroyed)
                {
                    lst.Add((T)(object)c);
                }
            }
        }

        public T GetComponentInChildren<T>()
        {
            T[] arr = GetComponentsInChildren<T>();
            return arr.Length > 0 ? arr[0] : default(T);
        }

        // Active objects only (Unity's default), starting with this one.
        public T[] GetComponentsInChildren<T>()
        {
            List<T> lst = new List<T>();
            CollectInChildren(m_cTransform, lst);
            return lst.ToArray();
        }

        private static void CollectInChildren<T>(Transform t, List<T> lst)
        {
            if (!t.m_cGameObject.m_bActiveSelf)
            {
                return;
            }
            t.m_cGameObject.CollectComponents(lst);
            foreach (Transform child in t.m_lstChildren)
            {
                CollectInChildren(child, lst);
            }
        }
    }

    public class Component : Object
    {
        [NonSerialized] internal GameObject m_cGameObject;

        public GameObject gameObject
        {
            get { return m_cGameObject; }
        }

        public Transform transform
        {
            get { return m_cGameObject != null ? m_cGameObject.m_cTransform : null; }
        }

        internal override string GetName()
        {
            return m_cGameObject != null ? m_cGameObject.m_strName : m_strName;
        }

        internal override void SetName(string value)
        {
            if (m_cGameObject != null)
            {
                m_cGameObject.m_strName = value;
            }
            else
            {
                m_strName = value;
            }
        }

        public T GetComponent<T>()
        {
            return m_cGameObject.GetComponent<T>();
        }

        public T GetComponentInChildren<T>()
        {
            return m_cGameObject.GetComponentInChildren<T>();
        }

        public T[] GetComponentsInChildren<T>()
        {
            return m_cGameObject.GetComponentsInChildren<T>();
        }
    }

    public class Behaviour : Component
    {
        [NonSerialized] internal bool m_bEnabled = true;

        public bool enabled
        {
            get { return m_bEnabled; }
            set
            {
                if (value == m_bEnabled)
                {
                    return;
                }
                m_bEnabled = value;
                EngineLoop.EnabledChanged(this);
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        [NonSerialized] internal bool m_bAwoken;
        [NonSerialized] internal bool m_bStarted;

        public MonoBehaviour()
        {
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return EngineLoop.StartCoroutine(this, routine);
        }
    }

    public class YieldInstruction
    {
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour m_cOwner;
        internal IEnumerator m_cRoutine;
        internal Stack<IEnumerator> m_stkFrames = new Stack<IEnumerator>();
        internal object m_oWait;
        internal float m_fResumeTime;
        internal bool m_bDone;
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float m_Seconds;

        public WaitForSeconds(float seconds)
        {
            m_Seconds = seconds;
        }
    }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }

        public object Current
        {
            get { return null; }
        }

        public bool MoveNext()
        {
            return keepWaiting;
        }

        public virtual void Reset()
        {
        }
    }

    public class AsyncOperation : YieldInstruction
    {
        /// <summary>
        /// This starts out true, so a new AsyncOperation counts as finished at once. Unity's isDone
        /// stays false until the underlying operation completes.
        /// </summary>
        internal bool m_bDone = true;

        public bool isDone
        {
            get { return m_bDone; }
        }
    }
}
