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
        public System.Type m_Type0;

        public RequireComponent(System.Type requiredComponent)
        {
            m_Type0 = requiredComponent;
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class DisallowMultipleComponent : Attribute
    {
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

        public int GetInstanceID()
        {
            return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);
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

        public static Object Instantiate(Object original, Transform parent)
        {
            return SceneCloner.Clone(original, parent);
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)SceneCloner.Clone(original, null);
        }

        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            return (T)SceneCloner.Clone(original, parent);
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            Object o = SceneCloner.Clone(original, null);
            Transform t = o is GameObject ? ((GameObject)o).transform : (o as Component)?.transform;
            if (t != null)
            {
                t.position = position;
                t.rotation = rotation;
            }
            return o;
        }

        // Takes effect at the end of the frame (OnDestroy then).
        public static void Destroy(Object obj)
        {
            EngineLoop.RequestDestroy(obj, 0f);
        }

        public static void Destroy(Object obj, float t)
        {
            EngineLoop.RequestDestroy(obj, t);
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
        public static T CreateInstance<T>() where T : ScriptableObject
        {
            return (T)Activator.CreateInstance(typeof(T), true);
        }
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

        public GameObject(string name, params System.Type[] components)
        {
            m_strName = name;
            System.Type tTrans = Array.Find(components, t => typeof(Transform).IsAssignableFrom(t));
            AttachTransform(tTrans != null ? (Transform)Activator.CreateInstance(tTrans, true) : new Transform());
            EngineLoop.AddRoot(this);
            foreach (System.Type t in components)
            {
                if (t != tTrans)
                {
                    AddComponent(t);
                }
            }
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

        public string tag { get; set; } = "Untagged";

        public int layer { get; set; }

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
                if (req.m_Type0 != null && GetComponent(req.m_Type0) == null)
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

        public Component GetComponent(System.Type type)
        {
            foreach (Component c in m_lstComponents)
            {
                if (type.IsInstanceOfType(c) && !c.m_bDestroyed)
                {
                    return c;
                }
            }
            return null;
        }

        public T[] GetComponents<T>()
        {
            List<T> lst = new List<T>();
            CollectComponents(lst);
            return lst.ToArray();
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
            return GetComponentInChildren<T>(false);
        }

        public T GetComponentInChildren<T>(bool includeInactive)
        {
            T[] arr = GetComponentsInChildren<T>(includeInactive);
            return arr.Length > 0 ? arr[0] : default(T);
        }

        public T[] GetComponentsInChildren<T>()
        {
            return GetComponentsInChildren<T>(false);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            List<T> lst = new List<T>();
            CollectInChildren(m_cTransform, lst, includeInactive);
            return lst.ToArray();
        }

        private static void CollectInChildren<T>(Transform t, List<T> lst, bool includeInactive)
        {
            if (!includeInactive && !t.m_cGameObject.m_bActiveSelf)
            {
                return;
            }
            t.m_cGameObject.CollectComponents(lst);
            foreach (Transform child in t.m_lstChildren)
            {
                CollectInChildren(child, lst, includeInactive);
            }
        }

        public T GetComponentInParent<T>()
        {
            for (Transform t = m_cTransform; t != null; t = t.m_cParent)
            {
                T c = t.m_cGameObject.GetComponent<T>();
                if (c != null)
                {
                    return c;
                }
            }
            return default(T);
        }

        // Searches the whole running scene by name, or by path "a/b" from a root object.
        public static GameObject Find(string name)
        {
            string[] parts = name.TrimStart('/').Split(new char[] { '/' }, 2);
            foreach (GameObject go in EngineLoop.RootObjects())
            {
                if (go.m_strName == parts[0] && go.activeInHierarchy)
                {
                    if (parts.Length == 1)
                    {
                        return go;
                    }
                    Transform t = go.m_cTransform.Find(parts[1]);
                    if (t != null && t.m_cGameObject.activeInHierarchy)
                    {
                        return t.m_cGameObject;
                    }
                }
            }
            return null;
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

        public string tag
        {
            get { return m_cGameObject.tag; }
            set { m_cGameObject.tag = value; }
        }

        public T GetComponent<T>()
        {
            return m_cGameObject.GetComponent<T>();
        }

        public Component GetComponent(System.Type type)
        {
            return m_cGameObject.GetComponent(type);
        }

        public T[] GetComponents<T>()
        {
            return m_cGameObject.GetComponents<T>();
        }

        public T GetComponentInChildren<T>()
        {
            return m_cGameObject.GetComponentInChildren<T>(false);
        }

        public T GetComponentInChildren<T>(bool includeInactive)
        {
            return m_cGameObject.GetComponentInChildren<T>(includeInactive);
        }

        public T[] GetComponentsInChildren<T>()
        {
            return m_cGameObject.GetComponentsInChildren<T>(false);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            return m_cGameObject.GetComponentsInChildren<T>(includeInactive);
        }

        public T GetComponentInParent<T>()
        {
            return m_cGameObject.GetComponentInParent<T>();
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

        public bool isActiveAndEnabled
        {
            get { return m_bEnabled && m_cGameObject != null && m_cGameObject.activeInHierarchy; }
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

        public void StopCoroutine(Coroutine routine)
        {
            if (routine != null)
            {
                routine.m_bDone = true;
            }
        }

        public void StopCoroutine(IEnumerator routine)
        {
            EngineLoop.StopCoroutines(this, routine);
        }

        public void StopAllCoroutines()
        {
            EngineLoop.StopCoroutines(this, null);
        }

        public static void print(object message)
        {
            Debug.Log(message);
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

    public sealed class WaitForEndOfFrame : YieldInstruction
    {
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
        internal bool m_bDone = true;
        internal float m_fProgress = 1f;

        public bool isDone
        {
            get { return m_bDone; }
        }

        public float progress
        {
            get { return m_fProgress; }
        }

        public bool allowSceneActivation { get; set; } = true;

        public int priority { get; set; }
    }
}
