/*
 * Moves a unit toward a target unit or a fixed point until a chosen skill is in range, then casts
 * it. StartGuide casts at once if the skill is already in range; otherwise it issues a path move
 * and records the guide state. Update must run every tick: it rechecks the target, casts through
 * CheckSkill once the unit is in range, and reissues the move when the unit has stopped or more
 * than 1000 time units have passed since the last move. Guiding ends when any skill starts (the
 * guide's own cast included), on a normal move, when the target is gone, or when a move cannot be
 * issued. Init subscribes to the owner's skill and move events, and Clear unsubscribes from them.
 */
using System.Collections.Generic;
using UnityEngine;

public class UnitAttackGuide
{
    public enum AttackGuideType
    {
        Target,
        Position,
    }

    private bool m_bIsGuiding;
    /// <summary>
    /// FrameSyncSys.time at which the current guide began; CanMove uses it to lock movement for a
    /// short time.
    /// </summary>
    private int m_nStartGuideTime;

    private Unit m_cOwner;
    private Unit m_cTarget;
    private int m_nSkillId;
    private SVector3 m_sTargetPosition;
    private AttackGuideType m_eGuideType;
    /// <summary>
    /// Time of the last move issued by GuideToPoition; Update reissues the path once more than 1000
    /// units have passed since then.
    /// </summary>
    private int m_nStartMoveTime = 0;

    public bool isGuiding
    {
        get { return m_bIsGuiding; }
    }
    public int startGuideTime
    {
        get { return m_nStartGuideTime; }
    }

