/*
 * Picks an aim target for a skill: the nearest enemy of the skill owner that lies within a
 * distance and an angle of the aim direction. When one is found, Use reports that unit and its
 * position and turns the aim direction toward it, by no more than a set angle. When none is found,
 * Use returns false and leaves all three ref arguments unchanged.
 */
using System.Collections.Generic;

/// <summary>
/// 吸附瞄准[范围圆形]
/// </summary>
public class AdsorbAimAssist : AimAssistBase
{
    private int m_nRangeAngle;
    private int m_nRangeDis;
    private int m_nAngle;

    public AdsorbAimAssist(Skill skill, SkillAimAssistData cAimAssistData) : base(skill, cAimAssistData)
    {
		m_nRangeAngle = (int)cAimAssistData.mParamer1;
		m_nRangeDis = (int)cAimAssistData.mParamer2;
		m_nAngle = (int)cAimAssistData.mParamer3;
    }
	public override bool Use(ref Unit unit, ref SVector3 sTargetPos, ref SVector3 sTargetDir)
	{
		SVector3 right;
		// An aim direction with no horizontal part has no usable heading, so the owner's current
		// forward is used as the reference direction instead.
		if (sTargetDir.x == 0 && sTargetDir.z == 0)
		{
			right = skill.owner.curForward;
		}
		else
		{
			right = sTargetDir;
		}
        Unit cOwner = skill.owner;
		List<Unit> lstUnit = cOwner.unitField.mLstEnemyUnit;
		Unit findUnit = null;
		long nMinDis = long.MaxValue;

		// The range is squared in long so it can be compared with squared XZ distances without a
		// square root; for example 50000 squared is 2,500,000,000, which would overflow int.
		long nTempDis = (long)m_nRangeDis * m_nRangeDis;
		for (int i = 0; i < lstUnit.Count; ++i)
		{
			var pos = lstUnit[i].curPosition - cOwner.curPosition;
			long nSqrMagnitudeXZ = pos.sqrMagnitudeXz;

			if (nSqrMagnitudeXZ <= nTempDis && SVector3.Angle(pos, right) <= m_nRangeAngle)
			{
				if (nSqrMagnitudeXZ < nMinDis)
				{
					nMinDis = nSqrMagnitudeXZ;
					findUnit = lstUnit[i];
				}
			}
		}
        
		if (findUnit != null)
		{
			unit = findUnit;
			sTargetPos = findUnit.curPosition;
			var dir = findUnit.curPosition - cOwner.curPosition;
			var angle = SVector3.SignedAngle(right, dir, SVector3.up);
			
			// The turn is capped in size, so a target 30 degrees off with m_nAngle 20 turns the
			// direction only 20 degrees; the sign of angle picks the axis below.
			int nAngle = CMath.Abs(angle);
			if (nAngle > m_nAngle)
			{
				nAngle = m_nAngle;
			}
			

            bool rotateLRValue = angle > 0;

            SQuaternion forbarwdRootationValue;
            if (rotateLRValue)
            {
                forbarwdRootationValue = SQuaternion.AngleAxis(nAngle, SVector3.up);
            }
            else
            {
                forbarwdRootationValue = SQuaternion.AngleAxis(nAngle, -SVector3.up);
            }
            sTargetDir = forbarwdRootationValue * right;
            sTargetDir.NormalizeXz();
			return true;
		}

		return false;
	}
}
