/// <summary>
/// Lifts the owner along a parabola and brings it back to its start height. Begin takes the start
/// speed from formula 0 and derives gravity from the buff duration, and it records the start time
/// and height. Each Execute computes the height offset for the elapsed time and never places the
/// owner below the ground.
/// </summary>
public class BlowUpAffect : BuffAffectBase
{
    private int m_nStartSpeed;
    private int m_nGraviteAcc;

    private int m_nStartTime;
    private int m_nStartHeight;

    public BlowUpAffect()
    {
    }

    public override void Begin()
    {
        m_nStartSpeed = GetFomulaResult(0);

        if(m_cBuff.duration > 0)
        {
            // Gravity that brings the unit back to its start height when the buff ends
            // (a negative one made the height grow for the whole buff).
            m_nGraviteAcc = 2 * m_nStartSpeed * 1000 / m_cBuff.duration;
            m_nStartTime = FrameSyncSys.time;
        }

        m_nStartHeight = m_cOwner.curPosition.y;
    }

    public override void Execute()
    {
        SVector3 worldPos = m_cOwner.curPosition;

        var diff = FrameSyncSys.time - m_nStartTime;
        // With speed 1000 and duration 1000, gravity is 2000: at 500 the offset is
        // (1000-500)*500/1000 = 250, and at 1000 it is 0; the long cast keeps the product from
        // overflowing int.
        int offsetHeight = (int)((long)(m_nStartSpeed - m_nGraviteAcc * diff / 2000) * diff / 1000);
        int groundHeight = Singleton<BattleScene>.instance.map.GetWorldPosHeight(worldPos);
        int preHeight = m_nStartHeight + offsetHeight;
        if (groundHeight <= preHeight)
        {
            UpdateHeight(preHeight);
        }
        else
        {
            UpdateHeight(groundHeight);
        }
    }

    private void UpdateHeight(int nHeight)
    {
        m_cOwner.UpdateHeight(nHeight);
        // When unitMove is idle, the position is refreshed here so the new height is applied.
        if(!m_cOwner.unitMove.IsMoving())
        {
            m_cOwner.UpdatePosition(m_cOwner.curPosition);
        }
    }
}
