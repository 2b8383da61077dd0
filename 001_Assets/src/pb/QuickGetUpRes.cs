/*
 * Defines a response message with no fields. It only keeps unknown fields from the wire in
 * extensionObject, so they survive a re-encode.
 */
using System;
using ProtoBuf;

namespace pb
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="QuickGetUpRes")]
	public class QuickGetUpRes : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }

	}
}
