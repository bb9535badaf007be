using System.Collections.Generic;

/// <summary>
/// 移动组件: moves the unit along a path (or to one point) at a speed in mm per second, in whole
/// millimetres each logic frame. Positions go through Unit.UpdatePosition; the view hears of it
/// through Unit.BeginMove / ChangeMoveSpeed / EndMove.
/// </summary>
public class UnitMove
{
    public delegate void UnitMoveHandler();

    /// <summary>
    /// 开始移动 (every Move, after moveType is set)
    /// </summary>
    public event UnitMoveHandler OnMoveStart;

    private Unit m_cUnit;
    private List<SVector3> m_lstPath = new List<SVector3>();
    private int m_nPathIdx;
    private int m_nSpeed;
    private bool m_bMoving;
    private bool m_bChangeForward;
    private EMoveType m_eMoveType = EMoveType.ENone;

    public EMoveType moveType { get { return m_eMoveType; } }

    /// <summary>
    /// 当前路点; the unit's own position when it stands.
    /// </summary>
    public SVector3 nextPosition
    {
        get { return m_bMoving ? m_lstPath[m_nPathIdx] : m_cUnit.curPosition; }
    }

    public void Init(Unit cUnit)
    {
        m_cUnit = cUnit;
        m_lstPath.Clear();
        m_bMoving = false;
        m_eMoveType = EMoveType.ENone;
    }

    /// <summary>
    /// Walking is refused to the dead, under the ban-move state, and while a running skill phase
    /// forbids it. Skill, hurt and fear moves call Move directly.
    /// </summary>
    public bool CanMove()
    {
        if (m_cUnit.isDie)
        {
            return false;
        }
        if (m_cUnit.unitBuff.CheckActionState(1 << (int)EBuffActionType.EBanMove))
        {
            return false;
        }
        return m_cUnit.unitAttack.CanMove();
    }

    /// <summary>
    /// Only a walk (normal or system move) can be stopped by a command.
    /// </summary>
    public bool CanStopMove()
    {
        return m_bMoving && (m_eMoveType == EMoveType.ENormal || m_eMoveType == EMoveType.ESystem || m_eMoveType == EMoveType.ESystemIgnoreUnit);
    }

    public bool IsMoving()
    {
        return m_bMoving;
    }

    /// <summary>
    /// 正常移动: walks the view animates; skill and hurt moves are not.
    /// </summary>
    public bool IsNormalMove()
    {
        return m_eMoveType == EMoveType.ENormal || m_eMoveType == EMoveType.ESystem || m_eMoveType == EMoveType.ESystemIgnoreUnit || m_eMoveType == EMoveType.EFear;
    }

    /// <summary>
    /// The move-speed attribute changed: a walk takes the new speed.
    /// </summary>
    public void ChangeSpeed(int nSpeed)
    {
        if (m_bMoving && IsNormalMove())
        {
            m_nSpeed = nSpeed;
            m_cUnit.ChangeMoveSpeed(nSpeed);
        }
    }

    /// <summary>
    /// 沿路径移动
    /// </summary>
    public void Move(List<SVector3> lstPath, int nSpeed, bool bChangeForward, EMoveType eMoveType)
    {
        if (lstPath == null || lstPath.Count == 0)
        {
            return;
        }
        m_lstPath.Clear();
        m_lstPath.AddRange(lstPath);
        StartMove(nSpeed, bChangeForward, eMoveType);
    }

    /// <summary>
    /// 移动到某点. Hurt moves (beat back) pass the time in ms the move takes; the others a speed.
    /// </summary>
    public void Move(SVector3 sTarget, int nSpeedOrTime, bool bChangeForward, EMoveType eMoveType)
    {
        int nSpeed = nSpeedOrTime;
        if (eMoveType == EMoveType.EHurtMove || eMoveType == EMoveType.EHurtMoveIgnoreAll)
        {
            nSpeed = nSpeedOrTime > 0 ? (int)((long)(sTarget - m_cUnit.curPosition).magnitudeXz * 1000 / nSpeedOrTime) : 0;
        }
        m_lstPath.Clear();
        m_lstPath.Add(sTarget);
        StartMove(nSpeed, bChangeForward, eMoveType);
    }

    private void StartMove(int nSpeed, bool bChangeForward, EMoveType eMoveType)
    {
        m_nPathIdx = 0;
        m_nSpeed = nSpeed;
        m_bChangeForward = bChangeForward;
        m_eMoveType = eMoveType;
        m_bMoving = true;
        TurnToNext(m_cUnit.curPosition);
        m_cUnit.BeginMove(nSpeed);
        if (OnMoveStart != null)
        {
            OnMoveStart();
        }
    }

    private void TurnToNext(SVector3 sFrom)
    {
        if (m_bChangeForward)
        {
            m_cUnit.SetForward(m_lstPath[m_nPathIdx] - sFrom, false, EForwardType.EMove);
        }
    }

    public void Update(int nMillisecond)
    {
        if (!m_bMoving)
        {
            return;
        }
        // A walk ends once the unit may not move (ban move, a skill phase that forbids it).
        if (CanStopMove() && !CanMove())
        {
            Stop();
            return;
        }
        long nStep = (long)m_nSpeed * nMillisecond / 1000;
        SVector3 sPos = m_cUnit.curPosition;
        while (true)
        {
            SVector3 sNext = m_lstPath[m_nPathIdx];
            SVector3 sDelta = sNext - sPos;
            long nDis = sDelta.magnitudeXz;
            if (nDis > nStep)
            {
                sPos.x += (int)(sDelta.x * nStep / nDis);
                sPos.y += (int)(sDelta.y * nStep / nDis);
                sPos.z += (int)(sDelta.z * nStep / nDis);
                break;
            }
            nStep -= nDis;
            sPos = sNext;
            if (m_nPathIdx == m_lstPath.Count - 1)
            {
                m_cUnit.UpdatePosition(sPos);
                Stop();
                return;
            }
            ++m_nPathIdx;
            TurnToNext(sPos);
        }
        m_cUnit.UpdatePosition(sPos);
    }

    /// <summary>
    /// 停止移动; moveType goes back to ENone after the unit is told.
    /// </summary>
    public void Stop()
    {
        if (!m_bMoving)
        {
            return;
        }
        m_bMoving = false;
        m_cUnit.EndMove();
        if (!m_bMoving)
        {
            m_eMoveType = EMoveType.ENone;
            m_lstPath.Clear();
        }
    }

    public void Clear()
    {
        m_bMoving = false;
        m_eMoveType = EMoveType.ENone;
        m_lstPath.Clear();
    }
}
