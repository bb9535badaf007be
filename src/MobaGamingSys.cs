/*
 * Runs a timed match on top of GamingSysBase. SysEnter creates seven components and registers them
 * by type. On the first synced frame the random generator is seeded, the unit id counter is reset,
 * the components enter, and the session data sets the countdown and the behavior tree tick rate.
 * Each synced update reduces the countdown and asks the occupy component whether the match is
 * over. Whichever ends it first triggers one end sequence: ranks are sorted, heroes are stopped,
 * frame sync is cleared, per-hero results are sent if the channel is connected, the channel is
 * closed and a battle end event fires. GetState builds a text snapshot of the same per-hero values
 * until the match ends.
 */
using Proto;
using ResTable;
using System.Text;
using UnityEngine;

public class MobaGamingSys : GamingSysBase
{
    //战队组件
    CoreGamingTeam teamComp;       
    //货币组件
    MobaGamingCoin coinComp;        
    //物品组件
    MobaGamingItem itemComp;        
    //视野组件
    CoreGamingView viewComp;     
    //排名 计算末位淘汰组件 
    CoreGamingRank rankComp;       
    //占领组件 
    MobaGamingOccupy occupyComp;   
    //统计系统
    MobaGamingstatistics statisticsComp;

    /// <summary>
    /// Set once the match ends and reset in InitData. While set, OnFrameSyncUpdate does nothing, so
    /// OnGameEnd runs only once, and GetState returns an empty string.
    /// </summary>
    bool m_bIsEnd;
    ResSession m_cSession;
    /// <summary>
    /// Reused across GetState calls instead of allocating a new builder each time.
    /// </summary>
    System.Text.StringBuilder m_strBuilder = new System.Text.StringBuilder();

    public override bool SysEnter()
    {
        // The base entry runs Init and attaches the callbacks before the components exist.
        // Registering them afterwards still works, because components only enter on the first
        // synced frame.
        base.SysEnter();

        teamComp = new CoreGamingTeam();
        coinComp = new MobaGamingCoin();
        itemComp = new MobaGamingItem();
        rankComp = new CoreGamingRank();
        viewComp = new CoreGamingView();
        occupyComp = new MobaGamingOccupy();
        statisticsComp = new MobaGamingstatistics();

        RegisterComp(EGamingSysCompType.Team, teamComp);
        RegisterComp(EGamingSysCompType.Coin, coinComp);
        RegisterComp(EGamingSysCompType.Item, itemComp);
        RegisterComp(EGamingSysCompType.Rank, rankComp);
        RegisterComp(EGamingSysCompType.View, viewComp);
        RegisterComp(EGamingSysCompType.MobaOccupy, occupyComp);
        RegisterComp(EGamingSysCompType.Statistics, statisticsComp);

        return false;
    }

    protected override void OnFirstFrameRun(int deltaTime)
    {
        // The generator is seeded and the id counter reset before the components enter, so runs
        // with the same seed draw the same values and hand out ids from the same start.
        PvpTool.InitRandom(BattleInfo.randomSeed);
        CUility.LogColor("BattleInfo.randomSeed:" + BattleInfo.randomSeed, "#ff0000");
        PvpTool.InitUnitId(0);
        base.OnFirstFrameRun(deltaTime);
        // InitData runs after the components have entered, so the session countdown is loaded only
        // once they are ready.
        InitData();
    }

    void InitData()
    {
        Time.timeScale = 1f;
        BehaviorDesigner.Runtime.Behavior.CreateBehaviorManager();
        BehaviorDesigner.Runtime.BehaviorManager.instance.UpdateInterval = BehaviorDesigner.Runtime.UpdateIntervalType.SpecifySeconds;
        // Behavior trees tick at a fixed interval of 0.066 seconds rather than on every frame.
        BehaviorDesigner.Runtime.BehaviorManager.instance.UpdateIntervalSeconds = 0.066f;

        m_bIsEnd = false;
        m_cSession = DataReader<ResSession>.Get(BattleInfo.sessionId);
        // game_time is multiplied by 1000 to match the units of deltaTime. For example, 300
        // becomes 300000, which each update then reduces.
        m_nLeaveGameTime = m_cSession.game_time * 1000;

        Singleton<EventSys>.instance.AddEvent(EEventType.EApplicationQuit, OnGameApplicationQuit);
    }

