/*
 * Describes a request with four optional fields: an id, a circle number, and an x and y position.
 * Each is held in a nullable field so that an unset value can be told apart from zero. Each
 * property pairs with a Specified flag and with ShouldSerialize and Reset methods, which
 * protobuf-net finds by name, so only present fields are written.
 */
using System;
using ProtoBuf;

namespace pb
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="QuickGetUpReq")]
	public class QuickGetUpReq : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Null means the field was never set or was absent when read. The getter then returns 0,
		/// so check useridSpecified to tell 0 from missing.
		/// </summary>
		private int? _userid;
		private int? _circle;
		private float? _x;
		private float? _y;
		private global::ProtoBuf.IExtension extensionObject;

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="userid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int userid
		{
			get { return this._userid ?? default(int); }
			set { this._userid = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool useridSpecified
		{
			get { return this._userid != null; }
			set
			{
				// This acts only when the flag would change. Setting true on an unset field stores
				// the getter's value, 0, so the field becomes present as 0. Setting false clears
				// it to null, and repeating the current state does nothing.
				if (value == (this._userid == null))
					this._userid = value ? this.userid : (int?)null;
			}
		}
		private bool ShouldSerializeuserid() { return this.useridSpecified; }
		private void Resetuserid() { this.useridSpecified = false; }

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="circle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int circle
		{
			get { return this._circle ?? default(int); }
			set { this._circle = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool circleSpecified
		{
			get { return this._circle != null; }
			set
			{
				if (value == (this._circle == null))
					this._circle = value ? this.circle : (int?)null;
			}
		}
		private bool ShouldSerializecircle() { return this.circleSpecified; }
		private void Resetcircle() { this.circleSpecified = false; }

		/// <summary>
		/// FixedSize writes the float as a 4-byte fixed32 value, and an unset x reads as 0.0f.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float x
		{
			get { return this._x ?? default(float); }
			set { this._x = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool xSpecified
		{
			get { return this._x != null; }
			set
			{
				if (value == (this._x == null))
					this._x = value ? this.x : (float?)null;
			}
		}
		private bool ShouldSerializex() { return this.xSpecified; }
		private void Resetx() { this.xSpecified = false; }

		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float y
		{
			get { return this._y ?? default(float); }
			set { this._y = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool ySpecified
		{
			get { return this._y != null; }
			set
			{
				if (value == (this._y == null))
					this._y = value ? this.y : (float?)null;
			}
		}
		private bool ShouldSerializey() { return this.ySpecified; }
		private void Resety() { this.ySpecified = false; }

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}
}
