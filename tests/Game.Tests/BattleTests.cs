/*
 * Drives the skill-test sandbox through whole engine frames and checks movement, skills, buffs,
 * death and revival, battle areas and frame checksums against fixed numbers. Every test first
 * calls Boot, which either builds the game root or leaves and re-enters the SkillTest state, then
 * waits for both heroes. Run advances 20 ms engine frames until the battle clock reaches a target,
 * and Walk steps a planned path on top of Run one logic frame at a time. All tests share the
 * process-wide game singletons, so each takes its heroes from Boot rather than building its own.
 */
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using UnityStandIn;
using Xunit;

/// <summary>
/// The skill-test sandbox booted from the start scene (first state SkillTest), then run by the
/// engine's frames at a fixed step: main hero (blue) at (0,0,0), enemy (red) at (2000,0,0).
/// </summary>
[Collection("Engine")]
public class BattleTests
{
    private static readonly SVector3 RIGHT = new SVector3(1000, 0, 0);

    // Booted once per process; later tests leave the state and enter it again (the loading view a
    // scene would hold is made anew).
    private static Hero Boot(out Hero cEnemy)
    {
        // CGameRoot.instance survives from one test to the next within the process, so its
        // presence tells a first boot from a later one.
        if (CGameRoot.instance != null)
        {
            CGameRoot.SwitchToState(EStateType.None);
            Program.BuildStartLoadingView();
            CGameRoot.SwitchToState(EStateType.SkillTest);
        }
        else
        {
            TestEnv.NewRoot();
            GameObject objRoot = Program.NewGameRoot();
            objRoot.GetComponent<CGameRoot>().mFirstStateName = EStateType.SkillTest;
            Program.StartScene(objRoot);
        }
        // The enemy is taken as the second entry of lstHero, so the order of that list matters.
        // The further 300 ms lets the battle run before any test acts.
        TestEnv.RunUntil(() => BattleScene.instance.mainHero != null && BattleScene.instance.lstHero.Count == 2);
        cEnemy = BattleScene.instance.lstHero[1];
        Run(300);
        return BattleScene.instance.mainHero;
    }

    // Engine frames of 20 ms until the battle clock has gone on by nMillisecond.
    private static void Run(int nMillisecond)
    {
        // The loop stops once the battle clock reaches or passes nEnd, so it can overshoot when
        // the clock moves in larger steps. The counter fails the test after nMillisecond engine
        // frames without reaching the end: Run(300) allows up to 300 frames, 6 s of engine time,
        // for 300 ms of battle time.
        int nEnd = FrameSyncSys.time + nMillisecond;
        for (int n = 0; FrameSyncSys.time < nEnd; ++n)
        {
            Assert.True(n < nMillisecond, "the battle clock stands");
            EngineLoop.RunFrame(0.02f);
        }
    }

    private static void Walk(Hero cHero, SVector3 sTarget, int nMillisecond)
    {
        List<SVector3> lstPath = new List<SVector3>();
        // The test fails if no path is found. After each logic frame the hero must stand on a
        // walkable cell, so a path through the wall is caught at the frame it happens. The loop
        // runs nMillisecond / LOGIC_FRAME_DELTA steps, rounded up.
        Assert.True(BattleScene.instance.pathFind.CalculatePath(cHero, sTarget, lstPath, 0, 255));
        cHero.ReqMove(lstPath);
        for (int i = 0; i < nMillisecond; i += FrameSyncSys.LOGIC_FRAME_DELTA)
        {
            Run(FrameSyncSys.LOGIC_FRAME_DELTA);
            Assert.True(BattleScene.instance.map.IsReachable(cHero.curPosition, cHero, PathFinding.GRID_WALK));
        }
    }

    [Fact]
    public void SandboxSpawnsBothHeroesAndTicks()
    {
        Hero cHero = Boot(out Hero cEnemy);
        Assert.Equal(ECamp.EBlue, cHero.camp);
        Assert.Equal(ECamp.ERed, cEnemy.camp);
        Assert.Equal(0, cHero.curPosition.x + cHero.curPosition.z);
        Assert.Equal(2000, cEnemy.curPosition.x);
        int nTime = FrameSyncSys.time;
        Run(500);
        Assert.Equal(nTime + 500, FrameSyncSys.time);
    }

