/*
 * Has no fields, so it serializes to an empty message; any unknown fields read in are kept in the
 * extension object.
 */
using ProtoBuf;
using System;
using System.Xml.Serialization;


namespace pb
{
	[Serializable, ProtoContract(Name = @"DismissRoomReq")]
	public class DismissRoomReq : IExtensible
	{
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
