/// <summary>
/// Pushes the owner along a direction taken from the casting skill, over formula 0 distance at
/// formula 1 speed. If that direction comes out zero, it falls back to the owner's backward facing.
/// A distance of zero instead pulls the owner toward the caster, ignoring obstacles.
/// </summary>
public class BeatBackAffect : BuffAffectBase
{
    public BeatBackAffect()
    {
    }

    public override void Execute()
    {
        m_cOwner.unitMove.Stop();

        int nDistance = GetFomulaResult(0);
        int nSpeed = GetFomulaResult(1);
        SVector3 dir = SVector3.zero;
        if (m_cBuff.castSkill != null)
        {
            if (m_cBuff.castSkill.paramType == ESkillParamType.ETargetDir)
            {
                dir = m_cBuff.castSkill.targetDir;
            }
            else if (m_cBuff.castSkill.paramType == ESkillParamType.ETargetUnit)
            {
                // For unit-targeted skills the push points from the caster to the owner.
                dir = m_cOwner.curPosition - m_cCaster.curPosition;
            }
            else
            {
                dir = m_cOwner.curPosition - m_cBuff.castSkill.targetPos;
            }
        }

        byte moveObstacle = 0xFD;
        EMoveType moveType = EMoveType.EHurtMove;
        if (nDistance == 0)
        {
            dir = m_cOwner.curPosition - m_cCaster.curPosition;
            // Negative distance moves against dir, toward the caster: an owner 5000 away from a
            // caster with radius 500 is pulled 4500, stopping at the caster's edge.
            nDistance = -(dir.magnitudeXz - m_cCaster.radius);
            moveObstacle = (byte)0;
            moveType = EMoveType.EHurtMoveIgnoreAll;
        }

        if (dir == SVector3.zero)
        {
            dir = -m_cOwner.curForward;
        }

        dir.Normalize();
        if (nDistance != 0 && nSpeed > 0)
        {
            SVector3 pos = m_cOwner.curPosition + dir * nDistance / 1000;
            pos.y = Singleton<BattleScene>.instance.map.GetWorldPosHeight(pos);

            // Duration comes from distance and speed: 4500 * 1000 / 9000 gives 500; Abs keeps
            // pulls positive.
            int nDuration = CMath.Abs(nDistance * 1000 / nSpeed);
            // pos is adjusted by reference to a point the owner can reach.
            Singleton<BattleScene>.instance.pathFind.GetReachablePosition(m_cOwner.curPosition, ref pos, true, m_cOwner, moveObstacle);

            m_cOwner.unitMove.Stop();
            m_cOwner.unitMove.Move(pos, nDuration, false, moveType);
        }
    }

    public override void End()
    {
        base.End();
    }
}
