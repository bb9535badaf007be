/*
 * Declares protobuf-net contracts: plain classes that protobuf-net turns into protocol buffer
 * bytes and builds back from them. Each class only holds data, as private backing fields behind
 * public properties. Each property's ProtoMember attribute sets its field number, whether it is
 * required, and its wire format. Types refer to each other only through nested contracts (Mail,
 * Friend, BatterCreatePlayerInfo) and lists. A caller fills the properties and passes the object
 * to protobuf-net, which on reading creates an instance, sets properties and appends to get-only
 * lists. Every class implements IExtensible, so fields whose numbers are not declared here are
 * kept on read and written back out.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;

namespace Proto
{
    /// <summary>
    /// The largest contract here mixes required fields, which are always written, with optional
    /// ones that are skipped when they equal their DefaultValue. The wire carries only field
    /// numbers and never the Name strings, so renaming a property or its Name does not change the
    /// encoded bytes, but renumbering does.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2S_UserBaseInfoData")]
    public class S2S_UserBaseInfoData : global::ProtoBuf.IExtensible
    {
        
        /// <summary>
        /// TwosComplement on an unsigned type is a plain varint: an actid of 300 encodes as tag
        /// 0x08 followed by 0xAC 0x02, and an actid near 2^64 takes 10 bytes after the tag.
        /// </summary>
        private ulong _actid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"actid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong actid
        {
            get { return _actid; }
            set { _actid = value; }
        }
        /// <summary>
        /// Because it is required, a level of 0 is still written: one tag byte 0x10 and one value
        /// byte 0x00.
        /// </summary>
        private uint _level;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint level
        {
            get { return _level; }
            set { _level = value; }
        }
        private uint _loginTimes;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"loginTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint loginTimes
        {
            get { return _loginTimes; }
            set { _loginTimes = value; }
        }
        /// <summary>
        /// lastLoginTime and registerTime are bare uint varints; the contract gives them no unit or
        /// epoch, so the code on both ends has to agree on one.
        /// </summary>
        private uint _lastLoginTime;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"lastLoginTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint lastLoginTime
        {
            get { return _lastLoginTime; }
            set { _lastLoginTime = value; }
        }
        private uint _registerTime;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"registerTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint registerTime
        {
            get { return _registerTime; }
            set { _registerTime = value; }
        }
        /// <summary>
        /// The three bag sizes and unlock_card_count take any uint; nothing here checks a range or
        /// compares them with each other.
        /// </summary>
        private uint _normal_bag_size;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"normal_bag_size", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint normal_bag_size
        {
            get { return _normal_bag_size; }
            set { _normal_bag_size = value; }
        }
        private uint _card_bag_size;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"card_bag_size", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint card_bag_size
        {
            get { return _card_bag_size; }
            set { _card_bag_size = value; }
        }
        private uint _hero_bag_size;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"hero_bag_size", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint hero_bag_size
        {
            get { return _hero_bag_size; }
            set { _hero_bag_size = value; }
        }
        private uint _unlock_card_count;
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"unlock_card_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint unlock_card_count
        {
            get { return _unlock_card_count; }
            set { _unlock_card_count = value; }
        }
        /// <summary>
        /// The initializer matches DefaultValue(""), so a new instance and a decoded message
        /// without field 10 both give string.Empty. An empty nickname is not written at all.
        /// </summary>
        private string _nickName = string.Empty;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"nickName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string nickName
        {
            get { return _nickName; }
            set { _nickName = value; }
        }
        /// <summary>
        /// The optional uint fields 11 to 17 default to 0 and a 0 is skipped on write, so a reader
        /// cannot tell an explicit 0 from an absent field: both read back as 0.
        /// </summary>
        private uint _silver;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"silver", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint silver
        {
            get { return _silver; }
            set { _silver = value; }
        }
        private uint _gold;
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint gold
        {
            get { return _gold; }
            set { _gold = value; }
        }
        private uint _online_second;
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"online_second", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint online_second
        {
            get { return _online_second; }
            set { _online_second = value; }
        }
        private uint _watch_advert_times;
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"watch_advert_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint watch_advert_times
        {
            get { return _watch_advert_times; }
            set { _watch_advert_times = value; }
        }
        /// <summary>
        /// Field numbers 16 and above need a two-byte tag. Field 15 as a varint is 15&lt;&lt;3 =
        /// 120, which fits in one byte, but field 16 is 128 and encodes as 0x80 0x01.
        /// </summary>
        private uint _next_fetch_reward_time;
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"next_fetch_reward_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint next_fetch_reward_time
        {
            get { return _next_fetch_reward_time; }
            set { _next_fetch_reward_time = value; }
        }
        private uint _temp_fetch_reward_times;
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"temp_fetch_reward_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint temp_fetch_reward_times
        {
            get { return _temp_fetch_reward_times; }
            set { _temp_fetch_reward_times = value; }
        }
        private uint _login_out_time;
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"login_out_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint login_out_time
        {
            get { return _login_out_time; }
            set { _login_out_time = value; }
        }
        /// <summary>
        /// A required field comes after the optional block. The required flag depends on the
        /// attribute, not on where the field sits in the number order, so a zero count is still
        /// written here.
        /// </summary>
        private uint _sign_reward_fetch_count;
        [global::ProtoBuf.ProtoMember(18, IsRequired = true, Name=@"sign_reward_fetch_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint sign_reward_fetch_count
        {
            get { return _sign_reward_fetch_count; }
            set { _sign_reward_fetch_count = value; }
        }
        /// <summary>
        /// A bool is a varint of 0 or 1. Field 19 makes a tag of 19&lt;&lt;3 = 152, encoded as 0x98
        /// 0x01, so a required false costs three bytes.
        /// </summary>
        private bool _sign_reward_fetch_today;
        [global::ProtoBuf.ProtoMember(19, IsRequired = true, Name=@"sign_reward_fetch_today", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool sign_reward_fetch_today
        {
            get { return _sign_reward_fetch_today; }
            set { _sign_reward_fetch_today = value; }
        }
        /// <summary>
        /// A byte array is length-delimited: the tag (20&lt;&lt;3)|2 = 162 encodes as 0xA2 0x01,
        /// then a length varint, then the raw bytes. DefaultValue(null) leaves the property null
        /// when field 20 is absent, and a null array is not written.
        /// </summary>
        private byte[] _recent_player_list;
        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"recent_player_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public byte[] recent_player_list
        {
            get { return _recent_player_list; }
            set { _recent_player_list = value; }
        }
        private uint _name_modify_times;
        [global::ProtoBuf.ProtoMember(21, IsRequired = true, Name=@"name_modify_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint name_modify_times
        {
            get { return _name_modify_times; }
            set { _name_modify_times = value; }
        }
        /// <summary>
        /// Stays null until protobuf-net has unknown fields to hold. The shared Extensible helper
        /// creates it only when createIfMissing is true. The interface is implemented explicitly,
        /// so it is not part of the class's public members.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Carries a match_type, a createFlag, a list of player entries, and three index or id values.
    /// Field 3 is the only non-required member.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2S_BatterCreateCallBackData")]
    public class S2S_BatterCreateCallBackData : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The list is created eagerly and is readonly, so players is never null. Having no setter,
        /// protobuf-net adds decoded entries to this same list, which means decoding into an
        /// instance that already holds players appends to them rather than replacing them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<BatterCreatePlayerInfo> _players = new global::System.Collections.Generic.List<BatterCreatePlayerInfo>();
        /// <summary>
        /// A signed int in TwosComplement is sign-extended on the wire: 5 takes one byte, but -1
        /// takes ten bytes because it is widened to 64 bits first.
        /// </summary>
        private int _match_type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"match_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int match_type
        {
            get { return _match_type; }
            set { _match_type = value; }
        }
        private bool _createFlag;
        /// <summary>
        /// The required bool is written even when false, so a reader always receives an explicit
        /// createFlag value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"createFlag", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool createFlag
        {
            get { return _createFlag; }
            set { _createFlag = value; }
        }
        /// <summary>
        /// Each player is written as its own field 3 entry, length-delimited, in list order. An
        /// empty list writes nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"players", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<BatterCreatePlayerInfo> players
        {
            get { return _players; }
        }
        /// <summary>
        /// BatterServerIndex, scene_mgr_index and scene_id are required uints, so values of 0 are
        /// still sent.
        /// </summary>
        private uint _BatterServerIndex;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"BatterServerIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint BatterServerIndex
        {
            get { return _BatterServerIndex; }
            set { _BatterServerIndex = value; }
        }
        private uint _scene_mgr_index;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"scene_mgr_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint scene_mgr_index
        {
            get { return _scene_mgr_index; }
            set { _scene_mgr_index = value; }
        }
        private uint _scene_id;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"scene_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint scene_id
        {
            get { return _scene_id; }
            set { _scene_id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Holds the same scene_mgr_index and scene_id pair as the previous class, but numbered 1 and 2
    /// instead of 5 and 6. A shared property name does not mean a shared field number from one
    /// message to another.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2S_BattleSceneCloseEnterData")]
    public class S2S_BattleSceneCloseEnterData : global::ProtoBuf.IExtensible
    {
        private uint _scene_mgr_index;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"scene_mgr_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint scene_mgr_index
        {
            get { return _scene_mgr_index; }
            set { _scene_mgr_index = value; }
        }
        private uint _scene_id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"scene_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint scene_id
        {
            get { return _scene_id; }
            set { _scene_id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Holds a signed match_id at field 1, followed by the same scene index pair at fields 2 and 3.
    /// A negative match_id takes ten bytes, as with match_type above.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2S_FirstPlayerEnterGameData")]
    public class S2S_FirstPlayerEnterGameData : global::ProtoBuf.IExtensible
    {
        private int _match_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"match_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int match_id
        {
            get { return _match_id; }
            set { _match_id = value; }
        }
        private uint _scene_mgr_index;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"scene_mgr_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint scene_mgr_index
        {
            get { return _scene_mgr_index; }
            set { _scene_mgr_index = value; }
        }
        private uint _scene_id;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"scene_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint scene_id
        {
            get { return _scene_id; }
            set { _scene_id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Holds only a required actid. Since 0 is still written, the encoded message is never empty:
    /// its smallest form is the two bytes 0x08 0x00.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2S_QueryGameStateData")]
    public class S2S_QueryGameStateData : global::ProtoBuf.IExtensible
    {
        private ulong _actid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"actid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong actid
        {
            get { return _actid; }
            set { _actid = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Only actid and result are required. The host, the ports and the two codes are optional, so a
    /// reply that sets only those two encodes just fields 1 and 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2S_QueryGameStateResultData")]
    public class S2S_QueryGameStateResultData : global::ProtoBuf.IExtensible
    {
        private ulong _actid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"actid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong actid
        {
            get { return _actid; }
            set { _actid = value; }
        }
        private bool _result;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool result
        {
            get { return _result; }
            set { _result = value; }
        }
        /// <summary>
        /// Defaults to string.Empty to match DefaultValue(""). An empty host is not written, and an
        /// absent one reads back as empty, never null.
        /// </summary>
        private string _batterHost = string.Empty;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"batterHost", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string batterHost
        {
            get { return _batterHost; }
            set { _batterHost = value; }
        }
        /// <summary>
        /// Ports are stored as uint with no bound. A value above 65535 is encoded and decoded
        /// without complaint, so any range check must happen where the value is used.
        /// </summary>
        private uint _battleTcpPort;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"battleTcpPort", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint battleTcpPort
        {
            get { return _battleTcpPort; }
            set { _battleTcpPort = value; }
        }
        private uint _battleUdpPort;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"battleUdpPort", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint battleUdpPort
        {
            get { return _battleUdpPort; }
            set { _battleUdpPort = value; }
        }
        /// <summary>
        /// authCode and conv are optional with a default of 0, so a 0 is not sent and a missing
        /// field decodes as 0. The two cases cannot be told apart.
        /// </summary>
        private uint _authCode;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"authCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint authCode
        {
            get { return _authCode; }
            set { _authCode = value; }
        }
        private uint _conv;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"conv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint conv
        {
            get { return _conv; }
            set { _conv = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// errornum is a required uint and is sent even when 0. The contract itself attaches no meaning
    /// to any of its values.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2S_MatchReqResultData")]
    public class S2S_MatchReqResultData : global::ProtoBuf.IExtensible
    {
        private ulong _actid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"actid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong actid
        {
            get { return _actid; }
            set { _actid = value; }
        }
        private uint _errornum;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"errornum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint errornum
        {
            get { return _errornum; }
            set { _errornum = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Has the same layout as several other classes here: one required ulong actid at field 1.
    /// Identical layouts produce identical bytes, so which message a payload holds has to be known
    /// from outside the bytes.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2S_PersonMailQueryData")]
    public class S2S_PersonMailQueryData : global::ProtoBuf.IExtensible
    {
        private ulong _actid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"actid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong actid
        {
            get { return _actid; }
            set { _actid = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Its only member is a repeated field, so an instance with an empty mailList serializes to
    /// zero bytes.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2S_MailListInfoData")]
    public class S2S_MailListInfoData : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Readonly and created eagerly, like players, so decoding appends Mail entries to the
        /// existing list.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Mail> _mailList = new global::System.Collections.Generic.List<Mail>();
        [global::ProtoBuf.ProtoMember(1, Name=@"mailList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Mail> mailList
        {
            get { return _mailList; }
        }
  
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A list of ulong ids with no IsPacked flag. Each id is written as its own tag byte 0x08
    /// followed by its varint, so three small ids take six bytes.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2S_DeleteMailListData")]
    public class S2S_DeleteMailListData : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// List&lt;ulong&gt; allows duplicates and keeps their order. The same id twice is sent
        /// twice.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ulong> _mailid = new global::System.Collections.Generic.List<ulong>();
        [global::ProtoBuf.ProtoMember(1, Name=@"mailid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<ulong> mailid
        {
            get { return _mailid; }
        }
    
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    /// <summary>
    /// The same single-actid layout as S2S_PersonMailQueryData.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2S_MailQueryData")]
    public class S2S_MailQueryData : global::ProtoBuf.IExtensible
    {
        private ulong _actid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"actid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong actid
        {
            get { return _actid; }
            set { _actid = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Again the single-actid layout, with the field number and wire format of the mail query
    /// classes.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2S_MailQueryCompleteData")]
    public class S2S_MailQueryCompleteData : global::ProtoBuf.IExtensible
    {
        private ulong _actid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"actid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong actid
        {
            get { return _actid; }
            set { _actid = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Combines a required actid at field 1 with a repeated Friend entry at field 2. An empty
    /// friend list writes only the actid.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2S_FriendListData")]
    public class S2S_FriendListData : global::ProtoBuf.IExtensible
    {
        private ulong _actid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"actid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong actid
        {
            get { return _actid; }
            set { _actid = value; }
        }

        /// <summary>
        /// A get-only, eagerly created list: decoding adds Friend entries in wire order to whatever
        /// the list already holds.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Friend> _friendList = new global::System.Collections.Generic.List<Friend>();
        [global::ProtoBuf.ProtoMember(2, Name=@"friendList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Friend> friendList
        {
            get { return _friendList; }
        }
    
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Pairs an actid with a single Friend. The Friend is a required nested message, written
    /// length-delimited under field 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2S_FriendSysnData")]
    public class S2S_FriendSysnData : global::ProtoBuf.IExtensible
    {
        private ulong _actid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"actid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong actid
        {
            get { return _actid; }
            set { _actid = value; }
        }
        /// <summary>
        /// Has no initializer, so _friend is null on a new instance until a Friend is assigned or
        /// decoded.
        /// </summary>
        private Friend _friend;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"friend", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Friend friend
        {
            get { return _friend; }
            set { _friend = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Carries two required account ids. Only the field numbers 1 and 2 separate actid_1 from
    /// actid_2, so swapping them in code swaps their meaning on the wire.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2S_FriendAgreeData")]
    public class S2S_FriendAgreeData : global::ProtoBuf.IExtensible
    {
        private ulong _actid_1;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"actid_1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong actid_1
        {
            get { return _actid_1; }
            set { _actid_1 = value; }
        }
        private ulong _actid_2;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"actid_2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong actid_2
        {
            get { return _actid_2; }
            set { _actid_2 = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// The same single-actid layout again, with field 1 as a required ulong.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2S_FriendListQueryData")]
    public class S2S_FriendListQueryData : global::ProtoBuf.IExtensible
    {
        private ulong _actid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"actid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong actid
        {
            get { return _actid; }
            set { _actid = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// A single required actid, with the same bytes as the query classes that share this layout.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2S_UserLoginEventData")]
    public class S2S_UserLoginEventData : global::ProtoBuf.IExtensible
    {
        private ulong _actid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"actid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong actid
        {
            get { return _actid; }
            set { _actid = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Matches the login event class field for field. Only the contract type, not the payload,
    /// tells the two apart.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2S_UserLogoutEventData")]
    public class S2S_UserLogoutEventData : global::ProtoBuf.IExtensible
    {
        private ulong _actid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"actid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong actid
        {
            get { return _actid; }
            set { _actid = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
 
    /// <summary>
    /// Two required ulongs, invite at field 1 and invited at field 2. The notice, agree and refused
    /// classes have the same two-ulong layout and give identical bytes for the same values.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2S_FriendReqData")]
    public class S2S_FriendReqData : global::ProtoBuf.IExtensible
    {
        private ulong _invite;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"invite", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong invite
        {
            get { return _invite; }
            set { _invite = value; }
        }
        private ulong _invited;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"invited", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong invited
        {
            get { return _invited; }
            set { _invited = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
   
    /// <summary>
    /// The same fields and numbers as S2S_FriendReqData, so an encoded request can be read as this
    /// type without any conversion.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2S_FriendReqNoticeData")]
    public class S2S_FriendReqNoticeData : global::ProtoBuf.IExtensible
    {
        private ulong _invite;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"invite", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong invite
        {
            get { return _invite; }
            set { _invite = value; }
        }
        private ulong _invited;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"invited", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong invited
        {
            get { return _invited; }
            set { _invited = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
   
    /// <summary>
    /// The same layout as S2S_FriendAgreeData: two required ulongs named actid_1 and actid_2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2S_FriendRefusedData")]
    public class S2S_FriendRefusedData : global::ProtoBuf.IExtensible
    {
        private ulong _actid_1;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"actid_1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong actid_1
        {
            get { return _actid_1; }
            set { _actid_1 = value; }
        }
        private ulong _actid_2;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"actid_2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong actid_2
        {
            get { return _actid_2; }
            set { _actid_2 = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
   
    /// <summary>
    /// Pairs a required actid with an unpacked repeated list of ulong ids at field 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S2S_FriendReqListData")]
    public class S2S_FriendReqListData : global::ProtoBuf.IExtensible
    {
        private ulong _actid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"actid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong actid
        {
            get { return _actid; }
            set { _actid = value; }
        }
        /// <summary>
        /// As with mailid, each id is written with its own tag. Duplicates and order are kept, and
        /// decoding into a reused instance appends to the list.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ulong> _reqList = new global::System.Collections.Generic.List<ulong>();
        [global::ProtoBuf.ProtoMember(2, Name=@"reqList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<ulong> reqList
        {
            get { return _reqList; }
        }
  
        /// <summary>
        /// Each instance keeps its own unknown-field store, so fields kept on one decoded object
        /// are written back only when that same object is serialized again.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
   
}
