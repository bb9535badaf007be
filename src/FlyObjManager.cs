/*
 * Owns every live projectile. Create takes an instance of the requested kind from that kind's
 * object pool, initializes it and adds it to the update list. Destory returns an instance to the
 * matching pool and drops it from the list. Init prepares the pools and subscribes to the
 * frame-sync tick, which updates all live projectiles, and Clear undoes all of this.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 飞行物管理类.
/// </summary>
public class FlyObjManager : Singleton<FlyObjManager>
{
    private List<FlyObjBase> m_lstFlyObj = new List<FlyObjBase>();    // 飞行物列表

    public FlyObjManager() { ; }

    /// <summary>
    /// 创建一个飞行物.
    /// </summary>
    /// <param name="eType"></param>
    /// <param name="cSkillEvent">技能事件</param>
    /// <returns></returns>
    public FlyObjBase Create(EFlyObjType eType, SkillEventBase cSkillEvent)
    {
        FlyObjBase cFlyObj = null;

        // An unhandled type leaves cFlyObj null, so nothing is initialized or registered and null
        // is returned.
        switch (eType)
        {
            case EFlyObjType.EFlyTarget:
                cFlyObj = Singleton<CObjectPool<FlyTargetObj>>.instance.GetObject();
                break;
            case EFlyObjType.EFlyForward:
                cFlyObj = Singleton<CObjectPool<FlyForwardObj>>.instance.GetObject();
                break;
            case EFlyObjType.EFlyPosition:
                cFlyObj = Singleton<CObjectPool<FlyPositionObj>>.instance.GetObject();
                break;
            case EFlyObjType.EFlyForwardExplode:
                cFlyObj = Singleton<CObjectPool<FlyForwardExplodeObj>>.instance.GetObject();
                break;
            case EFlyObjType.EFlyForwardBack:
                cFlyObj = Singleton<CObjectPool<FlyForwardBackObj>>.instance.GetObject();
                break;
            default:
                break;
        }

        if (cFlyObj != null)
        {
            cFlyObj.Init(eType, cSkillEvent);
            m_lstFlyObj.Add(cFlyObj);
        }

        return cFlyObj;
    }

    /// <summary>
    /// 销毁一个飞行物.
    /// </summary>
    /// <param name="cFlyObj"></param>
    public void Destory(FlyObjBase cFlyObj)
    {
        // The pool is chosen from flyObjType, which Init set from the same type used in Create, so
        // the object goes back to the pool it came from.
        switch (cFlyObj.flyObjType)
        {
            case EFlyObjType.EFlyTarget:
                Singleton<CObjectPool<FlyTargetObj>>.instance.SaveObject(cFlyObj as FlyTargetObj);
                break;
            case EFlyObjType.EFlyForward:
                Singleton<CObjectPool<FlyForwardObj>>.instance.SaveObject(cFlyObj as FlyForwardObj);
                break;
            case EFlyObjType.EFlyPosition:
                Singleton<CObjectPool<FlyPositionObj>>.instance.SaveObject(cFlyObj as FlyPositionObj);
                break;
            case EFlyObjType.EFlyForwardExplode:
                Singleton<CObjectPool<FlyForwardExplodeObj>>.instance.SaveObject(cFlyObj as FlyForwardExplodeObj);
                break;
            case EFlyObjType.EFlyForwardBack:
                Singleton<CObjectPool<FlyForwardBackObj>>.instance.SaveObject(cFlyObj as FlyForwardBackObj);
                break;
        }
        

        m_lstFlyObj.Remove(cFlyObj);
    }

    public void Init()
    {
        Singleton<CObjectPool<FlyTargetObj>>.instance.Init(20);
        Singleton<CObjectPool<FlyForwardObj>>.instance.Init(10);
        Singleton<CObjectPool<FlyPositionObj>>.instance.Init(10);
        Singleton<CObjectPool<FlyForwardExplodeObj>>.instance.Init(10);
        Singleton<CObjectPool<FlyForwardBackObj>>.instance.Init(10);

        // Each call adds another subscription, so calling Init twice without Clear in between
        // would update every projectile twice per tick.
        Singleton<FrameSyncSys>.instance.OnFrameSyncUpdate += OnFrameSyncUpdate;
    }

    private void OnFrameSyncUpdate(int deltaTime)
    {        
        // Walks backward because a projectile's Update may end it, and End calls Destory, which
        // removes it from this list. Removing at index i leaves the earlier, unvisited entries
        // where they were.
        for (int i = m_lstFlyObj.Count - 1; i >= 0; --i)
        {
            FlyObjBase cFlyObj = m_lstFlyObj[i];
            cFlyObj.Update(deltaTime);
        }
    }

    public void Clear()
    {
        // Returns each projectile to its pool without calling End, so no end effect is spawned and
        // no view is destroyed here.
        for (int i = m_lstFlyObj.Count - 1; i >= 0; --i)
        {
            Destory(m_lstFlyObj[i]);
        }
        m_lstFlyObj.Clear();

        Singleton<FrameSyncSys>.instance.OnFrameSyncUpdate -= OnFrameSyncUpdate;

        Singleton<CObjectPool<FlyTargetObj>>.instance.Clear();
        Singleton<CObjectPool<FlyForwardObj>>.instance.Clear();
        Singleton<CObjectPool<FlyPositionObj>>.instance.Clear();
        Singleton<CObjectPool<FlyForwardExplodeObj>>.instance.Clear();
        Singleton<CObjectPool<FlyForwardBackObj>>.instance.Clear();
    }
}
