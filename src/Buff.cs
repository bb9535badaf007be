/*
 * Runs one timed status effect on a unit, driven by a table row. Init builds effect handlers and
 * early-finish conditions from the row's parallel lists, folds each handler's banned-action bits
 * into one shared mask, calls Begin on the handlers, runs the first execution at once when there
 * is no delay, and shows a start effect. Update returns false once the duration has passed or any
 * condition is met, and otherwise runs periodic executions after the delay. End runs end-triggered
 * handlers, releases the conditions' event subscriptions and destroys the effect. Other code reads
 * the mask through CheckActionState and handler kinds through CheckAffect.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class Buff : IPoolable
{
        //=========================================================================
    private int m_nId;
    public int                          id           {get{return m_nId;}}
        

    private ResTable.ResBuff m_resBuff;
    public ResTable.ResBuff resBuff {get{return m_resBuff;}}

    private Unit                        m_cOwner;       // 拥有者
    public Unit                         owner        {get{return m_cOwner;}}
        
    private Skill                       m_cCastSkill;   // 施放者的技能
    public Skill                        castSkill       {get {return m_cCastSkill;}}
    private Unit                        m_cCaster;      // 施放者
    public Unit                         caster          {get{return m_cCaster;}}

    private int m_nStartTime;                       // 开始时间
    private int m_nDuration;    // 持续时间
    public int duration {get{return m_nDuration;}}
    private int m_nInterval; // 间隔时间
    private bool m_bHaveStarted;                    // 已开始执行首次
    /// <summary>
    /// Time of the last Execute. It stays 0 until the first one, so Update's first interval check
    /// compares the current time itself with the interval.
    /// </summary>
    private int m_nEffectTime;                      // 执行时间
       
        
    /// <summary>
    /// Bitmask of banned actions, one bit per EBuffActionType position, built in Init from each
    /// handler type's GetAffectState result and read through CheckActionState.
    /// </summary>
    private int                         m_nBuffStateValue;

    private GameObject m_cEffect;

    /// <summary>
    /// Handlers in table order. Position here need not match the table index when CreateAffect
    /// returned null for an earlier entry, which is why each handler keeps its own index.
    /// </summary>
    private System.Collections.Generic.List<BuffAffectBase>        m_lstAffect = new System.Collections.Generic.List<BuffAffectBase>();
    private System.Collections.Generic.List<FinishConditionBase>    m_lstFinishCondition = new System.Collections.Generic.List<FinishConditionBase>();

    public void Init(int nId, ResTable.ResBuff resBuff, Skill cCastSkill, Unit cOwner)
    {
        m_nId = nId;
        m_resBuff = resBuff;
        m_cOwner = cOwner;

        // The caster is the skill's owner, so a buff added without a skill has no caster, and
        // formulas then get null caster attributes.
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

        // The start time is set before Execute can run, so the first execution's m_nEffectTime
        // equals it.
        m_nStartTime = FrameSyncSys.time;
        m_nDuration = resBuff.duration;
        m_nInterval = resBuff.interval;
        m_bHaveStarted = false;
        m_nEffectTime = 0;
        m_nBuffStateValue = 0;

        // Both lists are cleared because Init may run again on the same instance.
        m_lstAffect.Clear();
        // affect_type, trigger_type and the three affect_param lists are parallel. Each handler
        // reads its own entries by the index i passed here.
        for (int i = 0; i != this.m_resBuff.affect_type.Count; ++i)
        {
            BuffAffectBase cAffect = this.CreateAffect(i);
            if(cAffect != null) 
                m_lstAffect.Add(cAffect);
        }

        m_lstFinishCondition.Clear();
        for (int i = 0; i != this.m_resBuff.early_finish_type.Count; ++i)
        {
            FinishConditionBase cCondition = this.CreateFinishCondition(i);
            if (cCondition != null)
                m_lstFinishCondition.Add(cCondition);
        }

        // Begin runs only after every handler exists and the ban mask is complete, and before any
        // Execute.
        for (int i = 0; i != m_lstAffect.Count; ++i)
        {
            m_lstAffect[i].Begin();
        }

        // With no delay, EStart and ENone handlers fire in the same call that sets up the buff.
        // Otherwise the first execution comes from Update after the delay.
        if (resBuff.delay_time <= 0)
        {
            Execute();
        }
        CreateStartEffect();
    } 

    private void CreateStartEffect()
    {
        if (string.IsNullOrEmpty(m_resBuff.start_effect_name))
        {
            return;
        }

        Transform cHangPoint = null;
        if (!string.IsNullOrEmpty(m_resBuff.start_hangpoint_name))
        {
            // When a transform is found, it is passed to Create and the manual placement below is
            // skipped.
            cHangPoint = m_cOwner.unitView.unitHangPoint.GetTransform(m_resBuff.start_hangpoint_name);
        }

        m_cEffect = Singleton<EffectManager>.instance.Create(m_resBuff.start_effect_name, false, cHangPoint);
        if (null == cHangPoint)
        {
            // The owner's integer position and forward are converted with factor 0.001, and its
            // scale is divided by 1000, so a localScale of 1500 gives 1.5.
            SVector3 curPos = m_cOwner.unitView.unitHangPoint.GetPosition(m_resBuff.start_hangpoint_name, m_cOwner.curPosition, m_cOwner.curForward, m_cOwner.localScale);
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

    /// <summary>
    /// Checks run in order: expiry, early finish, delay, then interval. Example with start 1000,
    /// duration 3000, delay 500 and interval 1000. At 1500 the elapsed time is 500, still inside
    /// the delay, so it returns true. At 1501, m_nEffectTime is 0, 1501 - 0 &gt;= 1000, and Execute
    /// runs. The next run is at 2501. At 4000 the elapsed time reaches 3000 and it returns false.
    /// </summary>
    public bool Update()
    {
        if (FrameSyncSys.time - m_nStartTime >= m_nDuration)
        {
            return false;
        }

        // A single met condition ends the buff. Conditions latch their flags, so once one is met
        // every later call returns false.
        for (int i = 0; i != m_lstFinishCondition.Count; ++i)
        {
            if (m_lstFinishCondition[i].IsMeet())
            {
                return false;
            }
        }

        if (FrameSyncSys.time - m_nStartTime <= resBuff.delay_time)
        {
            return true;
        }

        // An interval of 0 makes Execute run on every call past the delay.
        if (FrameSyncSys.time - m_nEffectTime >= m_nInterval)
        {
            this.Execute();
        }
        return true;
    }

    public void Reset()
    {
    }

    /// <summary>
    /// nAction is a mask, not an action index: pass 1 &lt;&lt; (int)EBuffActionType.EMove to test
    /// the move ban. Any overlapping bit gives true.
    /// </summary>
    public bool CheckActionState(int nAction)
    {
        return (m_nBuffStateValue & nAction) == 0 ? false : true;
    }

    /// <summary>
    /// Matches on handler kind, so a type for which CreateAffect returned null never counts here.
    /// </summary>
    public bool CheckAffect(EBuffAffectType affectType)
    {
    	for( int i = 0; i != this.m_lstAffect.Count; ++i )
    	{
    		if( this.m_lstAffect[i].affectType == affectType )
    		{
    			return true;
    		}
    	}
    	return false;
    }

    /// <summary>
    /// End-triggered execution and each handler's End run only if the buff executed at least once.
    /// A buff removed during its delay skips them, though Begin already ran. Finish conditions
    /// always end here, dropping their subscriptions.
    /// </summary>
    public void End()
    {
        if (m_bHaveStarted)
        {
            for (int i = 0; i != m_lstAffect.Count; ++i)
            {
                BuffAffectBase cBase = m_lstAffect[i];
                if (cBase.triggerType == EAffectTriggerType.EEnd)
                {
                    cBase.Execute();
                }
                cBase.End();
            }
        }

        for (int i = 0; i != m_lstFinishCondition.Count; ++i)
        {
            m_lstFinishCondition[i].End();
        }

        DestroyStartEffect();
    }

    /// <summary>
    /// ENone handlers run on every call. EStart handlers run only on the first call, because
    /// m_bHaveStarted is set after the loop. Handlers of any other trigger type are skipped here.
    /// </summary>
    private void Execute()
    {
        for (int i = 0; i != m_lstAffect.Count; ++i)
        {
            BuffAffectBase cBase = m_lstAffect[i];
            if (cBase.triggerType == EAffectTriggerType.ENone || (!m_bHaveStarted && cBase.triggerType == EAffectTriggerType.EStart))
            {
                m_lstAffect[i].Execute();
            }
        }

        m_bHaveStarted = true;
        m_nEffectTime = FrameSyncSys.time;
    }


    /// <summary>
    /// Called with the shifted mask from GetAffectState. ESpacialAnim is tested as its mask too
    /// (unshifted, 11 hit the EBanMove and EBanSpell bits, so a silence stopped the walk).
    /// </summary>
    private void AddActionState(int cType)
    {
        m_nBuffStateValue |= (int)cType;

        // The mask is cumulative, so once the special-animation bit is set, every later call here
        // stops the owner's movement again.
        if (CheckActionState(1 << (int)EBuffActionType.ESpacialAnim))
        {
            m_cOwner.unitMove.Stop();
        }
    }

    private void AddActionState(EBuffActionType cType)
    {
        m_nBuffStateValue |= (int)cType;
    }

    private void RemoveActionState(EBuffActionType cType)
    {
        m_nBuffStateValue &= ~(int)cType;
    }

    private BuffAffectBase CreateAffect(int nIdx)
    {
        // Enum.Parse throws when the table string names no EBuffAffectType member, which aborts
        // the buff's Init.
        EBuffAffectType eAffectType = (EBuffAffectType)Enum.Parse(typeof(EBuffAffectType), m_resBuff.affect_type[nIdx]);
        BuffAffectBase cAffect = null;

        // Ban bits come from the type alone and are added before the switch, whether or not a
        // handler is created.
        int nState = GetAffectState(eAffectType);
        AddActionState(nState);

        switch (eAffectType)
        {
            case EBuffAffectType.EHp:
            case EBuffAffectType.EHpLmt:
            case EBuffAffectType.ERunSpeed:
            case EBuffAffectType.EAttack:
            case EBuffAffectType.EDefenceReduce:
            case EBuffAffectType.ECoolDown:
                cAffect = new AttrChangeAffect();
                break;
            case EBuffAffectType.EHpHpLmtRelateAttack:
                cAffect = new AttrRelateAttrAffect();
                break;
            case EBuffAffectType.EKillChangeHP:
                cAffect = new KillAttrChangeAffect();
                break;
            case EBuffAffectType.EImmune:
                cAffect = new ImmuneAffect();
                break;
            case EBuffAffectType.EBeatBack:
                cAffect = new BeatBackAffect();
                break;
            case EBuffAffectType.EBlowUp:
                cAffect = new BlowUpAffect();
                break;
            case EBuffAffectType.EBanMove:
            case EBuffAffectType.EBanForward:
            case EBuffAffectType.EBanNormalSpell:
            case EBuffAffectType.EBanSpell:
            case EBuffAffectType.EBanHit:
            case EBuffAffectType.EBanAttack:
			case EBuffAffectType.EBanLock:
            case EBuffAffectType.EBanSpacialAnim:
            case EBuffAffectType.ESuperArmor:
            case EBuffAffectType.EBanBeTarget:
                // These types have no behaviour of their own. Their whole effect is the ban bits
                // added above, since the base class's Begin and Execute do nothing.
                cAffect = new BuffAffectBase();
                break;
            case EBuffAffectType.EStraight:
                cAffect = new StraightAffect();
                break;
            case EBuffAffectType.EFear:
                cAffect = new FearAffect();
                break;
            case EBuffAffectType.EHpHpLmtShowEffect:
                cAffect = new AttrShowEffectAffect();
                break;
        }

        // Types without a case get no handler, and Init drops them.
        if (cAffect != null)
        {
            cAffect.Init(this, nIdx, eAffectType);
        }

        return cAffect;
    }

    /// <summary>
    /// Static map from handler type to a mask of banned-action bits. Example: EBlowUp sets five
    /// bits (move, forward, normal spell, spell and anim). Attribute-change types and any unlisted
    /// type return 0.
    /// </summary>
    public static int GetAffectState(EBuffAffectType eAffectType)
    {
        int ret = 0;
        switch (eAffectType)
        {
            case EBuffAffectType.EHp:
            case EBuffAffectType.EHpLmt:
            case EBuffAffectType.ERunSpeed:
            case EBuffAffectType.EAttack:
            case EBuffAffectType.EDefenceReduce:
            case EBuffAffectType.ECoolDown:
            case EBuffAffectType.EHpHpLmtRelateAttack:
            case EBuffAffectType.EKillChangeHP:
            case EBuffAffectType.EHpHpLmtShowEffect:
                {
                    break;
                }
            case EBuffAffectType.EImmune:
                {
                    ret |= (1 << (int)EBuffActionType.EBeHit);
                    break;
                }
            case EBuffAffectType.EBeatBack:
                {
                    ret |= (1 << (int)EBuffActionType.EMove);
                    ret |= (1 << (int)EBuffActionType.EForward);
                    break;
                }
            case EBuffAffectType.EBlowUp:
                {
                    ret |= (1 << (int)EBuffActionType.EMove);
                    ret |= (1 << (int)EBuffActionType.EForward);
                    ret |= (1 << (int)EBuffActionType.ENormalSpell);
                    ret |= (1 << (int)EBuffActionType.ESpell);
                    ret |= (1 << (int)EBuffActionType.EAnim);
                    break;
                }
            case EBuffAffectType.EBanMove:
                {
                    ret |= (1 << (int)EBuffActionType.EMove);
                    break;
                }
            case EBuffAffectType.EBanForward:
                {
                    ret |= (1 << (int)EBuffActionType.EForward);
                    break;
                }
            case EBuffAffectType.EBanNormalSpell:
                {
                    ret |= (1 << (int)EBuffActionType.ENormalSpell);
                    break;
                }
            case EBuffAffectType.EBanSpell:
                {
                    ret |= (1 << (int)EBuffActionType.ESpell);
                    break;
                }
            case EBuffAffectType.EBanSpacialAnim:
                {
                    ret |= (1 << (int)EBuffActionType.ESpacialAnim);
                    break;
                }
            case EBuffAffectType.EStraight:
                {
                    ret |= (1 << (int)EBuffActionType.EMove);
                    ret |= (1 << (int)EBuffActionType.EForward);
                    ret |= (1 << (int)EBuffActionType.ENormalSpell);
                    break;
                }
            case EBuffAffectType.ESuperArmor:
                {
                    ret |= (1 << (int)EBuffActionType.EBeHired);
                    break;
                }
            case EBuffAffectType.EBanHit:
                {
                    ret |= (1 << (int)EBuffActionType.EBeHit);
                    break;
                }
            case EBuffAffectType.EBanAttack:
                {
                    ret |= (1 << (int)EBuffActionType.EAttack);
                    break;
                }
            case EBuffAffectType.EFear:
                {
                    ret |= (1 << (int)EBuffActionType.EMove);
                    ret |= (1 << (int)EBuffActionType.EForward);
                    ret |= (1 << (int)EBuffActionType.ENormalSpell);
                    ret |= (1 << (int)EBuffActionType.ESpell);
                    ret |= (1 << (int)EBuffActionType.EWait);
                    break;
                }
            case EBuffAffectType.EBanBeTarget:
                ret |= (1 << (int)EBuffActionType.EBeTarget);
                break;
            case EBuffAffectType.EBanLock:
                ret |= (1 << (int)EBuffActionType.EWait);
                break;
        }
        return ret;
    }

    //=========================================================================
    private FinishConditionBase CreateFinishCondition(int nIdx)
    {
        // Uses the same parsing rule as CreateAffect. Each condition subscribes to events inside
        // its Init, so it relies on Buff.End to unsubscribe.
        EBuffFinishType finishType = (EBuffFinishType)Enum.Parse(typeof(EBuffFinishType), m_resBuff.early_finish_type[nIdx]);
        FinishConditionBase cFinish = null;
        switch (finishType)
        {
            case EBuffFinishType.ENormalAttack:
                {
                    cFinish = new NormalAttackFinish();
                    break;
                }
            case EBuffFinishType.EActiveSkillStart:
                {
                    cFinish = new ActiveSkillStartFinish();
                    break;
                }
            case EBuffFinishType.EActiveSkillEnd:
                {
                    cFinish = new ActiveSkillEndFinish();
                    break;
                }
            case EBuffFinishType.ENormalSkillEnd:
                {
                    cFinish = new NormalAttackEndFinish();
                    break;
                }
            case EBuffFinishType.EBeHit:
                {
                    cFinish = new BehitFinish();
                    break;
                }
            case EBuffFinishType.EHpFull:
                {
                    cFinish = new HpFullFinish();
                    break;
                }
        }

        if (cFinish != null)
        {
            cFinish.Init(this, nIdx, finishType);
        }

        return cFinish;
    }
}
