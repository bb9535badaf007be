/*
 * Plays the game's coin battle through xUnit tests by booting the player once, going to the lobby,
 * editing session 2's row and starting a standalone battle on Scene1. Each test then advances
 * fixed 50 ms frames and checks the end events, coin rules, ranking, statistics and food respawn.
 * The CoinBattle helpers share process-wide state: CGameRoot.instance outlives a test, so the boot
 * only happens when it is null. ToLobby returns a list that an OnBattleEnd handler fills, and
 * Start passes that list on to the tests.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityStandIn;
using Xunit;

/// <summary>
/// The standalone coin battle as Lua starts it: BattleInfo filled, battle scene loaded, state CoreGaming.
/// The player boots once in state SkillTest (unpack, Lua, skills); each battle starts from the lobby.
/// </summary>
public static class CoinBattle
{
    /// <summary>
    /// Calls ToLobby first so that session 2's max_people and game_time are set before the battle
    /// is started under the same sessionId of 2.
    /// </summary>
    public static List<GameEndType> Start(int nMaxPeople = 4, int nGameTime = 180)
    {
        List<GameEndType> lstEnd = ToLobby(nMaxPeople, nGameTime);
        // Cleared before filling so that fields left by an earlier battle in this process do not
        // carry into this one.
        BattleInfo.Clear();
        BattleInfo.gameType = EStateType.CoreGaming;
        BattleInfo.userId = 1;
        BattleInfo.nickName = "Me";
        BattleInfo.selectHeroSkinId = 1;
        BattleInfo.sceneId = 1001;
        BattleInfo.sessionId = 2;
        BattleInfo.randomSeed = 7;
        // Standalone here, while the online test in NetTests sets this to false and sets it back
        // to true afterwards.
        CGameRoot.instance.isStandAlone = true;
        SceneManager.LoadScene("Scene1");
        CGameRoot.SwitchToState(EStateType.CoreGaming);
        // Two frames give the CoreGaming state time to spawn the main hero, which the assert below
        // requires.
        Run(2);
        Assert.NotNull(BattleScene.instance.mainHero);
        return lstEnd;
    }

    /// <summary>
    /// The player in the lobby state (booted once), the coin battle's session set, the end events caught.
    /// </summary>
    public static List<GameEndType> ToLobby(int nMaxPeople = 4, int nGameTime = 180)
    {
        // The root is built and booted only on the first call in the process; later calls reuse it
        // and only switch state.
        if (CGameRoot.instance == null)
        {
            TestEnv.NewRoot();
            GameObject objRoot = Program.NewGameRoot();
            objRoot.GetComponent<CGameRoot>().mFirstStateName = EStateType.SkillTest;
            Program.StartScene(objRoot);
            // Booting in SkillTest ends once a main hero exists, so waiting for it is the sign
            // that the boot has finished.
            TestEnv.RunUntil(() => BattleScene.instance.mainHero != null);
        }
        CGameRoot.SwitchToState(EStateType.Lobby);
        Run(1);

        // Row 2 matches BattleInfo.sessionId in Start, so these values are the people count and
        // game time of the coin battle.
        ResTable.ResSession cSession = DataReader<ResTable.ResSession>.Get(2);
        cSession.max_people = nMaxPeople;
        cSession.game_time = nGameTime;
        List<GameEndType> lstEnd = new List<GameEndType>();
        // Each OnBattleEnd dispatch appends its args, cast to GameEndType, to the list the caller
        // receives.
        EventSys.instance.AddEvent(EEventType.OnBattleEnd, (id, args) => lstEnd.Add((GameEndType)args));
        return lstEnd;
    }

    public static Hero Robot()
    {
        // List.Find gives the first robot hero, or null when the battle has no robot.
        return BattleScene.instance.lstHero.Find(h => h.mIsRobot);
    }

    /// <summary>
    /// Frames of 50 ms (one logic frame each) until the condition holds or the count runs out.
    /// </summary>
    public static bool Run(int nFrames, System.Func<bool> fnDone = null)
    {
        // The condition is checked before each frame and once more after the last one. Run(3, f)
        // returns true as soon as f holds, so at most 3 frames run. With no condition, all frames
        // run and the result is true.
        for (int i = 0; i < nFrames; i++)
        {
            if (fnDone != null && fnDone())
            {
                return true;
            }
            EngineLoop.RunFrame(0.05f);
        }
        return fnDone == null || fnDone();
    }
}

[Collection("Engine")]
public class GameModeTests
{
    [Fact]
    public void LuaFillsBattleInfoLoadsTheSceneAndStartsTheBattle()
    {
        CoinBattle.ToLobby();
        LuaManager.instance.lua.DoFile("Example/StandAloneBattle.lua");
        CoinBattle.Run(2);
        Assert.Equal(EStateType.CoreGaming, CGameRoot.CurState);
        // The main hero and max_people - 1 robots running their AI.
        Assert.Equal("Me", BattleScene.instance.mainHero.name);
        // With the default nMaxPeople of 4, three robots must have running AI.
        Assert.Equal(3, BattleScene.instance.lstHero.FindAll(h => h.mIsRobot && h.unitAI.running).Count);
        // the joystick's move from Lua through HeroWrap, past the 200 ms throttle
        CoinBattle.Run(5);
        Hero cMain = BattleScene.instance.mainHero;
        int nStartX = cMain.curPosition.x;
        // Puts the hero in a Lua global so the script can call HeroWrap methods on it.
        LuaManager.instance.lua["hero"] = cMain;
        LuaManager.instance.lua.DoString("hero:ReqMoveForward({x = 1000, y = 0, z = 0})");
        CoinBattle.Run(10);
        Assert.True(cMain.curPosition.x > nStartX);
        LuaManager.instance.lua.DoString("hero:ReqStopMoveForward()");
        CoinBattle.Run(2);
        // Two frames let the stop take effect, then the position must stay the same for four more
        // frames.
        int nStopX = cMain.curPosition.x;
        CoinBattle.Run(4);
        Assert.Equal(nStopX, cMain.curPosition.x);
    }

    [Fact]
    public void BattleEndsWhenTheTimerRunsOut()
    {
        // A game time of 1 lets the battle end within the 40 frames (2 s) that the next line
        // waits.
        List<GameEndType> lstEnd = CoinBattle.Start(nGameTime: 1);
        Assert.True(CoinBattle.Run(40, () => lstEnd.Count > 0));
        Assert.Equal(GameEndType.ENormal, lstEnd[0]);
        // When the battle ends, every hero's AI has stopped, robots included.
        Assert.All(BattleScene.instance.lstHero, h => Assert.False(h.unitAI.running));
    }

    [Fact]
    public void BattleEndsAtWinCoinWithTheWinnerRankedFirst()
    {
        List<GameEndType> lstEnd = CoinBattle.Start();
        Hero cRobot = CoinBattle.Robot();
        // Giving a robot exactly win_coin must end the battle within 3 frames and rank that robot
        // first.
        cRobot.unitAttr.coin = DataReader<ResTable.ResSession>.Get(2).win_coin;
        Assert.True(CoinBattle.Run(3, () => lstEnd.Count > 0));
        Assert.Equal(GameEndType.ENormal, lstEnd[0]);
        CoreGamingRank cRank = (CoreGamingRank)BattleInfo.coreGaming.GetSysComp(EGamingSysCompType.Rank);
        Assert.Equal(1, cRank.GetRank(cRobot.id));
    }

    [Fact]
    public void MainHeroWithoutCoinEndsTheBattleMidway()
    {
        List<GameEndType> lstEnd = CoinBattle.Start();
        // The main hero having 0 coins ends the battle with EMidwayExit rather than ENormal.
        BattleScene.instance.mainHero.unitAttr.coin = 0;
        Assert.True(CoinBattle.Run(3, () => lstEnd.Count > 0));
        Assert.Equal(GameEndType.EMidwayExit, lstEnd[0]);
    }

    [Fact]
    public void CoinsDrainInTheReviveArea()
    {
        CoinBattle.Start();
        Hero cHero = BattleScene.instance.mainHero;
        // The main hero starts inside a revive area, which is where the drain applies.
        Assert.True(cHero.reviveAreaId > 0);
        int nCoin = cHero.unitAttr.coin;
        // Waits up to 30 frames (1.5 s) for the first change in coins, then checks the size of
        // that single tick.
        Assert.True(CoinBattle.Run(30, () => cHero.unitAttr.coin != nCoin));
        // ResCoinLost: 100..499 coins lose 2 a tick.
        Assert.Equal(nCoin - 2, cHero.unitAttr.coin);
    }

    [Fact]
    public void DeathPassesCoinsToTheKiller()
    {
        CoinBattle.Start(nMaxPeople: 2);
        Hero cHero = BattleScene.instance.mainHero;
        Hero cRobot = CoinBattle.Robot();
        // The robot's AI is switched off so that it stays where it is put and does not fight back.
        cRobot.unitAI.EnableAI(false);
        cRobot.SetPosition(new SVector3(-3000, 0, 3000));
        // Out of the revive area; its no-hit buff wears off.
        CoinBattle.Run(45);
        cHero.unitAttr.coin = 100;
        cRobot.unitAttr.coin = 100;
        // Damage equal to the robot's current hp kills it in one hit and credits the main hero as
        // the killer.
        cRobot.OnHurt(new DamageInfo { attack = cHero, defence = cRobot, damage = cRobot.unitAttr.hp });
        Assert.True(cRobot.isDie);
        // die_lost_coin_rate 5000 of 10000: half goes to the killer.
        Assert.Equal(50, cRobot.unitAttr.coin);
        Assert.Equal(150, cHero.unitAttr.coin);
        Assert.Equal(1, ((BaseGamingStatistics)BattleInfo.coreGaming.GetSysComp(EGamingSysCompType.Statistics)).GetStatisticsData(cHero.id).kill);
    }

    [Fact]
    public void PickingUpFoodGivesCoinAndRespawnsIt()
    {
        CoinBattle.Start();
        Hero cHero = BattleScene.instance.mainHero;
        Dictionary<uint, int> dicCoin = new Dictionary<uint, int>();
        // Records each item's coin value by id before the pickup; every item is cast to Food.
        BattleScene.instance.GetAllItems().ForEach(i => dicCoin[i.id] = ((Food)i).coin);
        Item cFood = BattleScene.instance.GetAllItems().Find(i => ((Food)i).coin > 0);
        uint unFoodId = cFood.id;
        int nCoin = cHero.unitAttr.coin;
        // Standing on the food for one frame is enough to eat it, and it may also eat other foods
        // within reach.
        cHero.SetPosition(cFood.curPosition);
        CoinBattle.Run(1);
        List<Item> lstAfter = BattleScene.instance.GetAllItems();
        // Eaten ids are those present before and absent after, so the coin check below sums every
        // food eaten, not just the one targeted.
        List<uint> lstGone = new List<uint>(dicCoin.Keys);
        lstGone.RemoveAll(id => lstAfter.Exists(i => i.id == id));
        Assert.Contains(unFoodId, lstGone);
        int nGot = 0;
        lstGone.ForEach(id => nGot += dicCoin[id]);
        Assert.Equal(nCoin + nGot, cHero.unitAttr.coin);
        // Every eaten food is replaced by a new one.
        Assert.Equal(dicCoin.Count, lstAfter.Count);
        Assert.Equal(lstGone.Count, ((BaseGamingStatistics)BattleInfo.coreGaming.GetSysComp(EGamingSysCompType.Statistics)).GetStatisticsData(cHero.id).foodCount);
    }
}
