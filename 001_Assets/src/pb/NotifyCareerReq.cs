/*
 * Sends a career id and a step as two required varint fields for protobuf-net, with an extension
 * store for unmapped data.
 */
using System;
using ProtoBuf;

namespace pb
{
	[global::System.Serializable, ProtoBuf.ProtoContract(Name=@"NotifyCareerReq")]
	public class NotifyCareerReq : global::ProtoBuf.IExtensible
	{
		
		private int _career_id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"career_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int career_id
		{
			get { return _career_id; }
			set { _career_id = value; }
		}
		private int _step;
		/// <summary>
		/// With no nullable backing, a step of 0 cannot be told apart from an unset one, and
		/// IsRequired makes protobuf-net write it anyway.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"step", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
