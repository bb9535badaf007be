/*
 * Declares protobuf-net message contracts for names, fights, commands, mail, friends, user
 * lookups, resources, items, purchases, recharge and rankings. Each class only holds data, and the
 * ProtoBuf serializer does all the encoding by reading the attributes. Scalar properties sit on
 * private backing fields. Repeated fields are get-only lists created with the object and filled in
 * place while it is read, and the Mail, Friend, UserCache, ItemInfo and RankData values are
 * written as embedded messages. Every class keeps an extension store, so fields it does not
 * declare survive a read and are written back out.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Proto
{
    /// <summary>
    /// Only the ProtoMember numbers reach the wire; the contract and member Name strings serve
    /// schema output, so a property can be renamed freely but renumbering breaks any peer reading
    /// these bytes.
    /// </summary>
    [Serializable, ProtoContract(Name = @"S2C_GiveNameResultData")]
    public class S2C_GiveNameResultData : IExtensible
    {
      
		private int _modify_name_times;
			/// <summary>
			/// IsRequired = true makes the serializer write the field even when it is zero, so a
			/// value of 3 always goes out as key 0x08 (field 1, varint) followed by 0x03.
			/// </summary>
			[ProtoMember(1, IsRequired = true, Name = @"modify_name_times", DataFormat = DataFormat.TwosComplement)]
		public int modify_name_times
		{
			get { return _modify_name_times; }
			set { _modify_name_times = value; }
		}


		private string _name;
			/// <summary>
			/// Strings use wire type 2: the key is 0x12 for field 2, then a byte length, then the
			/// UTF-8 bytes, so "abc" becomes 0x12 0x03 and three bytes.
			/// </summary>
			[ProtoMember(2, IsRequired = true, Name = @"name", DataFormat = DataFormat.Default)]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}

        /// <summary>
        /// Holds fields read from the stream that match no ProtoMember in this class; it stays null
        /// until the serializer asks for it with createIfMissing set.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// The interface is implemented explicitly, which keeps the hook off the public surface.
        /// The helper assigns the store through ref on first use, so the field cannot be readonly.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        
	}
    
    [Serializable, ProtoContract(Name = @"S2C_SetFightResultData")]
    public class S2C_SetFightResultData : IExtensible
    {
      
		private uint _errorNum;
			/// <summary>
			/// The unsigned value is a plain varint, and because the field is required a zero is
			/// still sent as 0x08 0x00 rather than left out.
			/// </summary>
			[ProtoMember(1, IsRequired = true, Name = @"errorNum", DataFormat = DataFormat.TwosComplement)]
		public uint errorNum
		{
			get { return _errorNum; }
			set { _errorNum = value; }
		}

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        
	}
    
    [Serializable, ProtoContract(Name = @"C2S_GMCommandData")]
    public class C2S_GMCommandData : IExtensible
    {
      
		private string _command;
			/// <summary>
			/// The whole command travels as one length-prefixed string in field 1, and it is
			/// written on every serialization because the field is required.
			/// </summary>
			[ProtoMember(1, IsRequired = true, Name = @"command", DataFormat = DataFormat.Default)]
		public string command
		{
			get { return _command; }
			set { _command = value; }
		}

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        
	}
    
    [Serializable, ProtoContract(Name = @"C2S_DeleteMailListData")]
    public class C2S_DeleteMailListData : IExtensible
    {
      
        /// <summary>
        /// The list is built once and has no setter, so protobuf-net adds each decoded element to
        /// it. Reading into an object that already holds ids appends to them rather than replacing
        /// them.
        /// </summary>
        private readonly List<ulong> _mailid = new List<ulong>();
			/// <summary>
			/// The field is not packed, so each id carries its own key: ids 5 and 7 encode as 0x08
			/// 0x05 0x08 0x07, and an empty list writes nothing at all.
			/// </summary>
			[ProtoMember(1, Name = @"mailid", DataFormat = DataFormat.TwosComplement)]
		public List<ulong> mailid
		{
			get { return _mailid; }
		}

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        
	}
    
    [Serializable, ProtoContract(Name = @"S2C_DeleteMailListData")]
    public class S2C_DeleteMailListData : IExtensible
    {
      
        /// <summary>
        /// This has the same field number and element type as C2S_DeleteMailListData, so the bytes
        /// of one parse cleanly as the other.
        /// </summary>
        private readonly List<ulong> _mailid = new List<ulong>();
			[ProtoMember(1, Name = @"mailid", DataFormat = DataFormat.TwosComplement)]
		public List<ulong> mailid
		{
			get { return _mailid; }
		}

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        
	}
    
    [Serializable, ProtoContract(Name = @"S2C_MailListData")]
    public class S2C_MailListData : IExtensible
    {
      
        /// <summary>
        /// Each Mail is written as its own length-delimited sub-message under key 0x0A (field 1,
        /// wire type 2), in list order; an empty list produces zero bytes.
        /// </summary>
        private readonly List<Mail> _maillist = new List<Mail>();
			[ProtoMember(1, Name = @"maillist", DataFormat = DataFormat.Default)]
		public List<Mail> maillist
		{
			get { return _maillist; }
		}

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        
	}
    
    [Serializable, ProtoContract(Name = @"S2C_SyncMailListData")]
    public class S2C_SyncMailListData : IExtensible
    {
      
        /// <summary>
        /// The layout is identical to S2C_MailListData, so the encoded bytes alone do not show
        /// which of the two types produced them.
        /// </summary>
        private readonly List<Mail> _maillist = new List<Mail>();
			[ProtoMember(1, Name = @"maillist", DataFormat = DataFormat.Default)]
		public List<Mail> maillist
		{
			get { return _maillist; }
		}

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        
	}
    
    [Serializable, ProtoContract(Name = @"C2S_FetchMailItemsData")]
    public class C2S_FetchMailItemsData : IExtensible
    {
      
        /// <summary>
        /// Ids arrive as repeated varints. Duplicates become separate entries because a List, not a
        /// set, receives them.
        /// </summary>
        private readonly List<ulong> _mailid = new List<ulong>();
			[ProtoMember(1, Name = @"mailid", DataFormat = DataFormat.TwosComplement)]
		public List<ulong> mailid
		{
			get { return _mailid; }
		}

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        
	}
    
    [Serializable, ProtoContract(Name = @"S2C_MailListCountData")]
    public class S2C_MailListCountData : IExtensible
    {
      
		private uint _mailCount;
			/// <summary>
			/// Worked example: 300 encodes as 0x08 0xAC 0x02. The low seven bits 0x2C get the
			/// continuation bit, giving 0xAC, and 300 &gt;&gt; 7 = 2 follows as 0x02.
			/// </summary>
			[ProtoMember(1, IsRequired = true, Name = @"mailCount", DataFormat = DataFormat.TwosComplement)]
		public uint mailCount
		{
			get { return _mailCount; }
			set { _mailCount = value; }
		}

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        
	}
    
    [Serializable, ProtoContract(Name = @"S2C_FriendListData")]
    public class S2C_FriendListData : IExtensible
    {
      
        /// <summary>
        /// Each Friend becomes a separate embedded message in field 1; the order the sender added
        /// them is the order the reader's list receives them.
        /// </summary>
        private readonly List<Friend> _friendList = new List<Friend>();
			[ProtoMember(1, Name = @"friendList", DataFormat = DataFormat.Default)]
		public List<Friend> friendList
		{
			get { return _friendList; }
		}

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        
	}
    
    [Serializable, ProtoContract(Name = @"S2C_FriendRequestListData")]
    public class S2C_FriendRequestListData : IExtensible
    {
      
        /// <summary>
        /// Request ids are unpacked ulong varints in field 1, one key per id, like the mail id
        /// lists above.
        /// </summary>
        private readonly List<ulong> _reqList = new List<ulong>();
			[ProtoMember(1, Name = @"reqList", DataFormat = DataFormat.TwosComplement)]
		public List<ulong> reqList
		{
			get { return _reqList; }
		}

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        
	}
    
    [Serializable, ProtoContract(Name = @"C2S_FriendInviteData")]
    public class C2S_FriendInviteData : IExtensible
    {
      
		private ulong _actid;
			/// <summary>
			/// A 64-bit id is sent as an unsigned varint. Ids below 128 take one byte, and values
			/// at or above 2^63 need all ten bytes.
			/// </summary>
			[ProtoMember(1, IsRequired = true, Name = @"actid", DataFormat = DataFormat.TwosComplement)]
		public ulong actid
		{
			get { return _actid; }
			set { _actid = value; }
		}

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        
	}
    
    [Serializable, ProtoContract(Name = @"S2C_FriendInviteNoticeData")]
    public class S2C_FriendInviteNoticeData : IExtensible
    {
      
		private ulong _actid;
			[ProtoMember(1, IsRequired = true, Name = @"actid", DataFormat = DataFormat.TwosComplement)]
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
    /// This type, C2S_FriendInviteData, S2C_FriendInviteNoticeData, C2S_FriendRefusedData,
    /// C2S_DeleteFriendData, S2C_FriendRemoveData and S2C_AgainstNoticeData share one layout, a
    /// required ulong in field 1, so their bytes are interchangeable.
    /// </summary>
    [Serializable, ProtoContract(Name = @"C2S_FriendAgreeData")]
    public class C2S_FriendAgreeData : IExtensible
    {
      
		private ulong _actid;
			[ProtoMember(1, IsRequired = true, Name = @"actid", DataFormat = DataFormat.TwosComplement)]
		public ulong actid
		{
			get { return _actid; }
			set { _actid = value; }
		}

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        
	}
    
    [Serializable, ProtoContract(Name = @"C2S_FriendRefusedData")]
    public class C2S_FriendRefusedData : IExtensible
    {
      
		private ulong _actid;
			[ProtoMember(1, IsRequired = true, Name = @"actid", DataFormat = DataFormat.TwosComplement)]
		public ulong actid
		{
			get { return _actid; }
			set { _actid = value; }
		}

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        
	}
    
    [Serializable, ProtoContract(Name = @"S2C_FriendSyncData")]
    public class S2C_FriendSyncData : IExtensible
    {
      
		private Friend _friendInfo;
			/// <summary>
			/// The embedded message goes out under key 0x0A with a length prefix and the Friend's
			/// own fields.
			/// </summary>
			[ProtoMember(1, IsRequired = true, Name = @"friendInfo", DataFormat = DataFormat.Default)]
		public Friend friendInfo
		{
			get { return _friendInfo; }
			// The setter stores the reference it is given, so later edits to that Friend object
			// appear in the next serialization of this message.
			set { _friendInfo = value; }
		}

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        
	}
    
    [Serializable, ProtoContract(Name = @"C2S_DeleteFriendData")]
    public class C2S_DeleteFriendData : IExtensible
    {
      
		private ulong _actid;
			[ProtoMember(1, IsRequired = true, Name = @"actid", DataFormat = DataFormat.TwosComplement)]
		public ulong actid
		{
			get { return _actid; }
			set { _actid = value; }
		}

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        
	}
    
    [Serializable, ProtoContract(Name = @"S2C_FriendRemoveData")]
    public class S2C_FriendRemoveData : IExtensible
    {
      
		private ulong _actid;
			[ProtoMember(1, IsRequired = true, Name = @"actid", DataFormat = DataFormat.TwosComplement)]
		public ulong actid
		{
			get { return _actid; }
			set { _actid = value; }
		}

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        
	}
    
    [Serializable, ProtoContract(Name = @"S2C_OperatNoticeData")]
    public class S2C_OperatNoticeData : IExtensible
    {
      
		private uint _errornum;
			/// <summary>
			/// The status code is a required unsigned varint, so a zero code is still transmitted
			/// explicitly.
			/// </summary>
			[ProtoMember(1, IsRequired = true, Name = @"errornum", DataFormat = DataFormat.TwosComplement)]
		public uint errornum
		{
			get { return _errornum; }
			set { _errornum = value; }
		}

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        
	}
    
    [Serializable, ProtoContract(Name = @"C2S_QueryUserInfoData")]
    public class C2S_QueryUserInfoData : IExtensible
    {
      	/// <summary>
      	/// Starting user_name at the empty string matches the DefaultValue below. An unset name is
      	/// then omitted on write, and a message without field 2 reads back as "" instead of null.
      	/// </summary>
      	public C2S_QueryUserInfoData() {
	 		_user_name = string.Empty;
		}
	 	
        private readonly List<ulong> _user_id_list = new List<ulong>();
			/// <summary>
			/// The id list and user_name are independent fields; either may be empty, and ids are
			/// appended one key per element.
			/// </summary>
			[ProtoMember(1, Name = @"user_id_list", DataFormat = DataFormat.TwosComplement)]
		public List<ulong> user_id_list
		{
			get { return _user_id_list; }
		}

					
    
		private string _user_name;
		/// <summary>
		/// The field is optional with default "", so only a non-empty name adds bytes to the
		/// message.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name = @"user_name", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		public string user_name
		{
			get { return _user_name; }
			set { _user_name = value; }
		}

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        
	}
    
    [Serializable, ProtoContract(Name = @"S2C_QueryUserResultData")]
    public class S2C_QueryUserResultData : IExtensible
    {
      
        private readonly List<UserCache> _userInfoList = new List<UserCache>();
			/// <summary>
			/// Each UserCache is an embedded message, so the reader's list ends up with one entry
			/// per user record written, in the same order.
			/// </summary>
			[ProtoMember(1, Name = @"userInfoList", DataFormat = DataFormat.Default)]
		public List<UserCache> userInfoList
		{
			get { return _userInfoList; }
		}

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        
	}
    
    [Serializable, ProtoContract(Name = @"C2S_AgainstOperatData")]
    public class C2S_AgainstOperatData : IExtensible
    {
      
		private uint _result;
			/// <summary>
			/// The required unsigned result is always written, even when it is 0.
			/// </summary>
			[ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = DataFormat.TwosComplement)]
		public uint result
		{
			get { return _result; }
			set { _result = value; }
		}

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        
	}
    
    [Serializable, ProtoContract(Name = @"S2C_AgainstNoticeData")]
    public class S2C_AgainstNoticeData : IExtensible
    {
      
		private ulong _actid;
			[ProtoMember(1, IsRequired = true, Name = @"actid", DataFormat = DataFormat.TwosComplement)]
		public ulong actid
		{
			get { return _actid; }
			set { _actid = value; }
		}

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        
	}
    
    [Serializable, ProtoContract(Name = @"S2C_AgainstResponseResultData")]
    public class S2C_AgainstResponseResultData : IExtensible
    {
      
		private uint _result;
			[ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = DataFormat.TwosComplement)]
		public uint result
		{
			get { return _result; }
			set { _result = value; }
		}

		private uint _reason;
			/// <summary>
			/// With result and reason both required, every reply carries the keys 0x08 and 0x10,
			/// even when both values are zero.
			/// </summary>
			[ProtoMember(2, IsRequired = true, Name = @"reason", DataFormat = DataFormat.TwosComplement)]
		public uint reason
		{
			get { return _reason; }
			set { _reason = value; }
		}

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        
	}
    
    [Serializable, ProtoContract(Name = @"S2C_UpdateResoucesResultData")]
    public class S2C_UpdateResoucesResultData : IExtensible
    {
      
		private int _r_id;
			/// <summary>
			/// TwosComplement on an int does no zigzag, so -1 encodes as key 0x08, then nine 0xFF
			/// bytes and a final 0x01, eleven bytes in all.
			/// </summary>
			[ProtoMember(1, IsRequired = true, Name = @"r_id", DataFormat = DataFormat.TwosComplement)]
		public int r_id
		{
			get { return _r_id; }
			set { _r_id = value; }
		}

		private uint _num;
			/// <summary>
			/// The count is unsigned, so it cannot carry a negative value the way r_id can.
			/// </summary>
			[ProtoMember(2, IsRequired = true, Name = @"num", DataFormat = DataFormat.TwosComplement)]
		public uint num
		{
			get { return _num; }
			set { _num = value; }
		}

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        
	}
    
    [Serializable, ProtoContract(Name = @"C2S_BuyItemData")]
    public class C2S_BuyItemData : IExtensible
    {
      
		private uint _shopId;
			/// <summary>
			/// All three fields here are optional with default 0, so any zero is left out entirely.
			/// Sending only payType 2 yields 0x18 0x02, and a reader cannot tell a sent zero from
			/// an absent field.
			/// </summary>
			[ProtoMember(1, IsRequired = false, Name = @"shopId", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(uint))]
		public uint shopId
		{
			get { return _shopId; }
			set { _shopId = value; }
		}

		private ulong _goodsId;
			/// <summary>
			/// Here goodsId is a single ulong in field 2, while S2C_BuyItemResultData uses the same
			/// name for a repeated field 4, so the two must not be copied across by number.
			/// </summary>
			[ProtoMember(2, IsRequired = false, Name = @"goodsId", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(ulong))]
		public ulong goodsId
		{
			get { return _goodsId; }
			set { _goodsId = value; }
		}

		private uint _payType;
			[ProtoMember(3, IsRequired = false, Name = @"payType", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(uint))]
		public uint payType
		{
			get { return _payType; }
			set { _payType = value; }
		}

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        
	}
    
    [Serializable, ProtoContract(Name = @"S2C_BuyItemResultData")]
    public class S2C_BuyItemResultData : IExtensible
    {
      
		private uint _result;
			/// <summary>
			/// Unlike the required result in S2C_AgainstResponseResultData, this result is optional
			/// with default 0, so a zero result produces no bytes at all.
			/// </summary>
			[ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(uint))]
		public uint result
		{
			get { return _result; }
			set { _result = value; }
		}

		private uint _reason;
			[ProtoMember(2, IsRequired = false, Name = @"reason", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(uint))]
		public uint reason
		{
			get { return _reason; }
			set { _reason = value; }
		}

        private readonly List<ItemInfo> _items = new List<ItemInfo>();
			/// <summary>
			/// Items are embedded ItemInfo messages in field 3, appended to the existing list on
			/// read.
			/// </summary>
			[ProtoMember(3, Name = @"items", DataFormat = DataFormat.Default)]
		public List<ItemInfo> items
		{
			get { return _items; }
		}

        private readonly List<ulong> _goodsId = new List<ulong>();
			/// <summary>
			/// This repeated ulong field 4 can hold several goods ids in one reply, each written
			/// with its own 0x20 key.
			/// </summary>
			[ProtoMember(4, Name = @"goodsId", DataFormat = DataFormat.TwosComplement)]
		public List<ulong> goodsId
		{
			get { return _goodsId; }
		}

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        
	}
    
    [Serializable, ProtoContract(Name = @"C2S_UseItemData")]
    public class C2S_UseItemData : IExtensible
    {
      
		private uint _system_id;
			/// <summary>
			/// A zero system_id equals the default and is omitted, so an empty message decodes with
			/// system_id 0.
			/// </summary>
			[ProtoMember(1, IsRequired = false, Name = @"system_id", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(uint))]
		public uint system_id
		{
			get { return _system_id; }
			set { _system_id = value; }
		}

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        
	}
    
    [Serializable, ProtoContract(Name = @"S2C_UseItemResultData")]
    public class S2C_UseItemResultData : IExtensible
    {
      
		private uint _result;
			[ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(uint))]
		public uint result
		{
			get { return _result; }
			set { _result = value; }
		}

		private uint _reason;
			/// <summary>
			/// Result and reason follow the same optional zero-omitting rule as in
			/// S2C_BuyItemResultData.
			/// </summary>
			[ProtoMember(2, IsRequired = false, Name = @"reason", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(uint))]
		public uint reason
		{
			get { return _reason; }
			set { _reason = value; }
		}

        private readonly List<ItemInfo> _items = new List<ItemInfo>();
			[ProtoMember(3, Name = @"items", DataFormat = DataFormat.Default)]
		public List<ItemInfo> items
		{
			get { return _items; }
		}

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        
	}
    
    [Serializable, ProtoContract(Name = @"S2C_UpdateItemData")]
    public class S2C_UpdateItemData : IExtensible
    {
      
        private readonly List<ItemInfo> _items = new List<ItemInfo>();
			/// <summary>
			/// The only member uses field number 3, the same as items in the use and buy results.
			/// Bytes from those types parsed as this one fill items and keep result and reason in
			/// the extension store.
			/// </summary>
			[ProtoMember(3, Name = @"items", DataFormat = DataFormat.Default)]
		public List<ItemInfo> items
		{
			get { return _items; }
		}

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        
	}
    
    [Serializable, ProtoContract(Name = @"C2S_RechargeData")]
    public class C2S_RechargeData : IExtensible
    {
      
		private uint _fee_total;
			/// <summary>
			/// The amount is a required unsigned varint, so 0 is still written as 0x08 0x00.
			/// </summary>
			[ProtoMember(1, IsRequired = true, Name = @"fee_total", DataFormat = DataFormat.TwosComplement)]
		public uint fee_total
		{
			get { return _fee_total; }
			set { _fee_total = value; }
		}

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        
	}
    
    [Serializable, ProtoContract(Name = @"S2C_OrderNumData")]
    public class S2C_OrderNumData : IExtensible
    {
      
		private string _order_num;
			/// <summary>
			/// The order number is carried as text in a required string field 1, written on every
			/// serialization.
			/// </summary>
			[ProtoMember(1, IsRequired = true, Name = @"order_num", DataFormat = DataFormat.Default)]
		public string order_num
		{
			get { return _order_num; }
			set { _order_num = value; }
		}

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        
	}
    
    [Serializable, ProtoContract(Name = @"S2C_RankTopListData")]
    public class S2C_RankTopListData : IExtensible
    {
      
        private readonly List<RankData> _rank_list = new List<RankData>();
			/// <summary>
			/// Each RankData entry is an embedded message in field 1, and the reader's list keeps
			/// the written order.
			/// </summary>
			[ProtoMember(1, Name = @"rank_list", DataFormat = DataFormat.Default)]
		public List<RankData> rank_list
		{
			get { return _rank_list; }
		}

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        
	}
    
    [Serializable, ProtoContract(Name = @"S2C_QueryRankUserResultData")]
    public class S2C_QueryRankUserResultData : IExtensible
    {
      
		private int _rank_type;
			/// <summary>
			/// A negative rank_type would take ten varint bytes, because the int is encoded without
			/// zigzag.
			/// </summary>
			[ProtoMember(1, IsRequired = true, Name = @"rank_type", DataFormat = DataFormat.TwosComplement)]
		public int rank_type
		{
			get { return _rank_type; }
			set { _rank_type = value; }
		}

		private RankData _rank_data;
			/// <summary>
			/// The required embedded RankData goes out as key 0x12 followed by its length and
			/// contents, after the rank_type key 0x08.
			/// </summary>
			[ProtoMember(2, IsRequired = true, Name = @"rank_data", DataFormat = DataFormat.Default)]
		public RankData rank_data
		{
			get { return _rank_data; }
			set { _rank_data = value; }
		}

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        
	}
    
}
