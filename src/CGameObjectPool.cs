/*
 * Keeps pools of inactive GameObject instances keyed by the prefab they were instantiated from.
 * Get hands out a pooled instance or instantiates a new one, Cache pre-fills a pool, and Save puts
 * an instance back into the pool of the prefab recorded on its GameObjectPoolable component and
 * deactivates it. Every instance this class creates carries that component, which is how Save
 * finds the right pool. ReleasePool destroys only the instances currently sitting in pools.
 */
using UnityEngine;
using System.Collections.Generic;

public class CGameObjectPool : Singleton<CGameObjectPool>
{
    private Dictionary<Object, List<GameObject>> m_dicCacheObj = new Dictionary<Object, List<GameObject>>();

    public CGameObjectPool()
    {

    }

    public GameObject Get(Object cPrefab, bool bNeedNew = false)
    {
        if (null == cPrefab)
        {
            return null;
        }
        List<GameObject> cPool = null;
        m_dicCacheObj.TryGetValue(cPrefab, out cPool);
        if (cPool == null)
        {
            cPool = new List<GameObject>();
            m_dicCacheObj.Add(cPrefab, cPool);
        }

        GameObject cRet = null;
        // Instances taken from the pool come back still inactive, as Save and Cache left them,
        // while fresh instances keep the prefab's own active state. bNeedNew forces a new instance
        // even when the pool has some.
        if (cPool.Count <= 0 || bNeedNew)
        {//池子里没有，只好new一个了
            cRet = Object.Instantiate(cPrefab) as GameObject;
            GameObjectPoolable cObjPool = cRet.GetComponent<GameObjectPoolable>();
            if (null == cObjPool)
            {
                cObjPool = cRet.AddComponent<GameObjectPoolable>();
            }
            cObjPool.objPrefab = cPrefab;
        }
        else
        {   //池子里有，从池子里掏一个出来
            // Takes from the front, so instances are reused in the order they were saved.
            cRet = cPool[0];
            cPool.RemoveAt(0);
        }

        return cRet;
    }

    /// <summary>
    /// 提前缓存Prefab
    /// </summary>
    /// <param name="cPrefab"></param>
    /// <param name="nCount"></param>
    public GameObject Cache(Object cPrefab, int nCount = 1)
    {
        List<GameObject> cPool = null;
        m_dicCacheObj.TryGetValue(cPrefab, out cPool);
        if (cPool == null)
        {
            cPool = new List<GameObject>();
            m_dicCacheObj.Add(cPrefab, cPool);
        }

        // Returns the last instance created, or null when nCount is 0.
        GameObject cRet = null;
        for (int i = 0; i != nCount; ++i)
        {
            cRet = Object.Instantiate(cPrefab) as GameObject;
            GameObjectPoolable cObjPool = cRet.GetComponent<GameObjectPoolable>();
            if (null == cObjPool)
            {
                cObjPool = cRet.AddComponent<GameObjectPoolable>();
            }
            cObjPool.objPrefab = cPrefab;
            cRet.SetActive(false);
            cPool.Add(cRet);
        }

        return cRet;
    }

    public bool Save(GameObject cObj)
    {
        if (null == cObj)
        {
            return false;
        }
        GameObjectPoolable cPool = (GameObjectPoolable)cObj.GetComponent<GameObjectPoolable>();
        if (null == cPool)
        {
            return false;
        }

        List<GameObject> pool = null;
        // If ReleasePool cleared the dictionary while this instance was handed out, its list is
        // recreated here.
        m_dicCacheObj.TryGetValue(cPool.objPrefab, out pool);
        if (pool == null)
        {
            pool = new List<GameObject>();
            m_dicCacheObj.Add(cPool.objPrefab, pool);
        }

        pool.Add(cObj);
        cObj.SetActive(false);
        return true;
    }

    public void ReleasePool()
    {
        //Release/Destory
        foreach (KeyValuePair<Object, List<GameObject>> kp in m_dicCacheObj)
        {
            for (int i = kp.Value.Count - 1; i >= 0; --i)
            {
                Object.Destroy(kp.Value[i]);
                kp.Value.RemoveAt(i);
            }
        }

        m_dicCacheObj.Clear();
    }
}
