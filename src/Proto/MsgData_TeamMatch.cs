/*
 * Defines protobuf-net wire contracts for team, matchmaking, hero pick, player, mail and friend
 * messages. None of the classes holds logic beyond storing values. Each property is bound to a
 * numeric tag, and the tag rather than the property name identifies the field in the encoded
 * bytes, so tags must stay fixed while names may change. Small records such as RobotInfo,
 * MatchUserInfo and ItemInfo are nested as repeated entries inside larger messages. Every class
 * implements IExtensible, so fields it does not declare are kept when decoding and written back
 * when encoding.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Proto
{
	/// <summary>
	/// Serializable lets the same type also pass through .NET runtime serialization; the protobuf
	/// encoding does not depend on that attribute.
	/// </summary>
	[ProtoContract(Name = "S2C_TeamInfoData")]
	[global::System.Serializable]
	public class S2C_TeamInfoData : IExtensible
	{
		private uint _match_id;
		/// <summary>
		/// The list is created once and has no setter, so protobuf-net fills it by calling Add on
		/// this same instance. Decoding into an object that already holds members appends to them
		/// rather than replacing them. An empty list writes nothing, so an empty list and an absent
		/// field look the same to the receiver.
		/// </summary>
		private readonly List<TeamMemberInfo> _team_member_list = new List<TeamMemberInfo>();
		/// <summary>
		/// Holds fields whose tags this class does not declare. Extensible creates it lazily, only
		/// when createIfMissing is true, so a decode followed by an encode keeps those fields
		/// intact.
		/// </summary>
		private IExtension extensionObject;

		public S2C_TeamInfoData()
		{
		}

		/// <summary>
		/// IsRequired makes protobuf-net write this field even when it is 0. TwosComplement on an
		/// unsigned type gives a plain varint: 5 takes one byte, and 300 takes two (0xAC 0x02),
		/// each after the one-byte tag.
		/// </summary>
		[ProtoBuf.ProtoMember(1, IsRequired = true, Name = "match_id", DataFormat = DataFormat.TwosComplement)]
		public uint match_id
		{
			get
			{
				return this._match_id;
			}
			set
			{
				this._match_id = value;
			}
		}

		/// <summary>
		/// This is a repeated embedded message: each member is written as its own length-prefixed
		/// entry under tag 2, in list order.
		/// </summary>
		[ProtoBuf.ProtoMember(2, Name = "team_member_list", DataFormat = DataFormat.Default)]
		public List<TeamMemberInfo> team_member_list
		{
			get
			{
				return this._team_member_list;
			}
		}

		/// <summary>
		/// This is an explicit interface implementation, so the extension store is reachable only
		/// through an IExtensible reference. Passing the field by ref lets the helper assign it on
		/// first use.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}

	[ProtoContract(Name = "S2C_TeamMemberJoinData")]
	[global::System.Serializable]
	public class S2C_TeamMemberJoinData : IExtensible
	{
		/// <summary>
		/// A 64-bit id as a varint takes from one byte for small values up to ten bytes for values
		/// near ulong.MaxValue.
		/// </summary>
		private ulong _user_id;
		private IExtension extensionObject;

		public S2C_TeamMemberJoinData()
		{
		}

		/// <summary>
		/// Because the field is required, a user_id of 0 is still written, costing two bytes: the
		/// tag and a single zero.
		/// </summary>
		[ProtoBuf.ProtoMember(1, IsRequired = true, Name = "user_id", DataFormat = DataFormat.TwosComplement)]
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

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// The layout matches S2C_TeamMemberJoinData, a required 64-bit user_id at tag 1. For the same
	/// id the two payloads are byte-for-byte identical, so which of the two was received has to be
	/// known from outside the payload.
	/// </summary>
	[ProtoContract(Name = "S2C_TeamMemberExitData")]
	[global::System.Serializable]
	public class S2C_TeamMemberExitData : IExtensible
	{
		private ulong _user_id;
		private IExtension extensionObject;

		public S2C_TeamMemberExitData()
		{
		}

		[ProtoBuf.ProtoMember(1, IsRequired = true, Name = "user_id", DataFormat = DataFormat.TwosComplement)]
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

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}

	[ProtoContract(Name = "S2C_TeamSetStatuCallBackData")]
	[global::System.Serializable]
	public class S2C_TeamSetStatuCallBackData : IExtensible
	{
		/// <summary>
		/// The field is signed with TwosComplement, not ZigZag, so a negative value is
		/// sign-extended to 64 bits. For example, -1 takes ten bytes, while 1 takes one.
		/// </summary>
		private int _team_statu;
		private IExtension extensionObject;

		public S2C_TeamSetStatuCallBackData()
		{
		}

		[ProtoBuf.ProtoMember(1, IsRequired = true, Name = "team_statu", DataFormat = DataFormat.TwosComplement)]
		public int team_statu
		{
			get
			{
				return this._team_statu;
			}
			set
			{
				this._team_statu = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}

	[ProtoContract(Name = "C2S_TeamCreateData")]
	[global::System.Serializable]
	public class C2S_TeamCreateData : IExtensible
	{
		/// <summary>
		/// Uses the same tag, type and encoding as match_id in S2C_TeamInfoData, so the bytes for a
		/// given id are interchangeable between the two.
		/// </summary>
		private uint _match_id;
		private IExtension extensionObject;

		public C2S_TeamCreateData()
		{
		}

		[ProtoBuf.ProtoMember(1, IsRequired = true, Name = "match_id", DataFormat = DataFormat.TwosComplement)]
		public uint match_id
		{
			get
			{
				return this._match_id;
			}
			set
			{
				this._match_id = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}

	[ProtoContract(Name = "S2C_TeamLeaveCallBackData")]
	[global::System.Serializable]
	public class S2C_TeamLeaveCallBackData : IExtensible
	{
		/// <summary>
		/// No fields are declared, so an instance encodes to zero bytes. Whatever it receives ends
		/// up in the extension object.
		/// </summary>
		private IExtension extensionObject;

		public S2C_TeamLeaveCallBackData()
		{
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}

	[ProtoContract(Name = "C2S_TeamSetStatuData")]
	[global::System.Serializable]
	public class C2S_TeamSetStatuData : IExtensible
	{
		/// <summary>
		/// This class also declares no fields and encodes to zero bytes. Unlike
		/// S2C_TeamSetStatuCallBackData, it carries no team_statu value.
		/// </summary>
		private IExtension extensionObject;

		public C2S_TeamSetStatuData()
		{
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}

	[ProtoContract(Name = "S2C_MatchPlayerListData")]
	[global::System.Serializable]
	public class S2C_MatchPlayerListData : IExtensible
	{
		/// <summary>
		/// This is a repeated ulong without IsPacked, so each id is written with its own tag byte.
		/// Three ids cost three tag bytes plus three varints.
		/// </summary>
		private readonly List<ulong> _team_1_player_list = new List<ulong>();
		private readonly List<ulong> _team_2_player_list = new List<ulong>();
		/// <summary>
		/// Tags 3 and 4 follow tags 1 and 2 for the two sides, but they hold RobotInfo records
		/// rather than bare ids. Each side therefore has its entries split over two lists.
		/// </summary>
		private readonly List<RobotInfo> _team_1_robot_list = new List<RobotInfo>();
		private readonly List<RobotInfo> _team_2_robot_list = new List<RobotInfo>();
		private IExtension extensionObject;

		public S2C_MatchPlayerListData()
		{
		}

		[ProtoBuf.ProtoMember(1, Name = "team_1_player_list", DataFormat = DataFormat.TwosComplement)]
		public List<ulong> team_1_player_list
		{
			get
			{
				return this._team_1_player_list;
			}
		}

		[ProtoBuf.ProtoMember(2, Name = "team_2_player_list", DataFormat = DataFormat.TwosComplement)]
		public List<ulong> team_2_player_list
		{
			get
			{
				return this._team_2_player_list;
			}
		}

		[ProtoBuf.ProtoMember(3, Name = "team_1_robot_list", DataFormat = DataFormat.Default)]
		public List<RobotInfo> team_1_robot_list
		{
			get
			{
				return this._team_1_robot_list;
			}
		}

		[ProtoBuf.ProtoMember(4, Name = "team_2_robot_list", DataFormat = DataFormat.Default)]
		public List<RobotInfo> team_2_robot_list
		{
			get
			{
				return this._team_2_robot_list;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}

	[ProtoContract(Name = "C2S_MatchReadyOperatData")]
	[global::System.Serializable]
	public class C2S_MatchReadyOperatData : IExtensible
	{
		/// <summary>
		/// A bool with Default format is a varint of 0 or 1. Because the field is required, false
		/// is written explicitly rather than being left out.
		/// </summary>
		private bool _operat;
		private IExtension extensionObject;

		public C2S_MatchReadyOperatData()
		{
		}

		[ProtoBuf.ProtoMember(1, IsRequired = true, Name = "operat", DataFormat = DataFormat.Default)]
		public bool operat
		{
			get
			{
				return this._operat;
			}
			set
			{
				this._operat = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}

	[ProtoContract(Name = "S2C_MatchReadyNotifyData")]
	[global::System.Serializable]
	public class S2C_MatchReadyNotifyData : IExtensible
	{
		/// <summary>
		/// This repeats the request's operat flag at tag 2 and adds the 64-bit user_id at tag 1, so
		/// one notification carries both who acted and what they chose.
		/// </summary>
		private ulong _user_id;
		private bool _operat;
		private IExtension extensionObject;

		public S2C_MatchReadyNotifyData()
		{
		}

		[ProtoBuf.ProtoMember(1, IsRequired = true, Name = "user_id", DataFormat = DataFormat.TwosComplement)]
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

		[ProtoBuf.ProtoMember(2, IsRequired = true, Name = "operat", DataFormat = DataFormat.Default)]
		public bool operat
		{
			get
			{
				return this._operat;
			}
			set
			{
				this._operat = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}

	[ProtoContract(Name = "S2C_MatchTeamPushInTopData")]
	[global::System.Serializable]
	public class S2C_MatchTeamPushInTopData : IExtensible
	{
		/// <summary>
		/// No fields are declared, so the encoded body is empty and any unknown fields go to the
		/// extension object.
		/// </summary>
		private IExtension extensionObject;

		public S2C_MatchTeamPushInTopData()
		{
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}

	[ProtoContract(Name = "C2S_MatchSelectHeroData")]
	[global::System.Serializable]
	public class C2S_MatchSelectHeroData : IExtensible
	{
		/// <summary>
		/// hero_id is a required unsigned 32-bit varint, written even when it is 0.
		/// </summary>
		private uint _hero_id;
		private IExtension extensionObject;

		public C2S_MatchSelectHeroData()
		{
		}

		[ProtoBuf.ProtoMember(1, IsRequired = true, Name = "hero_id", DataFormat = DataFormat.TwosComplement)]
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

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}

	[ProtoContract(Name = "S2C_MatchSelectHeroNotifyData")]
	[global::System.Serializable]
	public class S2C_MatchSelectHeroNotifyData : IExtensible
	{
		/// <summary>
		/// The tags and types match S2C_MatchLockHeroNotifyData, so the same user and hero produce
		/// identical bytes in either message.
		/// </summary>
		private ulong _user_id;
		private uint _hero_id;
		private IExtension extensionObject;

		public S2C_MatchSelectHeroNotifyData()
		{
		}

		[ProtoBuf.ProtoMember(1, IsRequired = true, Name = "user_id", DataFormat = DataFormat.TwosComplement)]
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

		[ProtoBuf.ProtoMember(2, IsRequired = true, Name = "hero_id", DataFormat = DataFormat.TwosComplement)]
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

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}

	[ProtoContract(Name = "C2S_MatchLockHeroData")]
	[global::System.Serializable]
	public class C2S_MatchLockHeroData : IExtensible
	{
		/// <summary>
		/// The layout matches C2S_MatchSelectHeroData, a single required uint hero_id at tag 1.
		/// </summary>
		private uint _hero_id;
		private IExtension extensionObject;

		public C2S_MatchLockHeroData()
		{
		}

		[ProtoBuf.ProtoMember(1, IsRequired = true, Name = "hero_id", DataFormat = DataFormat.TwosComplement)]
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

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}

	[ProtoContract(Name = "S2C_MatchLockHeroNotifyData")]
	[global::System.Serializable]
	public class S2C_MatchLockHeroNotifyData : IExtensible
	{
		private ulong _user_id;
		private uint _hero_id;
		private IExtension extensionObject;

		public S2C_MatchLockHeroNotifyData()
		{
		}

		[ProtoBuf.ProtoMember(1, IsRequired = true, Name = "user_id", DataFormat = DataFormat.TwosComplement)]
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

		[ProtoBuf.ProtoMember(2, IsRequired = true, Name = "hero_id", DataFormat = DataFormat.TwosComplement)]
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

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}

	[ProtoContract(Name = "S2C_MatchSelectHeroSetpData")]
	[global::System.Serializable]
	public class S2C_MatchSelectHeroSetpData : IExtensible
	{
		/// <summary>
		/// No fields are declared, so an instance encodes to zero bytes.
		/// </summary>
		private IExtension extensionObject;

		public S2C_MatchSelectHeroSetpData()
		{
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}

	[ProtoContract(Name = "C2S_JoinMatchReqData")]
	[global::System.Serializable]
	public class C2S_JoinMatchReqData : IExtensible
	{
		/// <summary>
		/// match_type is a signed int with TwosComplement, so a negative value takes ten bytes on
		/// the wire.
		/// </summary>
		private int _match_type;
		/// <summary>
		/// select_hero_id is a signed int, while hero_id elsewhere in this file is uint. For any
		/// value from 0 to int.MaxValue both encode to the same varint bytes; only negative values
		/// differ, taking ten bytes here.
		/// </summary>
		private int _select_hero_id;
		private uint _appear_id;
		private IExtension extensionObject;

		public C2S_JoinMatchReqData()
		{
		}

		[ProtoBuf.ProtoMember(1, IsRequired = true, Name = "match_type", DataFormat = DataFormat.TwosComplement)]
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

		[ProtoBuf.ProtoMember(2, IsRequired = true, Name = "select_hero_id", DataFormat = DataFormat.TwosComplement)]
		public int select_hero_id
		{
			get
			{
				return this._select_hero_id;
			}
			set
			{
				this._select_hero_id = value;
			}
		}

		/// <summary>
		/// The field is optional with a declared default of 0. When it is absent, appear_id keeps
		/// its initial 0, so a sent zero and a missing field read back the same.
		/// </summary>
		[global::System.ComponentModel.DefaultValue(0L)]
		[ProtoBuf.ProtoMember(3, IsRequired = false, Name = "appear_id", DataFormat = DataFormat.TwosComplement)]
		public uint appear_id
		{
			get
			{
				return this._appear_id;
			}
			set
			{
				this._appear_id = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}

	[ProtoContract(Name = "S2C_JoinMatchResultData")]
	[global::System.Serializable]
	public class S2C_JoinMatchResultData : IExtensible
	{
		/// <summary>
		/// errorNum is required, so a value of 0 is still written.
		/// </summary>
		private uint _errorNum;
		private uint _mayBeTime;
		private IExtension extensionObject;

		public S2C_JoinMatchResultData()
		{
		}

		[ProtoBuf.ProtoMember(1, IsRequired = true, Name = "errorNum", DataFormat = DataFormat.TwosComplement)]
		public uint errorNum
		{
			get
			{
				return this._errorNum;
			}
			set
			{
				this._errorNum = value;
			}
		}

		/// <summary>
		/// The field is optional with a declared default of 0; when it is absent, mayBeTime stays 0
		/// after decoding.
		/// </summary>
		[global::System.ComponentModel.DefaultValue(0L)]
		[ProtoBuf.ProtoMember(2, IsRequired = false, Name = "mayBeTime", DataFormat = DataFormat.TwosComplement)]
		public uint mayBeTime
		{
			get
			{
				return this._mayBeTime;
			}
			set
			{
				this._mayBeTime = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}

	[ProtoContract(Name = "C2S_MatchCancelData")]
	[global::System.Serializable]
	public class C2S_MatchCancelData : IExtensible
	{
		/// <summary>
		/// No fields are declared, so the encoded body is empty.
		/// </summary>
		private IExtension extensionObject;

		public C2S_MatchCancelData()
		{
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}

	[ProtoContract(Name = "S2C_MatchCancelResultData")]
	[global::System.Serializable]
	public class S2C_MatchCancelResultData : IExtensible
	{
		/// <summary>
		/// Like errorNum in S2C_JoinMatchResultData, this is required at tag 1 and written even
		/// when it is 0.
		/// </summary>
		private uint _errorNum;
		private IExtension extensionObject;

		public S2C_MatchCancelResultData()
		{
		}

		[ProtoBuf.ProtoMember(1, IsRequired = true, Name = "errorNum", DataFormat = DataFormat.TwosComplement)]
		public uint errorNum
		{
			get
			{
				return this._errorNum;
			}
			set
			{
				this._errorNum = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}

	[ProtoContract(Name = "S2C_MatchUserChangeData")]
	[global::System.Serializable]
	public class S2C_MatchUserChangeData : IExtensible
	{
		/// <summary>
		/// Each MatchUserInfo entry wraps one actID. The list has no setter, so decoding appends
		/// entries through Add on this instance.
		/// </summary>
		private readonly List<MatchUserInfo> _userList = new List<MatchUserInfo>();
		private IExtension extensionObject;

		public S2C_MatchUserChangeData()
		{
		}

		[ProtoBuf.ProtoMember(1, Name = "userList", DataFormat = DataFormat.Default)]
		public List<MatchUserInfo> userList
		{
			get
			{
				return this._userList;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}

	[ProtoContract(Name = "Player")]
	[global::System.Serializable]
	public class Player : IExtensible
	{
		/// <summary>
		/// actID is required, while authCode and conv below are optional with a default of 0, so a
		/// zero in either can be left off the wire.
		/// </summary>
		private ulong _actID;
		private uint _authCode;
		private uint _conv;
		/// <summary>
		/// user_data is a length-delimited bytes field. A three-byte array costs one tag byte, one
		/// length byte and the three data bytes.
		/// </summary>
		private byte[] _user_data;
		private IExtension extensionObject;

		public Player()
		{
		}

		[ProtoBuf.ProtoMember(1, IsRequired = true, Name = "actID", DataFormat = DataFormat.TwosComplement)]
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

		[global::System.ComponentModel.DefaultValue(0L)]
		[ProtoBuf.ProtoMember(2, IsRequired = false, Name = "authCode", DataFormat = DataFormat.TwosComplement)]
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

		[global::System.ComponentModel.DefaultValue(0L)]
		[ProtoBuf.ProtoMember(3, IsRequired = false, Name = "conv", DataFormat = DataFormat.TwosComplement)]
		public uint conv
		{
			get
			{
				return this._conv;
			}
			set
			{
				this._conv = value;
			}
		}

		/// <summary>
		/// Marked required and given no initializer, so the property reads null until a value is
		/// set or decoded.
		/// </summary>
		[ProtoBuf.ProtoMember(4, IsRequired = true, Name = "user_data", DataFormat = DataFormat.Default)]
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

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}

	[ProtoContract(Name = "RobotInfo")]
	[global::System.Serializable]
	public class RobotInfo : IExtensible
	{
		/// <summary>
		/// robot_user_id and robot_name are required; icon is optional.
		/// </summary>
		private ulong _robot_user_id;
		/// <summary>
		/// A string is encoded as UTF-8 behind a length prefix, so a name's byte count can exceed
		/// its character count for non-ASCII text.
		/// </summary>
		private string _robot_name;
		private ulong _icon;
		private IExtension extensionObject;

		public RobotInfo()
		{
		}

		[ProtoBuf.ProtoMember(1, IsRequired = true, Name = "robot_user_id", DataFormat = DataFormat.TwosComplement)]
		public ulong robot_user_id
		{
			get
			{
				return this._robot_user_id;
			}
			set
			{
				this._robot_user_id = value;
			}
		}

		[ProtoBuf.ProtoMember(2, IsRequired = true, Name = "robot_name", DataFormat = DataFormat.Default)]
		public string robot_name
		{
			get
			{
				return this._robot_name;
			}
			set
			{
				this._robot_name = value;
			}
		}

		[global::System.ComponentModel.DefaultValue(0f)]
		[ProtoBuf.ProtoMember(3, IsRequired = false, Name = "icon", DataFormat = DataFormat.TwosComplement)]
		public ulong icon
		{
			get
			{
				return this._icon;
			}
			set
			{
				this._icon = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}

	[ProtoContract(Name = "MatchUserInfo")]
	[global::System.Serializable]
	public class MatchUserInfo : IExtensible
	{
		/// <summary>
		/// This is a one-field record, a required 64-bit actID at tag 1.
		/// </summary>
		private ulong _actID;
		private IExtension extensionObject;

		public MatchUserInfo()
		{
		}

		[ProtoBuf.ProtoMember(1, IsRequired = true, Name = "actID", DataFormat = DataFormat.TwosComplement)]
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

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}

	[ProtoContract(Name = "ItemInfo")]
	[global::System.Serializable]
	public class ItemInfo : IExtensible
	{
		/// <summary>
		/// All three fields are optional. An item whose fields are all zero can therefore encode to
		/// an empty body, and inside a repeated list it still appears as an entry of two bytes: the
		/// tag and a zero length.
		/// </summary>
		private ulong _system_id;
		private uint _config_id;
		private uint _count;
		private IExtension extensionObject;

		public ItemInfo()
		{
		}

		[global::System.ComponentModel.DefaultValue(0f)]
		[ProtoBuf.ProtoMember(1, IsRequired = false, Name = "system_id", DataFormat = DataFormat.TwosComplement)]
		public ulong system_id
		{
			get
			{
				return this._system_id;
			}
			set
			{
				this._system_id = value;
			}
		}

		[global::System.ComponentModel.DefaultValue(0L)]
		[ProtoBuf.ProtoMember(2, IsRequired = false, Name = "config_id", DataFormat = DataFormat.TwosComplement)]
		public uint config_id
		{
			get
			{
				return this._config_id;
			}
			set
			{
				this._config_id = value;
			}
		}

		[global::System.ComponentModel.DefaultValue(0L)]
		[ProtoBuf.ProtoMember(3, IsRequired = false, Name = "count", DataFormat = DataFormat.TwosComplement)]
		public uint count
		{
			get
			{
				return this._count;
			}
			set
			{
				this._count = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}

	[ProtoContract(Name = "HeroInfo")]
	[global::System.Serializable]
	public class HeroInfo : IExtensible
	{
		private uint _config_id;
		/// <summary>
		/// This is a repeated uint without IsPacked, so each skin id is written with its own tag.
		/// The list is created once and filled through Add during decoding.
		/// </summary>
		private readonly List<uint> _skin_list = new List<uint>();
		private IExtension extensionObject;

		public HeroInfo()
		{
		}

		[global::System.ComponentModel.DefaultValue(0L)]
		[ProtoBuf.ProtoMember(1, IsRequired = false, Name = "config_id", DataFormat = DataFormat.TwosComplement)]
		public uint config_id
		{
			get
			{
				return this._config_id;
			}
			set
			{
				this._config_id = value;
			}
		}

		[ProtoBuf.ProtoMember(2, Name = "skin_list", DataFormat = DataFormat.TwosComplement)]
		public List<uint> skin_list
		{
			get
			{
				return this._skin_list;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}

	[ProtoContract(Name = "BatterCreatePlayerInfo")]
	[global::System.Serializable]
	public class BatterCreatePlayerInfo : IExtensible
	{
		/// <summary>
		/// The first three tags match Player's actID, authCode and conv, but all three are required
		/// here, so a zero authCode or conv is always written. A Player payload decoded as this
		/// type would place user_data at tag 4 into the extension object.
		/// </summary>
		private ulong _actid;
		private uint _authCode;
		private uint _conv;
		private IExtension extensionObject;

		public BatterCreatePlayerInfo()
		{
		}

		[ProtoBuf.ProtoMember(1, IsRequired = true, Name = "actid", DataFormat = DataFormat.TwosComplement)]
		public ulong actid
		{
			get
			{
				return this._actid;
			}
			set
			{
				this._actid = value;
			}
		}

		[ProtoBuf.ProtoMember(2, IsRequired = true, Name = "authCode", DataFormat = DataFormat.TwosComplement)]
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

		[ProtoBuf.ProtoMember(3, IsRequired = true, Name = "conv", DataFormat = DataFormat.TwosComplement)]
		public uint conv
		{
			get
			{
				return this._conv;
			}
			set
			{
				this._conv = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}

	[ProtoContract(Name = "Mail")]
	[global::System.Serializable]
	public class Mail : IExtensible
	{
		/// <summary>
		/// mailID, mailFrom and mailTo are required 64-bit varints, each taking up to ten bytes.
		/// </summary>
		private ulong _mailID;
		private ulong _mailFrom;
		private ulong _mailTo;
		/// <summary>
		/// mailTitle has no initializer, so it is null until a value is set or decoded.
		/// </summary>
		private string _mailTitle;
		/// <summary>
		/// It starts as string.Empty, matching DefaultValue(""). An absent field therefore reads
		/// back as an empty string rather than null, unlike mailTitle.
		/// </summary>
		private string _mailContext = string.Empty;
		/// <summary>
		/// mailTime and mailReadTime are required unsigned 32-bit values, so both are written even
		/// when they are 0.
		/// </summary>
		private uint _mailTime;
		private uint _mailReadTime;
		/// <summary>
		/// mailGold is required, so a zero amount is still written on the wire.
		/// </summary>
		private uint _mailGold;
		/// <summary>
		/// Each ItemInfo entry is a length-prefixed embedded message under tag 9. An empty list
		/// writes nothing at all.
		/// </summary>
		private readonly List<ItemInfo> _items = new List<ItemInfo>();
		private IExtension extensionObject;

		public Mail()
		{
		}

		[ProtoBuf.ProtoMember(1, IsRequired = true, Name = "mailID", DataFormat = DataFormat.TwosComplement)]
		public ulong mailID
		{
			get
			{
				return this._mailID;
			}
			set
			{
				this._mailID = value;
			}
		}

		[ProtoBuf.ProtoMember(2, IsRequired = true, Name = "mailFrom", DataFormat = DataFormat.TwosComplement)]
		public ulong mailFrom
		{
			get
			{
				return this._mailFrom;
			}
			set
			{
				this._mailFrom = value;
			}
		}

		[ProtoBuf.ProtoMember(3, IsRequired = true, Name = "mailTo", DataFormat = DataFormat.TwosComplement)]
		public ulong mailTo
		{
			get
			{
				return this._mailTo;
			}
			set
			{
				this._mailTo = value;
			}
		}

		[ProtoBuf.ProtoMember(4, IsRequired = true, Name = "mailTitle", DataFormat = DataFormat.Default)]
		public string mailTitle
		{
			get
			{
				return this._mailTitle;
			}
			set
			{
				this._mailTitle = value;
			}
		}

		[global::System.ComponentModel.DefaultValue("")]
		[ProtoBuf.ProtoMember(5, IsRequired = false, Name = "mailContext", DataFormat = DataFormat.Default)]
		public string mailContext
		{
			get
			{
				return this._mailContext;
			}
			set
			{
				this._mailContext = value;
			}
		}

		[ProtoBuf.ProtoMember(6, IsRequired = true, Name = "mailTime", DataFormat = DataFormat.TwosComplement)]
		public uint mailTime
		{
			get
			{
				return this._mailTime;
			}
			set
			{
				this._mailTime = value;
			}
		}

		[ProtoBuf.ProtoMember(7, IsRequired = true, Name = "mailReadTime", DataFormat = DataFormat.TwosComplement)]
		public uint mailReadTime
		{
			get
			{
				return this._mailReadTime;
			}
			set
			{
				this._mailReadTime = value;
			}
		}

		[ProtoBuf.ProtoMember(8, IsRequired = true, Name = "mailGold", DataFormat = DataFormat.TwosComplement)]
		public uint mailGold
		{
			get
			{
				return this._mailGold;
			}
			set
			{
				this._mailGold = value;
			}
		}

		[ProtoBuf.ProtoMember(9, Name = "items", DataFormat = DataFormat.Default)]
		public List<ItemInfo> items
		{
			get
			{
				return this._items;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}

	[ProtoContract(Name = "Friend")]
	[global::System.Serializable]
	public class Friend : IExtensible
	{
		/// <summary>
		/// friendID and timestamp are both required, so each is written even when it is 0.
		/// </summary>
		private ulong _friendID;
		/// <summary>
		/// timestamp is a required unsigned 32-bit varint that takes up to five bytes.
		/// </summary>
		private uint _timestamp;
		private IExtension extensionObject;

		public Friend()
		{
		}

		[ProtoBuf.ProtoMember(1, IsRequired = true, Name = "friendID", DataFormat = DataFormat.TwosComplement)]
		public ulong friendID
		{
			get
			{
				return this._friendID;
			}
			set
			{
				this._friendID = value;
			}
		}

		[ProtoBuf.ProtoMember(2, IsRequired = true, Name = "timestamp", DataFormat = DataFormat.TwosComplement)]
		public uint timestamp
		{
			get
			{
				return this._timestamp;
			}
			set
			{
				this._timestamp = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
