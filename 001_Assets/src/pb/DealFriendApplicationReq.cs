/*
 * Carries a user id and an agree flag as two optional protobuf fields (tags 1 and 2). Each value
 * sits in a nullable backing field, so whether a field was set or decoded is tracked apart from
 * its value. Unknown fields met while decoding are kept in the extension object so they survive
 * re-encoding.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;


namespace pb
{
	[Serializable, ProtoContract(Name = @"DealFriendApplicationReq")]
	public class DealFriendApplicationReq : IExtensible
	{
		private int? _userid;
		[ProtoMember(1, IsRequired = false, Name = @"userid", DataFormat = DataFormat.TwosComplement)]
		public int userid
		{
			get { return _userid ?? default(int); }
			set { _userid = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool useridSpecified
		{
			get { return _userid != null; }
			set
			{
				// This setter acts only when the requested state differs from the current one.
				// Turning it on while absent stores the getter's default 0, and turning it off
				// clears the field to null.
				if (value == (_userid == null)) _userid = value ? userid : (int?)null;
			}
		}
		private bool ShouldSerializeuserid() { return useridSpecified; }
		private void Resetuserid() { useridSpecified = false; }

		private bool? _agree;
		[ProtoMember(2, IsRequired = false, Name = @"agree", DataFormat = DataFormat.Default)]
		public bool agree
		{
			get { return _agree ?? default(bool); }
			set { _agree = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool agreeSpecified
		{
			get { return _agree != null; }
			set
			{
				if (value == (_agree == null)) _agree = value ? agree : (bool?)null;
			}
		}
		private bool ShouldSerializeagree() { return agreeSpecified; }
		private void Resetagree() { agreeSpecified = false; }

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
