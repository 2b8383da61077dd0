/*
 * Sends a role id, an event type and a step as three required varint fields for protobuf-net, plus
 * an extension store for data with unmapped tags.
 */
using System;
using ProtoBuf;

namespace pb
{
	[global::System.Serializable, ProtoBuf.ProtoContract(Name=@"NotifyChallengeReq")]
	public class NotifyChallengeReq : global::ProtoBuf.IExtensible
	{
		
		private int _roleid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"roleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int roleid
		{
			get { return _roleid; }
			set { _roleid = value; }
		}
		private int _event_type;
		/// <summary>
		/// event_type is a raw int rather than an enum, so protobuf-net writes whatever number is
		/// set, including 0 and negatives, without checking it.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"event_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int event_type
		{
			get { return _event_type; }
			set { _event_type = value; }
		}
		private int _step;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"step", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int step
		{
			get { return _step; }
			set { _step = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
