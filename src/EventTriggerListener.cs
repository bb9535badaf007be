/*
 * Turns Unity pointer and drag callbacks on a UI object into C# events that subscribers attach to
 * at runtime. Get returns the object's existing listener or adds one. Each override first runs the
 * EventTrigger base behavior and then raises its event with this GameObject, and OnDestroy drops
 * every subscriber through Clear.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class EventTriggerListener : EventTrigger
{
    public event Action<GameObject> onClick;
    public event Action<GameObject> onDown;
    public event Action<GameObject> onEnter;
    public event Action<GameObject> onExit;
    public event Action<GameObject> onUp;

    /// <summary>
    /// Raised with true on pointer enter and false on exit, each time just before onEnter or
    /// onExit.
    /// </summary>
    public event Action<GameObject, bool> onHover;

    /// <summary>
    /// The only event that also passes the PointerEventData, so subscribers can read pointer
    /// position and delta.
    /// </summary>
    public event Action<GameObject, PointerEventData> onDrag;

    public event Action<GameObject> onBeginDragEvent;

    public event Action<GameObject> onEndDragEvent;

    public static EventTriggerListener Get(GameObject go)
    {
        // Reusing an existing component means repeated Get calls on one object share the same
        // events, so subscriptions accumulate.
        EventTriggerListener listener = go.GetComponent<EventTriggerListener>();
        if (listener == null)
        {
            listener = go.AddComponent<EventTriggerListener>();
        }
        return listener;
    }

    public override void OnPointerClick(PointerEventData eventData)
    {
        // base runs first so any entries configured on the EventTrigger fire before onClick
        // subscribers.
        base.OnPointerClick(eventData);
        if (null != onClick)
        {
            onClick(this.gameObject);
        }
    }

    public override void OnDrag(PointerEventData eventData)
    {
        base.OnDrag(eventData);
        if (null != onDrag)
        {
            onDrag(this.gameObject, eventData);
        }
    }

    public override void OnPointerDown(PointerEventData eventData)
    {
        base.OnPointerDown(eventData);
        if (null != onDown)
        {
            onDown(this.gameObject);
        }
    }

    public override void OnPointerEnter(PointerEventData eventData)
    {
        base.OnPointerEnter(eventData);
        if (null != onHover)
        {
            onHover(this.gameObject, true);
        }
        if (null != onEnter)
        {
            onEnter(this.gameObject);
        }
    }

    public override void OnPointerExit(PointerEventData eventData)
    {
        base.OnPointerExit(eventData);
        if (null != onHover)
        {
            onHover(this.gameObject, false);
        }
        if (null != onExit)
        {
            onExit(this.gameObject);
        }
    }

    public override void OnPointerUp(PointerEventData eventData)
    {
        base.OnPointerUp(eventData);
        if (null != onUp)
        {
            onUp(this.gameObject);
        }
    }

    public override void OnBeginDrag(PointerEventData eventData)
    {
        base.OnBeginDrag(eventData);
        if (null != onBeginDragEvent)
        {
            onBeginDragEvent(this.gameObject);
        }
    }

    public override void OnEndDrag(PointerEventData eventData)
    {
        base.OnEndDrag(eventData);
        if (null != onEndDragEvent)
        {
            onEndDragEvent(this.gameObject);
        }
    }

    public void OnDestroy()
    {
        Clear();
    }

    /// <summary>
    /// Setting the events to null removes every subscriber at once, which only the declaring class
    /// is allowed to do.
    /// </summary>
    public void Clear()
    {
        onClick = null;
        onDown = null;
        onEnter = null;
        onExit = null;
        onUp = null;
        onHover = null;
        onDrag = null;
        onBeginDragEvent = null;
        onEndDragEvent = null;
    }
}
