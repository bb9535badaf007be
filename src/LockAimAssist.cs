/*
 * Aim assist that locks onto an enemy. Use sorts the skill's enemies by the configured rule and
 * picks the first one within m_nRangeDis and within m_nRangeAngle of the aim direction. It writes
 * that unit, its position and the direction to it into the ref arguments. When no enemy qualifies
 * it returns false and leaves them unchanged.
 */
using System.Collections.Generic;

public class LockAimAssist : AimAssistBase
{
    private int m_nRangeAngle;
    private int m_nRangeDis;
    private EAimAssistSelectType m_eSelectType;
    public LockAimAssist(Skill skill, SkillAimAssistData cAimAssistData) : base(skill, cAimAssistData)
    {
        m_nRangeAngle = (int)cAimAssistData.mParamer1;
        m_nRangeDis = (int)cAimAssistData.mParamer2;
        // A missing third parameter defaults to picking the lowest HP.
        m_eSelectType = cAimAssistData.mParamer3 == null ? EAimAssistSelectType.MinHP : (EAimAssistSelectType)cAimAssistData.mParamer3;
    }
    public override bool Use(ref Unit unit, ref SVector3 sTargetPos, ref SVector3 sTargetDir)
    {
        SVector3 currDir = sTargetDir;
        Unit owner = skill.owner;
        // An aim with no xz component falls back to the owner's facing.
        if (sTargetDir.x == 0 && sTargetDir.z == 0)
        {
            currDir = owner.curForward;
        }
        List<Unit> lstUnits = m_cSkill.GetTarget(ETargetType.EEnemyAll);

        // 按照规则排序
        if (m_eSelectType == EAimAssistSelectType.MinDistance)
        {
            lstUnits.Sort(FunSortByDis);
        }
        else if (m_eSelectType == EAimAssistSelectType.MinHP)
        {
            lstUnits.Sort(FunSortByHp);
        }

        // 选择进入瞄准范围中优先级最高的目标
        Unit lockUnit = null;
        // The range is squared in long because a range of 50000 squares to 2,500,000,000, past the
        // int maximum.
        long nRangeDisSqr = (long)m_nRangeDis * (long)m_nRangeDis;

        // For select types other than MinDistance and MinHP, the list is scanned in the order
        // GetTarget returned.
        for (int i = 0; i < lstUnits.Count; ++i)
        {
            SVector3 sCurDir = lstUnits[i].curPosition - owner.curPosition;
            long nDisSqr = sCurDir.sqrMagnitudeXz;
            if (nDisSqr <= nRangeDisSqr && SVector3.Angle(sCurDir, currDir) <= m_nRangeAngle)
            {
                lockUnit = lstUnits[i];
                break;
            }
        }

        if (lockUnit != null)
        {
            unit = lockUnit;
            sTargetPos = lockUnit.curPosition;
            sTargetDir = (lockUnit.curPosition - owner.curPosition).normalized;
            return true;
        }
        return false;
    }

    protected int FunSortByDis(Unit lhs, Unit rhs)
    {
        long lDis = (m_cSkill.owner.curPosition - lhs.curPosition).sqrMagnitudeXz;
        long rDis = (m_cSkill.owner.curPosition - rhs.curPosition).sqrMagnitudeXz;
        
        return lDis.CompareTo(rDis);
    }

    protected int FunSortByHp(Unit lhs, Unit rhs)
    {
        int lhp = lhs.unitAttr.hp;
        int rhp = rhs.unitAttr.hp;
        return lhp-rhp;
    }
}
