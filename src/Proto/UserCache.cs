/*
 * Declares the UserCache protobuf-net contract: a user's id, name, logout time and online flag.
 * All four members are required, so each one is written even at its default, and the extension
 * object keeps any undeclared fields across a read-write cycle.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

namespace Proto
{
	[Serializable]
	[ProtoContract(Name="UserCache")]
	public class UserCache : IExtensible
	{
		private ulong _user_id;
		private string _user_name;
		private uint _logoutTime;
		private bool _online_statu;
		private IExtension extensionObject;
		
		public UserCache()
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
		
		[ProtoMember(2, IsRequired=true, Name="user_name", DataFormat=DataFormat.Default)]
		public string user_name
		{
			get
			{
				return this._user_name;
			}
			set
			{
				this._user_name = value;
			}
		}
		
		[ProtoMember(3, IsRequired=true, Name="logoutTime", DataFormat=DataFormat.TwosComplement)]
		public uint logoutTime
		{
			get
			{
				return this._logoutTime;
			}
			set
			{
				this._logoutTime = value;
			}
		}
		
		/// <summary>
		/// A bool with DataFormat.Default is a one-byte varint: 0 for false, 1 for true.
		/// </summary>
		[ProtoMember(4, IsRequired=true, Name="online_statu", DataFormat=DataFormat.Default)]
		public bool online_statu
		{
			get
			{
				return this._online_statu;
			}
			set
			{
				this._online_statu = value;
			}
		}
		IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
