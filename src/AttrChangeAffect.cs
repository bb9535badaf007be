/// <summary>
/// Applies a buff formula to one of the owner's attributes on every Execute and removes the
/// accumulated change when the buff ends. Execute evaluates formula 0 and passes the result to
/// ChangeAttr. ChangeAttr picks the attribute from m_eAffectType, applies the value, then reads the
/// attribute back to find out what actually changed. That real change is added to m_nTotalChange,
/// and End subtracts the sum for every type except EHp, so damage and healing stay after the buff
/// ends.
/// </summary>
public class AttrChangeAffect : BuffAffectBase
{
    /// <summary>
    /// Running sum of the real changes applied by ChangeAttr, not of the raw formula values; End
    /// undoes exactly this amount.
    /// </summary>
    private int m_nTotalChange;

    public AttrChangeAffect()
    {
    }

    public override void Execute()
    {
        int nValue = GetFomulaResult(0);
        ChangeAttr(nValue);
    }

    public override void End()
    {
        if (m_eAffectType != EBuffAffectType.EHp)
        {
            ChangeAttr(-m_nTotalChange);
        }
    }

    private void ChangeAttr(int nValue)
    {
        int nOldValue = 0;
        switch (m_eAffectType)
        {
            case EBuffAffectType.EHp:

                nOldValue = m_cOwner.unitAttr.hp;

                // Negative HP values go through the owner's hurt path instead of direct
                // subtraction.
                if (nValue < 0)
                {
                    DamageInfo oInstDamageInfo = Singleton<CObjectPool<DamageInfo>>.instance.GetObject(null);
                    oInstDamageInfo.attack = m_cCaster == null ? null : m_cCaster;
                    oInstDamageInfo.defence = m_cOwner;
                    oInstDamageInfo.damage = -nValue;

                    m_cOwner.OnHurtDelayDie(oInstDamageInfo);

                    // The pooled DamageInfo goes back to the pool right after the call, so
                    // OnHurtDelayDie must not keep a reference to it.
                    Singleton<CObjectPool<DamageInfo>>.instance.SaveObject(oInstDamageInfo);
                }
                else
                {
                    m_cOwner.unitAttr.hp += nValue;
                }

                // The change is measured after the fact, so whatever the hurt path did is what
                // gets recorded: if hp falls from 30 to 0 on a value of -50, -30 is recorded.
                nValue = m_cOwner.unitAttr.hp - nOldValue;
                break;
            case EBuffAffectType.EHpLmt:

                nOldValue = m_cOwner.unitAttr.hpLmtAdd;

                m_cOwner.unitAttr.hpLmtAdd += nValue;

                nValue = m_cOwner.unitAttr.hpLmtAdd - nOldValue;
                break;
            case EBuffAffectType.ERunSpeed:

                nOldValue = m_cOwner.unitAttr.moveSpeedAdd;

                m_cOwner.unitAttr.moveSpeedAdd += nValue;

                nValue = m_cOwner.unitAttr.moveSpeedAdd - nOldValue;
                break;
            case EBuffAffectType.EAttack:
                nOldValue = m_cOwner.unitAttr.attackAdd;

                m_cOwner.unitAttr.attackAdd += nValue;

                nValue = m_cOwner.unitAttr.attackAdd - nOldValue;
                break;
            case EBuffAffectType.EDefenceReduce:

                nOldValue = m_cOwner.unitAttr.defenceReduceAdd;

                m_cOwner.unitAttr.defenceReduceAdd += nValue;

                nValue = m_cOwner.unitAttr.defenceReduceAdd - nOldValue;
                break;
            case EBuffAffectType.ECoolDown:

                nOldValue = m_cOwner.unitAttr.coolDownAdd;

                m_cOwner.unitAttr.coolDownAdd += nValue;

                nValue = m_cOwner.unitAttr.coolDownAdd - nOldValue;
                break;
        }

        m_nTotalChange += nValue;
    }
}
