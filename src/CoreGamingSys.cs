/*
 * Runs a battle session on top of GamingSysBase. SysEnter creates and registers six components,
 * and the first synced frame seeds the random generator, resets unit ids and calls InitData to
 * load the session and start the countdown. Every later synced frame checks the end conditions
 * before letting the base update run. OnGameEnd then ranks, halts all heroes, reports the result
 * on the PVP channel, disconnects and dispatches OnBattleEnd. SysLeave undoes the subscriptions
 * and releases the pools and the behaviour manager.
 */
using BehaviorDesigner.Runtime;
using Proto;
using ResTable;
using System;
using System.Collections.Generic;
using UnityEngine;

public class CoreGamingSys : GamingSysBase
{
    /// <summary>
    /// Set once the game ends; after that OnFrameSyncUpdate does nothing, so OnGameEnd runs only
    /// once.
    /// </summary>
    private bool m_bIsEnd;
    private GameEndType m_eGameEndType;

    #region 系统组件
    private CoreGamingCoin coinComp;
    private CoreGamingItem itemComp;
    private CoreGamingRank rankComp;
    private CoreGamingStandAlone standAloneComp;
    private CoreGamingView viewComp;
    private CoreGamingStatistics statisticsComp;
    #endregion

    private ResSession m_cSession;

#region 系统接口
    public CoreGamingSys()
    {
    }

    public override bool SysEnter()
    {
        Debug.Log("Init");
        base.SysEnter();

        coinComp = new CoreGamingCoin();
        itemComp = new CoreGamingItem();
        rankComp = new CoreGamingRank();
        standAloneComp = new CoreGamingStandAlone();
        viewComp = new CoreGamingView();
        statisticsComp = new CoreGamingStatistics();

        RegisterComp(EGamingSysCompType.Coin, coinComp);
        RegisterComp(EGamingSysCompType.Item, itemComp);
        RegisterComp(EGamingSysCompType.Rank, rankComp);
        RegisterComp(EGamingSysCompType.StandAlone, standAloneComp);
        RegisterComp(EGamingSysCompType.View, viewComp);
        RegisterComp(EGamingSysCompType.Statistics, statisticsComp);

        return false;
    }

    private void InitData()
    {
        // Resets the time scale and end state, and sets the behaviour manager to tick every 0.066
        // seconds.
        Time.timeScale = 1;
        m_bIsEnd = false;
        m_eGameEndType = GameEndType.ENormal;

        Behavior.CreateBehaviorManager();
        BehaviorManager.instance.UpdateInterval = BehaviorDesigner.Runtime.UpdateIntervalType.SpecifySeconds;
        BehaviorManager.instance.UpdateIntervalSeconds = 0.066f;

        m_cSession = DataReader<ResSession>.Get(BattleInfo.sessionId);
        // Scaled by 1000 into the unit of deltaTime; a game_time of 300 gives 300000, counted down
        // each synced frame.
        m_nLeaveGameTime = m_cSession.game_time * 1000;

        Singleton<EventSys>.instance.AddEvent(EEventType.EApplicationQuit, OnGameApplicationQuit);
        Singleton<EventSys>.instance.AddEvent(EEventType.OnUnitExitBattle, OnUnitExitBattle);
    }

    private void OnUnitExitBattle(int eventId, System.Object args)
    {
        Unit unit = (Unit)args;
        // The main hero stays in the scene after exiting; any other unit is removed.
        if(unit != Singleton<BattleScene>.instance.mainHero)
        {
            Singleton<BattleScene>.instance.RemoveUnit(unit);
        }
    }

    protected override void OnFirstFrameRun(int deltaTime)
    {
        // Seeding and the id reset come before base.OnFirstFrameRun, so any random draws or unit
        // ids it triggers already start from the battle's seed and zero.
        PvpTool.InitRandom(BattleInfo.randomSeed);
        PvpTool.InitUnitId(0);

        base.OnFirstFrameRun(deltaTime);

        InitData();
	}

    protected override void OnFrameSyncUpdate(int deltaTime)
    {
        if(!m_bIsEnd)
        {
            m_nLeaveGameTime -= deltaTime;
            List<Hero> heroList = Singleton<BattleScene>.instance.lstHero;
            for (int i = 0; i < heroList.Count; i++)
            {
                if (heroList[i].isDie)
                {
                    continue;
                }
                // The first living hero at or above win_coin ends the game normally; running out
                // of time also ends it normally.
                if (heroList[i].unitAttr.coin >= m_cSession.win_coin)
                {
                    m_bIsEnd = true;
                    m_eGameEndType = GameEndType.ENormal;
                    break;
                }
            }
            if (m_nLeaveGameTime <= 0)
            {
                m_bIsEnd = true;
                m_eGameEndType = GameEndType.ENormal;
            }

            // base.OnFrameSyncUpdate is skipped on the ending frame. A main hero with no coins
            // ends the game as a midway exit, but only if no normal end was found this frame.
            if (m_bIsEnd)
            {
                OnGameEnd(m_eGameEndType);
            }
            else if (Singleton<BattleScene>.instance.mainHero != null && Singleton<BattleScene>.instance.mainHero.unitAttr.coin <= 0)
            {
                m_bIsEnd = true;
                OnGameEnd(GameEndType.EMidwayExit);
            }
            else
            {
                base.OnFrameSyncUpdate(deltaTime);
            }
        }
    }

