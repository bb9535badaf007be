/// <summary>
/// Replaces a unit in response to a server update. The old unit's name and camp are kept, the old
/// unit is removed, and a new hero is created with a fresh id and the message's resource id and
/// born position. It becomes the main hero when the player is the local user, and its coin settings
/// are then reset to the session defaults.
/// </summary>
[MessageAttribute]
public class Msg_UpdateUnitEvent : MsgBase<Proto.Msg_UpdateUnitData>
{
    public Msg_UpdateUnitEvent()
    {
    }

    public override void Run(Proto.Msg_UpdateUnitData cMsg)
    {
        // A missing old unit is logged as an error and the update is dropped.
        Unit oldUnit = BattleScene.instance.GetUnit(cMsg.oldUnitId);
        if (oldUnit == null)
        {
            CUility.LogError("updateUnit fail!unit can not exist!");
            return;
        }

        // Name and camp must be read before RemoveUnit, since the replacement reuses them.
        string name = oldUnit.name;
        ECamp camp = oldUnit.camp;
        BattleScene.instance.RemoveUnit(oldUnit);
        Hero hero = null;
        if (cMsg.playerId == BattleInfo.userId)
        {
            hero = BattleScene.instance.CreateMainHero(cMsg.playerId, name, PvpTool.GenerateUnitId(), cMsg.resId,
                camp, new SVector3(cMsg.bornPosition), SVector3.forward);
        }
        else
        {
            hero = BattleScene.instance.CreateHero(cMsg.playerId, name, PvpTool.GenerateUnitId(), cMsg.resId,
                camp, new SVector3(cMsg.bornPosition), SVector3.forward);
        }

        {
            // Coin values come from the current session's config row, so the replacement always
            // starts at the session's default coin.
            ResTable.ResSession session = DataReader<ResTable.ResSession>.Get(BattleInfo.sessionId);
            hero.unitAttr.coinLossRate = session.die_lost_coin_rate;
            hero.unitAttr.coinLossMin = session.die_lost_coin_min;
            hero.unitAttr.coin = session.default_coin;
        }
    }
}
