/*
 * Routes a Button's click to up to three delegates stored on a listener component. The static
 * helpers fetch or add that component through Get, which also registers DoButton on the Button,
 * and then each helper fills one delegate slot; on click DoButton calls every filled slot.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

/// <summary>
/// Button事件监听者
/// </summary>
[RequireComponent(typeof(Button))]
public class EventButtonListerer : MonoBehaviour
{
    public System.Action<GameObject> onClickButton;
    public System.Action onClick;
    public System.Action<GameObject> onClickButtonOne;
    public GameObject other;

    /// <summary>
    /// 获取的按钮事件（有参数）
    /// </summary>
    /// <param name="go"></param>
    /// <param name="onClickButton"></param>
    public static void GetButton(GameObject go, System.Action<GameObject> onClickButton)
    {
        EventButtonListerer temp = Get(go);
        // Assignment replaces any handler set earlier for this slot rather than adding to it.
        temp.onClickButton = onClickButton;
    }

    /// <summary>
    /// 获取的按钮事件（无参数）
    /// </summary>
    /// <param name="go"></param>
    /// <param name="onClickButton"></param>    
    public static void Get(GameObject go, System.Action onClickButton)
    {
        EventButtonListerer temp = Get(go);
        temp.onClick = onClickButton;
    }

    /// <summary>
    /// 获取按钮事件（两个参数 带回调）
    /// </summary>
    /// <param name="go"></param>
    /// <param name="onClickButton"></param>
    /// <param name="other"></param>
    public static void GetOneparameter(GameObject go, System.Action<GameObject> onClickButton, GameObject other)
    {
        EventButtonListerer temp = Get(go);
        temp.onClickButtonOne = onClickButton;
        temp.other = other;
    }

    /// <summary>
    /// Each call makes sure DoButton is attached to the button exactly once.
    /// </summary>
    private static EventButtonListerer Get(GameObject go)
    {
        EventButtonListerer listener = go.GetComponent<EventButtonListerer>();
        if (listener == null)
        {
            listener = go.AddComponent<EventButtonListerer>();
        }
        // Adds a Button if none exists, although RequireComponent adds one along with the
        // listener.
        Button tempBtn = go.GetComponent<Button>();
        if (tempBtn == null)
        {
            tempBtn = go.AddComponent<Button>();
        }
        tempBtn.onClick.RemoveListener(listener.DoButton);
        tempBtn.onClick.AddListener(listener.DoButton); //对Button事件赋值      
        return listener;
    }

    private void DoButton()
    {
        // Order per click: onClickButton with this object, then onClick, then onClickButtonOne
        // with other.
        if (onClickButton != null)
        {
            onClickButton(gameObject);
        }
        if (onClick != null)
        {
            onClick();
        }
        // This slot fires only when other is set; a destroyed GameObject also compares equal to
        // null through Unity's overloaded operator.
        if (onClickButtonOne != null && other != null)
        {
            onClickButtonOne(other);
        }
    }

}
