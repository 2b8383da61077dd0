/*
 * Defines protobuf-net message contracts, mostly in request and response pairs: logout, long jump,
 * long jump over, matching OK, and two messages that carry a user id, circle and x/y position.
 * Each class only holds data. The ProtoContract and ProtoMember attributes give the serializer
 * each member's wire name, tag number and encoding, so the tags decide compatibility with the
 * peer, not the property names or their order. Optional fields keep a nullable backing field, so
 * an unset value can be told apart from a default one. Each class also keeps an extension object
 * that can hold fields it does not declare.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;
using ProtoBuf;


namespace pb
{
	/// <summary>
	/// A response that carries only an optional status code. If a reader finds no tag 1 on the
	/// wire, the getter still returns E_SUCCESS, so absence and an explicit success look the same
	/// unless status_codeSpecified is checked.
	/// </summary>
	[global::System.Serializable, ProtoContract(Name=@"NotifyLogoutRes")]
	public class NotifyLogoutRes : global::ProtoBuf.IExtensible
	{
		public NotifyLogoutRes() {}
		
		/// <summary>
		/// Null means tag 1 was neither assigned nor read. The getter, status_codeSpecified and the
		/// serializer hooks all work from this one field.
		/// </summary>
		private global::pb.STATUSCODE? _status_code;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::pb.STATUSCODE status_code
		{
			get { return _status_code ?? global::pb.STATUSCODE.E_SUCCESS; }
			set { _status_code = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool status_codeSpecified
		{
		  get { return _status_code != null; }
		  // Acts only when the requested presence differs from the current one. Example: with
		  // _status_code null, setting true makes value equal to (null == null), so the field
		  // takes the getter's fallback E_SUCCESS and will now be written. Setting true again does
		  // nothing, and setting false on a present value nulls it.
		  set { if (value == (_status_code == null)) _status_code = value ? status_code : (global::pb.STATUSCODE?)null; }
		}
		/// <summary>
		/// protobuf-net finds ShouldSerialize and Reset members by their names. Tag 1 is written
		/// only while a value is present, and Reset returns the field to unset.
		/// </summary>
		private bool ShouldSerializestatus_code() { return status_codeSpecified; }
		private void Resetstatus_code() { status_codeSpecified = false; }
		
		/// <summary>
		/// Created lazily. Passing it by ref lets the library allocate it on first use when
		/// createIfMissing is true, and otherwise return whatever is stored, which may still be
		/// null.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// A request with five required ints at tags 1 to 5. Required members are written even when
	/// zero. TwosComplement uses plain varints, so a negative value takes ten bytes on the wire.
	/// </summary>
	[global::System.Serializable, ProtoContract(Name=@"NotifyLongJumpReq")]
	public class NotifyLongJumpReq : global::ProtoBuf.IExtensible
	{
		public NotifyLongJumpReq() {}
		
		/// <summary>
		/// There is no nullable backing here, so a value of 0 cannot be told apart from one that
		/// was never assigned.
		/// </summary>
		private int _userid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"userid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int userid
		{
			get { return _userid; }
			set { _userid = value; }
		}
		private int _h_v;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"h_v", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int h_v
		{
			get { return _h_v; }
			set { _h_v = value; }
		}
		private int _v_v;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"v_v", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int v_v
		{
			get { return _v_v; }
			set { _v_v = value; }
		}
		private int _h_a;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"h_a", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int h_a
		{
			get { return _h_a; }
			set { _h_a = value; }
		}
		private int _v_a;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"v_a", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int v_a
		{
			get { return _v_a; }
			set { _v_a = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Has the same shape as NotifyLogoutRes: status_code falls back to E_SUCCESS when unset, and
	/// the Specified pair controls whether tag 1 is written.
	/// </summary>
	[global::System.Serializable, ProtoContract(Name=@"NotifyLongJumpRes")]
	public class NotifyLongJumpRes : global::ProtoBuf.IExtensible
	{
		public NotifyLongJumpRes() {}
		
		private global::pb.STATUSCODE? _status_code;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::pb.STATUSCODE status_code
		{
			get { return _status_code ?? global::pb.STATUSCODE.E_SUCCESS; }
			set { _status_code = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool status_codeSpecified
		{
		  get { return _status_code != null; }
		  set { if (value == (_status_code == null)) _status_code = value ? status_code : (global::pb.STATUSCODE?)null; }
		}
		private bool ShouldSerializestatus_code() { return status_codeSpecified; }
		private void Resetstatus_code() { status_codeSpecified = false; }
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Carries only a required userid at tag 1, which is always written, even when it is 0.
	/// </summary>
	[global::System.Serializable, ProtoContract(Name=@"NotifyLongJumpOverReq")]
	public class NotifyLongJumpOverReq : global::ProtoBuf.IExtensible
	{
		public NotifyLongJumpOverReq() {}
		
		private int _userid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"userid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int userid
		{
			get { return _userid; }
			set { _userid = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// A status-only response whose Specified setter follows the same rule as the other responses.
	/// XmlIgnoreAttribute here is the same attribute as the shorter XmlIgnore used elsewhere.
	/// </summary>
	[global::System.Serializable, ProtoContract(Name=@"NotifyLongJumpOverRes")]
	public class NotifyLongJumpOverRes : global::ProtoBuf.IExtensible
	{
		public NotifyLongJumpOverRes() {}
		
		private global::pb.STATUSCODE? _status_code;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::pb.STATUSCODE status_code
		{
			get { return _status_code ?? global::pb.STATUSCODE.E_SUCCESS; }
			set { _status_code = value; }
		}
		[global::System.Xml.Serialization.XmlIgnoreAttribute]
		[global::System.ComponentModel.Browsable(false)]
		public bool status_codeSpecified
		{
		  get { return _status_code != null; }
		  set { if (value == (_status_code == null)) _status_code = value ? status_code : (global::pb.STATUSCODE?)null; }
		}
		private bool ShouldSerializestatus_code() { return status_codeSpecified; }
		private void Resetstatus_code() { status_codeSpecified = false; }
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
		
	/// <summary>
	/// A request that lists players plus a required map id. Only tags 5 and 6 are declared, so any
	/// tags 1 to 4 that arrive go into the extension object rather than into a property.
	/// </summary>
	[global::System.Serializable, ProtoContract(Name=@"NotifyMatchingOKReq")]
	public class NotifyMatchingOKReq : global::ProtoBuf.IExtensible
	{
		public NotifyMatchingOKReq() {}
		
		private int _mapid;
		/// <summary>
		/// Readonly and created up front, with no setter, so it is never null and the serializer
		/// fills it by adding to this list. An empty list writes no player entries at all.
		/// </summary>
		private readonly global::System.Collections.Generic.List<NotifyMatchingOKReq.Player> _player = new global::System.Collections.Generic.List<NotifyMatchingOKReq.Player>();
		/// <summary>
		/// Each Player is written as its own length-delimited entry under tag 5, in list order.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, Name=@"player", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<NotifyMatchingOKReq.Player> player
		{
			get { return _player; }
		}
  
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"mapid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int mapid
		{
			get { return _mapid; }
			set { _mapid = value; }
		}
		/// <summary>
		/// One entry per player: four required fields that are always written, and two optional
		/// ints whose getters return 0 when absent.
		/// </summary>
		[global::System.Serializable, ProtoContract(Name=@"Player")]
		public class Player : global::ProtoBuf.IExtensible
		{
			public Player() {}
			
			private int _userid;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"userid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int userid
			{
				get { return _userid; }
				set { _userid = value; }
			}
			private string _nickname;
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nickname", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string nickname
			{
				get { return _nickname; }
				set { _nickname = value; }
			}
			private int _role;
			[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"role", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int role
			{
				get { return _role; }
				set { _role = value; }
			}
			private int _role_level;
			[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"role_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int role_level
			{
				get { return _role_level; }
				set { _role_level = value; }
			}
			/// <summary>
			/// Nullable, so a missing host_userid reads as 0 through the getter while
			/// host_useridSpecified still reports false. Callers that treat 0 as a real id must
			/// check the flag.
			/// </summary>
			private int? _host_userid;
			[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"host_userid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int host_userid
			{
				get { return _host_userid ?? default(int); }
				set { _host_userid = value; }
			}
			[global::System.Xml.Serialization.XmlIgnore]
			[global::System.ComponentModel.Browsable(false)]
			public bool host_useridSpecified
			{
			  get { return _host_userid != null; }
			  // Setting true on an unset field stores the current getter value, 0, which makes it
			  // present. Setting false clears it. Asking for the current state again changes
			  // nothing.
			  set { if (value == (_host_userid == null)) _host_userid = value ? host_userid : (int?)null; }
			}
			/// <summary>
			/// The serializer hooks for tag 5: it is written only while a value is present.
			/// </summary>
			private bool ShouldSerializehost_userid() { return host_useridSpecified; }
			private void Resethost_userid() { host_useridSpecified = false; }
			
			/// <summary>
			/// Follows the same optional pattern as host_userid, for tag 6.
			/// </summary>
			private int? _matching_num;
			[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"matching_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int matching_num
			{
				get { return _matching_num ?? default(int); }
				set { _matching_num = value; }
			}
			[global::System.Xml.Serialization.XmlIgnore]
			[global::System.ComponentModel.Browsable(false)]
			public bool matching_numSpecified
			{
			  get { return _matching_num != null; }
			  set { if (value == (_matching_num == null)) _matching_num = value ? matching_num : (int?)null; }
			}
			private bool ShouldSerializematching_num() { return matching_numSpecified; }
			private void Resetmatching_num() { matching_numSpecified = false; }
			
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
	  
		/// <summary>
		/// The outer message's extension store, separate from the store each Player keeps.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Declares no fields, so it serializes to zero bytes unless its extension object holds fields
	/// read from the wire.
	/// </summary>
	[global::System.Serializable, ProtoContract(Name=@"NotifyMatchingOKRes")]
	public class NotifyMatchingOKRes : global::ProtoBuf.IExtensible
	{
		public NotifyMatchingOKRes() {}
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// A request of five optional fields: userid, circle and condition as varint ints, and x and y
	/// as floats. Any field left unset is left off the wire and reads back as 0 or 0f.
	/// </summary>
	[global::System.Serializable, ProtoContract(Name=@"NotifyMrKongFlyReq")]
	public class NotifyMrKongFlyReq : global::ProtoBuf.IExtensible
	{
		public NotifyMrKongFlyReq() {}
		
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
		  // With _userid null, setting true stores 0 and makes tag 1 present. Setting false drops
		  // it from the output again.
		  set { if (value == (_userid == null)) _userid = value ? userid : (int?)null; }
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
		  set { if (value == (_circle == null)) _circle = value ? circle : (int?)null; }
		}
		private bool ShouldSerializecircle() { return circleSpecified; }
		private void Resetcircle() { circleSpecified = false; }
		
		/// <summary>
		/// FixedSize floats always take four bytes on the wire, unlike the varint ints around them.
		/// </summary>
		private float? _x;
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
		  // Follows the same presence rule as userid: setting xSpecified true on an unset value
		  // stores 0f.
		  set { if (value == (_x == null)) _x = value ? x : (float?)null; }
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
		  get { return _y != null; }
		  set { if (value == (_y == null)) _y = value ? y : (float?)null; }
		}
		private bool ShouldSerializey() { return ySpecified; }
		private void Resety() { ySpecified = false; }
		
		/// <summary>
		/// Tag 5 is declared here but not on NotifyMrKongRollReq, whose other four tags match this
		/// class.
		/// </summary>
		private int? _condition;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"condition", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int condition
		{
			get { return _condition ?? default(int); }
			set { _condition = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool conditionSpecified
		{
		  get { return _condition != null; }
		  set { if (value == (_condition == null)) _condition = value ? condition : (int?)null; }
		}
		private bool ShouldSerializecondition() { return conditionSpecified; }
		private void Resetcondition() { conditionSpecified = false; }
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// An empty response, like NotifyMatchingOKRes: its extension object is its only state.
	/// </summary>
	[global::System.Serializable, ProtoContract(Name=@"NotifyMrKongFlyRes")]
	public class NotifyMrKongFlyRes : global::ProtoBuf.IExtensible
	{
		public NotifyMrKongFlyRes() {}
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Has the same layout as NotifyMrKongFlyReq for tags 1 to 4, without condition. A condition
	/// value received at tag 5 goes into the extension object.
	/// </summary>
	[global::System.Serializable, ProtoContract(Name=@"NotifyMrKongRollReq")]
	public class NotifyMrKongRollReq : global::ProtoBuf.IExtensible
	{
		public NotifyMrKongRollReq() {}
		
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
		  set { if (value == (_userid == null)) _userid = value ? userid : (int?)null; }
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
		  set { if (value == (_circle == null)) _circle = value ? circle : (int?)null; }
		}
		private bool ShouldSerializecircle() { return circleSpecified; }
		private void Resetcircle() { circleSpecified = false; }
		
		/// <summary>
		/// Unset x and y read as 0f, so a position at the origin and a missing position look alike
		/// unless xSpecified and ySpecified are checked.
		/// </summary>
		private float? _x;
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
		  set { if (value == (_x == null)) _x = value ? x : (float?)null; }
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
		  get { return _y != null; }
		  set { if (value == (_y == null)) _y = value ? y : (float?)null; }
		}
		private bool ShouldSerializey() { return ySpecified; }
		private void Resety() { ySpecified = false; }
		  
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// An empty response that writes nothing of its own. Only fields kept in its extension object
	/// can reach the wire.
	/// </summary>
	[global::System.Serializable, ProtoContract(Name=@"NotifyMrKongRollRes")]
	public class NotifyMrKongRollRes : global::ProtoBuf.IExtensible
	{
		public NotifyMrKongRollRes() {}
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
