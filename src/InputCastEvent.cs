/// <summary>
/// Waits during a skill phase for a cast input. Start ends it at once for robot heroes. UpdateImpl
/// ends it when the time since the phase start, minus m_nStartTime, passes a positive max wait; a
/// wait of 0 or less never times out. ReceiveInputCast dispatches OnSkillInputCast with the cast
/// type, runs Affect on the owner, then ends.
/// </summary>
public class InputCastEvent : SkillEventBase
{
    ECastType m_eCastType;

    int m_nMaxWaitTime;

    public InputCastEvent(SkillPhase cSkillPhase, SkillEventData cEventData)
        : base(cSkillPhase, cEventData)
    {
        m_eCastType = (ECastType)m_cEventData.mParamer1;
        m_nMaxWaitTime = (int)m_cEventData.mParamer2;
    }

    public ECastType castType
    {
        get { return m_eCastType; }
    }

    public override void Start()
    {
        if (m_cOwner is Hero)
        {
            Hero cHero = (Hero)m_cOwner;
            if (cHero.mIsRobot)
            {
                End();
            }
        }
    }

    public override void UpdateImpl()
    {
        if (m_bIsEnd)
            return;

        int nTime = FrameSyncSys.time - this.m_cSkillPhase.startTime - this.m_nStartTime;
        if (m_nMaxWaitTime > 0 && nTime > m_nMaxWaitTime)
        {
            End();
        }
    }

    public void ReceiveInputCast()
    {
        Singleton<EventSys>.instance.Dispatch(EEventType.OnSkillInputCast, m_eCastType);
        Affect(m_cOwner);
        End();
    }
}
