/*
 * Adds a formula-driven bonus to a target attribute only while the owner's HP lies within a
 * formula-defined range. Begin fills the watched keys and the target from the affect type; for
 * EHpHpLmtRelateAttack it watches HP and MaxHP and targets AttackAdd. The first Execute subscribes
 * to OnValueChanged and runs ReCalculate, and m_bExecute stops later calls from subscribing again.
 * m_nChangeValue holds the bonus currently applied, so ChangeAttr can replace it and RevertAttr
 * can take it back out.
 */
using System.Collections.Generic;

public class AttrRelateAttrAffect : BuffAffectBase
{
    private UnitAttrType m_eTargetAttrType;
    private bool m_bExecute;
    /// <summary>
    /// Bonus this affect has currently added to the target attribute; zero means nothing is
    /// applied.
    /// </summary>
    private int m_nChangeValue;
    private List<int> m_lstKey = new List<int>();

    public AttrRelateAttrAffect()
    {
    }

    public override void Begin()
    {
        m_bExecute = false;

        switch (m_eAffectType)
        {
            case EBuffAffectType.EHpHpLmtRelateAttack:
                m_lstKey.Add((int)UnitAttrType.HP);
                m_lstKey.Add((int)UnitAttrType.MaxHP);
                m_eTargetAttrType = UnitAttrType.AttackAdd;
                break;
        }

        if (m_eTargetAttrType == UnitAttrType.HP)
        {
            // The HP target is reported as unsupported, but Begin does not stop.
            CUility.LogError("暂时不支持血量变更");
        }
    }

    public override void Execute()
    {
        if (!m_bExecute)
        {
            m_cOwner.unitAttr.OnValueChanged += OnValueChange;
            m_nChangeValue = 0;
            ReCalculate();
        }

        m_bExecute = true;
    }

    private void OnValueChange(int key, int oldValue, int newValue)
    {
        for (int i = 0; i < m_lstKey.Count; i++)
        {
            if (key == m_lstKey[i])
            {
                ReCalculate();
                break;
            }
        }
    }

    /// <summary>
    /// 计算检测
    /// </summary>
    private void ReCalculate()
    {
        if (m_eAffectType == EBuffAffectType.EHpHpLmtRelateAttack)
        {
            // Formulas 1 and 2 are inclusive HP bounds, and formula 0 gives the bonus.
            int minValue = GetFomulaResult(1);
            int maxValue = GetFomulaResult(2);
            int nHp = m_cOwner.unitAttr.hp;
            if (minValue <= nHp && nHp <= maxValue)
            {
                ChangeAttr();
            }
            else
            {
                RevertAttr();
            }
        }
    }

    private void ChangeAttr()
    {
        int nCurValue = m_cOwner.unitAttr.GetValue((int)m_eTargetAttrType);
        // Strips out this affect's own bonus first: current 120 with a bonus of 20 gives a base of
        // 100, and a new formula value of 30 then sets 130 instead of stacking to 150.
        int nBaseValue = nCurValue - m_nChangeValue;
        int nValue = GetFomulaResult(0);

        int nNewValue = nBaseValue + nValue;
        m_cOwner.unitAttr.SetValue((int)m_eTargetAttrType, nNewValue);

        // Read back after SetValue, so m_nChangeValue matches what the attribute really holds.
        m_nChangeValue = m_cOwner.unitAttr.GetValue((int)m_eTargetAttrType) - nBaseValue;
    }

    private void RevertAttr()
    {
        if (m_nChangeValue != 0)
        {
            m_cOwner.unitAttr.SetValue((int)m_eTargetAttrType,
               m_cOwner.unitAttr.GetValue((int)m_eTargetAttrType) - m_nChangeValue);

            m_nChangeValue = 0;
        }
    }

    public override void End()
    {
        if (m_cOwner != null)
        {
            RevertAttr();
            // Unsubscribing here stops later attribute changes from reapplying the bonus after the
            // buff ends.
            m_cOwner.unitAttr.OnValueChanged -= OnValueChange;
        }

        base.End();

        m_bExecute = false;
        m_nChangeValue = 0;
    }
}
