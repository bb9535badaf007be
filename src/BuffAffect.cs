/*
 * Handlers that carry out a buff's effects. Each is set up from its buff's table row at one index,
 * gets Begin once, Execute according to its trigger type, and End when the buff ends. Numeric
 * values come from Lua formulas evaluated against caster and owner attributes. The subclasses here
 * interrupt normal skills and drive a fleeing move, toggle a blink, or change an attribute
 * whenever the owner kills a unit.
 */
using System;
using UnityEngine;

public class BuffAffectBase
{
    protected EBuffAffectType m_eAffectType;
    public EBuffAffectType affectType { get { return m_eAffectType; } }
    protected EAffectTriggerType m_eTriggerType;
    public EAffectTriggerType triggerType { get { return m_eTriggerType; } }
     
    public const int PARAM_COUNT = 3;
 
    protected Buff m_cBuff;
    protected Unit m_cOwner;
    protected Unit m_cCaster;
    protected int m_nAffectIdx;
    /// <summary>
    /// Raw formula text for the three params. GetFomulaResult(n) evaluates entry n, so n must be 0
    /// to 2.
    /// </summary>
    protected string[] m_strFomula = new string[PARAM_COUNT];

    public void Init(Buff cBuff,  int nAffectIdx, EBuffAffectType eType)
    {
        m_cBuff = cBuff;
        m_cCaster = cBuff.caster;
        m_cOwner = cBuff.owner;
        m_nAffectIdx = nAffectIdx;
        m_eAffectType = eType;
        // Every param list must reach index nAffectIdx, and the trigger string must name an
        // EAffectTriggerType member, or Init throws.
        m_eTriggerType = (EAffectTriggerType)Enum.Parse(typeof(EAffectTriggerType), m_cBuff.resBuff.trigger_type[nAffectIdx]);
        m_strFomula[0] = m_cBuff.resBuff.affect_param1[nAffectIdx];
        m_strFomula[1] = m_cBuff.resBuff.affect_param2[nAffectIdx];
        m_strFomula[2] = m_cBuff.resBuff.affect_param3[nAffectIdx];
     }
	
    public virtual void Begin()
    {

    }

    public virtual void Execute()
    {
	}

    /// <summary>
    /// Clears the references, so subclasses that still need the owner in End must do that work
    /// before calling base.End.
    /// </summary>
    public virtual void End()
    {
        m_cOwner = null;
        m_cCaster = null;
    }

    /// <summary>
    /// Caster attributes are null when the buff has no caster. The formula name is looked up by
    /// buff id and a key made by joining handler index and param number: handler 1, param 0 gives
    /// Buff_Effect10.
    /// </summary>
    protected int GetFomulaResult(int nNum = 0)
    {
        UnitAttr cCasterAttr = null;
        UnitAttr cOwnerAttr = m_cOwner.unitAttr;
        if (null != m_cCaster)
        {
            cCasterAttr = m_cCaster.unitAttr;
        }

        if (null != m_cBuff.castSkill)
        {
            // Without a skill, SetValue is not called, so whatever level was set last is left in
            // place.
            DamageCalcVar.SetValue(m_cBuff.castSkill.level);
        }

        string fomulaName = Singleton<LuaManager>.instance.GetFomulaName(m_cBuff.resBuff.id, "Buff_Effect" + m_nAffectIdx + nNum);
        return Singleton<LuaManager>.instance.CallFomula(fomulaName, m_strFomula[nNum], cCasterAttr, cOwnerAttr);
    }
}

// 恐惧
public class FearAffect : BuffAffectBase
{
    /// <summary>
    /// Param 0 selects wander (0) or outward (1), and any other value keeps the current forward.
    /// Param 1 is the speed.
    /// </summary>
    public override void Execute()
    {
        m_cOwner.unitMove.Stop();

        //终止战斗状态的普通技能
        var curSkills = m_cOwner.unitAttack.lstCurSkill;            
        // Walks backward so the indices stay valid if BreakSkill removes the entry.
        for (var i = curSkills.Count - 1; i > -1; i--)
        {
            if (curSkills[i].isNormalSkill)
            {
                m_cOwner.unitAttack.BreakSkill(curSkills[i].id);
            }
        }

        const int FEAR_WANDER = 0;//随机移动
        const int FEAR_OUTWARD = 1;//向外移动
        int nType = this.GetFomulaResult(0);
        int nSpeed = this.GetFomulaResult(1);
        SVector3 cDir = m_cOwner.curForward;

        switch (nType)
        {
            case FEAR_WANDER:
                cDir = PvpTool.RandomForwardXZ();
                break;
            case FEAR_OUTWARD:
                if (m_cBuff.castSkill != null)
                {
                    if (m_cBuff.castSkill.paramType == ESkillParamType.ETargetDir)
                    {
                        cDir = m_cBuff.castSkill.targetDir;
                    }
                    else if(m_cBuff.castSkill.paramType == ESkillParamType.ETargetUnit)
                    {
                        // Outward means away from the caster or from the skill's target point. A
                        // direction-targeted skill uses its direction as is.
                        cDir = m_cOwner.curPosition - m_cCaster.curPosition;
                    }
                    else if (m_cBuff.castSkill.paramType == ESkillParamType.ETargetPos)
                    {
                        cDir = m_cOwner.curPosition - m_cBuff.castSkill.targetPos;
                    }
                    else
                    {
                        cDir = m_cOwner.curPosition - m_cCaster.curPosition;
                    }

                    if (cDir != SVector3.zero)
                    {
                        cDir.Normalize();
                    }                                        
                }
                break;
        }
        
        // Falls back to the current forward when the direction is zero, for example when owner and
        // caster stand on the same spot.
        if (cDir == SVector3.zero)
        {
            cDir = m_cOwner.curForward;
        }
        // Distance is duration times speed, computed in long to keep the product from overflowing
        // int, then divided by 1000. Duration 2000 and speed 3000 give 6000, which scales cDir and
        // is divided by 1000 again.
        SVector3 target = m_cOwner.curPosition + (int)((long)m_cBuff.duration * nSpeed / 1000) * cDir / 1000;
        // The path finder may change target through ref to a reachable point.
        Singleton<BattleScene>.instance.pathFind.GetReachablePosition(m_cOwner.curPosition, ref target, true, m_cOwner, 255);
        m_cOwner.SetForward(cDir, false, EForwardType.ESkill);

        m_cOwner.unitMove.Move(target, nSpeed, true, EMoveType.EFear);
    } 
}

