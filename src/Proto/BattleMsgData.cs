/*
 * Wire contracts for the battle, decoded by runtime Type through ProtobufHelper.FromBytes into the
 * object that RecvData.objData carries. Only the tag numbers identify a field on the wire; the
 * Name strings in the attributes just label the schema, so renaming a C# property leaves the bytes
 * unchanged but changing a tag number does not. Positions travel as CSPoint, of which SVector3
 * writes and reads only x and z, giving back y as 0. Two messages have no fields at all, so their
 * bodies are empty and the opcode alone is the message.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Proto
{
    // Battle, auth and heartbeat messages. Each class is named <GameOpcode member>Data, which is how
    // NetSys.AddMsg and NetChannel.LoadMessageEvent find it. The field numbers are shared with
    // stubs/GameServer, which compiles this file too. Scalars are always written, so no message that
    // has fields ever goes out with an empty body.

    [ProtoContract(Name="AuthCheck")]
    public enum AuthCheck
    {
        /// <summary>
        /// EAR_SUCCESS is 0, the same value as an int that was never set; S2C_AuthCheckResultData
        /// carries its result as a plain int, not as this enum.
        /// </summary>
        [ProtoEnum(Name="EAR_SUCCESS", Value=0)]
        EAR_SUCCESS = 0,
        [ProtoEnum(Name="EAR_FAILED", Value=1)]
        EAR_FAILED = 1,
    }

    /// <summary>
    /// Tags 1, 3 and 4 are scalars and tag 2 is the path; the point order in lstPath is kept as
    /// sent.
    /// </summary>
    [Serializable]
    [ProtoContract(Name="Msg_UnitMoveData")]
    public class Msg_UnitMoveData
    {
        /// <summary>
        /// For unsigned ids TwosComplement is the plain varint, so an id below 128 takes one byte
        /// and an id of 300 takes two.
        /// </summary>
        [ProtoMember(1, IsRequired=true, Name="unitId", DataFormat=DataFormat.TwosComplement)]
        public uint unitId { get; set; }
        /// <summary>
        /// Not packed, so each point goes out as its own tagged sub-message and an empty list
        /// writes nothing; as the property has no setter, protobuf-net appends decoded points to
        /// the list the initializer created.
        /// </summary>
        [ProtoMember(2, Name="lstPath")]
        public List<CSPoint> lstPath { get; } = new List<CSPoint>();
        [ProtoMember(3, IsRequired=true, Name="changeForward")]
        public bool changeForward { get; set; }
        /// <summary>
        /// An int with TwosComplement is sign-extended, so a negative moveType costs ten bytes on
        /// the wire while 0 to 127 cost one.
        /// </summary>
        [ProtoMember(4, IsRequired=true, Name="moveType", DataFormat=DataFormat.TwosComplement)]
        public int moveType { get; set; }
    }

    [Serializable]
    [ProtoContract(Name="Msg_UnitStopMoveData")]
    public class Msg_UnitStopMoveData
    {
        [ProtoMember(1, IsRequired=true, Name="unitId", DataFormat=DataFormat.TwosComplement)]
        public uint unitId { get; set; }
    }

    [Serializable]
    [ProtoContract(Name="Msg_CreateEntityData")]
    public class Msg_CreateEntityData
    {
        [ProtoMember(1, IsRequired=true, Name="userId", DataFormat=DataFormat.TwosComplement)]
        public ulong userId { get; set; }
        [ProtoMember(2, IsRequired=true, Name="name")]
        public string name { get; set; }
        [ProtoMember(3, IsRequired=true, Name="heroid", DataFormat=DataFormat.TwosComplement)]
        public uint heroid { get; set; }
        [ProtoMember(4, IsRequired=true, Name="apperid", DataFormat=DataFormat.TwosComplement)]
        public uint apperid { get; set; }
        [ProtoMember(5, IsRequired=true, Name="campType", DataFormat=DataFormat.TwosComplement)]
        public int campType { get; set; }
        [ProtoMember(6, IsRequired=true, Name="is_robot")]
        public bool is_robot { get; set; }
    }

    [Serializable]
    [ProtoContract(Name="Msg_UnitForwardData")]
    public class Msg_UnitForwardData
    {
        [ProtoMember(1, IsRequired=true, Name="unitId", DataFormat=DataFormat.TwosComplement)]
        public uint unitId { get; set; }
        /// <summary>
        /// An optional sub-message: a null forward is not written and arrives as null, so check it
        /// before passing it to new SVector3(CSPoint), which reads its fields.
        /// </summary>
        [ProtoMember(2, IsRequired=false, Name="forward")]
        public CSPoint forward { get; set; }
        [ProtoMember(3, IsRequired=true, Name="immediately")]
        public bool immediately { get; set; }
    }

    [Serializable]
    [ProtoContract(Name="Msg_UnitMoveForwardData")]
    public class Msg_UnitMoveForwardData
    {
        [ProtoMember(1, IsRequired=true, Name="unitId", DataFormat=DataFormat.TwosComplement)]
        public uint unitId { get; set; }
        [ProtoMember(2, IsRequired=false, Name="forward")]
        public CSPoint forward { get; set; }
    }

    [Serializable]
    [ProtoContract(Name="Msg_CreateUnitData")]
    public class Msg_CreateUnitData
    {
        [ProtoMember(1, IsRequired=true, Name="playerId", DataFormat=DataFormat.TwosComplement)]
        public ulong playerId { get; set; }
        [ProtoMember(2, IsRequired=true, Name="unitType", DataFormat=DataFormat.TwosComplement)]
        public int unitType { get; set; }
        [ProtoMember(3, IsRequired=true, Name="resId", DataFormat=DataFormat.TwosComplement)]
        public int resId { get; set; }
        /// <summary>
        /// Optional like forward: absent on the wire means null after decoding.
        /// </summary>
        [ProtoMember(4, IsRequired=false, Name="bornPosition")]
        public CSPoint bornPosition { get; set; }
    }

    [Serializable]
    [ProtoContract(Name="Msg_UnitCastSpellData")]
    public class Msg_UnitCastSpellData
    {
        [ProtoMember(1, IsRequired=true, Name="unitId", DataFormat=DataFormat.TwosComplement)]
        public uint unitId { get; set; }
        [ProtoMember(2, IsRequired=true, Name="skillId", DataFormat=DataFormat.TwosComplement)]
        public int skillId { get; set; }
        [ProtoMember(3, IsRequired=true, Name="targetId", DataFormat=DataFormat.TwosComplement)]
        public uint targetId { get; set; }
        /// <summary>
        /// targetPos and targetDir are independent optional fields, so a cast may carry either,
        /// both or neither, each arriving null when absent.
        /// </summary>
        [ProtoMember(4, IsRequired=false, Name="targetPos")]
        public CSPoint targetPos { get; set; }
        [ProtoMember(5, IsRequired=false, Name="targetDir")]
        public CSPoint targetDir { get; set; }
    }

    [Serializable]
    [ProtoContract(Name="Msg_UnitBreakSkillData")]
    public class Msg_UnitBreakSkillData
    {
        [ProtoMember(1, IsRequired=true, Name="unitId", DataFormat=DataFormat.TwosComplement)]
        public uint unitId { get; set; }
        [ProtoMember(2, IsRequired=true, Name="skillId", DataFormat=DataFormat.TwosComplement)]
        public int skillId { get; set; }
    }

    [Serializable]
    [ProtoContract(Name="Msg_UnitChangeWeaponLenData")]
    public class Msg_UnitChangeWeaponLenData
    {
        [ProtoMember(1, IsRequired=true, Name="unitId", DataFormat=DataFormat.TwosComplement)]
        public uint unitId { get; set; }
        [ProtoMember(2, IsRequired=true, Name="percent", DataFormat=DataFormat.TwosComplement)]
        public int percent { get; set; }
    }

    [Serializable]
    [ProtoContract(Name="Msg_UnitStopMoveForwardData")]
    public class Msg_UnitStopMoveForwardData
    {
        [ProtoMember(1, IsRequired=true, Name="unitId", DataFormat=DataFormat.TwosComplement)]
        public uint unitId { get; set; }
    }

    [Serializable]
    [ProtoContract(Name="Msg_UpdateUnitData")]
    public class Msg_UpdateUnitData
    {
        [ProtoMember(1, IsRequired=true, Name="playerId", DataFormat=DataFormat.TwosComplement)]
        public ulong playerId { get; set; }
        /// <summary>
        /// The tags differ from Msg_CreateUnitData: oldUnitId takes tag 2, so unitType, resId and
        /// bornPosition sit one tag higher (resId is 3 there and 4 here), and neither class can
        /// decode the other's body.
        /// </summary>
        [ProtoMember(2, IsRequired=true, Name="oldUnitId", DataFormat=DataFormat.TwosComplement)]
        public uint oldUnitId { get; set; }
        [ProtoMember(3, IsRequired=true, Name="unitType", DataFormat=DataFormat.TwosComplement)]
        public int unitType { get; set; }
        [ProtoMember(4, IsRequired=true, Name="resId", DataFormat=DataFormat.TwosComplement)]
        public int resId { get; set; }
        [ProtoMember(5, IsRequired=false, Name="bornPosition")]
        public CSPoint bornPosition { get; set; }
    }

    [Serializable]
    [ProtoContract(Name="Msg_ReceiveInputCastData")]
    public class Msg_ReceiveInputCastData
    {
        [ProtoMember(1, IsRequired=true, Name="unitId", DataFormat=DataFormat.TwosComplement)]
        public uint unitId { get; set; }
        [ProtoMember(2, IsRequired=true, Name="skillId", DataFormat=DataFormat.TwosComplement)]
        public int skillId { get; set; }
        [ProtoMember(3, IsRequired=true, Name="castType", DataFormat=DataFormat.TwosComplement)]
        public int castType { get; set; }
    }

    [Serializable]
    [ProtoContract(Name="Msg_UnitReviveData")]
    public class Msg_UnitReviveData
    {
        /// <summary>
        /// Same single ulong at tag 1 as Msg_ExitBattleData, so for the same userId both bodies are
        /// byte-identical and only the opcode tells them apart.
        /// </summary>
        [ProtoMember(1, IsRequired=true, Name="userId", DataFormat=DataFormat.TwosComplement)]
        public ulong userId { get; set; }
    }

    [Serializable]
    [ProtoContract(Name="Msg_ExitBattleData")]
    public class Msg_ExitBattleData
    {
        [ProtoMember(1, IsRequired=true, Name="userId", DataFormat=DataFormat.TwosComplement)]
        public ulong userId { get; set; }
    }

    [Serializable]
    [ProtoContract(Name="Msg_UnitCastSpellGuideData")]
    public class Msg_UnitCastSpellGuideData
    {
        /// <summary>
        /// Tags 1 to 4 match Msg_UnitCastSpellData, which adds targetDir at tag 5; protobuf-net
        /// skips tags it does not know, so a cast body read as this class just loses targetDir.
        /// </summary>
        [ProtoMember(1, IsRequired=true, Name="unitId", DataFormat=DataFormat.TwosComplement)]
        public uint unitId { get; set; }
        [ProtoMember(2, IsRequired=true, Name="skillId", DataFormat=DataFormat.TwosComplement)]
        public int skillId { get; set; }
        [ProtoMember(3, IsRequired=true, Name="targetId", DataFormat=DataFormat.TwosComplement)]
        public uint targetId { get; set; }
        [ProtoMember(4, IsRequired=false, Name="targetPos")]
        public CSPoint targetPos { get; set; }
    }

    [Serializable]
    [ProtoContract(Name="Msg_UnitStopCastSpellGuideData")]
    public class Msg_UnitStopCastSpellGuideData
    {
        [ProtoMember(1, IsRequired=true, Name="unitId", DataFormat=DataFormat.TwosComplement)]
        public uint unitId { get; set; }
    }

    /// <summary>
    /// Same tags and types as Msg_UnitCastSpellData; only the opcode separates the two.
    /// </summary>
    [Serializable]
    [ProtoContract(Name="Msg_UnitDoubleHitCastSpellData")]
    public class Msg_UnitDoubleHitCastSpellData
    {
        [ProtoMember(1, IsRequired=true, Name="unitId", DataFormat=DataFormat.TwosComplement)]
        public uint unitId { get; set; }
        [ProtoMember(2, IsRequired=true, Name="skillId", DataFormat=DataFormat.TwosComplement)]
        public int skillId { get; set; }
        [ProtoMember(3, IsRequired=true, Name="targetId", DataFormat=DataFormat.TwosComplement)]
        public uint targetId { get; set; }
        [ProtoMember(4, IsRequired=false, Name="targetPos")]
        public CSPoint targetPos { get; set; }
        [ProtoMember(5, IsRequired=false, Name="targetDir")]
        public CSPoint targetDir { get; set; }
    }

    [Serializable]
    [ProtoContract(Name="S2C_AppointAIRunerData")]
    public class S2C_AppointAIRunerData
    {
        [ProtoMember(1, IsRequired=true, Name="actid", DataFormat=DataFormat.TwosComplement)]
        public ulong actid { get; set; }
    }

    [Serializable]
    [ProtoContract(Name="C2S_BattleCheckMD5Data")]
    public class C2S_BattleCheckMD5Data
    {
        /// <summary>
        /// Two separate unpacked repeated fields: each keeps its own order, but nothing in the wire
        /// format ties their lengths together.
        /// </summary>
        [ProtoMember(1, Name="indexList")]
        public List<uint> indexList { get; } = new List<uint>();
        [ProtoMember(2, Name="md5List")]
        public List<string> md5List { get; } = new List<string>();
    }

    [Serializable]
    [ProtoContract(Name="S2C_MD5CheckFaildData")]
    public class S2C_MD5CheckFaildData
    {
        [ProtoMember(1, IsRequired=true, Name="errorIndex", DataFormat=DataFormat.TwosComplement)]
        public uint errorIndex { get; set; }
        [ProtoMember(2, IsRequired=true, Name="name_1")]
        public string name_1 { get; set; }
        [ProtoMember(3, IsRequired=true, Name="name_2")]
        public string name_2 { get; set; }
    }

    [Serializable]
    [ProtoContract(Name="C2S_BattleOverData")]
    public class C2S_BattleOverData
    {
        /// <summary>
        /// With no entries the list writes nothing and the whole body is empty.
        /// </summary>
        [ProtoMember(1, Name="player_info_list")]
        public List<PlayerGameOverInfo> player_info_list { get; } = new List<PlayerGameOverInfo>();
    }

    /// <summary>
    /// Encodes to zero bytes, and ProtobufHelper.FromBytes turns an empty body back into a new
    /// instance; unlike Msg_ExitBattleData it carries no userId.
    /// </summary>
    [Serializable]
    [ProtoContract(Name="C2S_ExitBattleData")]
    public class C2S_ExitBattleData
    {
    }

    [Serializable]
    [ProtoContract(Name="C2S_TeamBattleOverData")]
    public class C2S_TeamBattleOverData
    {
        [ProtoMember(1, IsRequired=true, Name="blue_camp_occupy", DataFormat=DataFormat.TwosComplement)]
        public uint blue_camp_occupy { get; set; }
        [ProtoMember(2, IsRequired=true, Name="red_camp_occupy", DataFormat=DataFormat.TwosComplement)]
        public uint red_camp_occupy { get; set; }
        [ProtoMember(3, Name="player_info_list")]
        public List<TeamGameOverInfo> player_info_list { get; } = new List<TeamGameOverInfo>();
    }

    [Serializable]
    [ProtoContract(Name="C2S_AuthCheckData")]
    public class C2S_AuthCheckData
    {
        [ProtoMember(1, IsRequired=true, Name="actID", DataFormat=DataFormat.TwosComplement)]
        public ulong actID { get; set; }
        [ProtoMember(2, IsRequired=true, Name="authCode", DataFormat=DataFormat.TwosComplement)]
        public uint authCode { get; set; }
    }

    [Serializable]
    [ProtoContract(Name="S2C_AuthCheckResultData")]
    public class S2C_AuthCheckResultData
    {
        /// <summary>
        /// Both AuthCheck values, 0 and 1, encode as a single varint byte.
        /// </summary>
        [ProtoMember(1, IsRequired=true, Name="result", DataFormat=DataFormat.TwosComplement)]
        public int result { get; set; }
    }

    /// <summary>
    /// Empty like C2S_ExitBattleData: sending it writes no body bytes.
    /// </summary>
    [Serializable]
    [ProtoContract(Name="Msg_BatterHeartBeatData")]
    public class Msg_BatterHeartBeatData
    {
    }
}
