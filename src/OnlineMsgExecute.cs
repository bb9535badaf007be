/*
 * Implements MsgExecute by sending each request to the server instead of acting locally. Each
 * method copies its arguments into the matching Proto message, converting SVector3 values with
 * ToProto and enums to int, then sends it through NetSys.SendPvpMsg with its own opcode. Nothing
 * in the scene changes here; the Msg_*Event handlers apply these same message types when they
 * arrive. ReqFrameState instead sends per-frame MD5 values for a consistency check.
 */
using System.Collections.Generic;

public class OnlineMsgExecute : MsgExecute
{
    public OnlineMsgExecute()
    {

    }

    public override void ReqForward(uint unId, SVector3 sForward, bool bImmediately)
    {
        Proto.Msg_UnitForwardData req = new Proto.Msg_UnitForwardData();
        req.unitId = unId;
        req.forward = sForward.ToProto();
        req.immediately = bImmediately;
        NetSys.instance.SendPvpMsg(req, Proto.GameOpcode.Msg_UnitForward);
    }

    public override void ReqMove(uint unId, List<SVector3> lstPath, bool changeForward,
        EMoveType eMoveType)
    {
        Proto.Msg_UnitMoveData req = new Proto.Msg_UnitMoveData();
        req.unitId = unId;
        // Points are copied in order, so the receiver rebuilds the path in the same sequence.
        for (int i = 0; i != lstPath.Count; i++)
        {
            req.lstPath.Add(lstPath[i].ToProto());
        }
        req.changeForward = changeForward;
        // Enums travel as int and are cast back on receipt, for example moveType to EMoveType in
        // Msg_UnitMoveEvent, so enum values must match on both sides.
        req.moveType = (int)eMoveType;
        NetSys.instance.SendPvpMsg(req, Proto.GameOpcode.Msg_UnitMove);
    }

    public override void ReqMoveForward(uint unId, SVector3 sMoveDir)
    {
        Proto.Msg_UnitMoveForwardData req = new Proto.Msg_UnitMoveForwardData();
        req.unitId = unId;
        req.forward = sMoveDir.ToProto();
        NetSys.instance.SendPvpMsg(req, Proto.GameOpcode.Msg_UnitMoveForward);
    }

    public override void ReqStopMoveForward(uint unId)
    {
        Proto.Msg_UnitStopMoveForwardData req = new Proto.Msg_UnitStopMoveForwardData();
        req.unitId = unId;
        NetSys.instance.SendPvpMsg(req, Proto.GameOpcode.Msg_UnitStopMoveForward);
    }

    public override void ReqStopMove(uint unId)
    {
        Proto.Msg_UnitStopMoveData req = new Proto.Msg_UnitStopMoveData();
        req.unitId = unId;
        NetSys.instance.SendPvpMsg(req, Proto.GameOpcode.Msg_UnitStopMove);
    }

    public override void ReqCreateUnit(ulong playerId, EUnitType unitType, int configId, SVector3 bornPosition)
    {
        // Player id, unit type as int, resource id and born position all travel in this one
        // message.
        Proto.Msg_CreateUnitData req = new Proto.Msg_CreateUnitData();
        req.playerId = playerId;
        req.unitType = (int)unitType;
        req.resId = configId;
        req.bornPosition = bornPosition.ToProto();
        NetSys.instance.SendPvpMsg(req, Proto.GameOpcode.Msg_CreateUnit);
    }

    public override void ReqCastSpell(uint unId, int nSkillId, uint unTargetId, SVector3 sTargetPos, SVector3 sTargetDir)
    {
        Proto.Msg_UnitCastSpellData req = new Proto.Msg_UnitCastSpellData();
        req.unitId = unId;
        req.skillId = nSkillId;
        req.targetId = unTargetId;
        req.targetPos = sTargetPos.ToProto();
        req.targetDir = sTargetDir.ToProto();
        NetSys.instance.SendPvpMsg(req, Proto.GameOpcode.Msg_UnitCastSpell);
    }

    /// <summary>
    /// Carries the same fields as ReqCastSpell under a separate opcode, which the receiver routes
    /// to the double-hit component.
    /// </summary>
    public override void ReqDoubleHitCastSpell(uint unId, int nSkillId, uint unTargetId, SVector3 sTargetPos, SVector3 sTargetDir)
    {
        Proto.Msg_UnitDoubleHitCastSpellData req = new Proto.Msg_UnitDoubleHitCastSpellData();
        req.unitId = unId;
        req.skillId = nSkillId;
        req.targetId = unTargetId;
        req.targetPos = sTargetPos.ToProto();
        req.targetDir = sTargetDir.ToProto();
        NetSys.instance.SendPvpMsg(req, Proto.GameOpcode.Msg_UnitDoubleHitCastSpell);
    }