    [Fact]
    public void MoveForwardStopsAndPathGoesRoundTheWall()
    {
        Hero cHero = Boot(out Hero cEnemy);
        // The hero walks left from x 0 for 500 ms. After the stop it gets 200 ms to settle, then x
        // must hold for a further 300 ms.
        cHero.ReqMoveForward(-RIGHT);
        Run(500);
        Assert.InRange(cHero.curPosition.x, -2600, -2200);
        cHero.ReqStopMoveForward();
        Run(200);
        int nX = cHero.curPosition.x;
        Run(300);
        Assert.Equal(nX, cHero.curPosition.x);
        Assert.False(cHero.unitMove.IsMoving());

        // the wall spans x -1000..1000, z 2000..3000
        Walk(cHero, new SVector3(0, 0, 5000), 3000);
        // The target's x is 0, so the hero must end on the centre line after going round the wall.
        Assert.Equal(new SVector3(0, 0, 5000).x, cHero.curPosition.x);
        Assert.Equal(5000, cHero.curPosition.z);
    }

    [Fact]
    public void NormalAttackTakesTheFormulaLessTheReduction()
    {
        Hero cHero = Boot(out Hero cEnemy);
        cHero.ReqCastSpell(1001, cEnemy.id, cEnemy.curPosition, RIGHT);
        Run(400);
        // a.attack = 100, defence reduce 2000/10000
        Assert.Equal(1000 - 80, cEnemy.unitAttr.hp);
    }

    [Fact]
    public void FlyingBladeHitsThenShockWaveAndSlows()
    {
        Hero cHero = Boot(out Hero cEnemy);
        cHero.ReqCastSpell(2001, 0, cEnemy.curPosition, RIGHT);
        Run(800);
        // blade a.attack*2 less 20%, shock wave a.attack less 20%, the slow buff's first tick 50
        Assert.Equal(1000 - 160 - 80 - 50, cEnemy.unitAttr.hp);
        Assert.NotNull(cEnemy.unitBuff.GetByResId(101));
        Assert.Equal(3000, cEnemy.unitAttr.moveSpeed);
    }

    [Fact]
    public void SupportSkillBuffsAndHealsTheCaster()
    {
        Hero cHero = Boot(out Hero cEnemy);
        cHero.unitAttr.hp = 500;
        cHero.ReqCastSpell(3001, 0, cHero.curPosition, RIGHT);
        Run(100);
        Assert.Equal(600, cHero.unitAttr.hp);
        Assert.Equal(150, cHero.unitAttr.attack);
    }

    [Fact]
    public void GuidedCastWalksIntoRangeThenCasts()
    {
        Hero cHero = Boot(out Hero cEnemy);
        cHero.ReqMoveForward(-RIGHT);
        Run(600);
        cHero.ReqStopMoveForward();
        Run(300);
        Assert.True(cHero.curPosition.x < -2000);
        cHero.ReqCastSpellGuide(1001, cEnemy.id, cEnemy.curPosition);
        Run(2000);
        Assert.Equal(920, cEnemy.unitAttr.hp);
        Assert.False(cHero.unitAttackGuide.isGuiding);
    }

    [Fact]
    public void CastRefusedOnCooldownAndUnderBan()
    {
        Hero cHero = Boot(out Hero cEnemy);
        Skill cSkill = cHero.unitAttack.GetSkill(2001);
        cHero.ReqCastSpell(2001, 0, cEnemy.curPosition, RIGHT);
        Run(1500);
        // 1500 ms after the cast, skill 2001 is still refused; by 5100 ms in all it is allowed
        // again. Buff 105 then blocks 2001 but not 1001, until 2100 ms have passed.
        Assert.False(cHero.unitAttack.CanSpell(cSkill));
        Run(3600);
        Assert.True(cHero.unitAttack.CanSpell(cSkill));

        cHero.unitBuff.Add(PvpTool.GenerateBuffId(), 105);
        Assert.False(cHero.unitAttack.CanSpell(cSkill));
        Assert.True(cHero.unitAttack.CanSpell(cHero.unitAttack.GetSkill(1001)));
        Run(2100);
        Assert.True(cHero.unitAttack.CanSpell(cSkill));
    }

    [Fact]
    public void BuffReplacesTicksOnItsIntervalAndExpires()
    {
        Hero cHero = Boot(out Hero cEnemy);
        cEnemy.unitBuff.Add(PvpTool.GenerateBuffId(), 101);
        cEnemy.unitBuff.Add(PvpTool.GenerateBuffId(), 101);
        Run(50);
        Assert.Equal(1000 - 100, cEnemy.unitAttr.hp);
        Assert.Equal(3000, cEnemy.unitAttr.moveSpeed);
        Run(1000);
        Assert.Equal(1000 - 150, cEnemy.unitAttr.hp);
        Run(2500);
        Assert.Equal(1000 - 200, cEnemy.unitAttr.hp);
        Assert.Null(cEnemy.unitBuff.GetByResId(101));
        Assert.Equal(5000, cEnemy.unitAttr.moveSpeed);
    }