    /// <summary>
    /// Both subscriptions refer to this object, so Clear must run before the owner is reused or
    /// this object is discarded.
    /// </summary>
    public void Init(Unit cOwner)
    {
        m_cOwner = cOwner;
        m_cOwner.unitAttack.OnSkillStart += OnStartSkill;
        m_cOwner.unitMove.OnMoveStart += OnMoveStart;
    }
    public bool CanMove()
    {
        // Blocks other movement for the first 500 time units of a guide. Example: a guide started
        // at 2000 blocks at 2300 and allows at 2500, because 500 is not less than 500.
        if (m_bIsGuiding && FrameSyncSys.time - m_nStartGuideTime < 500)
        {
            return false;
        }
        return true;
    }
    void OnMoveStart()
    {
        // Only ENormal moves cancel guiding; the guide's own moves use ESystemIgnoreUnit, so they
        // do not stop it.
        if (m_bIsGuiding && m_cOwner.unitMove.moveType == EMoveType.ENormal)
        {
            StopGuide();
        }
    }
    /// <summary>
    /// Any skill start ends guiding, including the cast that CheckSkill makes once the unit
    /// arrives.
    /// </summary>
    void OnStartSkill(Skill skill)
    {
        if (m_bIsGuiding)
        {
            StopGuide();
        }
    }
    public bool StartGuide(int skillId, Unit target)
    {
        if (m_cOwner == null)
        {
            return false;
        }
        // Clears any earlier guide and its target subscription before the new checks run.
        StopGuide();
        if (!CheckTarget(target))
        {
            return false;
        }
        // If the skill is already in range, CheckSkill casts it and no guide move is started.
        if (!CheckSkill(skillId, target.id, target.curPosition))
        {
            return false;
        }
        Skill skill = m_cOwner.unitAttack.GetSkill(skillId);
        if (InRange(skill, target.curPosition))
        {
            return true;
        }
        // The target's radius is passed as the offset so the destination stops short of the target
        // unit instead of at its centre.
        if (!GuideToPoition(target.curPosition, skill.attackDis, target.radius))
        {
            return false;
        }
        m_eGuideType = AttackGuideType.Target;
        m_bIsGuiding = true;
        m_nSkillId = skillId;
        SetTarget(target);
        m_nStartGuideTime = FrameSyncSys.time;
        return true;
    }
    public bool StartGuide(int skillId, SVector3 position)
    {
        if (m_cOwner == null)
        {
            return false;
        }
        StopGuide();
        // Position guides pass target id 0 to the cast.
        if (!CheckSkill(skillId, 0, position))
        {
            return false;
        }
        Skill skill = m_cOwner.unitAttack.GetSkill(skillId);
        if (InRange(skill, position))
        {
            return true;
        }
        // A fixed point has no radius, so the offset is 0.
        if (!GuideToPoition(position, skill.attackDis, 0))
        {
            return false;
        }
        m_eGuideType = AttackGuideType.Position;
        m_bIsGuiding = true;
        m_nSkillId = skillId;
        m_sTargetPosition = position;
        m_nStartGuideTime = FrameSyncSys.time;
        return true;
    }
    /// <summary>
    /// Moves the death subscription from the old target to the new one; a target that is already
    /// dead is stored as null and gets no subscription.
    /// </summary>
    void SetTarget(Unit target)
    {
        if (m_cTarget != null)
        {
            m_cTarget.OnUnitDie -= OnTargetDie;
        }
        m_cTarget = target;
        if (m_cTarget != null)
        {
            if (m_cTarget.isDie)
            {
                m_cTarget = null;
            }
            else
            {
                m_cTarget.OnUnitDie += OnTargetDie;
            }
        }
    }
    /// <summary>
    /// Only drops the target; the next Update then fails CheckTarget and stops the guide.
    /// </summary>
    void OnTargetDie(Unit unit)
    {
        if (m_cTarget != null)
        {
            m_cTarget.OnUnitDie -= OnTargetDie;
            m_cTarget = null;
        }
    }
    public void StopGuide()
    {
        // Movement is stopped only while a guide is active, so calling this when not guiding
        // leaves the unit's own movement alone.
        if (m_bIsGuiding && m_cOwner.IsMoving())
        {
             m_cOwner.unitMove.Stop();
        }
        m_bIsGuiding = false;
        m_nSkillId = -1;
        if (m_cOwner != null)
        {
            m_sTargetPosition = m_cOwner.curPosition;
        }
        if (m_cTarget != null)
        {
            m_cTarget.OnUnitDie -= OnTargetDie;
            m_cTarget = null;
        }
    }
    public void Clear()
    {
        StopGuide();
        if (m_cOwner != null)
        {
            m_cOwner.unitAttack.OnSkillStart -= OnStartSkill;
            m_cOwner.unitMove.OnMoveStart -= OnMoveStart;
            m_cOwner = null;
        }
    }
    public void Update()
    {
        if (m_bIsGuiding)
        {
            uint targetId = 0;
            int offsetDis = 0;
            SVector3 guidePos = m_cOwner.curPosition;
            if (m_eGuideType == AttackGuideType.Target)
            {
                if (!CheckTarget(m_cTarget))
                {
                    StopGuide();
                    return;
                }
                targetId = m_cTarget.id;
                guidePos = m_cTarget.curPosition;
                offsetDis = m_cTarget.radius;
            }
            else
            {
                guidePos = m_sTargetPosition;
            }

            if (!CheckSkill(m_nSkillId, targetId, guidePos))
            {
                StopGuide();
                return;
            }
            // m_bIsGuiding is checked again because a successful cast inside CheckSkill raises
            // OnSkillStart, which stops the guide during this same tick.
            if (m_bIsGuiding && (!m_cOwner.IsMoving() || FrameSyncSys.time - m_nStartMoveTime > 1000))
            {
                if (!GuideToPoition(guidePos, m_cOwner.unitAttack.GetSkill(m_nSkillId).attackDis, offsetDis))
                {
                    StopGuide();
                    return;
                }
            }
        }
    }
    /// <summary>
    /// Returns true whenever the skill exists, whether or not it cast; the result of CastSpell is
    /// ignored, so a refused cast is tried again on a later tick.
    /// </summary>
    bool CheckSkill(int skillId, uint targetId, SVector3 position)
    {
        Skill skill = m_cOwner.unitAttack.GetSkill(skillId);
        if (skill == null)
        {
            return false;
        }
        if (InRange(skill, position))
        {
            SVector3 dir = position - m_cOwner.curPosition;
            // When the unit stands on the point in XZ, the direction would be zero, so the unit's
            // current forward vector is used instead.
            if (dir.x == 0 && dir.z == 0)
            {
                dir = m_cOwner.curForward;
            }
            m_cOwner.unitAttack.CastSpell(skill.id, targetId, position, dir);
        }
        return true;
    }
    bool InRange(Skill skill, SVector3 position)
    {
        // The squared range is computed in long so that squaring a large attackDis cannot overflow
        // int. Example: attackDis 3000 gives 9000000, which is compared with the squared XZ
        // distance.
        return (long)skill.attackDis * skill.attackDis >= (m_cOwner.curPosition - position).sqrMagnitudeXz;
    }
    bool GuideToPoition(SVector3 position, int attackDis, int offsetDis)
    {
        // Returns false, which makes callers stop guiding, when the move component refuses
        // movement or the unit already stands on the point in XZ.
        if (m_cOwner.unitMove.CanMove())
        {
            SVector3 targetPos = position;
            byte runFlag = 0xfd;
            m_cOwner.unitMove.Stop();//必须先停,如果正在走过去会触发寻路无法到达事件
            SVector3 lastPos = m_cOwner.curPosition - targetPos;
            if (lastPos.x == 0 && lastPos.z == 0)
            {
                return false;
            }
            // Shifts the destination from the point toward the unit by an amount that scales with
            // offsetDis; with offsetDis 0 the destination is the point itself.
            lastPos = lastPos.normalizedXz * offsetDis / 1000;
            targetPos += lastPos;

            //自己单位静态阻挡直接无视
            Singleton<BattleScene>.instance.pathFind.GetReachablePosition(
                m_cOwner.curPosition, ref targetPos, true, m_cOwner, runFlag);
            // GetReachablePosition has already adjusted targetPos through its ref argument, so the
            // move goes to a reachable spot.
            m_cOwner.unitMove.Move(targetPos, m_cOwner.unitAttr.moveSpeed, true, EMoveType.ESystemIgnoreUnit);
            m_nStartMoveTime = FrameSyncSys.time;
            return true;
        }
        return false;
    }
    bool CheckTarget(Unit target)
    {
        if (target == null || target.isDie)
        {
            return false;
        }
        return true;
    }
    static List<SVector3> m_lstPath = new List<SVector3>();
}
