/*
 * Early-finish conditions for a buff. Init stores the buff, owner and table index and calls
 * OnInit, where each subclass sets its flag and subscribes to an owner or global event. The
 * handler latches the flag, IsMeet reports it to Buff.Update, and End unsubscribes. No flag is
 * cleared once set.
 */
using UnityEngine;

//下一次攻击结束 
public class ActiveSkillEndFinish : FinishConditionBase
{
    private bool m_bIsSpellSkill; 
    private int m_nSkillId;
    public override void OnInit()
    {
        // Param 1 names one skill id. A value of 0 or less accepts any non-normal skill.
        m_nSkillId = m_cBuff.resBuff.early_finish_param1[m_nIdx];
        m_cOwner.unitAttack.OnSkillEnd += OnUnitSpellSkillEnd;
        m_bIsSpellSkill = false;
    }

    public override bool IsMeet()
    {
        return m_bIsSpellSkill;
    }

    public override void End()
    {
        m_cOwner.unitAttack.OnSkillEnd -= OnUnitSpellSkillEnd;
    }

    private void OnUnitSpellSkillEnd(Skill cSkill)
    {
        if (!cSkill.isNormalSkill)
        {
            if (m_nSkillId <= 0 || m_nSkillId == cSkill.skillData.mId)
            {
                m_bIsSpellSkill = true;
            }
        }
    }
}

//下一次施法前结束
public class ActiveSkillStartFinish : FinishConditionBase
{
    private bool m_bIsSpellSkill;
    private int m_nSkillId;
    public override void OnInit()
    {
        m_nSkillId = m_cBuff.resBuff.early_finish_param1[m_nIdx];
        m_cOwner.unitAttack.OnSkillStart += OnUnitSpellSkill;
        m_bIsSpellSkill = false;
    }

    public override bool IsMeet()
    {
        return m_bIsSpellSkill;
    }

    public override void End()
    {
        m_cOwner.unitAttack.OnSkillStart -= OnUnitSpellSkill;
    }

    private void OnUnitSpellSkill(Skill cSkill)
    {
        if (!cSkill.isNormalSkill)
        {
            if (m_nSkillId <= 0 || m_nSkillId == cSkill.skillData.mId)
            {
                m_bIsSpellSkill = true;
            } 
        }
    }
}

// 被击后
public class BehitFinish : FinishConditionBase
{
    private bool m_bIsBeHit;

    public override void OnInit()
    {
        m_bIsBeHit = false;

        Singleton<EventSys>.instance.AddEvent(EEventType.OnUnitHurt, OnUnitHurt);
    }

    private void OnUnitHurt(int eventId, object args)
    {
        DamageInfo info = (DamageInfo)args;
        // The hurt event is global, so the defender's id is compared with the owner's.
        if (null != info && info.defence.id == m_cOwner.id)
        {
            m_bIsBeHit = true;
        }
    }

    public override bool IsMeet()
    {
        return m_bIsBeHit;
    }

    public override void End()
    {
        Singleton<EventSys>.instance.RemoveEvent(EEventType.OnUnitHurt, OnUnitHurt);
    }
}

public class FinishConditionBase
{
    public const int PARAM_COUNT = 2;

    protected Buff m_cBuff;
    protected Unit m_cOwner;

    protected EBuffFinishType m_eFinishType;

    protected int m_nIdx;

    public void Init(Buff cBuff,  int nIdx, EBuffFinishType eFinishType)
    {
        m_eFinishType = eFinishType;
        m_cBuff = cBuff;
        m_cOwner = cBuff.owner;
        m_nIdx = nIdx;

        this.OnInit();
    }

    public virtual void OnInit()
    {
    }

	public virtual bool IsMeet()
    {
        return false;
    }

	public virtual void End()
    {
    }
}

//生命上限
public class HpFullFinish : FinishConditionBase
{
    private bool m_bIsMeet;
    public override void OnInit()
    {
        // Checked at once, so an owner already at full HP ends the buff on its first Update.
        m_bIsMeet = (this.m_cOwner.unitAttr.hp >= this.m_cOwner.unitAttr.hpLmt) ;
        this.m_cOwner.unitAttr.OnHpChange += UnitAttr_OnHpChange;
    }

    private void UnitAttr_OnHpChange(int oldValue, int newValue)
    {
        // Latches when HP reaches the limit. Later drops do not reset it.
        if(newValue >= this.m_cOwner.unitAttr.hpLmt)
        {
            m_bIsMeet = true;
        }
    }

    public override bool IsMeet()
    {
        return m_bIsMeet; 
    }

    public override void End()
    {
        this.m_cOwner.unitAttr.OnHpChange -= UnitAttr_OnHpChange;
    }
}

// 普通攻击结束
public class NormalAttackEndFinish : FinishConditionBase
{
    private int m_nSkillId;
    private bool m_bIsSpellSkill;
    public override void OnInit()
    {
        // Same id filter as the active-skill conditions, but only normal skills count, and only on
        // skill end.
        m_nSkillId = m_cBuff.resBuff.early_finish_param1[m_nIdx];
        m_cOwner.unitAttack.OnSkillEnd += OnUnitSpellSkill;
        m_bIsSpellSkill = false;
    }

    public override bool IsMeet()
    {
        return m_bIsSpellSkill;
    }

    public override void End()
    {
        m_cOwner.unitAttack.OnSkillEnd -= OnUnitSpellSkill;
    }

    private void OnUnitSpellSkill(Skill cSkill)
    {
        if (cSkill.isNormalSkill)
        {
            if (m_nSkillId <= 0 || m_nSkillId == cSkill.skillData.mId)
            {
                m_bIsSpellSkill = true;
            }
        }
    }
}

// 普通攻击n次后
public class NormalAttackFinish : FinishConditionBase
{
    private int m_nAttackLimit;
    private int m_nAttackCount;

    public override void OnInit()
    {
        // A limit of 3 is met when the third normal skill starts. A limit of 0 or less is met at
        // once, since the count starts at 0.
        m_nAttackLimit = m_cBuff.resBuff.early_finish_param1[m_nIdx];
        m_cOwner.unitAttack.OnSkillStart += OnUnitSpellSkill;
    }

    public override bool IsMeet()
    {
        return m_nAttackCount >= m_nAttackLimit;
    }

    public override void End()
    {
        m_cOwner.unitAttack.OnSkillStart -= OnUnitSpellSkill;
    }

    private void OnUnitSpellSkill(Skill cSkill)
    {
        if (cSkill.isNormalSkill)
        {
            m_nAttackCount++;
        }
    }
}
