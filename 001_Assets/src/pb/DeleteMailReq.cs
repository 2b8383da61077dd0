/*
 * Holds one mail id as a required field (tag 1). As a plain int with no presence flag, it is
 * always written, and an instance that was never set sends 0.
 */
using ProtoBuf;
using System;
using System.Xml.Serialization;


namespace pb
{
	[Serializable, ProtoContract(Name = @"DeleteMailReq")]
	public class DeleteMailReq : IExtensible
	{
		private int _mailid;
		[ProtoMember(1, IsRequired = true, Name = @"mailid", DataFormat = DataFormat.TwosComplement)]
		public int mailid
		{
			get { return _mailid; }
			set { _mailid = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
