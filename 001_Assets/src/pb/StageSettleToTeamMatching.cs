/*
 * Declares protobuf-net message contracts, each a plain data class with no logic of its own; the
 * serializer reads and writes them through attributes and naming conventions. Each optional scalar
 * is kept in a nullable backing field, so a message can tell an unset field from one set to its
 * default. The public property reads the default when unset, the matching Specified property
 * reports presence, and the private ShouldSerialize and Reset methods let the serializer and
 * component-model tools find that presence by name. No call order is needed; assigning any
 * property marks it present. Each class also keeps an extension object for fields it does not
 * declare.
 */
namespace pb
{
	/// <summary>
	/// Carries four optional 32-bit integers on tags 1 to 4; a fresh instance has none set, so
	/// serializing it writes no fields.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="StageSettleReq")]
	public class StageSettleReq : global::ProtoBuf.IExtensible
	{

		/// <summary>
		/// Null here means the field was neither set locally nor present in decoded input; this is
		/// the only place that presence is stored.
		/// </summary>
		private int? _stage_id;
		/// <summary>
		/// The tag number, not the property name, identifies the field on the wire, so changing it
		/// breaks compatibility with peers while renaming the property does not. TwosComplement
		/// selects plain varint encoding: 5 takes one byte, but any negative value takes ten.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="stage_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int stage_id
		{
			// An absent field reads as 0, so code that must tell a missing stage_id from an
			// explicit 0 has to check stage_idSpecified instead.
			get { return _stage_id ?? default(int); }
			// Any assignment, including 0, makes the field present.
			set { _stage_id = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool stage_idSpecified
		{
			get { return _stage_id != null; }
			// Acts only when the requested state differs from the current one. Traced: with
			// _stage_id null, setting true stores this.stage_id, which is 0, so the field becomes
			// present with value 0; with _stage_id at 7, setting false nulls it; setting true
			// while it holds 7, or false while null, leaves it untouched.
			set { if (value == (_stage_id == null)) _stage_id = value ? this.stage_id : (int?)null; }
		}
		/// <summary>
		/// Found by name: protobuf-net calls it to decide whether to emit tag 1, so an unset field
		/// is skipped entirely rather than written as 0.
		/// </summary>
		private bool ShouldSerializestage_id() { return stage_idSpecified; }
		/// <summary>
		/// Also found by name, by component-model tooling; it returns the field to absent, not to
		/// 0.
		/// </summary>
		private void Resetstage_id() { stage_idSpecified = false; }

		private int? _score;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int score
		{
			// Example: score set to 3 is written as tag byte 0x10 (field 2, wire type 0) followed
			// by the varint byte 0x03.
			get { return _score ?? default(int); }
			set { _score = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool scoreSpecified
		{
			get { return _score != null; }
			set { if (value == (_score == null)) _score = value ? this.score : (int?)null; }
		}
		private bool ShouldSerializescore() { return scoreSpecified; }
		private void Resetscore() { scoreSpecified = false; }

		private int? _star;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="star", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int star
		{
			get { return _star ?? default(int); }
			set { _star = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool starSpecified
		{
			get { return _star != null; }
			set { if (value == (_star == null)) _star = value ? this.star : (int?)null; }
		}
		private bool ShouldSerializestar() { return starSpecified; }
		private void Resetstar() { starSpecified = false; }

		private int? _roleid;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="roleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int roleid
		{
			get { return _roleid ?? default(int); }
			set { _roleid = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool roleidSpecified
		{
			get { return _roleid != null; }
			set { if (value == (_roleid == null)) _roleid = value ? this.roleid : (int?)null; }
		}
		private bool ShouldSerializeroleid() { return roleidSpecified; }
		private void Resetroleid() { roleidSpecified = false; }

		/// <summary>
		/// Holds fields decoded from input that this class does not declare, so protobuf-net can
		/// write them back out when the same instance is reserialized; it stays null until the
		/// library asks with createIfMissing true.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Explicit interface implementation, so it is reachable only through an IExtensible
		/// reference; creation and lookup are delegated to the library helper working on the field
		/// above.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Contract with twelve optional fields on tags 1 to 12; two are enums and the rest are 32-bit
	/// integers, all varint encoded.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="StageSettleRes")]
	public class StageSettleRes : global::ProtoBuf.IExtensible
	{

		/// <summary>
		/// Nullable so that an absent status can be told apart from one explicitly set.
		/// </summary>
		private STATUSCODE? _status_code;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="status_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public STATUSCODE status_code
		{
			// Unlike the integer fields, the fallback is STATUSCODE.E_SUCCESS, so a message that
			// omits status_code reads as that value; check status_codeSpecified if absence must be
			// handled differently.
			get { return _status_code ?? STATUSCODE.E_SUCCESS; }
			set { _status_code = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool status_codeSpecified
		{
			get { return _status_code != null; }
			// Same toggle as the integer fields, but turning presence on while absent stores
			// E_SUCCESS, the getter's fallback, rather than 0.
			set { if (value == (_status_code == null)) _status_code = value ? this.status_code : (STATUSCODE?)null; }
		}
		private bool ShouldSerializestatus_code() { return status_codeSpecified; }
		private void Resetstatus_code() { status_codeSpecified = false; }

		private int? _old_area_ranking;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="old_area_ranking", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int old_area_ranking
		{
			// The old and new ranking fields are independent; nothing here requires both of a pair
			// to be present or keeps them consistent.
			get { return _old_area_ranking ?? default(int); }
			set { _old_area_ranking = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool old_area_rankingSpecified
		{
			get { return _old_area_ranking != null; }
			set { if (value == (_old_area_ranking == null)) _old_area_ranking = value ? this.old_area_ranking : (int?)null; }
		}
		private bool ShouldSerializeold_area_ranking() { return old_area_rankingSpecified; }
		private void Resetold_area_ranking() { old_area_rankingSpecified = false; }

		private int? _new_area_ranking;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="new_area_ranking", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int new_area_ranking
		{
			get { return _new_area_ranking ?? default(int); }
			set { _new_area_ranking = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool new_area_rankingSpecified
		{
			get { return _new_area_ranking != null; }
			set { if (value == (_new_area_ranking == null)) _new_area_ranking = value ? this.new_area_ranking : (int?)null; }
		}
		private bool ShouldSerializenew_area_ranking() { return new_area_rankingSpecified; }
		private void Resetnew_area_ranking() { new_area_rankingSpecified = false; }

		private int? _old_friend_ranking;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="old_friend_ranking", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int old_friend_ranking
		{
			get { return _old_friend_ranking ?? default(int); }
			set { _old_friend_ranking = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool old_friend_rankingSpecified
		{
			get { return _old_friend_ranking != null; }
			set { if (value == (_old_friend_ranking == null)) _old_friend_ranking = value ? this.old_friend_ranking : (int?)null; }
		}
		private bool ShouldSerializeold_friend_ranking() { return old_friend_rankingSpecified; }
		private void Resetold_friend_ranking() { old_friend_rankingSpecified = false; }

		private int? _new_friend_ranking;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="new_friend_ranking", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int new_friend_ranking
		{
			get { return _new_friend_ranking ?? default(int); }
			set { _new_friend_ranking = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool new_friend_rankingSpecified
		{
			get { return _new_friend_ranking != null; }
			set { if (value == (_new_friend_ranking == null)) _new_friend_ranking = value ? this.new_friend_ranking : (int?)null; }
		}
		private bool ShouldSerializenew_friend_ranking() { return new_friend_rankingSpecified; }
		private void Resetnew_friend_ranking() { new_friend_rankingSpecified = false; }

		private int? _exp;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int exp
		{
			get { return _exp ?? default(int); }
			set { _exp = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool expSpecified
		{
			get { return _exp != null; }
			set { if (value == (_exp == null)) _exp = value ? this.exp : (int?)null; }
		}
		private bool ShouldSerializeexp() { return expSpecified; }
		private void Resetexp() { expSpecified = false; }

		private int? _gold;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int gold
		{
			get { return _gold ?? default(int); }
			set { _gold = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool goldSpecified
		{
			get { return _gold != null; }
			set { if (value == (_gold == null)) _gold = value ? this.gold : (int?)null; }
		}
		private bool ShouldSerializegold() { return goldSpecified; }
		private void Resetgold() { goldSpecified = false; }

		private int? _token;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name="token", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int token
		{
			get { return _token ?? default(int); }
			set { _token = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool tokenSpecified
		{
			get { return _token != null; }
			set { if (value == (_token == null)) _token = value ? this.token : (int?)null; }
		}
		private bool ShouldSerializetoken() { return tokenSpecified; }
		private void Resettoken() { tokenSpecified = false; }

		private int? _barrage;
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name="barrage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int barrage
		{
			get { return _barrage ?? default(int); }
			set { _barrage = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool barrageSpecified
		{
			get { return _barrage != null; }
			set { if (value == (_barrage == null)) _barrage = value ? this.barrage : (int?)null; }
		}
		private bool ShouldSerializebarrage() { return barrageSpecified; }
		private void Resetbarrage() { barrageSpecified = false; }

		private REWARD_TYPE? _first_star3_reward_type;
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name="first_star3_reward_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public REWARD_TYPE first_star3_reward_type
		{
			// An absent reward type reads as REWARD_TYPE.GOLD, so first_star3_reward_typeSpecified
			// is the only way to see that it was missing.
			get { return _first_star3_reward_type ?? REWARD_TYPE.GOLD; }
			set { _first_star3_reward_type = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool first_star3_reward_typeSpecified
		{
			get { return _first_star3_reward_type != null; }
			// Switching presence on while absent stores REWARD_TYPE.GOLD, taken from the getter's
			// fallback.
			set { if (value == (_first_star3_reward_type == null)) _first_star3_reward_type = value ? this.first_star3_reward_type : (REWARD_TYPE?)null; }
		}
		private bool ShouldSerializefirst_star3_reward_type() { return first_star3_reward_typeSpecified; }
		private void Resetfirst_star3_reward_type() { first_star3_reward_typeSpecified = false; }

		private int? _first_star3_reward_num;
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name="first_star3_reward_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int first_star3_reward_num
		{
			// Separate from the type field on tag 10: either may be present without the other.
			get { return _first_star3_reward_num ?? default(int); }
			set { _first_star3_reward_num = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool first_star3_reward_numSpecified
		{
			get { return _first_star3_reward_num != null; }
			set { if (value == (_first_star3_reward_num == null)) _first_star3_reward_num = value ? this.first_star3_reward_num : (int?)null; }
		}
		private bool ShouldSerializefirst_star3_reward_num() { return first_star3_reward_numSpecified; }
		private void Resetfirst_star3_reward_num() { first_star3_reward_numSpecified = false; }

		private int? _extra_gold;
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name="extra_gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int extra_gold
		{
			get { return _extra_gold ?? default(int); }
			set { _extra_gold = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool extra_goldSpecified
		{
			get { return _extra_gold != null; }
			set { if (value == (_extra_gold == null)) _extra_gold = value ? this.extra_gold : (int?)null; }
		}
		private bool ShouldSerializeextra_gold() { return extra_goldSpecified; }
		private void Resetextra_gold() { extra_goldSpecified = false; }

		/// <summary>
		/// Each contract class owns its own extension holder, so undeclared fields are kept per
		/// instance.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Single-field contract whose only member is required, so it follows a different pattern from
	/// the optional fields elsewhere.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="SwitchReadyReq")]
	public class SwitchReadyReq : global::ProtoBuf.IExtensible
	{

		/// <summary>
		/// A plain bool with no nullable wrapper or Specified flag: there is no notion of absence,
		/// and a new instance holds false.
		/// </summary>
		private bool _ready;
		/// <summary>
		/// IsRequired true makes protobuf-net write the field even when it is false, so every
		/// serialized instance carries tag 1. DataFormat.Default encodes a bool as a one-byte
		/// varint, 0 or 1.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="ready", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool ready
		{
			get { return _ready; }
			set { _ready = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Carries only an optional status, which reads as E_SUCCESS when absent, as on StageSettleRes.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="SwitchReadyRes")]
	public class SwitchReadyRes : global::ProtoBuf.IExtensible
	{

		private STATUSCODE? _status_code;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="status_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public STATUSCODE status_code
		{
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

	/// <summary>
	/// Mixes varint integers on tags 1 and 4 with fixed-width floats on tags 2 and 3.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="SynPositionReq")]
	public class SynPositionReq : global::ProtoBuf.IExtensible
	{

		private int? _userid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="userid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
		/// Float rather than int, so the getter falls back to 0.0f and the Specified toggle stores
		/// 0.0f when switched on.
		/// </summary>
		private float? _x;
		/// <summary>
		/// FixedSize is the wire format used for this float: each present coordinate takes a tag
		/// byte plus exactly four bytes, whatever its value. For x on tag 2 the tag byte is (2
		/// &lt;&lt; 3) | 5 = 0x15.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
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
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float y
		{
			// Like x, an unset y reads as 0.0f, so a position with only x set still reports a y of
			// zero; ySpecified tells the two apart.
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

		private int? _circle_num;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="circle_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int circle_num
		{
			// Varint encoded like the other integers; an unset circle_num reads as 0.
			get { return _circle_num ?? default(int); }
			set { _circle_num = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool circle_numSpecified
		{
			get { return _circle_num != null; }
			set { if (value == (_circle_num == null)) _circle_num = value ? this.circle_num : (int?)null; }
		}
		private bool ShouldSerializecircle_num() { return circle_numSpecified; }
		private void Resetcircle_num() { circle_numSpecified = false; }

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Declares no fields, so a fresh instance serializes to zero bytes; any fields arriving on the
	/// wire land in the extension object and can be written back out.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="SynPositionRes")]
	public class SynPositionRes : global::ProtoBuf.IExtensible
	{

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// One optional integer on tag 1, under the same presence rules as the fields above.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="TeamMatchingReq")]
	public class TeamMatchingReq : global::ProtoBuf.IExtensible
	{

		private int? _matching_num;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="matching_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int matching_num
		{
			// Absent reads as 0, so an unset matching_num and an explicit 0 look the same unless
			// matching_numSpecified is checked.
			get { return _matching_num ?? default(int); }
			set { _matching_num = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool matching_numSpecified
		{
			get { return _matching_num != null; }
			set { if (value == (_matching_num == null)) _matching_num = value ? this.matching_num : (int?)null; }
		}
		private bool ShouldSerializematching_num() { return matching_numSpecified; }
		private void Resetmatching_num() { matching_numSpecified = false; }

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
