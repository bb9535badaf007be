/*
 * Base class for map items that can be pooled. Init stores the id, resource id, item type and
 * position. InitComponent then loads the prefab named by m_strPrefab, takes a GameObject from the
 * object pool, parents it under the battle scene's item root and binds an ItemView to it.
 * SetPosition always updates the logical position, and moves the view only when one exists. Reset
 * clears the view and returns its object to the pool, so the usual order is Init, then
 * InitComponent, then Reset.
 */
using UnityEngine;

public abstract class Item : IPoolable
{
    protected uint m_nId;
    protected int m_nResId;
    protected string m_strPrefab;
    protected SVector3 m_sCurPosition;
    protected EItemType m_eItemType;

    protected ItemView m_cItemView;
    protected int m_nRadius;

    public uint id
    {
        get { return m_nId; }
    }
    public int resId
    {
        get { return m_nResId; }
    }
    public SVector3 curPosition
    {
        get { return m_sCurPosition; }
    }
    public EItemType itemType
    {
        get { return m_eItemType; }
    }

    public ItemView itemView
    {
        get { return m_cItemView; }
    }
    public int radius
    {
        get { return m_nRadius; }
    }

    public virtual void Init(uint unId, int resId, EItemType eUnitType, SVector3 sPos)
    {
        m_nId = unId;
        m_nResId = resId;
        m_eItemType = eUnitType;
        m_sCurPosition = sPos;
    }

    public void InitComponent()
    {
        Object cResObj = CResourceSys.instance.Load(EResType.EItem, m_strPrefab);
        GameObject cGameObj = CGameObjectPool.instance.Get(cResObj);
        // The object is named as item type, '@', then id, so pooled objects can be told apart in
        // the scene.
        cGameObj.name = m_eItemType.ToString() + "@" + id;
        cGameObj.SetActive(true);
        cGameObj.transform.parent = BattleScene.instance.GetItemRoot();
        m_cItemView = cGameObj.GetComponent<ItemView>();
        // A pooled object may come without an ItemView, so one is added when the lookup finds
        // none.
        if (null == itemView)
        {
            m_cItemView = cGameObj.AddComponent<ItemView>();
        }
        m_cItemView.Init();
        // Pushes the position stored by Init onto the freshly bound view.
        SetPosition(m_sCurPosition);
    }

    public void SetPosition(SVector3 sPos)
    {
        m_sCurPosition = sPos;
        if (null != itemView)
        {
            itemView.SetPosition(m_sCurPosition.ToUnity());
        }
    }

    public void Reset()
    {
        if (m_cItemView != null)
        {
            m_cItemView.Clear();
            CGameObjectPool.instance.Save(m_cItemView.gameObject);
            // The view is nulled after saving, so a second Reset does nothing and SetPosition
            // stops moving the pooled object.
            m_cItemView = null;
        }
    }

}
