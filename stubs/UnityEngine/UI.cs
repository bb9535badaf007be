// Stand-in for Unity's UI layer and scene management: UnityEngine.Events (UnityAction, UnityEvent with
// real listeners), UnityEngine.EventSystems (pointer event data, EventTrigger, handler interfaces),
// UnityEngine.UI (Graphic, Text, Image, Button, InputField, GraphicRaycaster: values kept, nothing
// drawn), UnityEngine.SceneManagement (the active scene's name only; scenes are not written) and the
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

    public delegate void UnityAction<T0, T1, T2>(T0 arg0, T1 arg1, T2 arg2);

    [Serializable]
    public abstract class UnityEventBase
    {
    }

    [Serializable]
    public class UnityEvent : UnityEventBase
    {
        [NonSerialized] private List<UnityAction> m_lstCalls = new List<UnityAction>();

        public void AddListener(UnityAction call)
        {
            m_lstCalls.Add(call);
        }

        public void RemoveListener(UnityAction call)
        {
            m_lstCalls.Remove(call);
        }

        public void RemoveAllListeners()
        {
            m_lstCalls.Clear();
        }

        public void Invoke()
        {
            foreach (UnityAction call in m_lstCalls.ToArray())
            {
                call();
            }
        }
    }

    [Serializable]
    public abstract class UnityEvent<T0> : UnityEventBase
    {
        [NonSerialized] private List<UnityAction<T0>> m_lstCalls = new List<UnityAction<T0>>();

        public void AddListener(UnityAction<T0> call)
        {
            m_lstCalls.Add(call);
        }

        public void RemoveListener(UnityAction<T0> call)
        {
            m_lstCalls.Remove(call);
        }

        public void RemoveAllListeners()
        {
            m_lstCalls.Clear();
        }

        public void Invoke(T0 arg0)
        {
            foreach (UnityAction<T0> call in m_lstCalls.ToArray())
            {
                call(arg0);
            }
        }
    }
}

namespace UnityEngine.EventSystems
{
    public abstract class AbstractEventData
    {
        public bool used { get; private set; }

        public virtual void Use()
        {
            used = true;
        }
    }

    public class BaseEventData : AbstractEventData
    {
        public BaseEventData(EventSystem eventSystem)
        {
        }

        public GameObject selectedObject { get; set; }
    }

    public class PointerEventData : BaseEventData
    {
        public enum InputButton
        {
            Left,
            Right,
            Middle
        }

        public PointerEventData(EventSystem eventSystem) : base(eventSystem)
        {
        }

        public int pointerId { get; set; }
        public Vector2 position { get; set; }
        public Vector2 delta { get; set; }
        public Vector2 pressPosition { get; set; }
        public int clickCount { get; set; }
        public InputButton button { get; set; }
        public GameObject pointerPress { get; set; }
        public GameObject pointerEnter { get; set; }
        public bool dragging { get; set; }
    }

    public interface IEventSystemHandler
    {
    }

    public interface IPointerEnterHandler : IEventSystemHandler
    {
        void OnPointerEnter(PointerEventData eventData);
    }

    public interface IPointerExitHandler : IEventSystemHandler
    {
        void OnPointerExit(PointerEventData eventData);
    }

    public interface IPointerDownHandler : IEventSystemHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }

    public interface IPointerUpHandler : IEventSystemHandler
    {
        void OnPointerUp(PointerEventData eventData);
    }

    public interface IPointerClickHandler : IEventSystemHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }

    public interface IBeginDragHandler : IEventSystemHandler
    {
        void OnBeginDrag(PointerEventData eventData);
    }

    public interface IDragHandler : IEventSystemHandler
    {
        void OnDrag(PointerEventData eventData);
    }

    public interface IEndDragHandler : IEventSystemHandler
    {
        void OnEndDrag(PointerEventData eventData);
    }

    public abstract class UIBehaviour : MonoBehaviour
    {
    }

    public class EventSystem : UIBehaviour
    {
        public static EventSystem current { get; set; }
    }

    public abstract class BaseRaycaster : UIBehaviour
    {
        public virtual int sortOrderPriority
        {
            get { return int.MinValue; }
        }

        public virtual int renderOrderPriority
        {
            get { return int.MinValue; }
        }
    }

    public class EventTrigger : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler, IPointerDownHandler, IPointerUpHandler,
        IPointerClickHandler, IBeginDragHandler, IDragHandler, IEndDragHandler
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

        public Color color { get; set; } = Color.white;

        public bool raycastTarget { get; set; } = true;

        public RectTransform rectTransform
        {
            get { return transform as RectTransform; }
        }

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
                    s_cDefaultMaterial = new Material((Shader)null) { name = "Default UI Material" };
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

        public int fontSize { get; set; } = 14;
    }

    public class Image : MaskableGraphic
    {
        public Sprite sprite { get; set; }

        public float fillAmount { get; set; } = 1f;
    }

    public class RawImage : MaskableGraphic
    {
        public Texture texture { get; set; }
    }

    public class Selectable : UIBehaviour
    {
        public bool interactable { get; set; } = true;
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

        public string text { get; set; } = string.Empty;
    }

    public class GraphicRaycaster : BaseRaycaster
    {
        public override int sortOrderPriority
        {
            get { return base.sortOrderPriority; }
        }
    }

    public class CanvasScaler : UIBehaviour
    {
        public Vector2 referenceResolution { get; set; } = new Vector2(800f, 600f);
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

        public bool IsValid()
        {
            return m_strName != null;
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
            LoadSceneAsync(sceneName, LoadSceneMode.Single);
        }

        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            return LoadSceneAsync(sceneName, LoadSceneMode.Single);
        }

        // A scene here is its name. As in Unity the load completes on the next frame: the scene becomes
        // the active one, sceneLoaded is raised, the operation is done.
        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode)
        {
            AsyncOperation op = new AsyncOperation();
            op.m_bDone = false;
            op.m_fProgress = 0.9f;
            UnityStandIn.EngineLoop.AtNextFrame(() =>
            {
                Scene s = new Scene { m_strName = sceneName };
                if (mode == LoadSceneMode.Single)
                {
                    s_sActive = s;
                }
                op.m_bDone = true;
                op.m_fProgress = 1f;
                UnityAction<Scene, LoadSceneMode> cb = sceneLoaded;
                if (cb != null)
                {
                    cb(s, mode);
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
