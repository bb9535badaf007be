/*
 * Builds one UI root with a canvas and four child layer nodes on first use, because every root
 * accessor calls Init first, and builds it again after ClearNodes tears it down. Open instantiates
 * a prefab only when no live view has that name and always moves the view to the end of the open
 * list, which Close() treats as the top. Closing keeps a view loaded, while Destroy takes it out
 * of both collections and destroys its object.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 界面系统: opens views by name from their prefabs (EResType.EView) under the UI root, keeps each
/// loaded view for reuse, and tracks which are open in the order they were opened.
/// </summary>
public class ViewSys : Singleton<ViewSys>
{
    // 界面设计高度, 宽度随屏幕比例
    public const float UI_DESIGN_HEIGHT = 720f;

    private GameObject m_objRoot2D;
    private GameObject m_objNormalViewRoot;
    private GameObject m_objNavigationBar;
    private GameObject m_objPopupViewRoot;
    private GameObject m_objNoneViewRoot;
    private Canvas m_cCanvas;

    private Dictionary<string, BaseSubView> m_dicView = new Dictionary<string, BaseSubView>();
    private List<BaseSubView> m_lstOpenView = new List<BaseSubView>();

    public GameObject Root2D { get { Init(); return m_objRoot2D; } }
    public GameObject NormalViewRoot { get { Init(); return m_objNormalViewRoot; } }
    public GameObject NavigationBar { get { Init(); return m_objNavigationBar; } }
    public GameObject PopupViewRoot { get { Init(); return m_objPopupViewRoot; } }
    public GameObject NoneViewRoot { get { Init(); return m_objNoneViewRoot; } }
    public Canvas canvas { get { Init(); return m_cCanvas; } }

    public float uiScreenHeight
    {
        get { return UI_DESIGN_HEIGHT; }
    }

    public float uiScreenWidth
    {
        // Width follows the screen's aspect ratio at the fixed design height; for example, a 1920
        // by 1080 screen gives 720 * 1920 / 1080 = 1280.
        get { return UI_DESIGN_HEIGHT * Screen.width / Screen.height; }
    }

    // 创建界面节点
    public void Init()
    {
        if (null != m_objRoot2D)
        {
            return;
        }
        m_objRoot2D = new GameObject("UIRoot");
        GameObject.DontDestroyOnLoad(m_objRoot2D);
        m_cCanvas = m_objRoot2D.AddComponentOnce<Canvas>();
        m_objRoot2D.AddComponentOnce<UIGraphicRaycaster>();

        m_objNormalViewRoot = CreateNode("NormalViewRoot");
        m_objNavigationBar = CreateNode("NavigationBar");
        m_objPopupViewRoot = CreateNode("PopupViewRoot");
        m_objNoneViewRoot = CreateNode("NoneViewRoot");
    }

    private GameObject CreateNode(string strName)
    {
        GameObject go = new GameObject(strName);
        go.transform.SetParent(m_objRoot2D.transform, false);
        return go;
    }

    /// <summary>
    /// Drops the views whose objects were destroyed from outside.
    /// </summary>
    public void Update()
    {
        List<string> lstGone = null;
        foreach (KeyValuePair<string, BaseSubView> kv in m_dicView)
        {
            // A destroyed view compares equal to null through Unity's object comparison while its
            // dictionary entry remains, which is how views removed from outside are found.
            if (null == kv.Value)
            {
                (lstGone = lstGone ?? new List<string>()).Add(kv.Key);
            }
        }
        // Keys are gathered first and removed after the loop because removing from a Dictionary
        // during foreach throws.
        for (int i = 0; null != lstGone && i < lstGone.Count; ++i)
        {
            m_dicView.Remove(lstGone[i]);
        }
        m_lstOpenView.RemoveAll(v => null == v);
    }

    public void Open(string strName, ViewParam param)
    {
        BaseSubView view = GetView(strName);
        if (null == view)
        {
            GameObject prefab = Singleton<CResourceSys>.instance.Load(EResType.EView, strName + ".prefab") as GameObject;
            if (null == prefab)
            {
                CUility.LogError("ViewSys.Open: no view " + strName);
                return;
            }
            GameObject go = Object.Instantiate(prefab) as GameObject;
            go.name = strName;
            go.transform.SetParent(NormalViewRoot.transform, false);
            view = go.AddComponentOnce<BaseSubView>();
            view.viewName = strName;
            m_dicView[strName] = view;
        }

        // 重复打开的界面移到最上层
        m_lstOpenView.Remove(view);
        // Removing before adding keeps each view in the list only once; for example, opening A,
        // then B, then A leaves [B, A], so Close() then closes A.
        m_lstOpenView.Add(view);
        view.Open(param);
    }

    // 关闭最后打开的界面
    public void Close()
    {
        if (m_lstOpenView.Count > 0)
        {
            Close(m_lstOpenView[m_lstOpenView.Count - 1].viewName);
        }
    }

    public void Close(string strName)
    {
        BaseSubView view = GetView(strName);
        // Remove returns false for a view that is loaded but not open, so closing a view twice
        // calls view.Close only once.
        if (null != view && m_lstOpenView.Remove(view))
        {
            view.Close();
        }
    }

    public void CloseAll()
    {
        // Walks backwards so that each Close, which removes its entry, leaves the indexes still to
        // visit unchanged; views close topmost first.
        for (int i = m_lstOpenView.Count - 1; i >= 0; --i)
        {
            Close(m_lstOpenView[i].viewName);
        }
    }

    public void Destroy(string strName)
    {
        BaseSubView view = GetView(strName);
        if (null == view)
        {
            return;
        }
        m_lstOpenView.Remove(view);
        m_dicView.Remove(strName);
        // The entry goes before the object is destroyed, so the name is free at once even though
        // Unity destroys the object only at the end of the frame.
        Object.Destroy(view.gameObject);
    }

    public void DestoryAll()
    {
        List<string> lstName = new List<string>(m_dicView.Keys);
        for (int i = 0; i < lstName.Count; ++i)
        {
            Destroy(lstName[i]);
        }
    }

    public void Clear()
    {
        DestoryAll();
    }

    // 销毁界面及界面节点, 下次使用时重建
    public void ClearNodes()
    {
        Clear();
        if (null != m_objRoot2D)
        {
            Object.Destroy(m_objRoot2D);
        }
        // Nulling the root makes the next Init or root accessor build a fresh tree, since
        // Object.Destroy does not null references.
        m_objRoot2D = null;
        m_objNormalViewRoot = null;
        m_objNavigationBar = null;
        m_objPopupViewRoot = null;
        m_objNoneViewRoot = null;
        m_cCanvas = null;
    }

    public BaseSubView GetView(string strName)
    {
        BaseSubView view = null;
        // A view whose object was destroyed is reported as null, and a later Open of that name
        // builds a new one, though the stale entry stays until Update removes it.
        if (m_dicView.TryGetValue(strName, out view) && null != view)
        {
            return view;
        }
        return null;
    }

    public bool IsOpen(string strName)
    {
        BaseSubView view = GetView(strName);
        return null != view && m_lstOpenView.Contains(view);
    }

    /// <summary>
    /// The UI position over a point of the 3D scene seen by the camera; the canvas overlays the
    /// screen, so its world space is the screen's pixel space.
    /// </summary>
    public Vector3 GetUIWorldPosition(Camera cCamera, Vector3 sWorldPos)
    {
        Vector3 sScreenPos = cCamera.WorldToScreenPoint(sWorldPos);
        // The x and y are pixels from the screen's bottom-left corner; z, the distance from the
        // camera, is set to 0.
        sScreenPos.z = 0;
        return sScreenPos;
    }
}
