/*
 * Defines the protobuf-net contracts for messages passed between server processes: friend removal,
 * error counts, user-cache queries, login routing, world registration, recharge, battleground
 * exits, entity entry and ranking. Each class is a plain data holder whose properties map to
 * numbered protobuf fields through ProtoMember attributes; there is no logic beyond get/set and
 * the extension hook. Callers fill an instance, hand it to the ProtoBuf serializer, and the
 * receiving process deserializes into a fresh instance of the same class. Each instance owns its
 * own extension storage, so unknown fields read from a newer sender stay with that object. No
 * state is shared between classes or instances.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;
namespace Proto
{
    /// <summary>
    /// Carries two account ids. Both fields are required, so both are always written. For actid_1 =
    /// 5 and actid_2 = 300 the wire bytes are 08 05 10 AC 02: key 0x08 is tag 1 as a varint, key
    /// 0x10 is tag 2, and 300 becomes the two varint bytes AC 02.
    /// </summary>
    [ProtoContract(Name = "S2S_FriendDeleteData")]
    [global::System.Serializable]
    public class S2S_FriendDeleteData : IExtensible
    {
        /// <summary>
        /// Backing field; the tag number in the attribute below, not the field name, identifies it
        /// on the wire, so renaming is safe but changing the tag breaks older peers.
        /// </summary>
        private ulong _actid_1;
        /// <summary>
        /// IsRequired = true makes protobuf-net write this field even when it is 0, giving the two
        /// bytes 08 00 instead of omitting it.
        /// </summary>
        [ ProtoMember(1, IsRequired = true, Name = "actid_1", DataFormat = DataFormat.TwosComplement)]
        public ulong actid_1
        {
            get { return _actid_1; }
            set { _actid_1 = value; }
        }

        private ulong _actid_2;
        [ ProtoMember(2, IsRequired = true, Name = "actid_2", DataFormat = DataFormat.TwosComplement)]
        public ulong actid_2
        {
            get { return _actid_2; }
            set { _actid_2 = value; }
        }

        /// <summary>
        /// Holds fields read from the wire whose tags this class does not declare, so a message
        /// re-serialized after passing through this process keeps them. It stays null until
        /// protobuf-net asks for it with createIfMissing set.
        /// </summary>
        private IExtension extensionObject;

        /// <summary>
        /// Passes the field by ref so Extensible.GetExtensionObject can create the store lazily and
        /// assign it back into this instance; with createIfMissing false it returns whatever is
        /// stored, possibly null.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }


    /// <summary>
    /// Pairs an account id with a count. The count is a uint, so it is never negative; both fields
    /// are required and always written.
    /// </summary>
    [ProtoContract(Name = "S2S_OperatErrorNumNoticeData")]
    [global::System.Serializable]
    public class S2S_OperatErrorNumNoticeData : IExtensible
    {
        private ulong _actid;
        [ ProtoMember(1, IsRequired = true, Name = "actid", DataFormat = DataFormat.TwosComplement)]
        public ulong actid
        {
            get { return _actid; }
            set { _actid = value; }
        }

        /// <summary>
        /// Written as a varint under key 0x10; values below 128 take one byte, and 128 takes two
        /// (80 01).
        /// </summary>
        private uint _errornum;
        [ ProtoMember(2, IsRequired = true, Name = "errornum", DataFormat = DataFormat.TwosComplement)]
        public uint errornum
        {
            get { return _errornum; }
            set { _errornum = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }


    /// <summary>
    /// Requests cached data for the ids in user_id_list on behalf of actid, with an optional
    /// user_name.
    /// </summary>
    [ProtoContract(Name = "S2S_CacheQueryData")]
    [global::System.Serializable]
    public class S2S_CacheQueryData : IExtensible
    {
        private ulong _actid;
        [ ProtoMember(1, IsRequired = true, Name = "actid", DataFormat = DataFormat.TwosComplement)]
        public ulong actid
        {
            get { return _actid; }
            set { _actid = value; }
        }

        /// <summary>
        /// Readonly and exposed without a setter, so protobuf-net adds decoded items into this
        /// existing list instead of replacing it. Deserializing into an instance that already holds
        /// ids appends to them. The field is not packed: ids 1 and 2 go out as 10 01 10 02, each
        /// with its own key. An empty list writes nothing.
        /// </summary>
        private readonly List<ulong> _user_id_list = new List<ulong>();
        [ ProtoMember(2, Name = "user_id_list", DataFormat = DataFormat.TwosComplement)]
        public List<ulong> user_id_list
        {
            get { return _user_id_list; }
        }


        /// <summary>
        /// Optional; protobuf-net skips writing it when it equals the declared DefaultValue, and a
        /// reader that finds no tag 3 keeps the initializer value. When written, it uses key 0x1A,
        /// which is tag 3 with wire type 2, followed by a length and the UTF-8 bytes.
        /// </summary>
        private string _user_name = "";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string user_name
        {
            get { return _user_name; }
            set { _user_name = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }


    /// <summary>
    /// Reply carrying a list of cache entries for actid.
    /// </summary>
    [ProtoContract(Name = "S2S_CacheQueryCallBackData")]
    [global::System.Serializable]
    public class S2S_CacheQueryCallBackData : IExtensible
    {
        private ulong _actid;
        [ ProtoMember(1, IsRequired = true, Name = "actid", DataFormat = DataFormat.TwosComplement)]
        public ulong actid
        {
            get { return _actid; }
            set { _actid = value; }
        }

        /// <summary>
        /// Each UserCache is encoded as its own length-delimited sub-message under key 0x12, one
        /// per element, in list order. Like other getter-only lists, decoding appends to whatever
        /// the list already holds.
        /// </summary>
        private readonly List<UserCache> _cacheList = new List<UserCache>();
        [ ProtoMember(2, Name = "cacheList", DataFormat = DataFormat.Default)]
        public List<UserCache> cacheList
        {
            get { return _cacheList; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }


    /// <summary>
    /// Carries a list of uint ids for one account; an empty list leaves only the actid field on the
    /// wire.
    /// </summary>
    [ProtoContract(Name = "S2S_CacheUpdateNewFightListData")]
    [global::System.Serializable]
    public class S2S_CacheUpdateNewFightListData : IExtensible
    {
        private ulong _actid;
        [ ProtoMember(1, IsRequired = true, Name = "actid", DataFormat = DataFormat.TwosComplement)]
        public ulong actid
        {
            get { return _actid; }
            set { _actid = value; }
        }

        /// <summary>
        /// Repeated, unpacked uint field: ids 3 and 700 become 10 03 10 BC 05, since 700 is the
        /// varint BC 05.
        /// </summary>
        private readonly List<uint> _fightListItemID = new List<uint>();
        [ ProtoMember(2, Name = "fightListItemID", DataFormat = DataFormat.TwosComplement)]
        public List<uint> fightListItemID
        {
            get { return _fightListItemID; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }


    /// <summary>
    /// Login routing request. It shares authCode and clientNetID with
    /// S2S_RouteUserLoginCallBackData, but the tags differ (2 and 3 here, 4 and 5 there). Code
    /// copying values between the two must go by property, not tag.
    /// </summary>
    [ProtoContract(Name = "S2S_RouteUserLoginData")]
    [global::System.Serializable]
    public class S2S_RouteUserLoginData : IExtensible
    {
        private ulong _actid;
        [ ProtoMember(1, IsRequired = true, Name = "actid", DataFormat = DataFormat.TwosComplement)]
        public ulong actid
        {
            get { return _actid; }
            set { _actid = value; }
        }

        /// <summary>
        /// Required uint; an authCode of 0 is still written as 10 00.
        /// </summary>
        private uint _authCode;
        [ ProtoMember(2, IsRequired = true, Name = "authCode", DataFormat = DataFormat.TwosComplement)]
        public uint authCode
        {
            get { return _authCode; }
            set { _authCode = value; }
        }

        private uint _clientNetID;
        [ ProtoMember(3, IsRequired = true, Name = "clientNetID", DataFormat = DataFormat.TwosComplement)]
        public uint clientNetID
        {
            get { return _clientNetID; }
            set { _clientNetID = value; }
        }

        /// <summary>
        /// Optional uint with default 0. A value of 0 is not written, so a receiver cannot tell an
        /// explicit 0 from a sender that never set it.
        /// </summary>
        private uint _sdk_type = default(uint);
        [ ProtoMember(4, IsRequired = false, Name = "sdk_type", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint sdk_type
        {
            get { return _sdk_type; }
            set { _sdk_type = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }


    /// <summary>
    /// Reply to a login routing request, carrying the address to connect to along with the echoed
    /// authCode and clientNetID.
    /// </summary>
    [ProtoContract(Name = "S2S_RouteUserLoginCallBackData")]
    [global::System.Serializable]
    public class S2S_RouteUserLoginCallBackData : IExtensible
    {
        private ulong _actID;
        [ ProtoMember(1, IsRequired = true, Name = "actID", DataFormat = DataFormat.TwosComplement)]
        public ulong actID
        {
            get { return _actID; }
            set { _actID = value; }
        }

        /// <summary>
        /// Required string. It has no initializer, so a new instance holds null until a caller sets
        /// it.
        /// </summary>
        private string _serverIP;
        [ ProtoMember(2, IsRequired = true, Name = "serverIP", DataFormat = DataFormat.Default)]
        public string serverIP
        {
            get { return _serverIP; }
            set { _serverIP = value; }
        }

        /// <summary>
        /// Signed int encoded as a varint. A port of 8080 becomes 90 3F. A negative value would be
        /// sign-extended to 64 bits and take ten bytes.
        /// </summary>
        private int _port;
        [ ProtoMember(3, IsRequired = true, Name = "port", DataFormat = DataFormat.TwosComplement)]
        public int port
        {
            get { return _port; }
            set { _port = value; }
        }

        private uint _authCode;
        [ ProtoMember(4, IsRequired = true, Name = "authCode", DataFormat = DataFormat.TwosComplement)]
        public uint authCode
        {
            get { return _authCode; }
            set { _authCode = value; }
        }

        private uint _clientNetID;
        [ ProtoMember(5, IsRequired = true, Name = "clientNetID", DataFormat = DataFormat.TwosComplement)]
        public uint clientNetID
        {
            get { return _clientNetID; }
            set { _clientNetID = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }


    /// <summary>
    /// Tells a world process about a login: actid, authCode and an optional sdk_type.
    /// </summary>
    [ProtoContract(Name = "S2S_RouteNoticeWorldUserLoginData")]
    [global::System.Serializable]
    public class S2S_RouteNoticeWorldUserLoginData : IExtensible
    {
        private ulong _actid;
        [ ProtoMember(1, IsRequired = true, Name = "actid", DataFormat = DataFormat.TwosComplement)]
        public ulong actid
        {
            get { return _actid; }
            set { _actid = value; }
        }

        private uint _authCode;
        [ ProtoMember(2, IsRequired = true, Name = "authCode", DataFormat = DataFormat.TwosComplement)]
        public uint authCode
        {
            get { return _authCode; }
            set { _authCode = value; }
        }

        /// <summary>
        /// Declared int here but uint in S2S_RouteUserLoginData. Values of 0 and up encode to
        /// identical varint bytes in both, so a value copied from one to the other keeps its wire
        /// form. The default of 0 is omitted when serializing.
        /// </summary>
        private int _sdk_type = default(int);
        [ ProtoMember(3, IsRequired = false, Name = "sdk_type", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int sdk_type
        {
            get { return _sdk_type; }
            set { _sdk_type = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }


    /// <summary>
    /// Only field is a required actid, so the smallest encoding is the two bytes 08 00 when actid
    /// is 0.
    /// </summary>
    [ProtoContract(Name = "S2S_RouteUserFreeData")]
    [global::System.Serializable]
    public class S2S_RouteUserFreeData : IExtensible
    {
        private ulong _actid;
        [ ProtoMember(1, IsRequired = true, Name = "actid", DataFormat = DataFormat.TwosComplement)]
        public ulong actid
        {
            get { return _actid; }
            set { _actid = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }


    /// <summary>
    /// Carries one required count; a count of 0 is still sent as 08 00.
    /// </summary>
    [ProtoContract(Name = "S2S_RouteSyncWorldData")]
    [global::System.Serializable]
    public class S2S_RouteSyncWorldData : IExtensible
    {
        private uint _userCount;
        [ ProtoMember(1, IsRequired = true, Name = "userCount", DataFormat = DataFormat.TwosComplement)]
        public uint userCount
        {
            get { return _userCount; }
            set { _userCount = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }


    /// <summary>
    /// Registers a world process with its host and port. worldPort is a uint here, unlike the int
    /// port in the login callback, so a value outside the signed range cannot be copied between
    /// them without a cast.
    /// </summary>
    [ProtoContract(Name = "S2S_RouteReisterWorldInfoData")]
    [global::System.Serializable]
    public class S2S_RouteReisterWorldInfoData : IExtensible
    {
        private uint _worldProcID;
        [ ProtoMember(1, IsRequired = true, Name = "worldProcID", DataFormat = DataFormat.TwosComplement)]
        public uint worldProcID
        {
            get { return _worldProcID; }
            set { _worldProcID = value; }
        }

        /// <summary>
        /// Required string with no initializer; it stays null on a new instance until assigned.
        /// </summary>
        private string _worldHost;
        [ ProtoMember(2, IsRequired = true, Name = "worldHost", DataFormat = DataFormat.Default)]
        public string worldHost
        {
            get { return _worldHost; }
            set { _worldHost = value; }
        }

        private uint _worldPort;
        [ ProtoMember(3, IsRequired = true, Name = "worldPort", DataFormat = DataFormat.TwosComplement)]
        public uint worldPort
        {
            get { return _worldPort; }
            set { _worldPort = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }


    /// <summary>
    /// Links an account id to the uint in world_proc; both are required and always written.
    /// </summary>
    [ProtoContract(Name = "S2S_FriendMgrUserLoginOnNoticeData")]
    [global::System.Serializable]
    public class S2S_FriendMgrUserLoginOnNoticeData : IExtensible
    {
        private ulong _actid;
        [ ProtoMember(1, IsRequired = true, Name = "actid", DataFormat = DataFormat.TwosComplement)]
        public ulong actid
        {
            get { return _actid; }
            set { _actid = value; }
        }

        private uint _world_proc;
        [ ProtoMember(2, IsRequired = true, Name = "world_proc", DataFormat = DataFormat.TwosComplement)]
        public uint world_proc
        {
            get { return _world_proc; }
            set { _world_proc = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }


    /// <summary>
    /// Recharge request. fee_total is a uint and sdk_type an int, both required. client_ip is the
    /// only optional member.
    /// </summary>
    [ProtoContract(Name = "S2S_RechargeReqData")]
    [global::System.Serializable]
    public class S2S_RechargeReqData : IExtensible
    {
        private ulong _actid;
        [ ProtoMember(1, IsRequired = true, Name = "actid", DataFormat = DataFormat.TwosComplement)]
        public ulong actid
        {
            get { return _actid; }
            set { _actid = value; }
        }

        /// <summary>
        /// Unsigned, so the contract cannot carry a negative total. 1000 encodes as E8 07 after key
        /// 0x10.
        /// </summary>
        private uint _fee_total;
        [ ProtoMember(2, IsRequired = true, Name = "fee_total", DataFormat = DataFormat.TwosComplement)]
        public uint fee_total
        {
            get { return _fee_total; }
            set { _fee_total = value; }
        }

        /// <summary>
        /// Required string with no initializer; it stays null unless the caller sets it.
        /// </summary>
        private string _nick_name;
        [ ProtoMember(3, IsRequired = true, Name = "nick_name", DataFormat = DataFormat.Default)]
        public string nick_name
        {
            get { return _nick_name; }
            set { _nick_name = value; }
        }

        private int _sdk_type;
        [ ProtoMember(4, IsRequired = true, Name = "sdk_type", DataFormat = DataFormat.TwosComplement)]
        public int sdk_type
        {
            get { return _sdk_type; }
            set { _sdk_type = value; }
        }

        /// <summary>
        /// Optional string with a declared default. Left unset, it is skipped on the wire and the
        /// receiver's instance keeps its own initializer value.
        /// </summary>
        private string _client_ip = "";
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = "client_ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string client_ip
        {
            get { return _client_ip; }
            set { _client_ip = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }


    /// <summary>
    /// Returns a string result for actid; both fields are required.
    /// </summary>
    [ProtoContract(Name = "S2S_RechargeResultData")]
    [global::System.Serializable]
    public class S2S_RechargeResultData : IExtensible
    {
        private ulong _actid;
        [ ProtoMember(1, IsRequired = true, Name = "actid", DataFormat = DataFormat.TwosComplement)]
        public ulong actid
        {
            get { return _actid; }
            set { _actid = value; }
        }

        private string _result;
        [ ProtoMember(2, IsRequired = true, Name = "result", DataFormat = DataFormat.Default)]
        public string result
        {
            get { return _result; }
            set { _result = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }


    /// <summary>
    /// Carries a user_id and an unsigned money value; both are always written.
    /// </summary>
    [ProtoContract(Name = "S2S_RechargeSuccessData")]
    [global::System.Serializable]
    public class S2S_RechargeSuccessData : IExtensible
    {
        private ulong _user_id;
        [ ProtoMember(1, IsRequired = true, Name = "user_id", DataFormat = DataFormat.TwosComplement)]
        public ulong user_id
        {
            get { return _user_id; }
            set { _user_id = value; }
        }

        private uint _money;
        [ ProtoMember(2, IsRequired = true, Name = "money", DataFormat = DataFormat.TwosComplement)]
        public uint money
        {
            get { return _money; }
            set { _money = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }


    /// <summary>
    /// Four required fields describe a player leaving a battleground. Every field is written even
    /// when 0, so 08 00 10 00 18 00 20 00 is the encoding of a default instance.
    /// </summary>
    [ProtoContract(Name = "S2S_PlayerExitBattleGroundData")]
    [global::System.Serializable]
    public class S2S_PlayerExitBattleGroundData : IExtensible
    {
        private ulong _user_id;
        [ ProtoMember(1, IsRequired = true, Name = "user_id", DataFormat = DataFormat.TwosComplement)]
        public ulong user_id
        {
            get { return _user_id; }
            set { _user_id = value; }
        }

        private uint _scene_mgr_index;
        [ ProtoMember(2, IsRequired = true, Name = "scene_mgr_index", DataFormat = DataFormat.TwosComplement)]
        public uint scene_mgr_index
        {
            get { return _scene_mgr_index; }
            set { _scene_mgr_index = value; }
        }

        private uint _scene_id;
        [ ProtoMember(3, IsRequired = true, Name = "scene_id", DataFormat = DataFormat.TwosComplement)]
        public uint scene_id
        {
            get { return _scene_id; }
            set { _scene_id = value; }
        }

        private uint _match_type;
        [ ProtoMember(4, IsRequired = true, Name = "match_type", DataFormat = DataFormat.TwosComplement)]
        public uint match_type
        {
            get { return _match_type; }
            set { _match_type = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }


    /// <summary>
    /// Single required user_id, written as key 0x08 and a varint of up to ten bytes.
    /// </summary>
    [ProtoContract(Name = "S2S_PlayerRefuseBackToBattleGroundData")]
    [global::System.Serializable]
    public class S2S_PlayerRefuseBackToBattleGroundData : IExtensible
    {
        private ulong _user_id;
        [ ProtoMember(1, IsRequired = true, Name = "user_id", DataFormat = DataFormat.TwosComplement)]
        public ulong user_id
        {
            get { return _user_id; }
            set { _user_id = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }


    /// <summary>
    /// Enters an entity into scene_id, with two optional byte payloads.
    /// </summary>
    [ProtoContract(Name = "S2S_EntityEnterGameData")]
    [global::System.Serializable]
    public class S2S_EntityEnterGameData : IExtensible
    {
        private uint _scene_id;
        [ ProtoMember(1, IsRequired = true, Name = "scene_id", DataFormat = DataFormat.TwosComplement)]
        public uint scene_id
        {
            get { return _scene_id; }
            set { _scene_id = value; }
        }

        /// <summary>
        /// Opaque bytes written as a length-delimited field under key 0x12. A null array is not
        /// written, so a receiver sees null when the sender left it unset. Both payloads may be
        /// absent at once, leaving only scene_id on the wire.
        /// </summary>
        private byte[] _player_data = default(byte[]);
        [ ProtoMember(2, IsRequired = false, Name = "player_data", DataFormat = DataFormat.Default)]
        [DefaultValue((string)null)]
        public byte[] player_data
        {
            get { return _player_data; }
            set { _player_data = value; }
        }

        /// <summary>
        /// Same handling as player_data but under tag 3, key 0x1A. An unset robot_data stays null
        /// on the receiving side.
        /// </summary>
        private byte[] _robot_data = default(byte[]);
        [ ProtoMember(3, IsRequired = false, Name = "robot_data", DataFormat = DataFormat.Default)]
        [DefaultValue((string)null)]
        public byte[] robot_data
        {
            get { return _robot_data; }
            set { _robot_data = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }


    /// <summary>
    /// Wraps a single required byte array. The contract imposes no structure on the bytes; the
    /// receiver interprets them.
    /// </summary>
    [ProtoContract(Name = "S2S_RankProtocolData")]
    [global::System.Serializable]
    public class S2S_RankProtocolData : IExtensible
    {
        /// <summary>
        /// Written as key 0x0A, the byte length as a varint, then the raw bytes. A 200-byte array
        /// is prefixed by C8 01.
        /// </summary>
        private byte[] _data;
        [ ProtoMember(1, IsRequired = true, Name = "data", DataFormat = DataFormat.Default)]
        public byte[] data
        {
            get { return _data; }
            set { _data = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }


    /// <summary>
    /// Asks for rank information for one user_id and one rank_type; both are required.
    /// </summary>
    [ProtoContract(Name = "S2S_RankQueryUserInfoData")]
    [global::System.Serializable]
    public class S2S_RankQueryUserInfoData : IExtensible
    {
        private ulong _user_id;
        [ ProtoMember(1, IsRequired = true, Name = "user_id", DataFormat = DataFormat.TwosComplement)]
        public ulong user_id
        {
            get { return _user_id; }
            set { _user_id = value; }
        }

        private uint _rank_type;
        [ ProtoMember(2, IsRequired = true, Name = "rank_type", DataFormat = DataFormat.TwosComplement)]
        public uint rank_type
        {
            get { return _rank_type; }
            set { _rank_type = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }


    /// <summary>
    /// Reply for a rank query, carrying a nested RankData and a world_procid.
    /// </summary>
    [ProtoContract(Name = "S2S_RankQueryCallBackData")]
    [global::System.Serializable]
    public class S2S_RankQueryCallBackData : IExtensible
    {
        private uint _rank_type;
        [ ProtoMember(1, IsRequired = true, Name = "rank_type", DataFormat = DataFormat.TwosComplement)]
        public uint rank_type
        {
            get { return _rank_type; }
            set { _rank_type = value; }
        }

        /// <summary>
        /// Nested RankData serialized as a length-delimited sub-message under key 0x12. Its own
        /// contract governs its contents.
        /// </summary>
        private RankData _rank_data;
        [ ProtoMember(2, IsRequired = true, Name = "rank_data", DataFormat = DataFormat.Default)]
        public RankData rank_data
        {
            get { return _rank_data; }
            set { _rank_data = value; }
        }

        private uint _world_procid;
        [ ProtoMember(3, IsRequired = true, Name = "world_procid", DataFormat = DataFormat.TwosComplement)]
        public uint world_procid
        {
            get { return _world_procid; }
            set { _world_procid = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }


    /// <summary>
    /// Single required ulong. Values of 2^63 and above need the full ten varint bytes.
    /// </summary>
    [ProtoContract(Name = "S2S_RankNewPlayerInfoData")]
    [global::System.Serializable]
    public class S2S_RankNewPlayerInfoData : IExtensible
    {
        private ulong _ptr;
        [ ProtoMember(1, IsRequired = true, Name = "ptr", DataFormat = DataFormat.TwosComplement)]
        public ulong ptr
        {
            get { return _ptr; }
            set { _ptr = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }


    /// <summary>
    /// Updates one user's value for a rank_type; value is optional.
    /// </summary>
    [ProtoContract(Name = "S2S_RankPlayerUpdateInfoData")]
    [global::System.Serializable]
    public class S2S_RankPlayerUpdateInfoData : IExtensible
    {
        private ulong _user_id;
        [ ProtoMember(1, IsRequired = true, Name = "user_id", DataFormat = DataFormat.TwosComplement)]
        public ulong user_id
        {
            get { return _user_id; }
            set { _user_id = value; }
        }

        private uint _rank_type;
        [ ProtoMember(2, IsRequired = true, Name = "rank_type", DataFormat = DataFormat.TwosComplement)]
        public uint rank_type
        {
            get { return _rank_type; }
            set { _rank_type = value; }
        }

        /// <summary>
        /// Optional with default 0, so a value of 0 is omitted and arrives as 0 through the
        /// initializer. Any nonzero value is written as a varint under key 0x18.
        /// </summary>
        private uint _value = default(uint);
        [ ProtoMember(3, IsRequired = false, Name = "value", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint value
        {
            get { return _value; }
            set { _value = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }


    /// <summary>
    /// Carries one required count.
    /// </summary>
    [ProtoContract(Name = "S2S_RankTopSyncCompleteData")]
    [global::System.Serializable]
    public class S2S_RankTopSyncCompleteData : IExtensible
    {
        private uint _top_count;
        [ ProtoMember(1, IsRequired = true, Name = "top_count", DataFormat = DataFormat.TwosComplement)]
        public uint top_count
        {
            get { return _top_count; }
            set { _top_count = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }


    /// <summary>
    /// Carries a rank_type, a required byte payload and an optional proc_id.
    /// </summary>
    [ProtoContract(Name = "S2S_RankTopListData")]
    [global::System.Serializable]
    public class S2S_RankTopListData : IExtensible
    {
        private uint _rank_type;
        [ ProtoMember(1, IsRequired = true, Name = "rank_type", DataFormat = DataFormat.TwosComplement)]
        public uint rank_type
        {
            get { return _rank_type; }
            set { _rank_type = value; }
        }

        /// <summary>
        /// Required bytes under key 0x12; the contract gives them no structure.
        /// </summary>
        private byte[] _data;
        [ ProtoMember(2, IsRequired = true, Name = "data", DataFormat = DataFormat.Default)]
        public byte[] data
        {
            get { return _data; }
            set { _data = value; }
        }

        /// <summary>
        /// Optional; a proc_id of 0 is not written. A receiver reading 0 cannot tell whether the
        /// sender set it.
        /// </summary>
        private uint _proc_id = default(uint);
        [ ProtoMember(3, IsRequired = false, Name = "proc_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint proc_id
        {
            get { return _proc_id; }
            set { _proc_id = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }

}
