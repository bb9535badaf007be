/*
 * In standalone battles only, Enter populates the scene. It turns on AI running, creates the main
 * hero at a spawn point sampled by pathFind with the session's coin settings, and dispatches
 * EMainHeroInited. It then fills the remaining session slots with AI-driven robot heroes that use
 * random default ids. Outside standalone mode, every method does nothing.
 */
using ResTable;
using System.Collections.Generic;

public class CoreGamingStandAlone : IGamingSysComponent
{
    public void Enter()
    {
        if (BattleInfo.isStandAlone)
        {
            Singleton<BattleScene>.instance.mNeedRunAI = true;
            SVector3 bornPos = PvpTool.GenerateUnitBronPosition();
            Singleton<BattleScene>.instance.pathFind.SamplePosition(ref bornPos, 30000);
            
            List<int> defaultIds = Singleton<GameConst>.instance.GetDefaultPlayerIds();

            uint unitId = PvpTool.GenerateUnitId();
            Hero mainHero = Singleton<BattleScene>.instance.CreateMainHero(BattleInfo.userId, BattleInfo.nickName,
                unitId, BattleInfo.selectHeroSkinId, ECamp.EBlue, bornPos, SVector3.forward);

            ResSession session = DataReader<ResSession>.Get(BattleInfo.sessionId);
            mainHero.unitAttr.coinLossRate = session.die_lost_coin_rate;
            mainHero.unitAttr.coinLossMin = session.die_lost_coin_min;
            mainHero.unitAttr.coin = session.default_coin;
            // Dispatched before any robot exists, so listeners see only the main hero.
            Singleton<EventSys>.instance.Dispatch(EEventType.EMainHeroInited, null);

            // One slot belongs to the main hero, so max_people 10 creates 9 robots with player ids
            // 2 through 10.
            int heroCount = session.max_people;
            heroCount--;
            for (int i = 0; i < heroCount; ++i)
            {
                bornPos = PvpTool.GenerateUnitBronPosition();
                Singleton<BattleScene>.instance.pathFind.SamplePosition(ref bornPos, 30000);

                int idx = PvpTool.Random(0, defaultIds.Count);
                int useId = defaultIds[idx];

                Hero hero = Singleton<BattleScene>.instance.CreateHero((ulong)i + 2, PvpTool.RandomNickName(), PvpTool.GenerateUnitId(),
                   useId, ECamp.EBlue, bornPos, SVector3.forward);
                hero.mIsRobot = true;
                hero.unitAI.EnableAI(true);

                // Robots get the same loss rate, minimum loss and starting coins as the main hero.
                hero.unitAttr.coinLossRate = session.die_lost_coin_rate;
                hero.unitAttr.coinLossMin = session.die_lost_coin_min;
                hero.unitAttr.coin = session.default_coin;
            }
        }
    }

    public void EnterFinish()
    {
    }

    public void Update(int deltaTime)
    {
    }

    public void Exit()
    {
    }

    public void ExitFinish()
    {
    }
}
