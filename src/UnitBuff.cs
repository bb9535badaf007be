/*
 * Holds a unit's buffs keyed by buff instance id and answers state queries across all of them. Add
 * refuses buffs while the owner is dead, returns the existing buff for a repeated id, checks
 * immunity, removes same-resource buffs for Replace-type buffs, and takes new Buff objects from a
 * pool. Removal is two-step: Remove ends the buff and queues its id, and Update pools and deletes
 * queued buffs after ticking them. This lets removal be requested while the dictionary is being
 * enumerated. Queued buffs stay in the dictionary, and so keep affecting queries, until the next
 * Update.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Buff管理器
/// </summary>
public class UnitBuff
{
    private Unit                        m_cOwner;
    private Dictionary<int, Buff> m_dicBuff = new Dictionary<int, Buff>();
    private List<int>                   m_lstToRemove = new List<int>();

    public Unit owner
    {
        get { return m_cOwner; }
    }
    /// <summary>
    /// 初始化
    /// </summary>
    public void Init(Unit cOwner)
    {
        this.m_cOwner = cOwner;
    }
    /// <summary>
    /// 添加Buff
    /// </summary>
    public Buff Add(int nId, int nResId, Skill cCastSkill = null)
    {
        if (m_cOwner.isDie)
        {
            return null;
        }
        Buff cBuff = Get(nId);
        // A repeated instance id is logged and the existing buff is returned without changing it.
        if (cBuff != null)
        {
            Debug.LogError("Buff已存 id:" + nId + " resId:" + nResId);
            return cBuff;
        }
        ResTable.ResBuff resBuff = DataReader<ResTable.ResBuff>.Get(nResId);
        if (!CanAddResBuff(resBuff))
        {
            return null;
        }
        // The exist type is stored as text in the resource and parsed by enum name.
        EBuffExistType existType = (EBuffExistType)System.Enum.Parse(typeof(EBuffExistType), resBuff.exist_type);
        if (existType == EBuffExistType.Replace)
        {
            // Replaced buffs are only ended and queued here, so they and the new buff share the
            // dictionary until the next Update.
            RemoveByResId(nResId);
        }
        // The pooled object is added under its id before Init runs.
        cBuff = Singleton<CObjectPool<Buff>>.instance.GetObject(null);
        m_dicBuff.Add(nId, cBuff);
        cBuff.Init(nId, resBuff, cCastSkill, m_cOwner);
        return cBuff;
    }
    public bool CanAddResBuff(ResTable.ResBuff resBuff)
    {
        // Only applies while some buff grants ImmuneNegative. A buff is refused when the state
        // bits of any of its affect types share a bit with Seal, Stun or Silence under bitwise
        // AND.
        if (CheckActionState(EBuffActionType.ImmuneNegative))
        {
            for (int i = 0; i != resBuff.affect_type.Count; i++)
            {
                string affectType = resBuff.affect_type[i];
                EBuffAffectType type = (EBuffAffectType)System.Enum.Parse(typeof(EBuffAffectType), affectType);
                int tarState = Buff.GetAffectState(type);
                for (int c = 0; c != mAbnormalState.Count; c++)
                {
                    if ((tarState & mAbnormalState[c]) != 0)
                    {
                        return false;
                    }
                }
            }
        }
        return true;
    }
    /// <summary>
    /// 获取Buff
    /// </summary>
    public Buff Get(int nId)
    {
        Buff cBuff = null;
        m_dicBuff.TryGetValue(nId, out cBuff);
        return cBuff;
    }
    /// <summary>
    /// Returns the first match in dictionary enumeration order; with several buffs from one
    /// resource, which one comes back is not fixed.
    /// </summary>
    public Buff GetByResId(int nResId)
    {
        foreach (KeyValuePair<int, Buff> kvp in m_dicBuff)
        {
            Buff cCurBuff = kvp.Value;
            if (cCurBuff.resBuff.id == nResId)
            {
                return cCurBuff;
            }
        }
        return null;
    }
    /// <summary>
    /// 移除Buff
    /// </summary>
    public void Remove(int nId)
    {
        Buff cBuff = Get(nId);
        // The queue check keeps End from running twice for the same buff.
        if (cBuff != null && !m_lstToRemove.Contains(nId))
        {
            cBuff.End();
            m_lstToRemove.Add(nId);
        }
    }
    /// <summary>
    /// Safe to call while enumerating, because Remove only queues ids and leaves the dictionary
    /// unchanged.
    /// </summary>
    public void RemoveByResId(int nResId)
    {
        foreach (KeyValuePair<int, Buff> kvp in m_dicBuff)
        {
            Buff cCurBuff = kvp.Value;
            if (cCurBuff.resBuff.id == nResId)
            {
                Remove(cCurBuff.id);
            }
        }
    }
    public void RemoveByAffect(EBuffAffectType affectType)
    {
        foreach (KeyValuePair<int, Buff> kvp in m_dicBuff)
        {
            Buff cCurBuff = kvp.Value;
            if (cCurBuff.CheckAffect(affectType))
            {
                Remove(cCurBuff.id);
            }
        }
    }
    /// <summary>
    /// 更新数据
    /// </summary>
    public void Update()
    {
        foreach (KeyValuePair<int, Buff> kvp in m_dicBuff)
        {
            Buff cCurBuff = kvp.Value;
            if (!cCurBuff.Update())
            {
                // Expired buffs go through Remove, so End runs once, the same as for buffs removed
                // from outside.
                Remove(cCurBuff.id);
            }
        }
        // Pooling and dictionary deletion happen after the loop, because a Dictionary cannot be
        // changed while it is being enumerated.
        for (int i = 0; i != m_lstToRemove.Count; i++)
        {
            int curRemoveId = m_lstToRemove[i];
            Buff cCurBuff = Get(curRemoveId);
            if (cCurBuff != null)
            {
                Singleton<CObjectPool<Buff>>.instance.SaveObject(cCurBuff);
            }
            m_dicBuff.Remove(curRemoveId);
        }
        m_lstToRemove.Clear();
    }
    /// <summary>
    /// 清理数据
    /// </summary>
    public void Clear()
    {
        foreach (KeyValuePair<int, Buff> kvp in m_dicBuff)
        {
            // Ends and pools every buff immediately; ones already queued were already ended by
            // Remove and are only pooled.
            if (!m_lstToRemove.Contains(kvp.Key))
            {
                kvp.Value.End();
            }
            Singleton<CObjectPool<Buff>>.instance.SaveObject(kvp.Value);
        }
        m_dicBuff.Clear();
        m_lstToRemove.Clear();
    }

    public bool CheckActionState(EBuffActionType actionType)
    {
        return CheckActionState((int)actionType);
    }          
    public bool CheckActionState(EUnitState unitState)
    {
        return CheckActionState((int)unitState);
    }
    /// <summary>
    /// True if any buff in the dictionary reports the action, including buffs already queued for
    /// removal.
    /// </summary>
    public bool CheckActionState(int nAction)
    {
        foreach (KeyValuePair<int, Buff> kvp in m_dicBuff)
        {
            Buff cCurBuff = kvp.Value;
            if (cCurBuff.CheckActionState(nAction))
            {
                return true;
            }
        }
        return false;
    }
    public bool CheckAffect(EBuffAffectType affectType)
    {
        foreach (KeyValuePair<int, Buff> kvp in m_dicBuff)
        {
            Buff cCurBuff = kvp.Value;
            if (cCurBuff.CheckAffect(affectType))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Affect types treated as negative; CanAddResBuff uses their enum values as bit masks.
    /// </summary>
    static List<int> mAbnormalState;
    static UnitBuff ()
    {
        List<int> lst = new List<int>();
        lst.Add((int)EBuffAffectType.Seal);
        lst.Add((int)EBuffAffectType.Stun);
        lst.Add((int)EBuffAffectType.Silence);
        mAbnormalState = lst;
    }
}