    [Fact]
    public void DeadHeroRevivesAtItsBornPlaceShielded()
    {
        Hero cHero = Boot(out Hero cEnemy);
        cEnemy.unitAttr.hp = 50;
        cHero.ReqCastSpell(1001, cEnemy.id, cEnemy.curPosition, RIGHT);
        Run(400);
        Assert.True(cEnemy.isDie);
        Assert.False(cEnemy.unitMove.CanMove());
        Run(3000);
        Assert.False(cEnemy.isDie);
        Assert.Equal(1000, cEnemy.unitAttr.hp);
        Assert.Equal(2000, cEnemy.curPosition.x);
        Assert.NotNull(cEnemy.unitBuff.GetByResId(103));
        Assert.False(cEnemy.CanHurt(null));
    }

    [Fact]
    public void DelayedAndImmediateDeathInOneFrameDieOnceAndTheRevivedHeroLives()
    {
        Hero cHero = Boot(out Hero cEnemy);
        int nDie = 0;
        cEnemy.OnUnitDie += unit => ++nDie;
        DamageInfo cInfo = new DamageInfo { attack = cHero, defence = cEnemy, damage = 2000 };
        // Both death paths get the same lethal 2000 damage before any frame runs. OnUnitDie must
        // be raised exactly once, and after 3400 ms the enemy must be alive again.
        cEnemy.OnHurtDelayDie(cInfo);
        cEnemy.OnHurt(cInfo);
        Run(3400);
        Assert.False(cEnemy.isDie);
        Assert.Equal(1, nDie);
    }

    [Fact]
    public void BattleAreaGivesItsBuffOnEnterAndTakesItOnLeave()
    {
        Hero cHero = Boot(out Hero cEnemy);
        Walk(cHero, new SVector3(3500, 0, 3500), 1500);
        Assert.True(cHero.battleAreaId > 0);
        Assert.False(cHero.inNormalArea);
        Assert.Equal(6000, cHero.unitAttr.moveSpeed);
        Walk(cHero, new SVector3(0, 0, -1000), 1500);
        Assert.Equal(0, cHero.battleAreaId);
        Assert.True(cHero.inNormalArea);
        Assert.Equal(5000, cHero.unitAttr.moveSpeed);
    }

    // The checksums of 60 frames of a scripted fight: walk, then the flying blade.
    private static string ScriptedBattle()
    {
        Hero cHero = Boot(out Hero cEnemy);
        // Frame-state monitoring is switched on, and the message executor is swapped for
        // CaptureFrames, so frame-state replies reach cCapture.
        CGameRoot.instance.mMonitorFrameState = true;
        CaptureFrames cCapture = new CaptureFrames();
        NetSys.instance.msgExecute = cCapture;
        List<int> lstFrame = new List<int>();
        cHero.ReqMoveForward(new SVector3(0, 0, -1000));
        for (int i = 0; i < 60; ++i)
        {
            if (i == 20)
            {
                cHero.ReqCastSpell(2001, 0, cEnemy.curPosition, RIGHT);
            }
            Run(FrameSyncSys.LOGIC_FRAME_DELTA);
            // curFrame - 1 is the last frame this Run finished, and its state is requested at
            // once.
            lstFrame.Add(FrameSyncSys.instance.curFrame - 1);
            GameFrameState.instance.ReqFrameState(lstFrame[i]);
        }
        StringBuilder cText = new StringBuilder();
        for (int i = 0; i < lstFrame.Count; ++i)
        {
            // Every frame is read from the one dictionary last handed to CaptureFrames, so each
            // requested frame must still be in it. A missing frame throws KeyNotFoundException.
            cText.AppendLine(cCapture.mDicFrame[lstFrame[i]].mMd5);
        }
        return cText.ToString();
    }

    private class CaptureFrames : LocalMsgExecute
    {
        public Dictionary<int, FrameData> mDicFrame;

        public override void ReqFrameState(Dictionary<int, FrameData> dicFrameData, int nFrameStart, int nFrameEnd)
        {
            // The dictionary itself is kept, not a copy, and each call replaces the previous
            // reference.
            mDicFrame = dicFrameData;
        }
    }

    [Fact]
    public void SameCommandsGiveTheSameChecksums()
    {
        string strFirst = ScriptedBattle();
        // More than ten distinct lines shows that the checksums change over the fight and are not
        // all the same. The second run re-enters the sandbox through Boot and must give the
        // identical text.
        Assert.True(new HashSet<string>(strFirst.Split('\n')).Count > 10);
        Assert.Equal(strFirst, ScriptedBattle());
    }
}
