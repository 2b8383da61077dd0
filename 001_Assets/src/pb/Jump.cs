/*
 * Defines the request and reply messages for a jump, serialized with protobuf-net. JumpReq carries
 * userid, circle, an x/y float position and num as optional fields. Each field sits in a nullable
 * backing field, so a field that was never set can be told apart from one set to zero.
 * protobuf-net writes a field only when its ShouldSerialize method reports it present. JumpRes
 * carries only a status code, and both messages keep undeclared wire fields in an extension
 * object.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace pb
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"JumpReq")]
	public class JumpReq : global::ProtoBuf.IExtensible
	{
		public JumpReq() {}
		
		/// <summary>
		/// Null means the field was absent on the wire or never assigned. The public getter turns
		/// null into 0, so read useridSpecified to tell a sent zero from a missing field.
		/// </summary>
		private int? _userid = default(int?);
		/// <summary>
		/// Tag 1 is the field's identity on the wire, so renumbering breaks compatibility with the
		/// peer. TwosComplement writes a plain varint, so a negative id costs ten bytes.
		/// </summary>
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
			// Acts only when the requested state differs from the current one. With _userid null,
			// setting true gives true == true and stores the getter's 0. With _userid 7, setting
			// true keeps 7, while setting false stores null.
			set { if (value == (_userid == null)) _userid = value ? this.userid : (int?)null; }
		}
		/// <summary>
		/// protobuf-net finds this method by its name and calls it to skip an unset field on write.
		/// Reset below puts the field back to absent.
		/// </summary>
		private bool ShouldSerializeuserid() { return useridSpecified; }
		private void Resetuserid() { useridSpecified = false; }
		
		private int? _circle = default(int?);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"circle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int circle
		{
			get { return _circle ?? default(int); }
			set { _circle = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool circleSpecified
		{
			get { return _circle != null; }
			set { if (value == (_circle == null)) _circle = value ? this.circle : (int?)null; }
		}
		private bool ShouldSerializecircle() { return circleSpecified; }
		private void Resetcircle() { circleSpecified = false; }
		
		private float? _x = default(float?);
		/// <summary>
		/// FixedSize writes the float as four bytes whatever its value.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float x
		{
			get { return _x ?? default(float); }
			set { _x = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool xSpecified
		{
			get { return _x != null; }
			set { if (value == (_x == null)) _x = value ? this.x : (float?)null; }
		}
		private bool ShouldSerializex() { return xSpecified; }
		private void Resetx() { xSpecified = false; }
		
		private float? _y = default(float?);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float y
		{
			get { return _y ?? default(float); }
			set { _y = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool ySpecified
		{
			get { return _y != null; }
			set { if (value == (_y == null)) _y = value ? this.y : (float?)null; }
		}
		private bool ShouldSerializey() { return ySpecified; }
		private void Resety() { ySpecified = false; }
		
		/// <summary>
		/// num follows the same nullable pattern, so a num of 0 is sent only if it was assigned or
		/// numSpecified was set true.
		/// </summary>
		private int? _num = default(int?);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int num
		{
			get { return _num ?? default(int); }
			set { _num = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool numSpecified
		{
			get { return _num != null; }
			set { if (value == (_num == null)) _num = value ? this.num : (int?)null; }
		}
		private bool ShouldSerializenum() { return numSpecified; }
		private void Resetnum() { numSpecified = false; }
		
		/// <summary>
		/// Holds wire fields this contract does not declare, so they can be written back out.
		/// Extensible.GetExtensionObject creates it only when createIfMissing is true.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"JumpRes")]
	public class JumpRes : global::ProtoBuf.IExtensible
	{
		public JumpRes() {}
		
		private STATUSCODE? _status_code = default(STATUSCODE?);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public STATUSCODE status_code
		{
			// An absent status code reads as E_SUCCESS, so a reply without the field looks
			// successful. Check status_codeSpecified when that difference matters.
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
