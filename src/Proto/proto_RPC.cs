/*
 * Plain protobuf-net message contracts that carry user, match and team member identifiers between
 * processes. None of the classes has behavior: the serializer reads and writes each property by
 * its ProtoMember tag number, so tag numbers rather than property names define the wire layout.
 * Changing a tag or a type breaks compatibility with peers built against the current layout. Each
 * class keeps a private extension object, so fields it does not declare can survive a read
 * followed by a re-write. S2S_TeamInfoData is the only class that nests another message type,
 * embedding a list of TeamMemberInfo.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace Proto
{
    /// <summary>
    /// Message with a single unsigned field under tag 1; the ProtoContract name is what the
    /// serializer uses for this type, independent of the C# class name.
    /// </summary>
    [Serializable, ProtoContract(Name=@"S2S_RankSyncTopForceData")]
    public class S2S_RankSyncTopForceData : IExtensible
    {
        private uint _proc_id;
        /// <summary>
        /// IsRequired = true makes protobuf-net write this field even when it is zero, so the
        /// encoded message always contains tag 1. TwosComplement on an unsigned type is a plain
        /// varint, so 300 encodes as the two bytes 0xAC 0x02.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"proc_id", DataFormat = DataFormat.TwosComplement)]
        public uint proc_id
        {
            get { return _proc_id; }
            set { _proc_id = value; }
        }
        /// <summary>
        /// Holds the extension store for this instance; it starts null and is filled only when the
        /// serializer or a caller asks for it.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// Passing the field by ref lets the library create the store lazily when createIfMissing
        /// is true and keep it for later calls; with false, an empty message can leave it null.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Its tags and field types match S2S_TeamInviteNoticeData exactly, so bytes written from one
    /// class deserialize cleanly into the other.
    /// </summary>
    [Serializable, ProtoContract(Name=@"S2S_TeamInviteData")]
    public class S2S_TeamInviteData : IExtensible
    {
        private ulong _user_id;
        [ProtoMember(1, IsRequired = true, Name=@"user_id", DataFormat = DataFormat.TwosComplement)]
        public ulong user_id
        {
            get { return _user_id; }
            set { _user_id = value; }
        }
        private ulong _invite_user_id;
        /// <summary>
        /// Tag 2 must stay distinct from tag 1, even though both fields are ulong and are encoded
        /// the same way.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name=@"invite_user_id", DataFormat = DataFormat.TwosComplement)]
        public ulong invite_user_id
        {
            get { return _invite_user_id; }
            set { _invite_user_id = value; }
        }
        private uint _match_id;
        /// <summary>
        /// A uint under tag 3; a value up to 127 fits in one varint byte, while larger values take
        /// more bytes.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name=@"match_id", DataFormat = DataFormat.TwosComplement)]
        public uint match_id
        {
            get { return _match_id; }
            set { _match_id = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [Serializable, ProtoContract(Name=@"S2S_TeamInviteNoticeData")]
    public class S2S_TeamInviteNoticeData : IExtensible
    {
        private ulong _user_id;
        [ProtoMember(1, IsRequired = true, Name=@"user_id", DataFormat = DataFormat.TwosComplement)]
        public ulong user_id
        {
            get { return _user_id; }
            set { _user_id = value; }
        }
        private ulong _invite_user_id;
        [ProtoMember(2, IsRequired = true, Name=@"invite_user_id", DataFormat = DataFormat.TwosComplement)]
        public ulong invite_user_id
        {
            get { return _invite_user_id; }
            set { _invite_user_id = value; }
        }
        private uint _match_id;
        [ProtoMember(3, IsRequired = true, Name=@"match_id", DataFormat = DataFormat.TwosComplement)]
        public uint match_id
        {
            get { return _match_id; }
            set { _match_id = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [Serializable, ProtoContract(Name=@"S2S_TeamMemberJoinData")]
    public class S2S_TeamMemberJoinData : IExtensible
    {
        private ulong _user_id;
        [ProtoMember(1, IsRequired = true, Name=@"user_id", DataFormat = DataFormat.TwosComplement)]
        public ulong user_id
        {
            get { return _user_id; }
            set { _user_id = value; }
        }
        /// <summary>
        /// Sits under tag 2, so it is a separate wire field from user_id at tag 1, although both
        /// are ulong.
        /// </summary>
        private ulong _event_user_id;
        [ProtoMember(2, IsRequired = true, Name=@"event_user_id", DataFormat = DataFormat.TwosComplement)]
        public ulong event_user_id
        {
            get { return _event_user_id; }
            set { _event_user_id = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Same tags and types as S2S_TeamMemberJoinData, so the two are interchangeable on the wire;
    /// only the class chosen by the receiver tells them apart.
    /// </summary>
    [Serializable, ProtoContract(Name=@"S2S_TeamMemberExitData")]
    public class S2S_TeamMemberExitData : IExtensible
    {
        private ulong _user_id;
        [ProtoMember(1, IsRequired = true, Name=@"user_id", DataFormat = DataFormat.TwosComplement)]
        public ulong user_id
        {
            get { return _user_id; }
            set { _user_id = value; }
        }
        private ulong _event_user_id;
        [ProtoMember(2, IsRequired = true, Name=@"event_user_id", DataFormat = DataFormat.TwosComplement)]
        public ulong event_user_id
        {
            get { return _event_user_id; }
            set { _event_user_id = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [Serializable, ProtoContract(Name=@"S2S_TeamInfoData")]
    public class S2S_TeamInfoData : IExtensible
    {
        private ulong _user_id;
        [ProtoMember(1, IsRequired = true, Name=@"user_id", DataFormat = DataFormat.TwosComplement)]
        public ulong user_id
        {
            get { return _user_id; }
            set { _user_id = value; }
        }
        private uint _match_id;
        [ProtoMember(2, IsRequired = true, Name=@"match_id", DataFormat = DataFormat.TwosComplement)]
        public uint match_id
        {
            get { return _match_id; }
            set { _match_id = value; }
        }
        /// <summary>
        /// The list is created once and never replaced; there is no setter, so protobuf-net adds
        /// decoded elements to this same instance and callers fill it in place.
        /// </summary>
        private readonly List<TeamMemberInfo> _member_list = new List<TeamMemberInfo>();
        /// <summary>
        /// This field has no IsRequired, so an empty list writes nothing. Each element is written
        /// as its own length-delimited TeamMemberInfo entry under tag 3, so three members produce
        /// three tag-3 records.
        /// </summary>
        [ProtoMember(3, Name=@"member_list", DataFormat = DataFormat.Default)]
        public List<TeamMemberInfo> member_list
        {
            get { return _member_list; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [Serializable, ProtoContract(Name=@"S2S_TeamInviteResponData")]
    public class S2S_TeamInviteResponData : IExtensible
    {
        private ulong _user_id;
        [ProtoMember(1, IsRequired = true, Name=@"user_id", DataFormat = DataFormat.TwosComplement)]
        public ulong user_id
        {
            get { return _user_id; }
            set { _user_id = value; }
        }
        private bool _agree;
        /// <summary>
        /// A bool is written as a varint 0 or 1; IsRequired keeps false on the wire instead of it
        /// being omitted as a default.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name=@"agree", DataFormat = DataFormat.Default)]
        public bool agree
        {
            get { return _agree; }
            set { _agree = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Single ulong under tag 1, the same layout as S2S_TeamLeaveCallBackData and
    /// S2S_TeamMemberSetStatuData.
    /// </summary>
    [Serializable, ProtoContract(Name=@"S2S_TeamLeaveData")]
    public class S2S_TeamLeaveData : IExtensible
    {
        private ulong _user_id;
        [ProtoMember(1, IsRequired = true, Name=@"user_id", DataFormat = DataFormat.TwosComplement)]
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
    /// Matching S2S_TeamLeaveData field for field means the same payload bytes decode into either
    /// class.
    /// </summary>
    [Serializable, ProtoContract(Name=@"S2S_TeamLeaveCallBackData")]
    public class S2S_TeamLeaveCallBackData : IExtensible
    {
        private ulong _user_id;
        [ProtoMember(1, IsRequired = true, Name=@"user_id", DataFormat = DataFormat.TwosComplement)]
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
    /// Carries only user_id; anything else a sender adds under other tags ends up in the extension
    /// store, not in a property.
    /// </summary>
    [Serializable, ProtoContract(Name=@"S2S_TeamMemberSetStatuData")]
    public class S2S_TeamMemberSetStatuData : IExtensible
    {
        private ulong _user_id;
        [ProtoMember(1, IsRequired = true, Name=@"user_id", DataFormat = DataFormat.TwosComplement)]
        public ulong user_id
        {
            get { return _user_id; }
            set { _user_id = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
