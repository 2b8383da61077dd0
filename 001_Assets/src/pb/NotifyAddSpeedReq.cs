/*
 * Packs a user id and two speed values into three required varint fields for protobuf-net. None of
 * the fields has a nullable presence flag, so each one is written whatever its value.
 */
using System;
using ProtoBuf;

namespace pb
{
	[global::System.Serializable, ProtoBuf.ProtoContract(Name=@"NotifyAddSpeedReq")]
	public class NotifyAddSpeedReq : global::ProtoBuf.IExtensible
	{
		
		private int _userid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"userid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int userid
		{
			get { return _userid; }
			set { _userid = value; }
		}
		private int _speed;
		/// <summary>
		/// TwosComplement encodes plain varints rather than zigzag, so a negative speed or aspeed
		/// costs ten bytes on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"speed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int speed
		{
			get { return _speed; }
			set { _speed = value; }
		}
		private int _aspeed;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"aspeed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int aspeed
		{
			get { return _aspeed; }
			set { _aspeed = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