    protected void StopAll()
    {
        List<Hero> heroList = Singleton<BattleScene>.instance.lstHero;
        for (int i = 0; i < heroList.Count; i++)
        {
            // Every hero, dead or alive, has its skills broken and its AI disabled.
            heroList[i].unitAttack.BreakAllSkill();
            heroList[i].unitAI.EnableAI(false);
        }
    }

    private void OnGameApplicationQuit(int eventId, System.Object args)
    {
        DisBattleConnect();
    }
    #endregion

    public override void SysLeave()
	{
		base.SysLeave();

        Singleton<EventSys>.instance.RemoveEvent(EEventType.EApplicationQuit, OnGameApplicationQuit);
        Singleton<EventSys>.instance.RemoveEvent(EEventType.OnUnitExitBattle, OnUnitExitBattle);
        DisBattleConnect();
        Singleton<EffectManager>.instance.Clear();
        Singleton<CGameObjectPool>.instance.ReleasePool();
        GameObject.Destroy(BehaviorManager.instance.gameObject);
    }

    private void DisBattleConnect()
    {
        NetChannel channel = Singleton<NetSys>.instance.GetChannel(EChannelType.EPvpChannel);
        // Closing only an existing, connected channel lets this run from the quit event, OnGameEnd
        // and SysLeave without extra checks.
        if (channel != null && channel.client.IsConnected())
        {
            Singleton<NetSys>.instance.CloseConnect(EChannelType.EPvpChannel);
        }
    }

    private void OnGameEnd(GameEndType endType)
    {
        // Sorting first makes FillBattleEndData below report heroes in final rank order.
        if (rankComp != null)
        {
            rankComp.SortRank();
        }

        StopAll();
        Singleton<FrameSyncSys>.instance.Clear();

        // 发包
        NetChannel channel = Singleton<NetSys>.instance.GetChannel(EChannelType.EPvpChannel);
        if (channel != null && channel.client.IsConnected())
        {
            // A normal end sends every ranked hero's result, and a midway exit sends an empty exit
            // message. Nothing is sent if the channel is not connected, but OnBattleEnd is still
            // dispatched.
            if(endType == GameEndType.ENormal)
            {
                Proto.C2S_BattleOverData data = new Proto.C2S_BattleOverData();
                FillBattleEndData(data.player_info_list);

                Singleton<NetSys>.instance.SendPvpMsg(data, GameOpcode.C2S_BattleOver);
            }
            else
            {
                Proto.C2S_ExitBattleData data = new Proto.C2S_ExitBattleData();
                Singleton<NetSys>.instance.SendPvpMsg(data, GameOpcode.C2S_ExitBattle);
            }
        }
        
        DisBattleConnect();

        // 派发事件
        Singleton<EventSys>.instance.Dispatch(EEventType.OnBattleEnd, endType);
    }

    private void FillBattleEndData(List<Proto.PlayerGameOverInfo> list)
    {
        if (rankComp != null)
        {
            for (int i = 0; i < rankComp.lstRankunit.Count; i++)
            {
                Hero hero = rankComp.lstRankunit[i] as Hero;
                // Heroes without coins are left out of the result list.
                if (hero.unitAttr.coin <= 0)
                {
                    continue;
                }
                
                // GetStatisticsData creates a zeroed record for a hero with no recorded events, so
                // every listed hero gets counters.
                CGStatisticsData statisticsData = (CGStatisticsData)statisticsComp.GetStatisticsData(hero.id);

                PlayerGameOverInfo gameEndInfo = new PlayerGameOverInfo();
                gameEndInfo.user_id = hero.userId;
                gameEndInfo.score = (uint)hero.unitAttr.coin;

                // The score time is GetLastTime(1016) taken relative to startTime and floored at
                // zero before the unsigned cast.
                int coinTime = hero.unitAttr.GetLastTime(1016) - startTime;
                if (coinTime < 0)
                {
                    coinTime = 0;
                }
                gameEndInfo.score_time = (uint)coinTime;
                gameEndInfo.kill_count = (uint)statisticsData.kill;
                gameEndInfo.kill_count_time = (uint)statisticsData.killTime;
                gameEndInfo.dead_count = (uint)statisticsData.die;
                gameEndInfo.dead_count_time = (uint)statisticsData.dieTime;
                gameEndInfo.pick_count = (uint)statisticsData.foodCount;
                gameEndInfo.pick_count_time = (uint)statisticsData.foodCountTime;
                gameEndInfo.damage = (uint)statisticsData.damage;
                gameEndInfo.damage_time = (uint)statisticsData.damageTime;
                list.Add(gameEndInfo);
            }
        }
    }
}
