/*
 * Creates effect instances from prefabs through the object pool, parents them, and keeps their
 * EffectCtrl components in a list that Update ticks every frame. Normal effects are pooled at once
 * by Destory. Effects with a TrailEffect stay listed after Destory and are pooled by
 * DestoryImmediate once their delay runs out, so their trails can finish.
 */
using System.Collections.Generic;
using UnityEngine;

public class EffectManager : Singleton<EffectManager>
{
    private Transform m_cEffectRoot = null;
    private List<EffectCtrl> m_lstEffect = new List<EffectCtrl>();

    public Transform GetEffectRoot()
    {
        if (null == m_cEffectRoot)
        {
            GameObject go = new GameObject();
            go.name = "EffectRoot";
            m_cEffectRoot = go.transform;
            m_cEffectRoot.position = Vector3.zero;
            m_cEffectRoot.localScale = Vector3.one;

            GameObject.DontDestroyOnLoad(go);
        }

        return m_cEffectRoot.transform;
    }

    /// <summary>
    /// Returns null for an empty name; otherwise ".prefab" is appended to the name before loading.
    /// </summary>
    public GameObject Create(string strName, bool bIsAutoDestory, Transform transParent = null)
    {
        if (string.IsNullOrEmpty(strName))
        {
            return null;
        }

        strName += ".prefab";

        // 创建资源
        var prefab = Singleton<CResourceSys>.instance.Load(EResType.EEffect, strName);

        EffectCtrl ctrl = null;

        // 从对象池获取对象
        var temp = CGameObjectPool.instance.Get(prefab, false);
        ctrl = temp.GetComponent<EffectCtrl>();
        if (null == ctrl)
        {
            ctrl = temp.AddComponent<EffectCtrl>();
        }

        // 为了实现拖尾效果，在有些地方需要保存原始的GameObject（即会重定义GetInstanceID方法，也就是会出现Hash标记冲突），而不重新new新的GameObject出来
        // 这里就会存在对象池回收的标记冲突问题，所以这里在trailEffect没有回收的时候，重新new出新的GameObject
        if (!ctrl.CanActive())  // CanActive为true的时候表示可以激活，为false则不行
        {
            CGameObjectPool.instance.Save(temp);

            // A trail instance still inside its 300 ms window goes back to the pool, and a second
            // instance is requested with the flag set and given a new EffectCtrl.
            temp = CGameObjectPool.instance.Get(prefab, true);
            ctrl = temp.AddComponent<EffectCtrl>();
        }

        if (null == transParent)
        {
            temp.transform.SetParent(GetEffectRoot(), false);
        }
        else
        {
            temp.transform.SetParent(transParent, false);
        }
        // The local transform is reset after parenting, so the effect sits at its parent's origin.
        temp.transform.localEulerAngles = Vector3.zero;
        temp.transform.localPosition = Vector3.zero;
        temp.transform.localScale = Vector3.one;

        // Begin resets the timers before the effect is listed and shown.
        ctrl.Begin(bIsAutoDestory);

        // 加入管理队列
        m_lstEffect.Add(ctrl);
        
        temp.SetActive(true);

        return temp;
    }

    public void Destory(GameObject objEffect)
    {
        if (null == objEffect)
        {
            return;
        }

        var ctrl = objEffect.GetComponent<EffectCtrl>();
        if (null != ctrl)
        {
            ctrl.End();

            // Trail effects stay in the list so UpdateTime can pool them after the delay.
            if (!ctrl.isTrailEffect)
            {
                m_lstEffect.Remove(ctrl);
            }

            // Moved under the root while keeping its world position, so a lingering trail stays
            // where it was.
            objEffect.transform.SetParent(GetEffectRoot(), true);
        }

        // isTrailEffect为true的时候会遇到一次回收bug，实际上会使用实体的引用对象池的GameObject，
        //比如通过CGameObjectPool.instance.Save(origObj) 《——》 var normal = CGameObjectPool.instance.Get(fromOrigObj)会死掉，
        // 所以对于实体拖尾特效，要等延迟销毁时间到达后才进行对象池的回收操作
        if (ctrl == null || !ctrl.isTrailEffect)
        {
            CGameObjectPool.instance.Save(objEffect);
        }
    }

    public void DestoryImmediate(GameObject objEffect)
    {
        if (null == objEffect)
        {
            return;
        }

        var ctrl = objEffect.GetComponent<EffectCtrl>();
        if (null != ctrl)
        {
            ctrl.End();
            m_lstEffect.Remove(ctrl);
        }

        // Unlike Destory, the local transform is kept, not the world position.
        objEffect.transform.SetParent(GetEffectRoot(), false);

        CGameObjectPool.instance.Save(objEffect);
    }

    public void Clear()
    {
        // Walks backwards because DestoryImmediate removes the entry being visited.
        for (int i = m_lstEffect.Count - 1; i >= 0; i--)
        {
            DestoryImmediate(m_lstEffect[i].gameObject);
        }
    }

    public void Update()
    {
        // Walks backwards because UpdateTime can remove the current entry through Destory or
        // DestoryImmediate.
        for (int i = m_lstEffect.Count - 1; i >= 0; i--)
        {
            m_lstEffect[i].UpdateTime();
        }
    }
}