    protected override void OnFrameSyncUpdate(int deltaTime)
    {
        if (!m_bIsEnd)
        {
            // Example: with 50 left and a deltaTime of 66, the countdown reaches -16 and the match
            // ends on this update.
            m_nLeaveGameTime -= deltaTime;
            if (m_nLeaveGameTime <= 0)
            {
                m_bIsEnd = true;
            }

            if (occupyComp != null)
            {
                // The occupy component can end the match before the countdown runs out.
                if (occupyComp.GameEnd() == true)
                {
                    m_bIsEnd = true;
                }
            }
             
            // On the ending update the components get no final Update; OnGameEnd runs instead.
            if (m_bIsEnd)
            {
                OnGameEnd(GameEndType.ENormal);
            }
            else
            {
                base.OnFrameSyncUpdate(deltaTime);
            }
        }
    }

    public override void SysLeave()
    {
        base.SysLeave();
        // Detaches the quit handler added in InitData. The disconnect that follows does nothing if
        // the channel is missing or already disconnected.
        Singleton<EventSys>.instance.RemoveEvent(EEventType.EApplicationQuit, OnGameApplicationQuit);
        DisBattleConnect();

        Singleton<EffectManager>.instance.Clear();
        Singleton<CGameObjectPool>.instance.ReleasePool();
        // Destroys the behavior manager that InitData created.
        UnityEngine.Object.Destroy(BehaviorDesigner.Runtime.BehaviorManager.instance.gameObject);
    }

    /// <summary>
    /// For every hero in the scene list, active skills are broken off and AI is switched off, so no
    /// hero keeps acting after the end.
    /// </summary>
    protected void StopAll()
    {
        System.Collections.Generic.List<Hero> lstHero = Singleton<BattleScene>.instance.lstHero;
        for (int i = 0; i < lstHero.Count; ++i)
        {
            lstHero[i].unitAttack.BreakAllSkill();
            lstHero[i].unitAI.EnableAI(false);
        }
    }

    void OnGameApplicationQuit(int eventId, object args)
    {
        DisBattleConnect();
    }

    void DisBattleConnect()
    {
        // The channel is closed only when it exists and its client reports a connection.
        NetChannel cPvpChannel = Singleton<NetSys>.instance.GetChannel(EChannelType.EPvpChannel);
        if (cPvpChannel != null)
        {
            if (cPvpChannel.client.IsConnected())
            {
                Singleton<NetSys>.instance.CloseConnect(EChannelType.EPvpChannel);
            }
        }
    }

    void OnGameEnd(GameEndType endType)
    {
        if (rankComp != null)
        {
            // Ranks are sorted and heroes stopped before frame sync is cleared and results are
            // gathered.
            rankComp.SortRank();
        }
        StopAll();
        Singleton<FrameSyncSys>.instance.Clear();
        NetChannel cPvpChannel = Singleton<NetSys>.instance.GetChannel(EChannelType.EPvpChannel); 
        if (cPvpChannel != null)
        {
            if (cPvpChannel.client.IsConnected())
            {
                // Results go out only over a connected channel. The disconnect and the OnBattleEnd
                // event with the end type happen either way.
                SendBattleEndData();
            }
        }

        DisBattleConnect();
        Singleton<EventSys>.instance.Dispatch(EEventType.OnBattleEnd, endType);
    }

