/*
 * Keeps a list of buffs on enemy or own-side units within a radius of the owner for a fixed time.
 * Init reads the table row and resets state. Start shows the effect and makes the first pass, and
 * each Update repeats the pass until the duration runs out. End strips the buffs from every unit
 * of the target side once. The set of units this halo buffed decides who loses the buffs on
 * leaving the radius.
 */
using System;
using UnityEngine;

/// <summary>
/// 光环
/// 作用范围内, 给 友方/敌方 加buff
/// </summary>
public class Halo : IPoolable
{
    //=========================================================================
    private int m_nId;
    public int id { get { return m_nId; } }


    private ResTable.ResHalo m_resHalo;
    public ResTable.ResHalo resHalo { get { return m_resHalo; } }

    private Unit m_cOwner;                      // 拥有者
    public Unit owner { get { return m_cOwner; } }

    private Skill m_cCastSkill;   // 施放者的技能
    public Skill castSkill { get { return m_cCastSkill; } }
    private Unit m_cCaster;      // 施放者

    private int m_nStartTime;                       // 开始时间
    private int m_nDuration;    // 持续时间

    private long m_lSqrDis;
    private bool m_bIsEnd;
    private EHaloTargetType m_eTargetType;

    private GameObject m_cEffect;
    /// <summary>
    /// Units this halo gave at least one buff to. Only these lose the buffs when they step outside
    /// the radius.
    /// </summary>
    private System.Collections.Generic.HashSet<Unit> m_setBuffedUnit = new System.Collections.Generic.HashSet<Unit>();

    public void Init(int nId, ResTable.ResHalo resHalo, Skill cCastSkill, Unit cOwner)
    {
        m_nId = nId;
        m_resHalo = resHalo;
        m_cOwner = cOwner;

        if (cCastSkill != null)
        {
            m_cCastSkill = cCastSkill;
            m_cCaster = m_cCastSkill.owner;
        }
        else
        {
            m_cCastSkill = null;
            m_cCaster = null;
        }

        m_nDuration = resHalo.duration;
        // The squared radius is kept to compare against sqrMagnitudeXz without a square root. A
        // radius of 5000 gives 25,000,000.
        m_lSqrDis = (long)resHalo.radius * resHalo.radius;
        m_nStartTime = FrameSyncSys.time;

        // Only Enemy and Owner pick a unit list. Any other value makes every pass do nothing.
        m_eTargetType = (EHaloTargetType)Enum.Parse(typeof(EHaloTargetType), resHalo.target_type);
        m_bIsEnd = false;
        m_setBuffedUnit.Clear();
    }

    //=========================================================================
    private void CreateStartEffect()
    {
        if (string.IsNullOrEmpty(m_resHalo.start_effect_name))
        {
            return;
        }

        Transform cHangPoint = null;
        if (!string.IsNullOrEmpty(m_resHalo.start_hangpoint_name))
        {
            cHangPoint = m_cOwner.unitView.unitHangPoint.GetTransform(m_resHalo.start_hangpoint_name);
        }

        m_cEffect = Singleton<EffectManager>.instance.Create(m_resHalo.start_effect_name, false, cHangPoint);
        if (null == cHangPoint)
        {
            SVector3 curPos = m_cOwner.unitView.unitHangPoint.GetPosition(m_resHalo.start_hangpoint_name, m_cOwner.curPosition, m_cOwner.curForward, m_cOwner.localScale);
            m_cEffect.transform.position = curPos.ToUnity(0.001f);
            m_cEffect.transform.forward = m_cOwner.curForward.ToUnity(0.001f);

            float scale = m_cOwner.localScale / 1000f;
            m_cEffect.transform.localScale = new Vector3(scale, scale, scale);
        }
    }

    private void DestroyStartEffect()
    {
        if (m_cEffect != null)
        {
            Singleton<EffectManager>.instance.Destory(m_cEffect);
            m_cEffect = null;
        }
    }

