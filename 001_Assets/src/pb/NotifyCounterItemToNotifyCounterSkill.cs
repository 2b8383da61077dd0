/*
 * Defines four protobuf-net message contracts: two request/response pairs, where each response
 * carries only a status code. Every optional field is stored in a nullable backing field. Its
 * public property returns a default when the field is unset, and a matching ...Specified flag
 * reports whether it was set or lets callers clear it. protobuf-net calls the private
 * ShouldSerialize... methods to decide which tags to write, so only fields that were assigned go
 * on the wire. Each class also keeps an extension object, so unrecognised tags read during
 * deserialization can be written back out.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace pb
{
	[global::ProtoBuf.ProtoContract(Name=@"NotifyCounterItemReq")]
	[global::System.Serializable]
	public partial class NotifyCounterItemReq : global::ProtoBuf.IExtensible
	{
		
		/// <summary>
		/// Every backing field starts null, so a new instance reports all ...Specified flags as
		/// false and serializes to no field data until something is assigned.
		/// </summary>
		public NotifyCounterItemReq() {}
		
		/// <summary>
		/// The nullable type separates "never set" from "set to 0". Assigning through userid always
		/// marks the field as specified, even when the value is 0.
		/// </summary>
		private int? _userid;
		/// <summary>
		/// Tag 1 identifies this field on the wire, and changing it breaks interoperability with
		/// peers using the same schema. TwosComplement writes a plain varint, so a negative value
		/// costs ten bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"userid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int userid
		{
			// An unset field reads as 0. Use useridSpecified rather than comparing with 0 to tell
			// an absent field from an explicit zero.
			get { return _userid ?? default(int); }
			set { _userid = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool useridSpecified
		{
			get { return this._userid != null; }
			set
			{
				// The assignment runs only when the requested state differs from the current one.
				// For example, with _userid null, setting true stores 0 (the getter's default).
				// With _userid 7, setting false nulls it. Setting true on 7 or false on null does
				// nothing.
				if (value == (this._userid == null))
					this._userid = value ? this.userid : (int?)null;
			}
		}
		/// <summary>
		/// protobuf-net finds this method through the ShouldSerialize{name} convention and skips
		/// tag 1 when it returns false. An explicit 0 is therefore still sent.
		/// </summary>
		private bool ShouldSerializeuserid() { return useridSpecified; }
		/// <summary>
		/// Clears the field back to the unset state, following the Reset{name} convention that
		/// protobuf-net and System.ComponentModel recognise.
		/// </summary>
		private void Resetuserid() { useridSpecified = false; }
		
		private int? _circle;
		/// <summary>
		/// circle has tag 2 here but tag 1 in NotifyCounterSkillReq. The tags are fixed per
		/// message, not shared across messages.
		/// </summary>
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
			get { return this._circle != null; }
			set
			{
				if (value == (this._circle == null))
					this._circle = value ? this.circle : (int?)null;
			}
		}
		private bool ShouldSerializecircle() { return circleSpecified; }
		private void Resetcircle() { circleSpecified = false; }
		
		private float? _x;
		/// <summary>
		/// FixedSize writes the float as a four-byte fixed32 value, so every set x costs the same
		/// space whatever its magnitude.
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
			get { return this._x != null; }
			set
			{
				// For example, with _x null, setting xSpecified true stores 0f, so x is then sent
				// explicitly as 0.
				if (value == (this._x == null))
					this._x = value ? this.x : (float?)null;
			}
		}
		private bool ShouldSerializex() { return xSpecified; }
		private void Resetx() { xSpecified = false; }
		
		private float? _y;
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
			get { return this._y != null; }
			set
			{
				if (value == (this._y == null))
					this._y = value ? this.y : (float?)null;
			}
		}
		private bool ShouldSerializey() { return ySpecified; }
		private void Resety() { ySpecified = false; }
		
		private float? _item_x;
		/// <summary>
		/// item_x and item_y (tags 5 and 6) are stored separately from x and y (tags 3 and 4).
		/// Setting one pair leaves the other unset.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"item_x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float item_x
		{
			get { return _item_x ?? default(float); }
			set { _item_x = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool item_xSpecified
		{
			get { return this._item_x != null; }
			set
			{
				if (value == (this._item_x == null))
					this._item_x = value ? this.item_x : (float?)null;
			}
		}
		private bool ShouldSerializeitem_x() { return item_xSpecified; }
		private void Resetitem_x() { item_xSpecified = false; }
		
		private float? _item_y;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"item_y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float item_y
		{
			get { return _item_y ?? default(float); }
			set { _item_y = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool item_ySpecified
		{
			get { return this._item_y != null; }
			set
			{
				if (value == (this._item_y == null))
					this._item_y = value ? this.item_y : (float?)null;
			}
		}
		private bool ShouldSerializeitem_y() { return item_ySpecified; }
		private void Resetitem_y() { item_ySpecified = false; }
		
		private int? _type;
		/// <summary>
		/// type is a varint under tag 7, and like the other ints it reads as 0 when absent.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int type
		{
			get { return _type ?? default(int); }
			set { _type = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool typeSpecified
		{
			get { return this._type != null; }
			set
			{
				if (value == (this._type == null))
					this._type = value ? this.type : (int?)null;
			}
		}
		private bool ShouldSerializetype() { return typeSpecified; }
		private void Resettype() { typeSpecified = false; }
		
		/// <summary>
		/// For strings, null itself is the unset marker, so assigning null through itemid makes the
		/// field unspecified again and drops tag 8 from the output.
		/// </summary>
		private string _itemid;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"itemid", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string itemid
		{
			// The getter never returns null, so callers can use the result directly.
			// itemidSpecified tells an unset field from one explicitly set to empty.
			get { return _itemid ?? ""; }
			set { _itemid = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool itemidSpecified
		{
			get { return this._itemid != null; }
			set
			{
				// With _itemid null, setting itemidSpecified true stores the getter's empty-string
				// fallback, so an empty tag 8 is then written.
				if (value == (this._itemid == null))
					this._itemid = value ? this.itemid : (string)null;
			}
		}
		private bool ShouldSerializeitemid() { return itemidSpecified; }
		private void Resetitemid() { itemidSpecified = false; }
		
		private bool? _is_hit;
		/// <summary>
		/// The bool is written as a one-byte varint under tag 9. An unset is_hit reads as false,
		/// and so does one explicitly sent as false.
		/// </summary>
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"is_hit", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool is_hit
		{
			get { return _is_hit ?? default(bool); }
			set { _is_hit = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool is_hitSpecified
		{
			get { return this._is_hit != null; }
			set
			{
				if (value == (this._is_hit == null))
					this._is_hit = value ? this.is_hit : (bool?)null;
			}
		}
		private bool ShouldSerializeis_hit() { return is_hitSpecified; }
		private void Resetis_hit() { is_hitSpecified = false; }
		/// <summary>
		/// Stays null until protobuf-net asks for it with createIfMissing set, which typically
		/// happens when an unknown tag is read.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Delegates to Extensible.GetExtensionObject, which creates the extension storage on
		/// demand when createIfMissing is true. Otherwise it returns the current value, which may
		/// be null.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
  			
	
	[global::ProtoBuf.ProtoContract(Name=@"NotifyCounterItemRes")]
	[global::System.Serializable]
	public partial class NotifyCounterItemRes : global::ProtoBuf.IExtensible
	{
		
		public NotifyCounterItemRes() {}
		
		/// <summary>
		/// The only field of the response. It uses the same nullable pattern with an enum-valued
		/// status.
		/// </summary>
		private STATUSCODE? _status_code;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public STATUSCODE status_code
		{
			// An absent status reads as STATUSCODE.E_SUCCESS. A response with no tag 1 therefore
			// looks successful, and status_codeSpecified is the only way to tell it was never
			// sent.
			get { return _status_code ?? STATUSCODE.E_SUCCESS; }
			set { _status_code = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool status_codeSpecified
		{
			get { return this._status_code != null; }
			set
			{
				if (value == (this._status_code == null))
					this._status_code = value ? this.status_code : (STATUSCODE?)null;
			}
		}
		/// <summary>
		/// When false, tag 1 is omitted and the receiver falls back to its own default for the
		/// field.
		/// </summary>
		private bool ShouldSerializestatus_code() { return status_codeSpecified; }
		private void Resetstatus_code() { status_codeSpecified = false; }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
  			
	
	[global::ProtoBuf.ProtoContract(Name=@"NotifyCounterSkillReq")]
	[global::System.Serializable]
	public partial class NotifyCounterSkillReq : global::ProtoBuf.IExtensible
	{
		
		public NotifyCounterSkillReq() {}
		
		/// <summary>
		/// Tag numbering restarts for this message: circle is tag 1 and x and y are tags 2 and 3.
		/// Code that copies values between the two request types must go by property names, not
		/// tags.
		/// </summary>
		private int? _circle;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"circle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int circle
		{
			get { return _circle ?? default(int); }
			set { _circle = value; }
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
		private bool ShouldSerializecircle() { return circleSpecified; }
		private void Resetcircle() { circleSpecified = false; }
		
		private float? _x;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float x
		{
			get { return _x ?? default(float); }
			set { _x = value; }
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
		private bool ShouldSerializex() { return xSpecified; }
		private void Resetx() { xSpecified = false; }
		
		private float? _y;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float y
		{
			get { return _y ?? default(float); }
			set { _y = value; }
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
		private bool ShouldSerializey() { return ySpecified; }
		private void Resety() { ySpecified = false; }
		
		private int? _skillid;
		/// <summary>
		/// skillid is a varint under tag 4 and reads as 0 when unset.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"skillid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int skillid
		{
			get { return _skillid ?? default(int); }
			set { _skillid = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool skillidSpecified
		{
			get { return this._skillid != null; }
			set
			{
				if (value == (this._skillid == null))
					this._skillid = value ? this.skillid : (int?)null;
			}
		}
		private bool ShouldSerializeskillid() { return skillidSpecified; }
		private void Resetskillid() { skillidSpecified = false; }
		
		private int? _from_userid;
		/// <summary>
		/// from_userid and to_userid are independent optional fields (tags 5 and 6). Each can be
		/// sent without the other, and an unset one reads as 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"from_userid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int from_userid
		{
			get { return _from_userid ?? default(int); }
			set { _from_userid = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool from_useridSpecified
		{
			get { return this._from_userid != null; }
			set
			{
				if (value == (this._from_userid == null))
					this._from_userid = value ? this.from_userid : (int?)null;
			}
		}
		private bool ShouldSerializefrom_userid() { return from_useridSpecified; }
		private void Resetfrom_userid() { from_useridSpecified = false; }
		
		private int? _to_userid;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"to_userid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int to_userid
		{
			get { return _to_userid ?? default(int); }
			set { _to_userid = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool to_useridSpecified
		{
			get { return this._to_userid != null; }
			set
			{
				if (value == (this._to_userid == null))
					this._to_userid = value ? this.to_userid : (int?)null;
			}
		}
		private bool ShouldSerializeto_userid() { return to_useridSpecified; }
		private void Resetto_userid() { to_useridSpecified = false; }
		
		private float? _max_laydown_time;
		/// <summary>
		/// Floats in this message, like those above, are fixed four-byte values. An unset
		/// max_laydown_time or speed reads as 0f.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"max_laydown_time", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float max_laydown_time
		{
			get { return _max_laydown_time ?? default(float); }
			set { _max_laydown_time = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool max_laydown_timeSpecified
		{
			get { return this._max_laydown_time != null; }
			set
			{
				if (value == (this._max_laydown_time == null))
					this._max_laydown_time = value ? this.max_laydown_time : (float?)null;
			}
		}
		private bool ShouldSerializemax_laydown_time() { return max_laydown_timeSpecified; }
		private void Resetmax_laydown_time() { max_laydown_timeSpecified = false; }
		
		private float? _speed;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"speed", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float speed
		{
			get { return _speed ?? default(float); }
			set { _speed = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool speedSpecified
		{
			get { return this._speed != null; }
			set
			{
				if (value == (this._speed == null))
					this._speed = value ? this.speed : (float?)null;
			}
		}
		private bool ShouldSerializespeed() { return speedSpecified; }
		private void Resetspeed() { speedSpecified = false; }
		
		private string _skilluid;
		/// <summary>
		/// skilluid follows the same string rule as itemid: null means unset, and the getter
		/// substitutes an empty string.
		/// </summary>
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"skilluid", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string skilluid
		{
			get { return _skilluid ?? ""; }
			set { _skilluid = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool skilluidSpecified
		{
			get { return this._skilluid != null; }
			set
			{
				if (value == (this._skilluid == null))
					this._skilluid = value ? this.skilluid : (string)null;
			}
		}
		private bool ShouldSerializeskilluid() { return skilluidSpecified; }
		private void Resetskilluid() { skilluidSpecified = false; }
		/// <summary>
		/// Each message keeps its own extension storage, so unknown tags received on one instance
		/// are kept only with that instance.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
  			
	[global::ProtoBuf.ProtoContract(Name=@"NotifyCounterSkillRes")]
	[global::System.Serializable]
	public partial class NotifyCounterSkillRes : global::ProtoBuf.IExtensible
	{
		
		public NotifyCounterSkillRes() {}
		
		private STATUSCODE? _status_code;
		/// <summary>
		/// Same layout as NotifyCounterItemRes: a single optional status under tag 1.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public STATUSCODE status_code
		{
			// Here too a missing status reads as E_SUCCESS, so check status_codeSpecified before
			// treating the default as a real reply.
			get { return _status_code ?? STATUSCODE.E_SUCCESS; }
			set { _status_code = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool status_codeSpecified
		{
			get { return this._status_code != null; }
			set
			{
				if (value == (this._status_code == null))
					this._status_code = value ? this.status_code : (STATUSCODE?)null;
			}
		}
		private bool ShouldSerializestatus_code() { return status_codeSpecified; }
		private void Resetstatus_code() { status_codeSpecified = false; }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
