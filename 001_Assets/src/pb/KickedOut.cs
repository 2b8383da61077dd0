/*
 * Defines the request and reply messages for kicking a user out, serialized with protobuf-net.
 * KickedOutReq holds one optional userid, and KickedOutRes holds one optional status code. Each
 * field is stored as a nullable value and written only when set.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace pb
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"KickedOutReq")]
	public class KickedOutReq : global::ProtoBuf.IExtensible
	{
		public KickedOutReq() {}
		
		/// <summary>
		/// Null until assigned or read from the wire. The getter returns 0 in that case.
		/// </summary>
		private int? _userid = default(int?);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"userid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int userid
		{
			get { return _userid ?? default(int); }
			set { _userid = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool useridSpecified
		{
			get { return _userid != null; }
			// Setting true on an unset userid stores 0, and setting false clears any value.
			// Neither changes a field already in the requested state.
			set { if (value == (_userid == null)) _userid = value ? this.userid : (int?)null; }
		}
		private bool ShouldSerializeuserid() { return useridSpecified; }
		private void Resetuserid() { useridSpecified = false; }
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"KickedOutRes")]
	public class KickedOutRes : global::ProtoBuf.IExtensible
	{
		public KickedOutRes() {}
		
		private STATUSCODE? _status_code = default(STATUSCODE?);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public STATUSCODE status_code
		{
			// A missing status code is reported as E_SUCCESS, indistinguishable from a sent one
			// except through status_codeSpecified.
			get { return _status_code ?? STATUSCODE.E_SUCCESS; }
			set { _status_code = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool status_codeSpecified
		{
			get { return _status_code != null; }
			set { if (value == (_status_code == null)) _status_code = value ? this.status_code : (STATUSCODE?)null; }
		}
		private bool ShouldSerializestatus_code() { return status_codeSpecified; }
		private void Resetstatus_code() { status_codeSpecified = false; }
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
