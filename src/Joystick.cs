using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// 摇杆: takes the drags on its touch object (through EventTriggerListener), keeps the drag
/// direction as joyDir on the XZ plane (screen up is world forward) and the drag's last step as
/// delta, moves the thumb inside the base, and tells its listeners when a move starts, goes on and
/// ends. UI world space is screen pixel space (the canvas overlays the screen).
/// </summary>
public class Joystick
{
    public delegate void MoveHandler();
    public delegate void MovingHandler(Vector3 dir);

    public MoveHandler OnMoveStartListener;
    public MovingHandler OnMoveListener;
    public MoveHandler OnMoveEndListener;

    public RectTransform transBase;
    public RectTransform transTouch;
    public Vector3 joyDir;
    public Vector2 delta;

    private GameObject m_objTouch;
    private Transform m_cBase;
    private Transform m_cThumb;
    private bool m_bIsFixed;
    private bool m_bAutoHide;
    private bool m_bIsMoving;
    private Vector3 m_sCenter;
    private float m_fMoveDelta = 100f;      // 摇杆头最大偏移
    private float m_fMinWidthRate = 0f;     // 可触发区域(屏幕宽度比例)
    private float m_fMaxWidthRate = 1f;

    /// <summary>
    /// objTouch receives the drags; transJoy is the base, its first child the thumb. A fixed
    /// joystick stays where it is; a free one jumps to where the drag starts. bAutoHide hides the
    /// base when the drag ends.
    /// </summary>
    public void Init(GameObject objTouch, Transform transJoy, bool bIsFixed, bool bAutoHide = false)
    {
        Clear();
        m_objTouch = objTouch;
        m_cBase = transJoy;
        m_cThumb = transJoy.childCount > 0 ? transJoy.GetChild(0) : transJoy;
        transBase = m_cBase as RectTransform;
        transTouch = m_cThumb as RectTransform;
        m_bIsFixed = bIsFixed;
        m_bAutoHide = bAutoHide;

        EventTriggerListener listener = EventTriggerListener.Get(m_objTouch);
        listener.onDrag += OnDrag;
        listener.onEndDragEvent += OnEndDrag;

        if (m_bAutoHide)
        {
            Hide();
        }
    }

    public void SetMoveDelta(float fDelta)
    {
        m_fMoveDelta = fDelta;
    }

    public void SetActiveWidthRate(float fMin, float fMax)
    {
        m_fMinWidthRate = fMin;
        m_fMaxWidthRate = fMax;
    }

    public void Show(Vector3 sPos)
    {
        m_cBase.gameObject.SetActive(true);
        m_cBase.position = sPos;
        m_cThumb.position = sPos;
    }

    public void Hide()
    {
        m_cBase.gameObject.SetActive(false);
    }

    public void Clear()
    {
        if (null != m_objTouch)
        {
            EventTriggerListener listener = m_objTouch.GetComponent<EventTriggerListener>();
            if (null != listener)
            {
                listener.onDrag -= OnDrag;
                listener.onEndDragEvent -= OnEndDrag;
            }
        }
        m_objTouch = null;
        m_bIsMoving = false;
        joyDir = Vector3.zero;
        delta = Vector2.zero;
    }

    // 按住不动时每帧继续通知移动
    public void Update()
    {
        if (m_bIsMoving && null != OnMoveListener)
        {
            delta = Vector2.zero;
            OnMoveListener(joyDir);
        }
    }

    // 拖动开始: 按下位置在可触发区域内才开始移动
    private void BeginMove(PointerEventData eventData)
    {
        float fWidth = Singleton<ViewSys>.instance.uiScreenWidth;
        if (eventData.pressPosition.x < fWidth * m_fMinWidthRate || eventData.pressPosition.x > fWidth * m_fMaxWidthRate)
        {
            return;
        }

        if (!m_bIsFixed)
        {
            Show(new Vector3(eventData.pressPosition.x, eventData.pressPosition.y, 0));
        }
        else if (m_bAutoHide)
        {
            m_cBase.gameObject.SetActive(true);
        }
        m_sCenter = m_cBase.position;
        m_bIsMoving = true;
        joyDir = Vector3.zero;
        delta = Vector2.zero;
        if (null != OnMoveStartListener)
        {
            OnMoveStartListener();
        }
    }

    private void OnDrag(GameObject go, PointerEventData eventData)
    {
        if (!m_bIsMoving)
        {
            BeginMove(eventData);
            if (!m_bIsMoving)
            {
                return;
            }
        }

        Vector3 sOffset = new Vector3(eventData.position.x - m_sCenter.x, eventData.position.y - m_sCenter.y, 0);
        if (sOffset.magnitude > m_fMoveDelta)
        {
            sOffset = sOffset.normalized * m_fMoveDelta;
        }
        m_cThumb.position = m_sCenter + sOffset;

        delta = eventData.delta;
        // 屏幕上方对应场景前方
        if (sOffset != Vector3.zero)
        {
            joyDir = new Vector3(sOffset.x, 0, sOffset.y).normalized;
        }
        if (null != OnMoveListener)
        {
            OnMoveListener(joyDir);
        }
    }

    private void OnEndDrag(GameObject go)
    {
        if (!m_bIsMoving)
        {
            return;
        }
        m_bIsMoving = false;
        m_cThumb.position = m_sCenter;
        joyDir = Vector3.zero;
        delta = Vector2.zero;
        if (m_bAutoHide)
        {
            Hide();
        }
        if (null != OnMoveEndListener)
        {
            OnMoveEndListener();
        }
    }
}
