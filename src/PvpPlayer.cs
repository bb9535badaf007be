/*
 * Record of one battle player whose id and camp are read-only properties set only through Init;
 * before Init they hold zero and the default ECamp.
 */
using Proto;
using UnityEngine;


public class PvpPlayer
{
    ulong m_unId;  //玩家id
    ECamp m_eCamp;
    public PvpPlayer()
    {
    }

    public ulong id
    {
        get
        {
            return m_unId;
        }
    }
    public ECamp camp
    {
        get
        {
            return m_eCamp;
        }
    }

    public void Init(ulong id, ECamp eCamp, PvpPlayerData data = null)
    {
        m_unId = id;
        m_eCamp = eCamp;
    }

    public void UpdateLogicFrame(int nMillisecond)
    {

    }

    public void Clear()
    {
 
    }
}

public class PvpPlayerData
{
    public PvpPlayerData()
    {
    }
}
