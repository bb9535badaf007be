// Stand-in for the Unity player's internals: the player loop (messages found by name, coroutines,
// deferred destroys, time), the scene's root objects, and the stand-in-only controls the start
// (stubs/Player) and tests use: paths, quit flag, frame stepping. Not a Unity API; the namespace is one
// the game never imports.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace UnityStandIn
{
    public static class EngineLoop
    {
        private static readonly List<MonoBehaviour> s_lstBehaviours = new List<MonoBehaviour>();
        private static readonly List<GameObject> s_lstRoots = new List<GameObject>();
        private static readonly List<Coroutine> s_lstCoroutines = new List<Coroutine>();
        private static readonly List<UnityEngine.Object> s_lstDestroy = new List<UnityEngine.Object>();
        private static readonly Dictionary<System.Type, Dictionary<string, MethodInfo>> s_dicMessages = new Dictionary<System.Type, Dictionary<string, MethodInfo>>();
        private static readonly List<Action> s_lstNextFrame = new List<Action>();
        private static float s_fFixedAccum;

        // ---- controls for the start and tests ----

        // Set by Application.Quit(); the start stops its frames when it sees it.
        public static bool QuitRequested { get; set; }

        public static string DataPath
        {
            get { return Application.s_strDataPath; }
            set { Application.s_strDataPath = value; }
        }

        public static string StreamingAssetsPath
        {
            get { return Application.s_strStreamingAssetsPath; }
            set { Application.s_strStreamingAssetsPath = value; }
        }

        public static string PersistentDataPath
        {
            get { return Application.s_strPersistentDataPath; }
            set { Application.s_strPersistentDataPath = value; }
        }

        // One frame: scene loads asked for last frame, Start for new behaviours, FixedUpdate (fixed
        // steps), Update, coroutines, LateUpdate, then the requested destroys. deltaTime is real
        // seconds (scaled by Time.timeScale).
        public static void RunFrame(float deltaTime)
        {
            Time.BeginFrame(deltaTime);
            Action[] arrDue = s_lstNextFrame.ToArray();
            s_lstNextFrame.Clear();
            foreach (Action a in arrDue)
            {
                try
                {
                    a();
                }
                catch (Exception e)
                {
                    UnityEngine.Debug.LogException(e);
                }
            }
            int nCount = s_lstBehaviours.Count;
            for (int i = 0; i < nCount; ++i)
            {
                MonoBehaviour b = s_lstBehaviours[i];
                if (!b.m_bStarted && b.m_bAwoken && IsLive(b))
                {
                    b.m_bStarted = true;
                    Send(b, "Start");
                }
            }
            s_fFixedAccum += Time.deltaTime;
            float fDelta = Time.s_fDeltaTime;
            // Every whole 0.02 s of accumulated time runs FixedUpdate, so a 1 s frame gives 50
            // calls. Unity caps this catch-up with Time.maximumDeltaTime.
            while (s_fFixedAccum >= Time.fixedDeltaTime)
            {
                s_fFixedAccum -= Time.fixedDeltaTime;
                // Only deltaTime changes for FixedUpdate. Time.time keeps the frame's value, while
                // Unity returns fixedTime inside FixedUpdate.
                Time.s_fDeltaTime = Time.fixedDeltaTime;
                SendAll("FixedUpdate", nCount);
            }
            Time.s_fDeltaTime = fDelta;
            SendAll("Update", nCount);
            StepCoroutines();
            SendAll("LateUpdate", nCount);
            ProcessDestroys();
        }

        // Sends a message (e.g. "OnApplicationPause" with true) to every live behaviour that has it.
        public static void Broadcast(string message, params object[] args)
        {
            foreach (MonoBehaviour b in s_lstBehaviours.ToArray())
            {
                if (b.m_bAwoken && IsLive(b))
                {
                    Send(b, message, args);
                }
            }
        }

        // Empties the scene (for tests): destroys every object, unloads the asset bundles, drops pending work.
        public static void Reset()
        {
            AssetBundle.UnloadAllAssetBundles(false);
            foreach (GameObject go in s_lstRoots.ToArray())
            {
                DestroyNow(go);
            }
            s_lstBehaviours.Clear();
            s_lstRoots.Clear();
            s_lstCoroutines.Clear();
            s_lstDestroy.Clear();
            s_lstNextFrame.Clear();
            QuitRequested = false;
        }

        // ---- scene bookkeeping (used by the engine types) ----

        // Work the engine finishes at the start of the next frame (scene loads).
        internal static void AtNextFrame(Action a)
        {
            s_lstNextFrame.Add(a);
        }

        internal static void AddRoot(GameObject go)
        {
            if (!go.m_bIsAsset)
            {
                s_lstRoots.Add(go);
            }
        }

        internal static void RemoveRoot(GameObject go)
        {
            s_lstRoots.Remove(go);
        }

        private static bool IsLive(MonoBehaviour b)
        {
            return !b.m_bDestroyed && b.m_bEnabled && b.m_cGameObject.activeInHierarchy;
        }

        private static void SendAll(string message, int nCount)
        {
            for (int i = 0; i < nCount; ++i)
            {
                MonoBehaviour b = s_lstBehaviours[i];
                if (b.m_bStarted && IsLive(b))
                {
                    Send(b, message);
                }
            }
        }

        // Awake (and OnEnable) at AddComponent time when the object is active, else on activation.
        internal static void OnComponentAdded(Component c)
        {
            MonoBehaviour b = c as MonoBehaviour;
            if (b == null)
            {
                return;
            }
            s_lstBehaviours.Add(b);
            if (c.m_cGameObject.activeInHierarchy && !c.m_cGameObject.m_bCloning)
            {
                Awake(b);
            }
        }

        private static void Awake(MonoBehaviour b)
        {
            b.m_bAwoken = true;
            Send(b, "Awake");
            if (b.m_bEnabled && !b.m_bDestroyed)
            {
                Send(b, "OnEnable");
            }
        }

        internal static void ActivationChanged(GameObject go, bool bWasActive)
        {
            bool bActive = go.activeInHierarchy;
            if (bActive == bWasActive)
            {
                return;
            }
            List<MonoBehaviour> lst = new List<MonoBehaviour>();
            go.CollectComponents(lst);
            foreach (Transform child in go.m_cTransform.m_lstChildren)
            {
                CollectBehaviours(child, lst);
            }
            foreach (MonoBehaviour b in lst)
            {
                if (b.m_bDestroyed)
                {
                    continue;
                }
                if (bActive)
                {
                    if (!b.m_bAwoken)
                    {
                        Awake(b);
                    }
                    else if (b.m_bEnabled)
                    {
                        Send(b, "OnEnable");
                    }
                }
                else if (b.m_bAwoken)
                {
                    StopCoroutines(b, null);
                    if (b.m_bEnabled)
                    {
                        Send(b, "OnDisable");
                    }
                }
            }
        }

        private static void CollectBehaviours(Transform t, List<MonoBehaviour> lst)
        {
            if (!t.m_cGameObject.m_bActiveSelf)
            {
                return;
            }
            t.m_cGameObject.CollectComponents(lst);
            foreach (Transform child in t.m_lstChildren)
            {
                CollectBehaviours(child, lst);
            }
        }

        internal static void EnabledChanged(Behaviour c)
        {
            MonoBehaviour b = c as MonoBehaviour;
            if (b != null && b.m_bAwoken && !b.m_bDestroyed && b.m_cGameObject.activeInHierarchy)
            {
                Send(b, b.m_bEnabled ? "OnEnable" : "OnDisable");
            }
        }

        // ---- messages by name ----

        private static MethodInfo FindMessage(System.Type type, string name, int nArgs)
        {
            Dictionary<string, MethodInfo> dic;
            if (!s_dicMessages.TryGetValue(type, out dic))
            {
                dic = new Dictionary<string, MethodInfo>();
                s_dicMessages[type] = dic;
            }
            string key = name + "/" + nArgs;
            MethodInfo mi;
            if (!dic.TryGetValue(key, out mi))
            {
                for (System.Type t = type; mi == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                {
                    foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (m.Name == name && m.GetParameters().Length == nArgs && !m.IsGenericMethodDefinition)
                        {
                            mi = m;
                            break;
                        }
                    }
                }
                dic[key] = mi;
            }
            return mi;
        }

        // Unity logs a message's exception and goes on with the frame.
        internal static void Send(MonoBehaviour b, string name, params object[] args)
        {
            MethodInfo mi = FindMessage(b.GetType(), name, args.Length);
            if (mi == null)
            {
                return;
            }
            try
            {
                object ret = mi.Invoke(b, args.Length == 0 ? null : args);
                IEnumerator co = ret as IEnumerator;
                if (co != null)
                {
                    // Any message that returns an IEnumerator becomes a coroutine here. Unity does
                    // this for Start but not for messages such as Awake or Update.
                    StartCoroutine(b, co);
                }
            }
            catch (TargetInvocationException e)
            {
                UnityEngine.Debug.LogException(e.InnerException ?? e);
            }
        }

        // ---- coroutines ----

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (!owner.m_cGameObject.activeInHierarchy)
            {
                UnityEngine.Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
                return null;
            }
            Coroutine c = new Coroutine();
            c.m_cOwner = owner;
            c.m_cRoutine = routine;
            c.m_stkFrames.Push(routine);
            Advance(c);
            if (!c.m_bDone)
            {
                s_lstCoroutines.Add(c);
            }
            return c;
        }

        internal static void StopCoroutines(MonoBehaviour owner, IEnumerator routine)
        {
            foreach (Coroutine c in s_lstCoroutines)
            {
                if (c.m_cOwner == (object)owner && (routine == null || c.m_cRoutine == routine))
                {
                    c.m_bDone = true;
                }
            }
        }

        // Runs the coroutine until it yields something to wait for, or ends.
        private static void Advance(Coroutine c)
        {
            c.m_oWait = null;
            while (!c.m_bDone)
            {
                IEnumerator top = c.m_stkFrames.Peek();
                bool bMore;
                try
                {
                    bMore = top.MoveNext();
                }
                catch (Exception e)
                {
                    UnityEngine.Debug.LogException(e);
                    c.m_bDone = true;
                    return;
                }
                if (!bMore)
                {
                    c.m_stkFrames.Pop();
                    if (c.m_stkFrames.Count == 0)
                    {
                        c.m_bDone = true;
                    }
                    continue;
                }
                object y = top.Current;
                if (y is IEnumerator)
                {
                    // a nested routine, or a CustomYieldInstruction (WWW) that waits while keepWaiting
                    c.m_stkFrames.Push((IEnumerator)y);
                    continue;
                }
                WaitForSeconds wait = y as WaitForSeconds;
                if (wait != null)
                {
                    c.m_fResumeTime = Time.time + wait.m_Seconds;
                }
                c.m_oWait = y;
                return;
            }
        }

        private static bool Ready(Coroutine c)
        {
            object w = c.m_oWait;
            if (w is WaitForSeconds)
            {
                return Time.time >= c.m_fResumeTime;
            }
            if (w is AsyncOperation)
            {
                return ((AsyncOperation)w).isDone;
            }
            if (w is Coroutine)
            {
                return ((Coroutine)w).m_bDone;
            }
            // Any other yielded value, including WaitForFixedUpdate and WaitForEndOfFrame, resumes
            // at the next coroutine step after Update. Unity resumes those after the fixed step
            // and at the end of the frame.
            return true;
        }

        private static void StepCoroutines()
        {
            int nCount = s_lstCoroutines.Count;
            for (int i = 0; i < nCount; ++i)
            {
                Coroutine c = s_lstCoroutines[i];
                if (c.m_bDone)
                {
                    continue;
                }
                if (c.m_cOwner.m_bDestroyed || !c.m_cOwner.m_cGameObject.activeInHierarchy)
                {
                    c.m_bDone = true;
                    continue;
                }
                if (Ready(c))
                {
                    Advance(c);
                }
            }
            s_lstCoroutines.RemoveAll(c => c.m_bDone);
        }

        // ---- destroy ----

        internal static void RequestDestroy(UnityEngine.Object obj)
        {
            if ((object)obj != null)
            {
                s_lstDestroy.Add(obj);
            }
        }

        private static void ProcessDestroys()
        {
            UnityEngine.Object[] arrDue = s_lstDestroy.ToArray();
            s_lstDestroy.Clear();
            foreach (UnityEngine.Object obj in arrDue)
            {
                DestroyNow(obj);
            }
            s_lstBehaviours.RemoveAll(b => b.m_bDestroyed);
        }

        internal static void DestroyNow(UnityEngine.Object obj)
        {
            if ((object)obj == null || obj.m_bDestroyed)
            {
                return;
            }
            GameObject go = obj as GameObject;
            Component comp = obj as Component;
            if (go != null)
            {
                foreach (Transform child in go.m_cTransform.m_lstChildren.ToArray())
                {
                    DestroyNow(child.m_cGameObject);
                }
                foreach (Component c in go.m_lstComponents.ToArray())
                {
                    if (!(c is Transform))
                    {
                        DestroyNow(c);
                    }
                }
                Transform t = go.m_cTransform;
                if (t.m_cParent != null)
                {
                    t.m_cParent.m_lstChildren.Remove(t);
                    t.m_cParent = null;
                }
                RemoveRoot(go);
                t.m_bDestroyed = true;
                go.m_bDestroyed = true;
            }
            else if (comp is Transform)
            {
                UnityEngine.Debug.LogError("Destroying the transform component is not permitted; destroy the GameObject instead.");
            }
            else if (comp != null)
            {
                MonoBehaviour b = comp as MonoBehaviour;
                if (b != null && b.m_bAwoken)
                {
                    if (b.m_bEnabled && b.m_cGameObject.activeInHierarchy)
                    {
                        Send(b, "OnDisable");
                    }
                    Send(b, "OnDestroy");
                    StopCoroutines(b, null);
                }
                comp.m_bDestroyed = true;
                comp.m_cGameObject.m_lstComponents.Remove(comp);
            }
            else
            {
                obj.m_bDestroyed = true;
            }
        }
    }

    // Object.Instantiate: a deep copy of a GameObject's hierarchy and components. Fields are copied the
    // way Unity's serializer sees them (public or [SerializeField], serializable types; engine types
    // whole); references into the copied hierarchy point at the copies.
    internal static class SceneCloner
    {
        internal static UnityEngine.Object Clone(UnityEngine.Object original, Transform parent)
        {
            if ((object)original == null || original.m_bDestroyed)
            {
                throw new ArgumentException("The Object you want to instantiate is null.");
            }
            GameObject goSrc = original as GameObject ?? (original as Component)?.gameObject;
            if (goSrc == null)
            {
                UnityEngine.Object o = original.CloneShallow();
                o.m_strName = original.m_strName + "(Clone)";
                return o;
            }
            Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            GameObject goDst = BuildTree(goSrc, map);
            foreach (KeyValuePair<object, object> kv in new List<KeyValuePair<object, object>>(map))
            {
                if (kv.Key is Component)
                {
                    CopyFields(kv.Key, kv.Value, map, 0);
                }
            }
            goDst.m_strName = goSrc.m_strName + "(Clone)";
            Transform tSrc = goSrc.m_cTransform;
            Transform tDst = goDst.m_cTransform;
            if (parent != null)
            {
                tDst.SetParent(parent, false);
            }
            else if (tSrc.m_cParent != null)
            {
                tDst.m_vLocalPosition = tSrc.position;
                tDst.m_qLocalRotation = tSrc.rotation;
            }
            ClearCloning(goDst);
            bool bActive = goDst.activeInHierarchy;
            if (bActive)
            {
                EngineLoop.ActivationChanged(goDst, false);
            }
            return original is GameObject ? (UnityEngine.Object)goDst : (UnityEngine.Object)map[original];
        }

        private static GameObject BuildTree(GameObject src, Dictionary<object, object> map)
        {
            GameObject dst = new GameObject(src.m_strName);
            dst.m_bCloning = true;
            dst.m_bActiveSelf = src.m_bActiveSelf;
            Transform t = dst.m_cTransform.ReplaceWith(src.m_cTransform.GetType());
            map[src] = dst;
            map[src.m_cTransform] = t;
            foreach (Component c in src.m_lstComponents)
            {
                if (c is Transform || c.m_bDestroyed)
                {
                    continue;
                }
                Component cNew = (Component)Activator.CreateInstance(c.GetType(), true);
                cNew.m_cGameObject = dst;
                Behaviour b = c as Behaviour;
                if (b != null)
                {
                    ((Behaviour)cNew).m_bEnabled = b.m_bEnabled;
                }
                dst.m_lstComponents.Add(cNew);
                map[c] = cNew;
                EngineLoop.OnComponentAdded(cNew);
            }
            foreach (Transform child in src.m_cTransform.m_lstChildren)
            {
                GameObject goChild = BuildTree(child.m_cGameObject, map);
                EngineLoop.RemoveRoot(goChild);
                goChild.m_cTransform.m_cParent = t;
                t.m_lstChildren.Add(goChild.m_cTransform);
            }
            return dst;
        }

        private static void ClearCloning(GameObject go)
        {
            go.m_bCloning = false;
            foreach (Transform child in go.m_cTransform.m_lstChildren)
            {
                ClearCloning(child.m_cGameObject);
            }
        }

        private static void CopyFields(object src, object dst, Dictionary<object, object> map, int nDepth)
        {
            Assembly engine = typeof(UnityEngine.Object).Assembly;
            for (System.Type t = src.GetType(); t != null && t != typeof(UnityEngine.Object) && t != typeof(object); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsDefined(typeof(NonSerializedAttribute), false) || f.FieldType.IsPointer)
                    {
                        continue;
                    }
                    if (t.Assembly != engine && (f.IsInitOnly || !(f.IsPublic || f.IsDefined(typeof(SerializeField), false))))
                    {
                        continue;
                    }
                    object value;
                    if (CopyValue(f.GetValue(src), f.FieldType, map, nDepth, out value))
                    {
                        f.SetValue(dst, value);
                    }
                }
            }
        }

        private static bool CopyValue(object v, System.Type type, Dictionary<object, object> map, int nDepth, out object value)
        {
            value = v;
            // A null field stays null in the copy. Unity's serializer gives a null array, list or
            // serializable-class field an empty value instead.
            if (v == null || type.IsValueType || v is string)
            {
                return true;
            }
            if (v is UnityEngine.Object)
            {
                object mapped;
                if (map.TryGetValue(v, out mapped))
                {
                    value = mapped;
                }
                return true;
            }
            if (nDepth > 7 || v is Delegate)
            {
                return false;
            }
            System.Type vt = v.GetType();
            if (vt.IsArray)
            {
                Array arr = (Array)v;
                Array copy = Array.CreateInstance(vt.GetElementType(), arr.Length);
                for (int i = 0; i < arr.Length; ++i)
                {
                    object e;
                    if (CopyValue(arr.GetValue(i), vt.GetElementType(), map, nDepth + 1, out e))
                    {
                        copy.SetValue(e, i);
                    }
                }
                value = copy;
                return true;
            }
            if (vt.IsGenericType && vt.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList lst = (IList)v;
                IList copy = (IList)Activator.CreateInstance(vt);
                System.Type et = vt.GetGenericArguments()[0];
                foreach (object item in lst)
                {
                    object e;
                    copy.Add(CopyValue(item, et, map, nDepth + 1, out e) ? e : null);
                }
                value = copy;
                return true;
            }
            if (vt.IsDefined(typeof(SerializableAttribute), false) && !vt.IsGenericType && vt.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, System.Type.EmptyTypes, null) != null)
            {
                object copy = Activator.CreateInstance(vt, true);
                CopyFields(v, copy, map, nDepth + 1);
                value = copy;
                return true;
            }
            return false;
        }
    }
}
