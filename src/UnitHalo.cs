/*
 * Owns a unit's halos keyed by id, taking them from and returning them to a shared object pool.
 * Removal is two-phase: Remove ends a halo and queues its id, and Update later returns queued
 * halos to the pool and drops them from the table, so the table is not altered while being
 * iterated. Update also queues any halo whose own Update returns false.
 */
using System;
using System.Collections.Generic;

public class UnitHalo{
    private Unit m_cOwner;
    private Dictionary<int, Halo> m_dicHalo = new Dictionary<int, Halo>();
    private List<int> m_lstToRemove = new List<int>();

    public UnitHalo(){

    }

    public Unit owner{
        get{ return m_cOwner; }
    }
	
    public void Init(Unit cOwner){
        m_cOwner = cOwner;
    }

    public Halo Add(int nId, int nResId, Skill cCastSkill){
        if(m_cOwner.isDie) {
            return null;
        }
        // An existing id is logged and its halo returned unchanged instead of adding a second one.
        Halo halo = Get(nId);
        if(halo != null){
            UnityEngine.Debug.LogError("Halo已存 id:" + nId + " resId:" + nResId);
            return halo;
        }
        ResTable.ResHalo res = DataReader<ResTable.ResHalo>.Get(nResId);
        EHaloExistType eType = (EHaloExistType)Enum.Parse(typeof(EHaloExistType), res.exist_type);
        // With this exist type, halos with the same resource id are ended first; they leave the
        // table at the next Update.
        if(eType == EHaloExistType.eRemoveCurSame) {
            RemoveByResId(nResId);
        }
        halo = Singleton<CObjectPool<Halo>>.instance.GetObject();
        m_dicHalo.Add(nId, halo);
        halo.Init(nId, res, cCastSkill, m_cOwner);
        halo.Start();
        return halo;
    }

    public Halo Get(int nId){
        Halo halo = null;
        m_dicHalo.TryGetValue(nId, out halo);
        return halo;
    }

    public Halo GetByResId(int nResId){
        foreach(KeyValuePair<int, Halo> item in m_dicHalo) {
            Halo halo = item.Value;
            if(halo.resHalo.id == nResId) {
                return halo;
            }
        }
        return null;
    }

    public void Remove(int nId){
        Halo halo = Get(nId);
        // The queue check keeps a halo from being ended twice when removed more than once before
        // Update.
        if(halo != null && !m_lstToRemove.Contains(nId)){
            halo.End();
            m_lstToRemove.Add(nId);
        }
    }

    public void RemoveByResId(int nResId){
        foreach(KeyValuePair<int, Halo> item in m_dicHalo) {
            Halo halo = item.Value;
            if(halo.resHalo.id == nResId) {
                Remove(halo.id);
            }
        }
    }

    public void Update() {
        foreach(KeyValuePair<int, Halo> item in m_dicHalo) {
            Halo halo = item.Value;
            if(!halo.Update()) {
                Remove(halo.id);
            }
        }
        for(int i = 0; i != m_lstToRemove.Count; i++) {
            int nTarget = m_lstToRemove[i];
            Halo halo = Get(nTarget);
            if(halo != null) {
                Singleton<CObjectPool<Halo>>.instance.SaveObject(halo);
            }
            m_dicHalo.Remove(nTarget);
        }
        m_lstToRemove.Clear();
    }

    public void Clear(){
        foreach(KeyValuePair<int, Halo> item in m_dicHalo) {
            // Halos already queued were ended by Remove, so only the others are ended here before
            // all go back to the pool.
            if(!m_lstToRemove.Contains(item.Key)) {
                item.Value.End();
            }
            Singleton<CObjectPool<Halo>>.instance.SaveObject(item.Value);
        }
        m_dicHalo.Clear();
        m_lstToRemove.Clear();
    }
	
}
