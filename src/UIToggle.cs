/*
 * Switches between On and Off child objects when the object is clicked, showing one and hiding the
 * other, and reports each click-driven change through OnValueChange.
 */
using UnityEngine;
using System;

/// <summary>
/// 组件只有触发开关接口供外部调用，通过事件通知外部。
/// 需要手动设置内部的On/Off对象，设置为空时默认用On/Off节点
/// </summary>
public class UIToggle : MonoBehaviour
{
    GameObject mGoOn;
    GameObject mGoOff;
    /// <summary>
    /// Starts off, but no view is refreshed until IsOn is first set, so both children keep their
    /// scene state after Awake.
    /// </summary>
    bool m_bIsOn = false;

    public event Action<bool> OnValueChange;
    /// <summary>
    /// true为on状态
    /// </summary>
    public bool IsOn 
    { 
        get 
        {
            return m_bIsOn;
        }
        set
        {
            // Setting IsOn only refreshes the views and never raises OnValueChange; only a click
            // does.
            m_bIsOn = value;
            UpdateView();
        }
    }

    void Awake()
    {
        Transform goOn = transform.Find("On");
        if (goOn != null)
        {
            mGoOn = goOn.gameObject;
        }

        Transform goOff = transform.Find("Off");
        if (goOff != null)
        {
            mGoOff = goOff.gameObject;
        }

        EventTriggerListener.Get(gameObject).onClick += OnClickToggle;
    }

    private void OnClickToggle(GameObject obj)
    {
        IsOn = !m_bIsOn;
        if (OnValueChange != null)
        {
            OnValueChange(m_bIsOn);
        }
    }

    void UpdateView()
    {
        if (mGoOn != null)
        {
            mGoOn.SetActive(m_bIsOn);
        }
        if (mGoOff != null)
        {
            mGoOff.SetActive(!m_bIsOn);
        }
    }

    /// <summary>
    /// Replaces the children found in Awake but does not call UpdateView, so the new objects show
    /// their old state until IsOn is next set.
    /// </summary>
    public void SetView(GameObject onObj, GameObject offObj)
    {
        mGoOn = onObj;
        mGoOff = offObj;
    }

    void OnDestroy()
    {
        Clear();
    }

    /// <summary>
    /// Drops every subscriber at once; it also runs on destroy.
    /// </summary>
    public void Clear()
    {
        OnValueChange = null;
    }
}
