using UnityEngine;
using UnityEngine.EventSystems;


public class UnitLockEvent : SkillEventBase
{
    /// <summary>
    /// 锁定类型
    /// </summary>
    private UnitLockType m_eUnitLockType;

    /// <summary>
    /// 锁定距离
    /// </summary>
    private int m_nLockDistance;

    /// <summary>
    /// 持续时间
    /// </summary>
    private int m_nDuration;

    private int m_nStartFrameTime;

    public UnitLockEvent(SkillPhase cSkillPhase, SkillEventData cEventData)
        : base(cSkillPhase, cEventData)
    {
        m_eUnitLockType = (UnitLockType)cEventData.mParamer1;
        m_nLockDistance = (int)cEventData.mParamer2;
        m_nDuration = (int)cEventData.mParamer3;
    }

    public override void Start()
    {
        Unit cTarget = null;
        // Only the CurTarget lock type gets a unit; other types pass null.
        if(m_eUnitLockType == UnitLockType.CurTarget)
        {
            cTarget = m_cSkill.targetUnit;
        }
        m_cOwner.unitLock.SetLockType(m_eUnitLockType, cTarget, m_nLockDistance);

        // 如果周期为无尽 就end
        if(m_nDuration <= 0)
            End();

        m_nStartFrameTime = FrameSyncSys.time;
    }

    public override void UpdateImpl()
    {
        if(FrameSyncSys.time - m_nStartFrameTime > m_nDuration)
        {
            End();
        }
    }

    public override void End()
    {
        // Ending resets the lock to None, whatever lock was set before; an endless lock (duration
        // 0 or less) ends its event at once and keeps the lock.
        if (m_nDuration > 0)
        {
            m_cOwner.unitLock.SetLockType(UnitLockType.None, null, 0);
        }

        base.End();
    }
}
