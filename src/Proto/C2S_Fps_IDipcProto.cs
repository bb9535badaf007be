/*
 * Declares protobuf-net message contracts for battle results, rankings, shop entries, team and
 * match membership, and process registration and disconnect notices. Each class is a plain holder:
 * private fields sit behind get/set properties, and their ProtoMember attributes fix the wire tag,
 * name and encoding. The tag numbers, not the property names, decide compatibility with the peer
 * that reads or writes the bytes. Every class also implements IExtensible, so fields from a peer
 * that this code does not declare are kept in an extension object and written back out on
 * re-serialization. No class holds logic or validation: callers fill the properties before
 * serializing and read them after deserializing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Meta;

namespace Proto
{
	/// <summary>
	/// All five members carry IsRequired=true, so protobuf-net writes each one even when it equals
	/// its type's default. For example, a hero_id of 0 still costs the tag byte 0x10 plus the value
	/// byte 0x00 on the wire.
	/// </summary>
	[Serializable]
	[ProtoContract(Name="BattlePlayerInfo")]
	public class BattlePlayerInfo : IExtensible
	{
		/// <summary>
		/// Written as a plain varint with seven payload bits per byte, so ids up to 127 take one
		/// byte and the full 64-bit range takes up to ten.
		/// </summary>
		private ulong _user_id;
		private uint _hero_id;
		private uint _appearance_id;
		private string _name;
		/// <summary>
		/// Signed, but encoded with TwosComplement rather than ZigZag, so a negative value such as
		/// -1 is sign-extended to 64 bits and occupies ten varint bytes, while 0 to 127 take one.
		/// </summary>
		private int _exit_frame_index;
		/// <summary>
		/// Starts null and is only allocated inside GetExtensionObject when createIfMissing is
		/// true, which protobuf-net asks for when it meets a tag this class does not declare.
		/// </summary>
		private IExtension extensionObject;
		
		/// <summary>
		/// The public parameterless constructor lets protobuf-net create an empty instance before
		/// it assigns the decoded fields one by one.
		/// </summary>
		public BattlePlayerInfo()
		{
		}
		
		[ProtoMember(1, IsRequired=true, Name="user_id", DataFormat=DataFormat.TwosComplement)]
		public ulong user_id
		{
			get
			{
				return this._user_id;
			}
			set
			{
				this._user_id = value;
			}
		}
		
		[ProtoMember(2, IsRequired=true, Name="hero_id", DataFormat=DataFormat.TwosComplement)]
		public uint hero_id
		{
			get
			{
				return this._hero_id;
			}
			set
			{
				this._hero_id = value;
			}
		}
		
		[ProtoMember(3, IsRequired=true, Name="appearance_id", DataFormat=DataFormat.TwosComplement)]
		public uint appearance_id
		{
			get
			{
				return this._appearance_id;
			}
			set
			{
				this._appearance_id = value;
			}
		}
		
		[ProtoMember(4, IsRequired=true, Name="name", DataFormat=DataFormat.Default)]
		public string name
		{
			get
			{
				return this._name;
			}
			set
			{
				this._name = value;
			}
		}
		
		[ProtoMember(5, IsRequired=true, Name="exit_frame_index", DataFormat=DataFormat.TwosComplement)]
		public int exit_frame_index
		{
			get
			{
				return this._exit_frame_index;
			}
			set
			{
				this._exit_frame_index = value;
			}
		}
		/// <summary>
		/// Explicit interface implementation, reachable only through an IExtensible reference.
		/// Passing the field by ref lets the helper store a newly created extension back into this
		/// instance, so later calls reuse it.
		/// </summary>
		IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
	
	/// <summary>
	/// A user_id followed by ten required uint statistics, each paired with a *_time field on the
	/// next tag. Nothing in the class links a value to its *_time partner or checks their relation.
	/// Tags 1 to 7 and 10 to 11 match TeamGameOverInfo name for name and type for type.
	/// </summary>
	[Serializable]
	[ProtoContract(Name="PlayerGameOverInfo")]
	public class PlayerGameOverInfo : IExtensible
	{
		private ulong _user_id;
		private uint _score;
		private uint _score_time;
		private uint _kill_count;
		private uint _kill_count_time;
		private uint _dead_count;
		private uint _dead_count_time;
		private uint _pick_count;
		private uint _pick_count_time;
		private uint _damage;
		private uint _damage_time;
		private IExtension extensionObject;
		
		public PlayerGameOverInfo()
		{
		}
		
		[ProtoMember(1, IsRequired=true, Name="user_id", DataFormat=DataFormat.TwosComplement)]
		public ulong user_id
		{
			get
			{
				return this._user_id;
			}
			set
			{
				this._user_id = value;
			}
		}
		
		/// <summary>
		/// A uint with TwosComplement is an ordinary varint. For example, a score of 300 is written
		/// as the tag byte 0x10 followed by the two bytes 0xAC 0x02 (low seven bits 0x2C with the
		/// continuation bit set, then 0x02).
		/// </summary>
		[ProtoMember(2, IsRequired=true, Name="score", DataFormat=DataFormat.TwosComplement)]
		public uint score
		{
			get
			{
				return this._score;
			}
			set
			{
				this._score = value;
			}
		}
		
		[ProtoMember(3, IsRequired=true, Name="score_time", DataFormat=DataFormat.TwosComplement)]
		public uint score_time
		{
			get
			{
				return this._score_time;
			}
			set
			{
				this._score_time = value;
			}
		}
		
		[ProtoMember(4, IsRequired=true, Name="kill_count", DataFormat=DataFormat.TwosComplement)]
		public uint kill_count
		{
			get
			{
				return this._kill_count;
			}
			set
			{
				this._kill_count = value;
			}
		}
		
		[ProtoMember(5, IsRequired=true, Name="kill_count_time", DataFormat=DataFormat.TwosComplement)]
		public uint kill_count_time
		{
			get
			{
				return this._kill_count_time;
			}
			set
			{
				this._kill_count_time = value;
			}
		}
		
		[ProtoMember(6, IsRequired=true, Name="dead_count", DataFormat=DataFormat.TwosComplement)]
		public uint dead_count
		{
			get
			{
				return this._dead_count;
			}
			set
			{
				this._dead_count = value;
			}
		}
		
		[ProtoMember(7, IsRequired=true, Name="dead_count_time", DataFormat=DataFormat.TwosComplement)]
		public uint dead_count_time
		{
			get
			{
				return this._dead_count_time;
			}
			set
			{
				this._dead_count_time = value;
			}
		}
		
		/// <summary>
		/// Tags 8 and 9 are the only ones whose meaning differs from TeamGameOverInfo, which uses
		/// them for occupy_time and occupy_time_time.
		/// </summary>
		[ProtoMember(8, IsRequired=true, Name="pick_count", DataFormat=DataFormat.TwosComplement)]
		public uint pick_count
		{
			get
			{
				return this._pick_count;
			}
			set
			{
				this._pick_count = value;
			}
		}
		
		[ProtoMember(9, IsRequired=true, Name="pick_count_time", DataFormat=DataFormat.TwosComplement)]
		public uint pick_count_time
		{
			get
			{
				return this._pick_count_time;
			}
			set
			{
				this._pick_count_time = value;
			}
		}
		
		[ProtoMember(10, IsRequired=true, Name="damage", DataFormat=DataFormat.TwosComplement)]
		public uint damage
		{
			get
			{
				return this._damage;
			}
			set
			{
				this._damage = value;
			}
		}
		
		[ProtoMember(11, IsRequired=true, Name="damage_time", DataFormat=DataFormat.TwosComplement)]
		public uint damage_time
		{
			get
			{
				return this._damage_time;
			}
			set
			{
				this._damage_time = value;
			}
		}
		IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
	
	/// <summary>
	/// Same layout as PlayerGameOverInfo except for tags 8 and 9. Because every tag has the same
	/// number and varint encoding in both types, bytes written as one type parse as the other
	/// without error, with only those two values reinterpreted.
	/// </summary>
	[Serializable]
	[ProtoContract(Name="TeamGameOverInfo")]
	public class TeamGameOverInfo : IExtensible
	{
		private ulong _user_id;
		private uint _score;
		private uint _score_time;
		private uint _kill_count;
		private uint _kill_count_time;
		private uint _dead_count;
		private uint _dead_count_time;
		private uint _occupy_time;
		private uint _occupy_time_time;
		private uint _damage;
		private uint _damage_time;
		private IExtension extensionObject;
		
		public TeamGameOverInfo()
		{
		}
		
		[ProtoMember(1, IsRequired=true, Name="user_id", DataFormat=DataFormat.TwosComplement)]
		public ulong user_id
		{
			get
			{
				return this._user_id;
			}
			set
			{
				this._user_id = value;
			}
		}
		
		[ProtoMember(2, IsRequired=true, Name="score", DataFormat=DataFormat.TwosComplement)]
		public uint score
		{
			get
			{
				return this._score;
			}
			set
			{
				this._score = value;
			}
		}
		
		[ProtoMember(3, IsRequired=true, Name="score_time", DataFormat=DataFormat.TwosComplement)]
		public uint score_time
		{
			get
			{
				return this._score_time;
			}
			set
			{
				this._score_time = value;
			}
		}
		
		[ProtoMember(4, IsRequired=true, Name="kill_count", DataFormat=DataFormat.TwosComplement)]
		public uint kill_count
		{
			get
			{
				return this._kill_count;
			}
			set
			{
				this._kill_count = value;
			}
		}
		
		[ProtoMember(5, IsRequired=true, Name="kill_count_time", DataFormat=DataFormat.TwosComplement)]
		public uint kill_count_time
		{
			get
			{
				return this._kill_count_time;
			}
			set
			{
				this._kill_count_time = value;
			}
		}

		[ProtoMember(6, IsRequired=true, Name="dead_count", DataFormat=DataFormat.TwosComplement)]
		public uint dead_count
		{
			get
			{
				return this._dead_count;
			}
			set
			{
				this._dead_count = value;
			}
		}

		[ProtoMember(7, IsRequired=true, Name="dead_count_time", DataFormat=DataFormat.TwosComplement)]
		public uint dead_count_time
		{
			get
			{
				return this._dead_count_time;
			}
			set
			{
				this._dead_count_time = value;
			}
		}

		[ProtoMember(8, IsRequired=true, Name="occupy_time", DataFormat=DataFormat.TwosComplement)]
		public uint occupy_time
		{
			get
			{
				return this._occupy_time;
			}
			set
			{
				this._occupy_time = value;
			}
		}
		
		[ProtoMember(9, IsRequired=true, Name="occupy_time_time", DataFormat=DataFormat.TwosComplement)]
		public uint occupy_time_time
		{
			get
			{
				return this._occupy_time_time;
			}
			set
			{
				this._occupy_time_time = value;
			}
		}
		
		[ProtoMember(10, IsRequired=true, Name="damage", DataFormat=DataFormat.TwosComplement)]
		public uint damage
		{
			get
			{
				return this._damage;
			}
			set
			{
				this._damage = value;
			}
		}
		
		[ProtoMember(11, IsRequired=true, Name="damage_time", DataFormat=DataFormat.TwosComplement)]
		public uint damage_time
		{
			get
			{
				return this._damage_time;
			}
			set
			{
				this._damage_time = value;
			}
		}
		IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
	
	/// <summary>
	/// Three required varints. No range is enforced on ranking or value_1, so 0 is as valid on the
	/// wire as any other number, and both ends must agree on what it means.
	/// </summary>
	[Serializable]
	[ProtoContract(Name="RankData")]
	public class RankData : IExtensible
	{
		private ulong _user_id;
		private uint _ranking;
		private uint _value_1;
		private IExtension extensionObject;
		
		public RankData()
		{
		}
		
		[ProtoMember(1, IsRequired=true, Name="user_id", DataFormat=DataFormat.TwosComplement)]
		public ulong user_id
		{
			get
			{
				return this._user_id;
			}
			set
			{
				this._user_id = value;
			}
		}
		
		[ProtoMember(2, IsRequired=true, Name="ranking", DataFormat=DataFormat.TwosComplement)]
		public uint ranking
		{
			get
			{
				return this._ranking;
			}
			set
			{
				this._ranking = value;
			}
		}
		
		[ProtoMember(3, IsRequired=true, Name="value_1", DataFormat=DataFormat.TwosComplement)]
		public uint value_1
		{
			get
			{
				return this._value_1;
			}
			set
			{
				this._value_1 = value;
			}
		}
		IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Six required uint fields describing one entry. Nothing in this class relates cost_money to
	/// discount_percent or computes a price. discount_percent is a bare uint, so values outside 0
	/// to 100 are accepted and serialized unchanged.
	/// </summary>
	[Serializable]
	[ProtoContract(Name="SecertShopItem")]
	public class SecertShopItem : IExtensible
	{
		private uint _item_id;
		private uint _item_count;
		private uint _money_type;
		private uint _cost_money;
		private uint _discount_percent;
		private uint _goods_type;
		private IExtension extensionObject;
		
		public SecertShopItem()
		{
		}
		
		[ProtoMember(1, IsRequired=true, Name="item_id", DataFormat=DataFormat.TwosComplement)]
		public uint item_id
		{
			get
			{
				return this._item_id;
			}
			set
			{
				this._item_id = value;
			}
		}
		
		[ProtoMember(2, IsRequired=true, Name="item_count", DataFormat=DataFormat.TwosComplement)]
		public uint item_count
		{
			get
			{
				return this._item_count;
			}
			set
			{
				this._item_count = value;
			}
		}
		
		[ProtoMember(3, IsRequired=true, Name="money_type", DataFormat=DataFormat.TwosComplement)]
		public uint money_type
		{
			get
			{
				return this._money_type;
			}
			set
			{
				this._money_type = value;
			}
		}
		
		[ProtoMember(4, IsRequired=true, Name="cost_money", DataFormat=DataFormat.TwosComplement)]
		public uint cost_money
		{
			get
			{
				return this._cost_money;
			}
			set
			{
				this._cost_money = value;
			}
		}
		
		[ProtoMember(5, IsRequired=true, Name="discount_percent", DataFormat=DataFormat.TwosComplement)]
		public uint discount_percent
		{
			get
			{
				return this._discount_percent;
			}
			set
			{
				this._discount_percent = value;
			}
		}
		
		[ProtoMember(6, IsRequired=true, Name="goods_type", DataFormat=DataFormat.TwosComplement)]
		public uint goods_type
		{
			get
			{
				return this._goods_type;
			}
			set
			{
				this._goods_type = value;
			}
		}
		IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
	
	/// <summary>
	/// Pairs a user_id with the uint statu. The values statu may take are not defined here, so
	/// sender and receiver must agree on them.
	/// </summary>
	[Serializable]
	[ProtoContract(Name="TeamMemberInfo")]
	public class TeamMemberInfo : IExtensible
	{
		private ulong _user_id;
		private uint _statu;
		private IExtension extensionObject;
		
		public TeamMemberInfo()
		{
		}
		
		[ProtoMember(1, IsRequired=true, Name="user_id", DataFormat=DataFormat.TwosComplement)]
		public ulong user_id
		{
			get
			{
				return this._user_id;
			}
			set
			{
				this._user_id = value;
			}
		}
		
		[ProtoMember(2, IsRequired=true, Name="statu", DataFormat=DataFormat.TwosComplement)]
		public uint statu
		{
			get
			{
				return this._statu;
			}
			set
			{
				this._statu = value;
			}
		}
		IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
	
	/// <summary>
	/// Both members are required, so every record carries a world_procid on the wire, including
	/// when it is 0.
	/// </summary>
	[Serializable]
	[ProtoContract(Name="TeamMembeMatchInfo")]
	public class TeamMembeMatchInfo : IExtensible
	{
		private ulong _user_id;
		private uint _world_procid;
		private IExtension extensionObject;
		
		public TeamMembeMatchInfo()
		{
		}
		
		[ProtoMember(1, IsRequired=true, Name="user_id", DataFormat=DataFormat.TwosComplement)]
		public ulong user_id
		{
			get
			{
				return this._user_id;
			}
			set
			{
				this._user_id = value;
			}
		}
		
		[ProtoMember(2, IsRequired=true, Name="world_procid", DataFormat=DataFormat.TwosComplement)]
		public uint world_procid
		{
			get
			{
				return this._world_procid;
			}
			set
			{
				this._world_procid = value;
			}
		}
		IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
	
	[Serializable]
	[ProtoContract(Name="S2S_UserDisconnectData")]
	public class S2S_UserDisconnectData : IExtensible
	{
		private ulong _actID;
		private uint _reason;
		private IExtension extensionObject;
		
		public S2S_UserDisconnectData()
		{
		}
		
		[ProtoMember(1, IsRequired=true, Name="actID", DataFormat=DataFormat.TwosComplement)]
		public ulong actID
		{
			get
			{
				return this._actID;
			}
			set
			{
				this._actID = value;
			}
		}
		
		/// <summary>
		/// Optional with a default of 0: protobuf-net skips writing reason when it equals 0, and a
		/// reader that finds no tag 2 leaves the field at 0. As a result, "no reason sent" and
		/// "reason 0" cannot be told apart.
		/// </summary>
		[ProtoMember(2, IsRequired=false, Name="reason", DataFormat=DataFormat.TwosComplement)]
		[DefaultValue(0u)]
		public uint reason
		{
			get
			{
				return this._reason;
			}
			set
			{
				this._reason = value;
			}
		}
		IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
	
	/// <summary>
	/// Only pType and key are required. ptrAddr and procID are optional, so a registration may
	/// leave them out and the receiver then sees the field's initial value of 0.
	/// </summary>
	[Serializable]
	[ProtoContract(Name="ProcessRegisterInfo")]
	public class ProcessRegisterInfo : IExtensible
	{
		private int _pType;
		private string _key;
		private ulong _ptrAddr;
		private uint _procID;
		private IExtension extensionObject;
		
		public ProcessRegisterInfo()
		{
		}
		
		/// <summary>
		/// Declared int here but uint in S2S_ProcessDisconnectData. For values from 0 to 2^31-1
		/// both produce identical varint bytes, so the same number round-trips between the two
		/// messages. A negative int would be sign-extended to ten bytes instead.
		/// </summary>
		[ProtoMember(1, IsRequired=true, Name="pType", DataFormat=DataFormat.TwosComplement)]
		public int pType
		{
			get
			{
				return this._pType;
			}
			set
			{
				this._pType = value;
			}
		}
		
		/// <summary>
		/// Strings use DataFormat.Default, a length-prefixed UTF-8 field. For example, a
		/// five-character ASCII key costs the tag byte 0x12, the length byte 0x05 and five data
		/// bytes.
		/// </summary>
		[ProtoMember(2, IsRequired=true, Name="key", DataFormat=DataFormat.Default)]
		public string key
		{
			get
			{
				return this._key;
			}
			set
			{
				this._key = value;
			}
		}
		
		/// <summary>
		/// A 64-bit value sent as a varint, so any value with its top bit set needs all ten bytes.
		/// </summary>
		[ProtoMember(3, IsRequired=false, Name="ptrAddr", DataFormat=DataFormat.TwosComplement)]
		[DefaultValue(0f)]
		public ulong ptrAddr
		{
			get
			{
				return this._ptrAddr;
			}
			set
			{
				this._ptrAddr = value;
			}
		}
		
		[ProtoMember(4, IsRequired=false, Name="procID", DataFormat=DataFormat.TwosComplement)]
		[DefaultValue(0u)]
		public uint procID
		{
			get
			{
				return this._procID;
			}
			set
			{
				this._procID = value;
			}
		}
		IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
	
	[Serializable]
	[ProtoContract(Name="S2S_ProcessDisconnectData")]
	public class S2S_ProcessDisconnectData : IExtensible
	{
		private uint _pType;
		private uint _pID;
		private IExtension extensionObject;
		
		public S2S_ProcessDisconnectData()
		{
		}
		
		[ProtoMember(1, IsRequired=true, Name="pType", DataFormat=DataFormat.TwosComplement)]
		public uint pType
		{
			get
			{
				return this._pType;
			}
			set
			{
				this._pType = value;
			}
		}
		
		/// <summary>
		/// Like reason in S2S_UserDisconnectData, this member is optional with default 0, so a pID
		/// of 0 is not written and reads back the same as an absent one.
		/// </summary>
		[ProtoMember(2, IsRequired=false, Name="pID", DataFormat=DataFormat.TwosComplement)]
		[DefaultValue(0u)]
		public uint pID
		{
			get
			{
				return this._pID;
			}
			set
			{
				this._pID = value;
			}
		}
		IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
	
	/// <summary>
	/// Both actID and authCode are required, so authCode is always present on the wire, 0 included.
	/// </summary>
	[Serializable]
	[ProtoContract(Name="LoginToWorld_NewAuthInfo")]
	public class LoginToWorld_NewAuthInfo : IExtensible
	{
		private ulong _actID;
		private uint _authCode;
		private IExtension extensionObject;
		public LoginToWorld_NewAuthInfo()
		{
		}
		
		[ProtoMember(1, IsRequired=true, Name="actID", DataFormat=DataFormat.TwosComplement)]
		public ulong actID
		{
			get
			{
				return this._actID;
			}
			set
			{
				this._actID = value;
			}
		}
		
		[ProtoMember(2, IsRequired=true, Name="authCode", DataFormat=DataFormat.TwosComplement)]
		public uint authCode
		{
			get
			{
				return this._authCode;
			}
			set
			{
				this._authCode = value;
			}
		}
		IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
	
	/// <summary>
	/// Six required members plus the optional ptrAddr on tag 7. tcpPort and udpPort are uint, so
	/// values above 65535 can be represented and are not rejected by this class.
	/// </summary>
	[Serializable]
	[ProtoContract(Name="BatterServerRegisterInfo")]
	public class BatterServerRegisterInfo : IExtensible
	{
		private uint _procID;
		private string _host;
		private uint _tcpPort;
		private uint _udpPort;
		private uint _sceneCount;
		private string _key;
		private ulong _ptrAddr;
		private IExtension extensionObject;

		public BatterServerRegisterInfo()
		{
		}
		
		[ProtoMember(1, IsRequired=true, Name="procID", DataFormat=DataFormat.TwosComplement)]
		public uint procID
		{
			get
			{
				return this._procID;
			}
			set
			{
				this._procID = value;
			}
		}
		
		[ProtoMember(2, IsRequired=true, Name="host", DataFormat=DataFormat.Default)]
		public string host
		{
			get
			{
				return this._host;
			}
			set
			{
				this._host = value;
			}
		}
		
		[ProtoMember(3, IsRequired=true, Name="tcpPort", DataFormat=DataFormat.TwosComplement)]
		public uint tcpPort
		{
			get
			{
				return this._tcpPort;
			}
			set
			{
				this._tcpPort = value;
			}
		}
		
		[ProtoMember(4, IsRequired=true, Name="udpPort", DataFormat=DataFormat.TwosComplement)]
		public uint udpPort
		{
			get
			{
				return this._udpPort;
			}
			set
			{
				this._udpPort = value;
			}
		}
		
		[ProtoMember(5, IsRequired=true, Name="sceneCount", DataFormat=DataFormat.TwosComplement)]
		public uint sceneCount
		{
			get
			{
				return this._sceneCount;
			}
			set
			{
				this._sceneCount = value;
			}
		}
		
		[ProtoMember(6, IsRequired=true, Name="key", DataFormat=DataFormat.Default)]
		public string key
		{
			get
			{
				return this._key;
			}
			set
			{
				this._key = value;
			}
		}

		[ProtoMember(7, IsRequired=false, Name="ptrAddr", DataFormat=DataFormat.TwosComplement)]
		[DefaultValue(0f)]
		public ulong ptrAddr
		{
			get
			{
				return this._ptrAddr;
			}
			set
			{
				this._ptrAddr = value;
			}
		}
		IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
	
	/// <summary>
	/// Carries procID and sceneCount with the same types as BatterServerRegisterInfo, but
	/// sceneCount sits on tag 2 here and on tag 5 there. The two messages therefore share only tag
	/// 1 on the wire.
	/// </summary>
	[Serializable]
	[ProtoContract(Name="S2S_BatterServerSyncData")]
	public class S2S_BatterServerSyncData : IExtensible
	{
		private uint _procID;
		private uint _sceneCount;
		private IExtension extensionObject;
		
		public S2S_BatterServerSyncData()
		{
		}
		
		[ProtoMember(1, IsRequired=true, Name="procID", DataFormat=DataFormat.TwosComplement)]
		public uint procID
		{
			get
			{
				return this._procID;
			}
			set
			{
				this._procID = value;
			}
		}
		
		[ProtoMember(2, IsRequired=true, Name="sceneCount", DataFormat=DataFormat.TwosComplement)]
		public uint sceneCount
		{
			get
			{
				return this._sceneCount;
			}
			set
			{
				this._sceneCount = value;
			}
		}
		IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
	
	[Serializable]
	[ProtoContract(Name="S2S_JoinMatchData")]
	public class S2S_JoinMatchData : IExtensible
	{
		private ulong _actID;
		private int _match_type;
		private byte[] _user_data;
		private IExtension extensionObject;
		
		public S2S_JoinMatchData()
		{
		}
		
		[ProtoMember(1, IsRequired=true, Name="actID", DataFormat=DataFormat.TwosComplement)]
		public ulong actID
		{
			get
			{
				return this._actID;
			}
			set
			{
				this._actID = value;
			}
		}
		
		[ProtoMember(2, IsRequired=true, Name="match_type", DataFormat=DataFormat.TwosComplement)]
		public int match_type
		{
			get
			{
				return this._match_type;
			}
			set
			{
				this._match_type = value;
			}
		}
		
		/// <summary>
		/// Written as a length-delimited blob that this class does not interpret. Whatever
		/// structure it holds is defined by the code that fills and reads it.
		/// </summary>
		[ProtoMember(3, IsRequired=true, Name="user_data", DataFormat=DataFormat.Default)]
		public byte[] user_data
		{
			get
			{
				return this._user_data;
			}
			set
			{
				this._user_data = value;
			}
		}
		IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
	
	[Serializable]
	[ProtoContract(Name="S2S_MatchUserChangeData")]
	public class S2S_MatchUserChangeData : IExtensible
	{
		private ulong _actID;
		private IExtension extensionObject;
		/// <summary>
		/// Readonly and created with the instance, so userList is never null. protobuf-net fills it
		/// through the getter during deserialization, adding one MatchUserInfo per tag-2 entry in
		/// wire order.
		/// </summary>
		private readonly List<MatchUserInfo> _userList = new List<MatchUserInfo>();
		
		public S2S_MatchUserChangeData()
		{
		}
		
		[ProtoMember(1, IsRequired=true, Name="actID", DataFormat=DataFormat.TwosComplement)]
		public ulong actID
		{
			get
			{
				return this._actID;
			}
			set
			{
				this._actID = value;
			}
		}
		
		/// <summary>
		/// A repeated field with no IsRequired, so an empty list writes nothing at all. With no
		/// setter, callers that want different contents must modify this same list instance.
		/// </summary>
		[ProtoMember(2, Name="userList", DataFormat=DataFormat.Default)]
		public List<MatchUserInfo> userList
		{
			get
			{
				return this._userList;
			}
		}
		IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
	
	/// <summary>
	/// Only actID is sent, so a cancel request is identified by that id alone.
	/// </summary>
	[Serializable]
	[ProtoContract(Name="S2S_CancelMatchRequestData")]
	public class S2S_CancelMatchRequestData : IExtensible
	{
		private ulong _actID;
		private IExtension extensionObject;
		public S2S_CancelMatchRequestData()
		{
		}
		
		[ProtoMember(1, IsRequired=true, Name="actID", DataFormat=DataFormat.TwosComplement)]
		public ulong actID
		{
			get
			{
				return this._actID;
			}
			set
			{
				this._actID = value;
			}
		}
		IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
	
	[Serializable]
	[ProtoContract(Name="S2S_MatchCancelCallBackData")]
	public class S2S_MatchCancelCallBackData : IExtensible
	{
		private ulong _actID;
		private uint _errornum;
		private IExtension extensionObject;
		
		public S2S_MatchCancelCallBackData()
		{
		}
		
		[ProtoMember(1, IsRequired=true, Name="actID", DataFormat=DataFormat.TwosComplement)]
		public ulong actID
		{
			get
			{
				return this._actID;
			}
			set
			{
				this._actID = value;
			}
		}
		
		/// <summary>
		/// Required, so a reply always carries an errornum. The meaning of each value is not
		/// defined in this class.
		/// </summary>
		[ProtoMember(2, IsRequired=true, Name="errornum", DataFormat=DataFormat.TwosComplement)]
		public uint errornum
		{
			get
			{
				return this._errornum;
			}
			set
			{
				this._errornum = value;
			}
		}
		IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