/// <summary>
/// 免疫
/// </summary>
public class ImmuneAffect : BuffAffectBase
{
    /// <summary>
    /// Only toggles the visual blink. Blocking hits comes from the EBeHit bit in the buff's mask.
    /// End does not call base.End, so the references are kept.
    /// </summary>
    public override void Execute()
    {
        m_cOwner.unitView.SetBlink(true);
    }

    public override void End()
    {
        m_cOwner.unitView.SetBlink(false);
    }
}

//=========================================================================
//击杀回血回蓝的
public class KillAttrChangeAffect : BuffAffectBase
{
    private UnitAttrType m_eTargetAttrType;
    private bool m_bExecute;

    private string m_sEffectName;
    private string m_sHangPoint;
    /// <summary>
    /// Param 2 has the form effect|hangpoint. fx|head shows fx at head, a name without '|' uses
    /// basemiddle, and an empty value shows no effect.
    /// </summary>
    public override void Begin()
    {
        m_bExecute = false;
        switch (m_eAffectType)
        {
            case EBuffAffectType.EKillChangeHP:
                m_eTargetAttrType = UnitAttrType.HP;
                break;
            default:
                CUility.LogError("buff类型为" + m_eAffectType + "未处理");
                break;
        }

        m_sEffectName = string.Empty;
        m_sHangPoint = string.Empty;

        string param2 = m_strFomula[1];
        if (!string.IsNullOrEmpty(param2))
        {
            string[] list = param2.Split('|');
            m_sEffectName = list[0];
            if (list.Length > 1)
            {
                m_sHangPoint = list[1];
            }
            else
            {
                m_sHangPoint = "basemiddle";
            }
        }
    }

    /// <summary>
    /// Guarded so that repeated ENone executions subscribe to the death event only once.
    /// </summary>
    public override void Execute()
    {
        if (m_bExecute)
        {
            return;
        }

        Singleton<EventSys>.instance.AddEvent(EEventType.OnUnitDie, OnUnitDie);
        m_bExecute = true;
    }

    /// <summary>
    /// Fires for every death. Only kills credited to the owner count.
    /// </summary>
    private void OnUnitDie(int eventId, object args)
    {
        DamageInfo info = (DamageInfo)args;

        if (info.attack == m_cOwner)
        {
            AddAttr();
        }
    }

    /// <summary>
    /// Adds formula 0 to the current value, so a negative result lowers it. The visual shows only
    /// on gains.
    /// </summary>
    private void AddAttr()
    {
        int value = m_cOwner.unitAttr.GetValue((int)m_eTargetAttrType);
        int addValue = this.GetFomulaResult(0);
        int cValue = value + addValue;

        if (addValue > 0 && !string.IsNullOrEmpty(m_sEffectName))
        {
            var hangPoint = m_cOwner.unitView.unitHangPoint.GetTransform(m_sHangPoint);
            Singleton<EffectManager>.instance.Create(m_sEffectName, true, hangPoint);
        }

        m_cOwner.unitAttr.SetValue((int)m_eTargetAttrType, cValue);
    }

    public override void End()
    {
        // Unsubscribes before base.End clears the owner that OnUnitDie compares against.
        Singleton<EventSys>.instance.RemoveEvent(EEventType.OnUnitDie, OnUnitDie);

        base.End();
        m_bExecute = false;
    }
}


/// <summary>
/// 免疫
/// </summary>
public class StateChangeAffect : BuffAffectBase
{
    /// <summary>
    /// Both overrides match EImmune and do nothing. End does not call base.End, so the owner and
    /// caster stay referenced.
    /// </summary>
    public override void Execute()
    {
        switch (m_eAffectType)
        {
            case EBuffAffectType.EImmune:
                {
                    break;
                }
        }

    }

    public override void End()
    {
        switch (m_eAffectType)
        {
            case EBuffAffectType.EImmune:
                {
                    break;
                }
        }
    }

}

/// <summary>
/// 僵直
/// 又名：硬直
/// </summary>
public class StraightAffect : BuffAffectBase
{
    /// <summary>
    /// Only interrupts normal skills. The move, forward and normal-spell bans come from the mask
    /// Buff builds for EStraight.
    /// </summary>
    public override void Execute()
    {
        var curSkills = m_cOwner.unitAttack.lstCurSkill;
        for (var i = curSkills.Count - 1; i > -1; i--)
        {
            if (curSkills[i].isNormalSkill)
            {
                m_cOwner.unitAttack.BreakSkill(curSkills[i].id);
            }
        }
    }

    public override void End()
    {
        base.End();
    }
}