    /// <summary>
    /// Both target id and target position are sent; the receiving handler follows the target unit
    /// if it exists and otherwise aims at the position.
    /// </summary>
    public override void ReqCastSpellGuide(uint unId, int nSkillId, uint unTargetId, SVector3 sTargetPos)
    {
        Proto.Msg_UnitCastSpellGuideData req = new Proto.Msg_UnitCastSpellGuideData();
        req.unitId = unId;
        req.skillId = nSkillId;
        req.targetId = unTargetId;
        req.targetPos = sTargetPos.ToProto();
        NetSys.instance.SendPvpMsg(req, Proto.GameOpcode.Msg_UnitCastSpellGuide);
    }

    public override void ReqStopCastSpellGuide(uint unId)
    {
        Proto.Msg_UnitStopCastSpellGuideData req = new Proto.Msg_UnitStopCastSpellGuideData();
        req.unitId = unId;
        NetSys.instance.SendPvpMsg(req, Proto.GameOpcode.Msg_UnitStopCastSpellGuide);
    }

    public override void ReqReceiveInputCast(uint unId, int nSkillId, ECastType castType)
    {
        Proto.Msg_ReceiveInputCastData req = new Proto.Msg_ReceiveInputCastData();
        req.unitId = unId;
        req.skillId = nSkillId;
        req.castType = (int)castType;
        NetSys.instance.SendPvpMsg(req, Proto.GameOpcode.Msg_ReceiveInputCast);
    }

    public override void ReqBreakSkill(uint unId, int nSkillId)
    {
        Proto.Msg_UnitBreakSkillData req = new Proto.Msg_UnitBreakSkillData();
        req.unitId = unId;
        req.skillId = nSkillId;
        NetSys.instance.SendPvpMsg(req, Proto.GameOpcode.Msg_UnitBreakSkill);
    }

    public override void ReqChangeWeaponLen(uint unId, int percent)
    {
        Proto.Msg_UnitChangeWeaponLenData req = new Proto.Msg_UnitChangeWeaponLenData();
        req.unitId = unId;
        req.percent = percent;
        NetSys.instance.SendPvpMsg(req, Proto.GameOpcode.Msg_UnitChangeWeaponLen);
    }

    /// <summary>
    /// Covers the half-open frame range from nFrameStart up to but not including nFrameEnd; for
    /// example, 10 and 13 send frames 10, 11 and 12.
    /// </summary>
    public override void ReqFrameState(Dictionary<int, FrameData> dicFrameData, int nFrameStart, int nFrameEnd)
    {
        Proto.C2S_BattleCheckMD5Data req = new Proto.C2S_BattleCheckMD5Data();
        for (var i = nFrameStart; i < nFrameEnd; i++)
        {
            FrameData data;
            dicFrameData.TryGetValue(i, out data);

            // Index and MD5 lists are filled in step, so md5List entry k belongs to frame
            // indexList entry k.
            req.indexList.Add((uint)i);
            req.md5List.Add(data.mMd5);
        }

        NetSys.instance.SendPvpMsg(req, Proto.GameOpcode.C2S_BattleCheckMD5);
    }

    /// <summary>
    /// oldId lets the receiver find the unit to replace; the new unit id is generated when the
    /// message is handled.
    /// </summary>
    public override void ReqUpdateUnit(ulong playerId, uint oldId, EUnitType unitType, int configId, SVector3 bornPosition)
    {
        Proto.Msg_UpdateUnitData req = new Proto.Msg_UpdateUnitData();
        req.playerId = playerId;
        req.oldUnitId = oldId;
        req.unitType = (int)unitType;
        req.resId = configId;
        req.bornPosition = bornPosition.ToProto();
        NetSys.instance.SendPvpMsg(req, Proto.GameOpcode.Msg_UpdateUnit);
    }

    public override void ReqReviveUnit(ulong userId)
    {
        // Revive is keyed by user id, not unit id, matching the lookup in Msg_UnitReviveEvent.
        Proto.Msg_UnitReviveData req = new Proto.Msg_UnitReviveData();
        req.userId = userId;
        NetSys.instance.SendPvpMsg(req, Proto.GameOpcode.Msg_UnitRevive);
    }
}
