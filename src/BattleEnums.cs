// The battle's enums. Values matter where they are sent, stored as numbers or used as masks; the
// others are read from the skill XML and the tables by name.

/// <summary>
/// 阵营; (ECamp)i for 0..2 and (byte)camp against the born-area camp byte.
/// </summary>
public enum ECamp
{
    EBlue = 0,
    ERed = 1,
    ENeutral = 2,
    ECount = 3,
    EMax,
}

public enum EUnitType
{
    ESoldier,
    EHero,
    EBase,
}

public enum ECastType
{
    EClick,
    EClickDown,
    EClickUp,
}

public enum EConsumeType
{
    ENone,
    EEnergy1,
    EEnergy2,
    EEnergy3,
}

/// <summary>
/// Buff action states: each value is a bit number (mask 1 &lt;&lt; value). Buff.cs names the same bits
/// EMove, ENormalSpell ...; CanNotNormalAttack, CanNotActiveAttack and ImmuneNegative are used as
/// ready masks (UnitAttack, UnitBuff).
/// </summary>
public enum EBuffActionType
{
    ENone = 0,
    EBanMove = 1,
    EBanNormalSpell = 2,
    EBanSpell = 3,
    EBanHit = 4,
    EBanGround = 5,
    EBanForward = 6,
    ESuperArmor = 7,
    EBanAttack = 8,
    EBanLock = 9,
    EBanBeTarget = 10,
    EBanSpecialAnim = 11,

    EMove = EBanMove,
    ENormalSpell = EBanNormalSpell,
    ESpell = EBanSpell,
    EBeHit = EBanHit,
    EAnim = EBanGround,
    EForward = EBanForward,
    EBeHired = ESuperArmor,
    EAttack = EBanAttack,
    EWait = EBanLock,
    EBeTarget = EBanBeTarget,
    ESpacialAnim = EBanSpecialAnim,

    CanNotNormalAttack = 1 << EBanNormalSpell,
    CanNotActiveAttack = 1 << EBanSpell,
    ImmuneNegative = 1 << EBanHit,
}

/// <summary>
/// Unit states as action-state masks (UnitField, UnitLock).
/// </summary>
public enum EUnitState
{
    DisableUnitTarget = 1 << EBuffActionType.EBanLock,
    NoUnitTarget = 1 << EBuffActionType.EBanBeTarget,
}

/// <summary>
/// View action states as action-state masks (UnitView).
/// </summary>
public enum EActionState
{
    EAS_HeroHardness = 1 << EBuffActionType.ESuperArmor,
}

/// <summary>
/// Buff affect types, named in ResBuff.affect_type. Seal, Stun and Silence are masks of action
/// states (UnitBuff.mAbnormalState); bit 20 only keeps their values apart from the other members.
/// </summary>
public enum EBuffAffectType
{
    ENone,
    EHp,
    EHpLmt,
    ERunSpeed,
    EAttack,
    EDefenceReduce,
    ECoolDown,
    EHpHpLmtRelateAttack,
    EKillChangeHP,
    EImmune,
    EBeatBack,
    EBlowUp,
    EBanMove,
    EBanForward,
    EBanNormalSpell,
    EBanSpell,
    EBanHit,
    EBanAttack,
    EBanLock,
    EBanSpacialAnim,
    ESuperArmor,
    EBanBeTarget,
    EStraight,
    EFear,
    EHpHpLmtShowEffect,

    Seal = 1 << 20 | 1 << EBuffActionType.ENormalSpell,
    Silence = 1 << 20 | 1 << EBuffActionType.ESpell,
    Stun = 1 << 20 | 1 << EBuffActionType.EMove | 1 << EBuffActionType.EForward | 1 << EBuffActionType.ENormalSpell | 1 << EBuffActionType.ESpell,
}

public enum EBuffExistType
{
    Replace,
    Overlay,
}

public enum EHaloExistType
{
    eRemoveCurSame,
    eOverlay,
}

public enum EBuffFinishType
{
    ENormalAttack,
    EActiveSkillStart,
    EActiveSkillEnd,
    ENormalSkillEnd,
    EBeHit,
    EHpFull,
}

public enum EAffectTriggerType
{
    ENone,
    EStart,
    EEnd,
}

public enum EAffectTargetType
{
    ESkillTarget,
    EOwner,
}

public enum EAimAssistType
{
    Adsorb,
    Lock,
}

public enum EAimAssistSelectType
{
    MinHP,
    MinDistance,
}

public enum EConditionCompareType
{
    Equal,
    Great,
    Less,
}

public enum EEventAffectType
{
    EHp,
    EAddBuff,
    ERemoveBuff,
    EEffect,
    EDispelBuff,
    EAudio,
    EResetTarget,
    EResetTargetPosition,
    EResetTargetDirect,
    EBreakPhase,
    EAnimation,
    EShakeCamera,
}

