/*
 * Defines the request and (empty) reply messages for a KingNewBlashBoom action, serialized with
 * protobuf-net. The request carries userid, circle, an x/y float position, a skilluid string and a
 * second x/y pair in skill_item_pos_x and skill_item_pos_y, all optional. Every field keeps its
 * own presence: value types through a nullable backing field, the string through a null reference.
 * ShouldSerialize methods let protobuf-net write only assigned fields. KingNewBlashBoomRes
 * declares no fields, so an encoded reply is empty apart from any extension data.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace pb
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"KingNewBlashBoomReq")]
	public class KingNewBlashBoomReq : global::ProtoBuf.IExtensible
	{
		public KingNewBlashBoomReq() {}
		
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
			set { if (value == (_userid == null)) _userid = value ? this.userid : (int?)null; }
		}
		private bool ShouldSerializeuserid() { return useridSpecified; }
		private void Resetuserid() { useridSpecified = false; }
		
		/// <summary>
		/// circle reads as 0 when absent, so check circleSpecified before treating 0 as a real
		/// value.
		/// </summary>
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
			// Changes state only when it differs from the request. Turning it on for an unset x
			// stores 0.0, and turning it off clears the coordinate.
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
		/// Null marks skilluid as unset. An empty string counts as set and is still written as a
		/// zero-length field.
		/// </summary>
		private string _skilluid;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"skilluid", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string skilluid
		{
			// Returns an empty string rather than null when unset, so callers never see null from
			// this getter.
			get { return _skilluid ?? ""; }
			set { _skilluid = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool skilluidSpecified
		{
			get { return _skilluid != null; }
			// Setting true on a null skilluid stores an empty string through the getter. Setting
			// false on any value, including an empty one, restores null.
			set { if (value == (_skilluid == null)) _skilluid = value ? skilluid : (string)null; }
		}
		private bool ShouldSerializeskilluid() { return skilluidSpecified; }
		private void Resetskilluid() { skilluidSpecified = false; }
		
		private float? _skill_item_pos_x = default(float?);
		/// <summary>
		/// Tags 6 and 7 carry a second coordinate pair, each a four-byte FixedSize float that reads
		/// as 0.0 when absent.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"skill_item_pos_x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float skill_item_pos_x
		{
			get { return _skill_item_pos_x ?? default(float); }
			set { _skill_item_pos_x = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool skill_item_pos_xSpecified
		{
			get { return _skill_item_pos_x != null; }
			set { if (value == (_skill_item_pos_x == null)) _skill_item_pos_x = value ? this.skill_item_pos_x : (float?)null; }
		}
		private bool ShouldSerializeskill_item_pos_x() { return skill_item_pos_xSpecified; }
		private void Resetskill_item_pos_x() { skill_item_pos_xSpecified = false; }
		
		private float? _skill_item_pos_y = default(float?);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"skill_item_pos_y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float skill_item_pos_y
		{
			get { return _skill_item_pos_y ?? default(float); }
			set { _skill_item_pos_y = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool skill_item_pos_ySpecified
		{
			get { return _skill_item_pos_y != null; }
			set { if (value == (_skill_item_pos_y == null)) _skill_item_pos_y = value ? this.skill_item_pos_y : (float?)null; }
		}
		private bool ShouldSerializeskill_item_pos_y() { return skill_item_pos_ySpecified; }
		private void Resetskill_item_pos_y() { skill_item_pos_ySpecified = false; }
		
		/// <summary>
		/// Keeps undeclared wire fields so they survive a read followed by a write of the same
		/// object.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Carries no declared fields and no status code; any content the peer adds lands in the
	/// extension object.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"KingNewBlashBoomRes")]
	public class KingNewBlashBoomRes : global::ProtoBuf.IExtensible
	{
		public KingNewBlashBoomRes() {}
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
