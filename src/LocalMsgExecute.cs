/*
 * Implements MsgExecute by applying each request directly to the local battle scene, where
 * OnlineMsgExecute sends it to the server instead. Most methods look the unit up by id, return
 * silently when it no longer exists, and forward the call to the matching unit component:
 * movement, attack, guided attack or double hit. The bodies mirror the Msg_*Event handlers that
 * run the same actions for incoming server messages, so a behaviour change in one path normally
 * needs the same change in the other. ReqCreateUnit and ReqFrameState have empty bodies here.
 */
using System.Collections.Generic;

public class LocalMsgExecute : MsgExecute
{
    public LocalMsgExecute()
    {

    }

    public override void ReqMove(uint unId, List<SVector3> lstPath, bool changeForward, EMoveType eMoveType)
    {
        Unit unit = BattleScene.instance.GetUnit(unId);
        if (unit == null)
        {
            return;
        }

        // The speed is taken from the unit's current attributes, not from the caller.
        unit.unitMove.Move(lstPath, unit.unitAttr.moveSpeed, changeForward, eMoveType);
    }

    public override void ReqMoveForward(uint unId, SVector3 sMoveDir)
    {
        Unit unit = BattleScene.instance.GetUnit(unId);
        if (unit == null)
        {
            return;
        }
        // MoveForward exists only on Hero, so this path expects unId to belong to a hero.
        Hero hero = unit as Hero;
        hero.MoveForward(sMoveDir);
    }

    public override void ReqStopMoveForward(uint unId)
    {
        Unit unit = BattleScene.instance.GetUnit(unId);
        if (unit == null)
        {
            return;
        }
        // StopMoveForward exists only on Hero, so unId is expected to name a hero.
        Hero hero = unit as Hero;
        hero.StopMoveForward();
    }

    public override void ReqStopMove(uint unId)
    {
        Unit unit = BattleScene.instance.GetUnit(unId);
        if (unit == null)
        {
            return;
        }

        // Unlike Msg_UnitStopMoveEvent, this stops without asking CanStopMove first.
        unit.unitMove.Stop();
    }

    public override void ReqForward(uint unId, SVector3 sForward, bool bImmediately)
    {
        Unit unit = BattleScene.instance.GetUnit(unId);
        if (unit == null)
        {
            return;
        }

        // Every facing request routed through here uses the EPlayer forward type.
        unit.SetForward(sForward, bImmediately, EForwardType.EPlayer);
    }

    public override void ReqCreateUnit(ulong playerId, EUnitType unitType, int configId, SVector3 bornPosition)
    {
    }

    public override void ReqCastSpell(uint unId, int nSkillId, uint unTargetId, SVector3 sTargetPos, SVector3 sTargetDir)
    {
        Unit unit = BattleScene.instance.GetUnit(unId);
        if (unit == null)
        {
            return;
        }

        unit.unitAttack.CastSpell(nSkillId, unTargetId, sTargetPos, sTargetDir);
    }

    public override void ReqDoubleHitCastSpell(uint unId, int nSkillId, uint unTargetId, SVector3 sTargetPos, SVector3 sTargetDir)
    {
        Unit unit = BattleScene.instance.GetUnit(unId);
        if (unit == null)
        {
            return;
        }

        // The skill goes to the double-hit component through SetNextSkill rather than through
        // unitAttack.CastSpell.
        unit.unitDoubleHit.SetNextSkill(nSkillId, unTargetId, sTargetPos, sTargetDir);
    }

    public override void ReqCastSpellGuide(uint unId, int nSkillId, uint unTargetId, SVector3 sTargetPos)
    {
        Unit unit = BattleScene.instance.GetUnit(unId);
        if (unit == null)
        {
            return;
        }

        // A live target unit takes priority; if unTargetId matches no unit, for example one
        // already removed, the guide aims at sTargetPos instead.
        Unit targetUnit = BattleScene.instance.GetUnit(unTargetId);
        if (targetUnit != null)
        {
            unit.unitAttackGuide.StartGuide(nSkillId, targetUnit);
        }
        else
        {
            unit.unitAttackGuide.StartGuide(nSkillId, sTargetPos);
        }


    }

    public override void ReqStopCastSpellGuide(uint unId)
    {
        Unit unit = BattleScene.instance.GetUnit(unId);
        if (unit == null)
        {
            return;
        }
        unit.unitAttackGuide.StopGuide();
    }

    public override void ReqReceiveInputCast(uint unId, int nSkillId, ECastType castType)
    {
        Unit unit = BattleScene.instance.GetUnit(unId);
        if (unit == null)
        {
            return;
        }
        unit.unitAttack.ReceiveInputCast(nSkillId, castType);
    }

    public override void ReqBreakSkill(uint unId, int nSkillId)
    {
        Unit unit = BattleScene.instance.GetUnit(unId);
        if (unit == null)
        {
            return;
        }
        unit.unitAttack.BreakSkill(nSkillId);
    }

    public override void ReqChangeWeaponLen(uint unId, int percent)
    {
        Unit unit = BattleScene.instance.GetUnit(unId);
        if (unit == null)
        {
            return;
        }
        unit.ToChangeWeaponLen(percent);
    }

    public override void ReqFrameState(Dictionary<int, FrameData> dicFrameData, int nFrameStart, int nFrameEnd)
    {
        
    }

    public override void ReqUpdateUnit(ulong playerId, uint oldId, EUnitType unitType, int configId, SVector3 bornPosition)
    {
        Unit oldUnit = BattleScene.instance.GetUnit(oldId);
        if (oldUnit == null)
        {
            CUility.LogError("updateUnit fail!unit can not exist!");
            return;
        }

        // Name and camp are read before RemoveUnit so that the replacement hero keeps them.
        string name = oldUnit.name;
        ECamp camp = oldUnit.camp;
        BattleScene.instance.RemoveUnit(oldUnit);
        Hero hero = null;
        // Only the local user's player becomes the main hero; every other player gets a plain
        // hero.
        if (playerId == BattleInfo.userId)
        {
            // The replacement always gets a fresh id from PvpTool.GenerateUnitId, so oldId is not
            // reused; unitType is not read.
            hero = BattleScene.instance.CreateMainHero(playerId, name, PvpTool.GenerateUnitId(), configId,
                camp, bornPosition, SVector3.forward);
        }
        else
        {
            hero = BattleScene.instance.CreateHero(playerId, name, PvpTool.GenerateUnitId(), configId,
                camp, bornPosition, SVector3.forward);
        }

        {
            // Coin loss rate, minimum loss and starting coin come from the current session's
            // config row, so the new hero starts at the session's default coin.
            ResTable.ResSession session = DataReader<ResTable.ResSession>.Get(BattleInfo.sessionId);
            hero.unitAttr.coinLossRate = session.die_lost_coin_rate;
            hero.unitAttr.coinLossMin = session.die_lost_coin_min;
            hero.unitAttr.coin = session.default_coin;
        }
    }

    public override void ReqReviveUnit(ulong userId)
    {
        // Lookup is by user id, not unit id; a missing unit or a unit that is not a Hero is
        // ignored.
        Unit unit = BattleScene.instance.GetUnitByUserId(userId);
        if (unit != null)
        {
            Hero hero = unit as Hero;
            if (hero != null)
            {
                hero.Revive();
            }
        }
    }
 
}
