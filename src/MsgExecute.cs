/*
 * Abstract request interface for player actions in battle: moves, facing changes, casts, guided
 * casts, double hits, weapon length changes, frame checks, unit updates and revives. Callers use
 * it without knowing whether a request runs locally (LocalMsgExecute) or goes to the server
 * (OnlineMsgExecute).
 */
using System.Collections.Generic;

public abstract class MsgExecute
{
    public abstract void ReqMove(uint unId, List<SVector3> lstPath, bool changeForward, EMoveType eMoveType);
    public abstract void ReqMoveForward(uint unId, SVector3 sMoveDir);
    public abstract void ReqStopMoveForward(uint unId);
    public abstract void ReqStopMove(uint unId);
    /// <summary>
    /// The default for bImmediately applies only when calling through a MsgExecute reference,
    /// because the overrides declare no default of their own.
    /// </summary>
    public abstract void ReqForward(uint unId, SVector3 sForward, bool bImmediately = false);
    public abstract void ReqCreateUnit(ulong playerId, EUnitType unitType, int configId, SVector3 bornPosition);
    public abstract void ReqCastSpell(uint unId, int nSkillId, uint unTargetId, SVector3 sTargetPos, SVector3 sTargetDir);
    public abstract void ReqDoubleHitCastSpell(uint unId, int nSkillId, uint unTargetId, SVector3 sTargetPos, SVector3 sTargetDir);
    public abstract void ReqCastSpellGuide(uint unId, int nSkillId, uint unTargetId, SVector3 sTargetPos);
    public abstract void ReqStopCastSpellGuide(uint unId);
    public abstract void ReqReceiveInputCast(uint unId, int nSkillId, ECastType castType);
    public abstract void ReqBreakSkill(uint unId, int nSkillId);
    public abstract void ReqChangeWeaponLen(uint unId, int percent);
    public abstract void ReqFrameState(Dictionary<int, FrameData> dicFrameData, int nFrameStart, int nFrameEnd);

    public abstract void ReqUpdateUnit(ulong playerId, uint oldId, EUnitType unitType, int configId, SVector3 bornPosition);
    public abstract void ReqReviveUnit(ulong userId);
}
