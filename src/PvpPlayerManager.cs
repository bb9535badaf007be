/*
 * Singleton registry of PvpPlayer objects keyed by player id, plus a main player that is set
 * separately. Init must run before Get, Create or UpdateLogicFrame, since it creates the
 * dictionary. Clear clears each player and empties the table but leaves the main player reference
 * in place.
 */
using ResTable;
using System.Collections.Generic;
using UnityEngine;

public class PvpPlayerManager : Singleton<PvpPlayerManager>
{
    private PvpPlayer m_cMainPlayer;
    // 玩家索引表
    private Dictionary<ulong, PvpPlayer> m_dicPlayer;

    public PvpPlayer mainPlayer
    {
        get
        {
            return m_cMainPlayer;
        }
    }

    public void Init()
    {
        m_dicPlayer = new Dictionary<ulong, PvpPlayer>();
    }

    public void SetMainPlayer(PvpPlayer player)
    {
        m_cMainPlayer = player;
    }

    public PvpPlayer Get(ulong playerId)
    {
        PvpPlayer player = null;
        // An unknown id leaves player null, so callers get null rather than an exception.
        m_dicPlayer.TryGetValue(playerId, out player);
        return player;
    }

    public PvpPlayer Create(ulong id, ECamp camp, PvpPlayerData data = null)
    {
        PvpPlayer player = new PvpPlayer();
        player.Init(id, camp, data);
        // Dictionary.Add throws ArgumentException when the id is already registered.
        m_dicPlayer.Add(id, player);

        return player;
    }

    // 更新逻辑帧
    public void UpdateLogicFrame(int nMillisecond)
    {
        // Forwards the elapsed milliseconds to every player; adding or removing players during
        // this loop would make the enumeration throw.
        foreach (var player in m_dicPlayer)
        {
            player.Value.UpdateLogicFrame(nMillisecond);
        }
    }

    public void Clear()
    {
        if(m_dicPlayer != null)
        {
            foreach(var pair in m_dicPlayer)
            {
                pair.Value.Clear();
            }
            m_dicPlayer.Clear();
        }
    }
}