    public void Start()
    {
        CreateStartEffect();
        CheckAndAddBuff();
    }

    private void CheckAndAddBuff()
    {
        System.Collections.Generic.List<Unit> cLstUnit = null;


        if (m_eTargetType == EHaloTargetType.Enemy)
        {
            cLstUnit = m_cOwner.unitField.mLstEnemyUnit;
        }
        else if (m_eTargetType == EHaloTargetType.Owner)
        {
            cLstUnit = m_cOwner.unitField.mLstOurUnit;
        }

        if (cLstUnit == null)
        {
            return;
        }

        int nNum = m_resHalo.buffIds.Count;
        if (nNum <= 0)
        {
            return;
        }

        System.Collections.Generic.List<int> lstBuff = m_resHalo.buffIds;
      
        for (int i = 0; i < cLstUnit.Count; ++i)
        {
            // The test is strict: with radius 3000, a unit exactly 3000 away on XZ gives
            // 9,000,000, which is not less, so it counts as outside.
            if ((cLstUnit[i].curPosition - m_cOwner.curPosition).sqrMagnitudeXz < m_lSqrDis)
            {
                for (int j = 0; j < lstBuff.Count; j++)
                {
                    // A unit already holding a buff with that resource id, from any source, gets
                    // no second copy and is not recorded for that buff.
                    if (null == cLstUnit[i].unitBuff.GetByResId(lstBuff[j]))
                    {
                        cLstUnit[i].unitBuff.Add(PvpTool.GenerateBuffId(), lstBuff[j], this.m_cCastSkill);
                        m_setBuffedUnit.Add(cLstUnit[i]);
                    }
                }
            }
            else if (m_setBuffedUnit.Remove(cLstUnit[i]))
            {
                // Remove both tests membership and drops it, so the buffs come off once per exit.
                // Removal is by resource id and takes the buff whichever source added it.
                for (int j = 0; j < lstBuff.Count; j++)
                {
                    if (null != cLstUnit[i].unitBuff.GetByResId(lstBuff[j]))
                    {
                        cLstUnit[i].unitBuff.RemoveByResId(lstBuff[j]);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Unlike the exit path, strips the halo's buff ids from every unit of the target side, in
    /// range or not, whether or not this halo added them.
    /// </summary>
    private void RemoveBuff()
    {
        System.Collections.Generic.List<Unit> cLstUnit = null;
        if (m_eTargetType == EHaloTargetType.Enemy)
        {
            cLstUnit = m_cOwner.unitField.mLstEnemyUnit;
        }
        else if (m_eTargetType == EHaloTargetType.Owner)
        {
            cLstUnit = m_cOwner.unitField.mLstOurUnit;
        }

        if (cLstUnit == null)
        {
            return;
        }

        int nNum = m_resHalo.buffIds.Count;
        if (nNum <= 0)
        {
            return;
        }

        System.Collections.Generic.List<int> lstBuff = m_resHalo.buffIds;
  
     
        for (int i = 0; i < cLstUnit.Count; ++i)
        {
            for (int j = 0; j < lstBuff.Count; j++)
            {
                if (null != cLstUnit[i].unitBuff.GetByResId(lstBuff[j]))
                {
                    cLstUnit[i].unitBuff.RemoveByResId(lstBuff[j]);
                }
            }
        }
    }

    public bool Update()
    {
        // After End, Update keeps returning true and does nothing more.
        if (m_bIsEnd)
        {
            return true;
        }

        // Expiry only reports false. The buffs stay on units until End is called.
        if (FrameSyncSys.time - m_nStartTime >= m_nDuration)
        {
            return false;
        }

        this.CheckAndAddBuff();
        return true;
    }

    public void End()
    {
        // The flag makes RemoveBuff run at most once. The effect is destroyed on every call, which
        // does nothing once it is gone.
        if (!m_bIsEnd)
        {
            RemoveBuff();
            m_bIsEnd = true;
        }
        DestroyStartEffect(); 
    }

  
    public void Reset()
    {
    }
}
