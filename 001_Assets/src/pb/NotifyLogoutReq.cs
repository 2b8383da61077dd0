/*
 * Models a protobuf request whose single userid field is marked IsRequired and stored as a plain
 * int. Unlike the optional fields, it has no presence tracking. It is therefore always written, as
 * 0 if never assigned, and the extension object holds any unmapped fields.
 */
using ProtoBuf;
using System;
using System.Xml.Serialization;
namespace pb
{
	[Serializable, ProtoBuf.ProtoContract(Name="NotifyLogoutReq")]
	public class NotifyLogoutReq : IExtensible
	{
		private int _userid;
		private IExtension extensionObject;
		/// <summary>
		/// With IsRequired=true protobuf-net emits tag 1 even when userid is 0.
		/// </summary>
		[ProtoBuf.ProtoMember(1, IsRequired=true, Name="userid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int userid
		{
			get
			{
				return this._userid;
			}
			set
			{
				this._userid = value;
			}
		}

		public NotifyLogoutReq()
		{
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
