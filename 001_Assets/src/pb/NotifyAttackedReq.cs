/*
 * Carries a user id, a circle value, a sprite state and an x, y position as five optional
 * protobuf-net fields: three varint integers and two fixed-size floats. Each value sits in a
 * nullable backing field, so unset fields are omitted when serializing and read back as 0 or 0.0f.
 * The paired Specified, ShouldSerialize and Reset members expose and control each presence flag.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace pb
{
	[global::System.Serializable, ProtoBuf.ProtoContract(Name=@"NotifyAttackedReq")]
	public class NotifyAttackedReq : global::ProtoBuf.IExtensible
	{
		
		/// <summary>
		/// Because the getter returns 0 for null, a reader must check useridSpecified to tell an
		/// absent id from a real 0.
		/// </summary>
		private int? _userid;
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
			// For example, on a fresh object useridSpecified = true stores 0 into the backing
			// field, so field 1 is then written as 0. Setting it to false when a value exists
			// discards that value.
			set { if (value == (_userid == null)) _userid = value ? this.userid : (int?)null; }
		}
		private bool ShouldSerializeuserid() { return useridSpecified; }
		private void Resetuserid() { useridSpecified = false; }
		
		private int? _circle;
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
		
		private int? _sprite_state;
		/// <summary>
		/// sprite_state is a plain int, not an enum, so any integer is accepted here without a
		/// range check.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"sprite_state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int sprite_state
		{
			get { return _sprite_state ?? default(int); }
			set { _sprite_state = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool sprite_stateSpecified
		{
			get { return _sprite_state != null; }
			set { if (value == (_sprite_state == null)) _sprite_state = value ? this.sprite_state : (int?)null; }
		}
		private bool ShouldSerializesprite_state() { return sprite_stateSpecified; }
		private void Resetsprite_state() { sprite_stateSpecified = false; }
		
		private float? _x;
		/// <summary>
		/// FixedSize writes x as a 4-byte little-endian float under wire type fixed32, so every
		/// encoded value has the same length.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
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
		
		private float? _y;
		/// <summary>
		/// y pairs with x, but each is flagged on its own, so a message may carry one coordinate
		/// without the other.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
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
		/// Holds fields that protobuf-net did not map to members while reading. It is created only
		/// when GetExtensionObject is asked to create it.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
