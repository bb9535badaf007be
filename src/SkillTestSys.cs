/*
 * Sets up a standalone skill test battle. SysEnterCo loads Scene1, waits for stream assets to
 * unpack and builds the resource manifest. It then fills BattleInfo with fixed test values,
 * removes the start loading screen, starts Lua and skill data, opens the fight and skill test
 * views, and calls Init. Init starts the behaviour tree manager, turns on AI, plays background
 * music, and spawns a blue main hero at the origin and a red enemy 2000 units along x. Both heroes
 * get 100 coin and zero coin loss.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using Proto;
using BehaviorDesigner.Runtime;

public class SkillTestSys : GamingSysBase
{
    public override bool SysEnter()
    {
        return true;
    }

    public override IEnumerator SysEnterCo()
    {
        yield return SceneManager.LoadSceneAsync("Scene1");

        UnPackStreamAssets unPackage = new UnPackStreamAssets();
        CGameRoot.instance.StartCoroutine(unPackage.BeginUnPack());
        // The unpack runs as a separate coroutine on CGameRoot, so this one polls isEnd once per
        // frame. The manifest is built only after unpacking has finished.
        while (!unPackage.isEnd)
        {
            yield return null;
        }

        Singleton<CResourceSys>.instance.GenManifestBundle();

        // 构造战斗信息
        BattleInfo.Clear();
        // BattleInfo is cleared first, so only the values set below hold for this test battle.
        BattleInfo.gameType = EStateType.SkillTest;
        BattleInfo.userId = 1;
        BattleInfo.selectHeroDefineId = 1;
        BattleInfo.selectHeroSkinId = 0;
        BattleInfo.sceneId = 1001;
        BattleInfo.randomSeed = 100;
        BattleInfo.sessionId = 1;
        // The game root is marked standalone because no server session backs this test.
        CGameRoot.instance.isStandAlone = true;

        StartLoadingView.instance.Destroy();
        Singleton<LuaManager>.instance.Init();

        Singleton<SkillDataMgr>.instance.LoadData();
        Singleton<ViewSys>.instance.Open("FightBarView", null);
        Singleton<ViewSys>.instance.Open("SkillTestView", null);

        Init();
        yield return null;
    }

    protected override void Init()
    {
        base.Init();

        // 行为树
        BehaviorDesigner.Runtime.Behavior.CreateBehaviorManager();
        BehaviorManager.instance.UpdateInterval = UpdateIntervalType.SpecifySeconds;
        // Trees tick every 0.066 s, which is about 15 times per second, instead of every frame.
        BehaviorManager.instance.UpdateIntervalSeconds = 0.066f;

        // 设置进入场景, 让AI TICK
        Singleton<BattleScene>.instance.mNeedRunAI = true;

        // 音乐
        Singleton<AudioSys>.instance.Init();
        Singleton<AudioSys>.instance.Play(Singleton<GameConst>.instance.GetIntConst("battle_bg_id"));

        // 初始化英雄
        int selfDefineId = Singleton<GameConst>.instance.GetIntConst("skill_test_default_create_self_id");
        int defaultEnemyId = Singleton<GameConst>.instance.GetIntConst("skill_test_default_create_enemy_id");

        // Unit ids start from 0 and the random seed is 100, the same value given to
        // BattleInfo.randomSeed above.
        PvpTool.InitUnitId(0);
        PvpTool.InitRandom(100);
        SVector3 pos = new SVector3(0, 0, 0);

        // The main hero uses the id from skill_test_default_create_self_id in the game constants.
        Hero hero = Singleton<BattleScene>.instance.CreateMainHero(1, "Test", 1, selfDefineId, ECamp.EBlue, pos, SVector3.forward);
        ResTable.ResSession session = DataReader<ResTable.ResSession>.Get(1);
        hero.unitAttr.coinLossRate = 0;
        hero.unitAttr.coinLossMin = 0;
        hero.unitAttr.coin = 100;

        // The enemy is placed 2000 units along x from the main hero.
        pos.x = pos.x + 2000;
        hero = Singleton<BattleScene>.instance.CreateHero(2, PvpTool.RandomNickName(), 2, defaultEnemyId, ECamp.ERed, pos, SVector3.forward);
        hero.unitAttr.coinLossRate = 0;
        hero.unitAttr.coinLossMin = 0;
        hero.unitAttr.coin = 100;
    }
}