public enum EFlushPosType
{
    ETargetDir,
    ETargetPos,
    ETargetUnit,
    ETargetUnitBack,
    ECurrentDir,
}

public enum EFlyObjType
{
    EFlyTarget,
    EFlyForward,
    EFlyPosition,
    EFlyForwardExplode,
    EFlyForwardBack,
}

public enum EForwardType
{
    ENone,
    EPlayer,
    EMove,
    ESkill,
    ELock,
}

public enum EHaloTargetType
{
    Enemy,
    Owner,
}

public enum EItemType
{
    EFood,
}

/// <summary>
/// 移动类型; sent as a number in Msg_UnitMove.
/// </summary>
public enum EMoveType
{
    ENone,
    ENormal,
    ESystem,
    ESystemIgnoreUnit,
    ESkillMove,
    ESkillCrashMove,
    EHurtMove,
    EHurtMoveIgnoreAll,
    EFear,
}

public enum ESkillConditionType
{
    EHaveBuff,
    ECircleHaveTarget,
    EInputCast,
    ESkillCastTimes,
    ECurrentTargetDie,
    EFlyBackObjEnd,
}

public enum ESkillEventType
{
    EAnimation,
    EEffect,
    ECircleSelect,
    EHitCountCircleSelect,
    ESectorSelect,
    ELineSelect,
    ERectSelect,
    ECreateFlyTarget,
    ECreateFlyForwardExplode,
    ECreateFlyForward,
    ECreateFlyForwardBack,
    ECreateFlyPosition,
    EFlushForward,
    EShakeCamera,
    EInputCast,
    EAudio,
    EEmpty,
    EFlashTarget,
    ESetTargetDir,
    EChangeForward,
    EUnitLock,
    ESwapActiveSkillPosition,
    ESkillLeaveTime,
}

public enum ESkillParamType
{
    ETargetUnit,
    ETargetPos,
    ETargetDir,
}

public enum ETargetType
{
    ESelf,
    ECurrent,
    EEnemyAll,
    EOurAll,
    EOurUnit,
}

public enum HitCountSelectType
{
    EMinCount,
    ELastUnit,
}

public enum UnitLockType
{
    None,
    MinDistance,
    MinHP,
    CurTarget,
}

/// <summary>
/// 属性类型: the keys of UnitAttr. MaxHP is the HPLmt key.
/// </summary>
public enum UnitAttrType
{
    HP = 1001,
    HPLmt = 1002,
    HPLmtBase = 10020,
    HPLmtAdd = 10021,
    MoveSpeed = 1003,
    MoveSpeedBase = 10030,
    MoveSpeedAdd = 10031,
    RotateSpeed = 1004,
    Attack = 1005,
    AttackBase = 10050,
    AttackAdd = 10051,
    DefenceReduce = 1006,
    DefenceReduceBase = 10060,
    DefenceReduceAdd = 10061,
    AiRange = 1007,
    Energy = 1008,
    Coin = 1016,
    CoinLossRate = 1018,
    CoinLossMin = 1019,
    CoolDown = 1022,
    CoolDownBase = 10220,
    CoolDownAdd = 10221,
    CoinLevelID = 1023,
    AttackSpeed = 1024,
    MaxHP = HPLmt,
}

/// <summary>
/// 事件类型, in the order of EEventTypeWrap (EventSys offsets Lua events by ECount).
/// </summary>
public enum EEventType
{
    EApplicationQuit,
    EGamePause,
    EAwakeFromPauseStart,
    EGameFocus,
    EChannelConnect,
    EChannelDisconnect,
    EReconnect,
    ELoginSuccess,
    ELoginFailure,
    ELogout,
    EPaySuccess,
    EPayFailure,
    EFrameShowView,
    EMainHeroInited,
    OnUnitDieBeforeDataReset,
    OnUnitDie,
    OnUnitAdd,
    OnUnitRemove,
    OnItemAdd,
    OnItemRemove,
    OnUnitHitItem,
    OnUnitRevive,
    OnBattleEnd,
    OnMainHeroUpdate,
    OnUnitExitBattle,
    OnUnitHurt,
    OnUnitRecovery,
    OnUnitVisible,
    OnRankUpdate,
    OnSpecialItemAdd,
    OnSpecialItemRemove,
    OnMainHeroJoinBattleArea,
    OnMainHeroLeaveBattleArea,
    OnMainHeroJoinReviveArea,
    OnMainHeroLeaveReviveArea,
    OnUnitJoinBattleArea,
    OnUnitLeaveBattleArea,
    OnUnitTeamChange,
    OnUnitTeamCreate,
    OnUnitTeamRemove,
    OnUnitTeamCaptainDie,
    OnUnitLevelIDChange,
    OnSkillInputCast,
    OnFlyBackObjEnd,
    OnBlueOccupyChange,
    ECount,
}
