// Stand-in for Unity's UI layer and scene management: UnityEngine.Events (UnityAction, UnityEvent with
// real listeners), UnityEngine.EventSystems (pointer event data, EventTrigger), UnityEngine.UI (Graphic,
// Text, Image, Button, InputField, GraphicRaycaster: values kept, nothing drawn),
// UnityEngine.SceneManagement (the active scene's name only; scenes are not written) and the
// UnityEngine.Networking namespace.
using System;
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public delegate void UnityAction<T0>(T0 arg0);

    public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);

    [Serializable]
    public abstract class UnityEventBase
    {
    }

    [Serializable]
    public class UnityEvent : UnityEventBase
    {
        // Listeners added at run time are not copied by Instantiate.
        [NonSerialized] private List<UnityAction> m_lstCalls = new List<UnityAction>();

        public void AddListener(UnityAction call)
        {
            m_lstCalls.Add(call);
        }

        public void RemoveListener(UnityAction call)
        {
            m_lstCalls.Remove(call);
        }

        public void Invoke()
        {
            foreach (UnityAction call in m_lstCalls.ToArray())
            {
                call();
            }
        }
    }
}

namespace UnityEngine.EventSystems
{
    public abstract class AbstractEventData
    {
    }

    public class BaseEventData : AbstractEventData
    {
        public BaseEventData(EventSystem eventSystem)
        {
        }
    }

    public class PointerEventData : BaseEventData
    {
        public PointerEventData(EventSystem eventSystem) : base(eventSystem)
        {
        }

        public Vector2 position { get; set; }

        public Vector2 delta { get; set; }

        public Vector2 pressPosition { get; set; }
    }

    public abstract class UIBehaviour : MonoBehaviour
    {
    }

    public class EventSystem : UIBehaviour
    {
    }

    public abstract class BaseRaycaster : UIBehaviour
    {
        public virtual int sortOrderPriority
        {
            get { return int.MinValue; }
        }
    }

    // No input system: the handlers run when called.
    public class EventTrigger : MonoBehaviour
    {
        public virtual void OnPointerEnter(PointerEventData eventData) { }
        public virtual void OnPointerExit(PointerEventData eventData) { }
        public virtual void OnPointerDown(PointerEventData eventData) { }
        public virtual void OnPointerUp(PointerEventData eventData) { }
        public virtual void OnPointerClick(PointerEventData eventData) { }
        public virtual void OnBeginDrag(PointerEventData eventData) { }
        public virtual void OnDrag(PointerEventData eventData) { }
        public virtual void OnEndDrag(PointerEventData eventData) { }
    }
}

namespace UnityEngine.UI
{
    public abstract class Graphic : UIBehaviour
    {
        private static Material s_cDefaultMaterial;
        private Material m_cMaterial;

        // Never null: without one set, the shared default UI material.
        public virtual Material material
        {
            get
            {
                if (m_cMaterial != null)
                {
                    return m_cMaterial;
                }
                if (s_cDefaultMaterial == null)
                {
                    s_cDefaultMaterial = new Material { name = "Default UI Material" };
                }
                return s_cDefaultMaterial;
            }
            set { m_cMaterial = value; }
        }
    }

    public abstract class MaskableGraphic : Graphic
    {
    }

    public class Text : MaskableGraphic
    {
        public virtual string text { get; set; } = string.Empty;
    }

    public class Image : MaskableGraphic
    {
        public Sprite sprite { get; set; }
    }

    public class Selectable : UIBehaviour
    {
    }

    public class Button : Selectable
    {
        [Serializable]
        public class ButtonClickedEvent : UnityEvent
        {
        }

        public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();
    }

    public class InputField : Selectable
    {
        public delegate char OnValidateInput(string text, int charIndex, char addedChar);
    }

    public class GraphicRaycaster : BaseRaycaster
    {
        public override int sortOrderPriority
        {
            get { return base.sortOrderPriority; }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode
    {
        Single,
        Additive
    }

    public struct Scene
    {
        internal string m_strName;

        public string name
        {
            get { return m_strName; }
        }
    }

    public static class SceneManager
    {
        private static Scene s_sActive = new Scene { m_strName = string.Empty };

        public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;

        public static Scene GetActiveScene()
        {
            return s_sActive;
        }

        public static void LoadScene(string sceneName)
        {
            LoadSceneAsync(sceneName);
        }

        // A scene here is its name. As in Unity the load completes on the next frame: the scene becomes
        // the active one, sceneLoaded is raised, the operation is done.
        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            AsyncOperation op = new AsyncOperation();
            op.m_bDone = false;
            UnityStandIn.EngineLoop.AtNextFrame(() =>
            {
                s_sActive = new Scene { m_strName = sceneName };
                op.m_bDone = true;
                UnityAction<Scene, LoadSceneMode> cb = sceneLoaded;
                if (cb != null)
                {
                    cb(s_sActive, LoadSceneMode.Single);
                }
            });
            return op;
        }
    }
}

namespace UnityEngine.Networking
{
    // Nothing of this namespace is used; it only has to exist for a using directive.
    internal static class NamespaceAnchor
    {
    }
}
