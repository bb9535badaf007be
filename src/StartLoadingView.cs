/*
 * A loading screen held as a static singleton, with a tips label, a progress bar and a tip popup
 * that has a close button. Awake registers the instance, logging an error if one already exists.
 * Init then finds child objects by fixed paths, so the prefab must contain TipPopup, txtLoading
 * and ProgressBg/progress. SetProgress moves the bar at once, while SetTargetProgress sets a rate
 * that Update applies each frame. Destroy clears the static instance, after which every setter
 * that checks it does nothing.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class StartLoadingView : MonoBehaviour
{
    private static StartLoadingView m_cInstance;
    public static StartLoadingView instance
    {
        get { return m_cInstance; }
    }

    private Text m_cTxtTips;
    private UIProgress m_cProgress;

    private float m_fTargetProgress;
    private float m_fSpeed;

    // 提示框
    private GameObject m_cTipGO;
    private Text m_cTxtPopupTips;
    private Button m_btnPopup;
    private Action m_cCloseAction;

    void Awake()
    {
        // A second view replaces the first in the static field. Only an error is logged; the
        // earlier object is not destroyed.
        if (m_cInstance != null)
        {
            CUility.LogError("StartLoadingView has inited!");
            m_cInstance = null;
        }
        m_cInstance = this;

        Init();
    }

    // 初始化子控件
    protected void Init()
    {
        // The popup starts hidden, and its close button is routed to OnClickClose.
        m_cTipGO = transform.Find("TipPopup").gameObject;
        m_cTxtPopupTips = m_cTipGO.transform.Find("txtContent").GetComponent<Text>();
        m_btnPopup = m_cTipGO.transform.Find("btnClose").GetComponent<Button>();
        m_cTipGO.SetActive(false);
        EventTriggerListener.Get(m_btnPopup.gameObject).onClick += OnClickClose;

        m_cTxtTips = transform.Find("txtLoading").GetComponent<Text>();
        // AddComponentOnce is used, so a UIProgress already on the bar is kept and not duplicated.
        m_cProgress = transform.Find("ProgressBg/progress").gameObject.AddComponentOnce<UIProgress>();
        m_cProgress.SetProgressMode(UIProgress.ProgressMode.Horizontal);
        m_cProgress.UpdateProgress(0.0f);

        m_cTxtTips.text = string.Empty;

        // The view gets its own Canvas with overrideSorting set and sortingOrder 1, which draws it
        // above UI with a lower sorting order.
        Canvas canvas = gameObject.AddComponentOnce<Canvas>();
        canvas.overrideSorting = true;
        UIGraphicRaycaster uiRaycast = gameObject.AddComponentOnce<UIGraphicRaycaster>();
        canvas.sortingOrder = 1;

        m_fSpeed = 0.0f;
    }

    private void OnClickClose(GameObject obj)
    {
        // The action is taken out before ClosePopup clears it. Because it runs after the popup
        // closes, an action that calls ShowPopup again leaves the new popup open.
        Action act = m_cCloseAction;
        m_cCloseAction = null;
        ClosePopup();
        if (act != null)
        {
            act();
        }
    }

    public void ShowPopup(string popupTips, Action closeAction)
    {
        m_cCloseAction = closeAction;
        m_cTxtPopupTips.text = popupTips;
        m_cTipGO.SetActive(true);
    }

    public void ClosePopup()
    {
        m_cCloseAction = null;
        m_cTipGO.SetActive(false);
    }

    public void Show()
    {
        if (m_cInstance != null)
        {
            gameObject.SetActive(true);
        }
    }

    public void SetTips(string tips)
    {
        if (m_cInstance != null)
        {
            m_cTxtTips.text = tips;
        }
    }

    public void SetProgress(float progress)
    {
        if (m_cInstance != null)
        {
            m_cProgress.UpdateProgress(progress);
            m_fTargetProgress = progress;
            // Setting the speed to zero cancels any animation started by SetTargetProgress.
            m_fSpeed = 0.0f;
        }
    }

    public void SetTargetProgress(float progress, float time)
    {
        m_fTargetProgress = progress;
        // Times up to 0.0001 s count as zero and jump straight to the target.
        if (time <= 0.0001f)
        {
            SetProgress(m_fTargetProgress);
        }
        else
        {
            // The rate is per second. For example, going from 0.2 to 0.8 over 2 s gives a speed of
            // 0.3.
            m_fSpeed = (m_fTargetProgress - m_cProgress.GetPercent()) / time;
        }
    }

    void Update()
    {
        if (m_cInstance == null)
        {
            return;
        }

        // The bar only moves forward. A target below the current percent, or a non-positive speed,
        // leaves the bar where it is.
        if (m_fTargetProgress > m_cProgress.GetPercent() && m_fSpeed > 0.0f)
        {
            m_cProgress.UpdateProgress(m_cProgress.GetPercent() + m_fSpeed * Time.deltaTime);
        }
    }

    public void Hide()
    {
        if (m_cInstance != null)
        {
            gameObject.SetActive(false);
        }
    }

    public void Destroy()
    {
        Hide();
        // Hide runs first. The object is destroyed only while the static instance is still set, so
        // a second Destroy call does nothing.
        if (m_cInstance != null)
        {
            m_cInstance = null;
            GameObject.Destroy(gameObject);
        }
    }
}
