/*
 * Shows a visual effect on the owner while an attribute lies within a formula range, and hides it
 * otherwise; for EHpHpLmtShowEffect the attribute is HP, and HP and MaxHP changes trigger a check.
 * Begin parses formula 2 as an effect name, optionally followed by '|' and a hang point. The first
 * Execute subscribes to attribute changes and runs Check. Check creates the effect the first time
 * the value enters the range and afterwards only toggles it active or inactive. End unsubscribes
 * and destroys the effect through EffectManager.
 */
using System.Collections.Generic;
using UnityEngine;
public class AttrShowEffectAffect : BuffAffectBase
{
    private bool m_bExecute;
    private UnitAttrType m_eAttrType;
    private string m_sEffectName;
    private string m_sHangPoint;

    /// <summary>
    /// Created lazily by Check and kept for the buff's lifetime, so leaving and re-entering the
    /// range reuses one instance.
    /// </summary>
    private UnityEngine.GameObject m_cEffect;
    private List<int> m_lstKey = new List<int>();

    public AttrShowEffectAffect()
    {
    }

    public override void Begin()
    {
        m_bExecute = false;

        switch (m_eAffectType)
        {
            case EBuffAffectType.EHpHpLmtShowEffect:
                m_lstKey.Add((int)UnitAttrType.HP);
                m_lstKey.Add((int)UnitAttrType.MaxHP);
                m_eAttrType = UnitAttrType.HP;
                break;
        }

        m_sHangPoint = string.Empty;

        // With "fx|head" the name is "fx" and the hang point is "head"; with "fx" alone the hang
        // point is "basemiddle".
        string fomula = m_strFomula[2];
        if(string.IsNullOrEmpty(fomula) == false)
        {
            string[] splits = fomula.Split('|');
            m_sEffectName = splits[0];
            if(splits.Length > 1)
            {
                m_sHangPoint = splits[1];
            }
            else
            {
                m_sHangPoint = "basemiddle";
            }
        }
    }

    public override void Execute()
    {
        if (!m_bExecute)
        {
            m_cOwner.unitAttr.OnValueChanged += OnValueChange;
            Check();
        }

        m_bExecute = true;
    }

    private void OnValueChange(int key, int oldValue, int newValue)
    {
        for (int i = 0; i < m_lstKey.Count; i++)
        {
            if (key == m_lstKey[i])
            {
                Check();
                break;
            }
        }
    }

    /// <summary>
    /// 计算检测
    /// </summary>
    private void Check()
    {
        // Formulas 0 and 1 are inclusive bounds on the watched attribute.
        int minValue = GetFomulaResult(0);
        int maxValue = GetFomulaResult(1);
        int nValue = m_cOwner.unitAttr.GetValue((int)m_eAttrType);
        if (minValue <= nValue && nValue <= maxValue)
        {
            // The cast uses Unity's Object equality, which also treats a destroyed GameObject as
            // null, so an effect destroyed elsewhere is created again.
            if((Object)m_cEffect == null && !string.IsNullOrEmpty(m_sEffectName))
            {
                Transform hangPointTran = m_cOwner.unitView.unitHangPoint.GetTransform(m_sHangPoint);
                m_cEffect = Singleton<EffectManager>.instance.Create(m_sEffectName, false, hangPointTran);
            }
            if((Object)m_cEffect != null)
                m_cEffect.SetActive(true);
        }
        else
        {
            if((Object)m_cEffect != null)
                m_cEffect.SetActive(false);
        }
    }

    public override void End()
    {
        if (m_cOwner != null)
        {
            m_cOwner.unitAttr.OnValueChanged -= OnValueChange;

            if (null != m_cEffect)
            {
                Singleton<EffectManager>.instance.Destory(m_cEffect);
                // Clearing the field lets a later Execute and Check create a fresh effect.
                m_cEffect = null;
            }
        }

        base.End();
        m_bExecute = false;
    }
}