    void SendBattleEndData()
    {
        Proto.C2S_TeamBattleOverData cBattleOverData = new C2S_TeamBattleOverData();
        cBattleOverData.blue_camp_occupy = (uint)occupyComp.blueOccupy;
        cBattleOverData.red_camp_occupy = (uint)occupyComp.redOccupy;

        System.Collections.Generic.List<Hero> lstHero = Singleton<BattleScene>.instance.lstHero;
        for (int i = 0; i < lstHero.Count; ++i)
        {
            Hero hero = lstHero[i];
            // The cast requires the statistics component to return MGStatisticsData for every hero
            // id in the scene.
            MGStatisticsData cData = (MGStatisticsData)statisticsComp.GetStatisticsData(hero.id);
            Proto.TeamGameOverInfo cInfo = new Proto.TeamGameOverInfo();
            cInfo.user_id = hero.userId;
            cInfo.score = (uint)hero.unitAttr.coin;
            // The last time recorded for attribute 1016 is made relative to the match start and
            // floored at 0. For example, a last time of 4000 with a start of 5000 gives -1000,
            // which is sent as 0.
            int time = hero.unitAttr.GetLastTime(1016) - startTime;
            if (time < 0)
            {
                time = 0;
            }
            cInfo.score_time = (uint)time;
            cInfo.kill_count = (uint)cData.kill;
            cInfo.kill_count_time = (uint)cData.killTime;
            cInfo.dead_count = (uint)cData.die;
            cInfo.dead_count_time = (uint)cData.dieTime;
            cInfo.occupy_time = (uint)cData.occupyTime;
            cInfo.occupy_time_time = (uint)cData.occupyTimeTime;
            cInfo.damage = (uint)cData.damage;
            cInfo.damage_time = (uint)cData.damageTime;

            cBattleOverData.player_info_list.Add(cInfo);
        }

        // A single message carries the occupy totals and the entries for all heroes.
        Singleton<NetSys>.instance.SendPvpMsg(cBattleOverData, Proto.GameOpcode.C2S_TeamBattleOver);
    }

    public override string GetState()
    {
        if (m_bIsEnd)
        {
            return string.Empty;
        }
        // Empties the builder while keeping its capacity for the next call.
        m_strBuilder.Remove(0, m_strBuilder.Length);

        // Labels and values are appended with no separators, for example
        // "blueOccupy:3redOccupy:1userId:".
        m_strBuilder.Append("blueOccupy:");
        m_strBuilder.Append(occupyComp.blueOccupy);
        m_strBuilder.Append("redOccupy:");
        m_strBuilder.Append(occupyComp.redOccupy);
        System.Collections.Generic.List<Hero> lstHero = Singleton<BattleScene>.instance.lstHero;
        for (int i = 0; i < lstHero.Count; ++i)
        {
            Hero hero = lstHero[i];
            MGStatisticsData cData = (MGStatisticsData)statisticsComp.GetStatisticsData(hero.id);

            m_strBuilder.Append("userId:");
            m_strBuilder.Append(hero.userId);
            m_strBuilder.Append("score:");
            m_strBuilder.Append(hero.unitAttr.coin);
            // Uses the same start-relative, zero-floored calculation as SendBattleEndData, so the
            // snapshot matches the results that are sent.
            int time = hero.unitAttr.GetLastTime(1016) - startTime;
            if (time < 0)
            {
                time = 0;
            }
            m_strBuilder.Append("score_time:");
            m_strBuilder.Append(time);
            m_strBuilder.Append("kill:");
            m_strBuilder.Append(cData.kill);
            m_strBuilder.Append("killTime:");
            m_strBuilder.Append(cData.killTime);
            m_strBuilder.Append("die:");
            m_strBuilder.Append(cData.die);
            m_strBuilder.Append("dieTime:");
            m_strBuilder.Append(cData.dieTime);
            m_strBuilder.Append("occupyTime:");
            m_strBuilder.Append(cData.occupyTime);
            m_strBuilder.Append("occupyTimeTime:");
            m_strBuilder.Append(cData.occupyTimeTime);
            m_strBuilder.Append("damage:");
            m_strBuilder.Append(cData.damage);
            m_strBuilder.Append("damageTime:");
            m_strBuilder.Append(cData.damageTime);
        }
        return m_strBuilder.ToString();
    }
}
