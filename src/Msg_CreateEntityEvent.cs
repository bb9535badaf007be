/*
 * Handles the server's entity-creation message by spawning a hero for a user. Any unit the user
 * already owns is removed first. A born position is then generated and snapped with pathfinding,
 * and the hero gets a fresh unit id, the session's coin settings and the robot flag. In Moba games
 * the hero is also put on a team. For other users' heroes AI may be enabled, and for the local
 * user the main-hero-initialised event is dispatched last.
 */
using UnityEngine;


[MessageAttribute]
public class Msg_CreateEntityEvent : MsgBase<Proto.Msg_CreateEntityData>
{
    public Msg_CreateEntityEvent()
    {
    }

    public override void Run(Proto.Msg_CreateEntityData cMsg)
    {
        var oldUnit = BattleScene.instance.GetUnitByUserId(cMsg.userId) ;
        if (oldUnit != null)
        {
            BattleScene.instance.RemoveUnit(oldUnit);
            CUility.LogColor("RemoveUnit:" + cMsg.userId, "#ff0000");
        }


        SVector3 bornPos = PvpTool.GenerateUnitBronPosition();
        // SamplePosition takes bornPos by ref and may move it in place before the hero is created
        // there.
        BattleScene.instance.pathFind.SamplePosition(ref bornPos, 30000);
        uint unId = PvpTool.GenerateUnitId();
        Hero hero = null;
        // A positive apperid overrides heroid as the resource id; for example, apperid 0 with
        // heroid 12 gives 12, while apperid 5 gives 5.
        int nResId = (cMsg.apperid > 0) ? (int)cMsg.apperid : (int)cMsg.heroid;
        ECamp camp = (ECamp)cMsg.campType;
        CUility.LogColor("Msg_CreateEntityEvent:" + cMsg.userId +  ",camp=" + camp + "," + FrameSyncSys.time +",frameIndex:"+ FrameSyncSys.instance.curFrame+",lastExitFrameIndex:"+ BattleInfo.lastExitFrameIndex,
            "#ff0000");
        // The local user becomes the main hero only once the current frame has reached
        // lastExitFrameIndex; for an earlier frame the local user gets a plain hero.
        if (cMsg.userId == BattleInfo.userId && FrameSyncSys.instance.curFrame >= BattleInfo.lastExitFrameIndex)
        {
            hero = BattleScene.instance.CreateMainHero(cMsg.userId, cMsg.name, unId, nResId,
                camp, bornPos, SVector3.forward);
        }
        else
        {
            hero = BattleScene.instance.CreateHero(cMsg.userId, cMsg.name, unId, nResId,
                camp, bornPos, SVector3.forward);
        }

        if (BattleInfo.gameType == EStateType.MobaGaming)
        {
            // Team number is camp value plus one, so camp 0 becomes team 1.
            int team = ((int)camp + 1);
            BattleScene.instance.SetUnitTeam(hero, team);
        }

        ResTable.ResSession sessionConfig = DataReader<ResTable.ResSession>.Get(BattleInfo.sessionId);
        hero.unitAttr.coinLossRate = sessionConfig.die_lost_coin_rate;
        hero.unitAttr.coinLossMin = sessionConfig.die_lost_coin_min;
        hero.unitAttr.coin = sessionConfig.default_coin;
        hero.mIsRobot = cMsg.is_robot;

        // AI is turned on only for other users' heroes and only while this client is set to run
        // AI; EnableAI receives the robot flag.
        if (cMsg.userId != BattleInfo.userId && BattleScene.instance.mNeedRunAI)
        {
            hero.unitAI.EnableAI(hero.mIsRobot);
        }

        if (cMsg.userId == BattleInfo.userId)
        {
            EventSys.instance.Dispatch(EEventType.EMainHeroInited, null);
        }
    }
}
