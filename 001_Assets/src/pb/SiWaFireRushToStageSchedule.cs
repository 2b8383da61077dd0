/*
 * Defines protobuf-net message contracts: request/response pairs for SiWaFireRush, SignInList,
 * SpecialDailyTask and StageSchedule, plus the field-less StageRecordListReq. Each optional scalar
 * sits in a nullable backing field. Its public property reads a default when unset, and a paired
 * Specified flag with private ShouldSerialize/Reset methods lets protobuf-net write only fields
 * that were assigned or were read from the wire. Repeated fields are read-only lists that
 * deserialization fills in place, with SignInListRes.SignIn and StageScheduleRes.Stage as nested
 * element types. Every message keeps an extension object so that fields not declared here are kept
 * across a read and re-write.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;

namespace pb
{
  /// <summary>
  /// Five optional fields with tags 1 to 5; a freshly created instance writes no fields, because
  /// every ShouldSerialize method returns false until its property is assigned.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SiWaFireRushReq")]
  public class SiWaFireRushReq : global::ProtoBuf.IExtensible
  {

    /// <summary>
    /// Null means never set and not present on the wire, which keeps "absent" apart from an
    /// explicit 0 that the public property alone cannot show.
    /// </summary>
    private int? _userid;
    private int? _circle;
    private float? _x;
    private float? _y;
    private string _skilluid;

    /// <summary>
    /// TwosComplement writes a plain varint, so a negative id costs ten bytes on the wire while
    /// small positive ids cost one or two.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"userid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int userid
    {
      // Reads 0 when unset; callers that must tell "not sent" from "sent as 0" have to check
      // useridSpecified instead.
      get { return _userid ?? default(int); }
      set { _userid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool useridSpecified
    {
      get { return _userid != null; }
      // Acts only when the requested state differs from the current one: setting true on an unset
      // field stores the getter's default (0), and setting false on a set field nulls it;
      // otherwise the existing value is left untouched.
      set { if (value == (_userid == null)) _userid = value ? userid : (int?)null; }
    }
    /// <summary>
    /// protobuf-net finds these private ShouldSerialize{name}/Reset{name} pairs by naming
    /// convention and uses them to decide whether to emit the member and how to clear it.
    /// </summary>
    private bool ShouldSerializeuserid() { return useridSpecified; }
    private void Resetuserid() { useridSpecified = false; }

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
    /// FixedSize stores the float as four raw bytes regardless of magnitude, so 0.5f and 12345.6f
    /// both take the same space after the tag.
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
      // Example: on an unset x, xSpecified = true stores 0f, after which x is written as four zero
      // bytes under tag 3.
      set { if (value == (_x == null)) _x = value ? x : (float?)null; }
    }
    private bool ShouldSerializex() { return xSpecified; }
    private void Resetx() { xSpecified = false; }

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

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"skilluid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string skilluid
    {
      // Reads "" when unset, but assigning null clears the field and makes skilluidSpecified
      // false; assigning "" keeps it specified and writes an empty string.
      get { return _skilluid ?? ""; }
      set { _skilluid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool skilluidSpecified
    {
      get { return _skilluid != null; }
      set { if (value == (_skilluid == null)) _skilluid = value ? skilluid : (string)null; }
    }
    private bool ShouldSerializeskilluid() { return skilluidSpecified; }
    private void Resetskilluid() { skilluidSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Carries only a status for the SiWaFireRush request.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SiWaFireRushRes")]
  public class SiWaFireRushRes : global::ProtoBuf.IExtensible
  {

    private STATUSCODE? _status_code;


    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public STATUSCODE status_code
    {
      // A response without field 1 reads as E_SUCCESS, so success and "no status sent" look the
      // same unless status_codeSpecified is checked.
      get { return _status_code ?? STATUSCODE.E_SUCCESS; }
      set { _status_code = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool status_codeSpecified
    {
      get { return _status_code != null; }
      set { if (value == (_status_code == null)) _status_code = value ? status_code : (STATUSCODE?)null; }
    }
    private bool ShouldSerializestatus_code() { return status_codeSpecified; }
    private void Resetstatus_code() { status_codeSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Has no fields, so it serializes to an empty payload; only the surrounding framing can identify
  /// it.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SignInListReq")]
  public class SignInListReq : global::ProtoBuf.IExtensible
  {

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Returns a status, a day count, today's flag and a repeated list of SignIn entries.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SignInListRes")]
  public class SignInListRes : global::ProtoBuf.IExtensible
  {

    private STATUSCODE? _status_code;
    private int? _sign_in_days;
    private bool? _is_sign_in_today;
    /// <summary>
    /// Created once and never replaced; deserializing into an existing instance appends entries to
    /// whatever the list already holds.
    /// </summary>
    private readonly global::System.Collections.Generic.List<SignInListRes.SignIn> _sign_in = new global::System.Collections.Generic.List<SignInListRes.SignIn>();

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
      set { if (value == (_status_code == null)) _status_code = value ? status_code : (STATUSCODE?)null; }
    }
    private bool ShouldSerializestatus_code() { return status_codeSpecified; }
    private void Resetstatus_code() { status_codeSpecified = false; }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"sign_in_days", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int sign_in_days
    {
      // Unset reads 0, the same as an explicit zero-day count.
      get { return _sign_in_days ?? default(int); }
      set { _sign_in_days = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool sign_in_daysSpecified
    {
      get { return _sign_in_days != null; }
      set { if (value == (_sign_in_days == null)) _sign_in_days = value ? sign_in_days : (int?)null; }
    }
    private bool ShouldSerializesign_in_days() { return sign_in_daysSpecified; }
    private void Resetsign_in_days() { sign_in_daysSpecified = false; }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"is_sign_in_today", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_sign_in_today
    {
      // Unset reads false, so a missing flag and an explicit false differ only through
      // is_sign_in_todaySpecified.
      get { return _is_sign_in_today ?? default(bool); }
      set { _is_sign_in_today = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool is_sign_in_todaySpecified
    {
      get { return _is_sign_in_today != null; }
      set { if (value == (_is_sign_in_today == null)) _is_sign_in_today = value ? is_sign_in_today : (bool?)null; }
    }
    private bool ShouldSerializeis_sign_in_today() { return is_sign_in_todaySpecified; }
    private void Resetis_sign_in_today() { is_sign_in_todaySpecified = false; }

    /// <summary>
    /// Each element is written as its own length-delimited SignIn submessage under tag 4; an empty
    /// list writes nothing at all.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, Name=@"sign_in", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<SignInListRes.SignIn> sign_in
    {
      // There is no setter, so callers fill or empty this field through Add and Clear on the
      // returned list.
      get { return _sign_in; }
    }

  /// <summary>
  /// Nested inside SignInListRes; its tags 11 to 13 are numbered independently of the outer
  /// message's tags 1 to 4.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SignIn")]
  public class SignIn : global::ProtoBuf.IExtensible
  {

    private REWARD_TYPE? _reward_type;
    private int? _reward_num;
    private int? _unlock_roleid;

    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"reward_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public REWARD_TYPE reward_type
    {
      // When reward_type is absent, it reads as REWARD_TYPE.GOLD rather than the enum's zero
      // value, so an unset entry looks like a gold reward.
      get { return _reward_type ?? REWARD_TYPE.GOLD; }
      set { _reward_type = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool reward_typeSpecified
    {
      get { return _reward_type != null; }
      set { if (value == (_reward_type == null)) _reward_type = value ? reward_type : (REWARD_TYPE?)null; }
    }
    private bool ShouldSerializereward_type() { return reward_typeSpecified; }
    private void Resetreward_type() { reward_typeSpecified = false; }

    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"reward_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int reward_num
    {
      // Unset reads 0, indistinguishable from an explicit zero amount without reward_numSpecified.
      get { return _reward_num ?? default(int); }
      set { _reward_num = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool reward_numSpecified
    {
      get { return _reward_num != null; }
      set { if (value == (_reward_num == null)) _reward_num = value ? reward_num : (int?)null; }
    }
    private bool ShouldSerializereward_num() { return reward_numSpecified; }
    private void Resetreward_num() { reward_numSpecified = false; }

    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"unlock_roleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int unlock_roleid
    {
      // Reads 0 when unset; reward_type decides whether this value is looked at.
      get { return _unlock_roleid ?? default(int); }
      set { _unlock_roleid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool unlock_roleidSpecified
    {
      get { return _unlock_roleid != null; }
      set { if (value == (_unlock_roleid == null)) _unlock_roleid = value ? unlock_roleid : (int?)null; }
    }
    private bool ShouldSerializeunlock_roleid() { return unlock_roleidSpecified; }
    private void Resetunlock_roleid() { unlock_roleidSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    /// <summary>
    /// Belongs to the outer SignInListRes, separate from the nested SignIn's own extension object
    /// above.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Sends two optional ints under tags 11 and 12; omitted ones read as 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SpecialDailyTaskReq")]
  public class SpecialDailyTaskReq : global::ProtoBuf.IExtensible
  {

    private int? _event_type;
    private int? _event_step;

    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"event_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int event_type
    {
      get { return _event_type ?? default(int); }
      set { _event_type = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool event_typeSpecified
    {
      get { return _event_type != null; }
      set { if (value == (_event_type == null)) _event_type = value ? event_type : (int?)null; }
    }
    private bool ShouldSerializeevent_type() { return event_typeSpecified; }
    private void Resetevent_type() { event_typeSpecified = false; }

    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"event_step", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int event_step
    {
      get { return _event_step ?? default(int); }
      set { _event_step = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool event_stepSpecified
    {
      get { return _event_step != null; }
      set { if (value == (_event_step == null)) _event_step = value ? event_step : (int?)null; }
    }
    private bool ShouldSerializeevent_step() { return event_stepSpecified; }
    private void Resetevent_step() { event_stepSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Status-only reply to SpecialDailyTaskReq.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SpecialDailyTaskRes")]
  public class SpecialDailyTaskRes : global::ProtoBuf.IExtensible
  {

    private STATUSCODE? _status_code;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
      set { if (value == (_status_code == null)) _status_code = value ? status_code : (STATUSCODE?)null; }
    }
    private bool ShouldSerializestatus_code() { return status_codeSpecified; }
    private void Resetstatus_code() { status_codeSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Field-less request; it serializes to an empty payload.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StageRecordListReq")]
  public class StageRecordListReq : global::ProtoBuf.IExtensible
  {

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Field-less request; the reply is StageScheduleRes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StageScheduleReq")]
  public class StageScheduleReq : global::ProtoBuf.IExtensible
  {

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Returns a status and a repeated list of per-stage entries under tag 2.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StageScheduleRes")]
  public class StageScheduleRes : global::ProtoBuf.IExtensible
  {

    private STATUSCODE? _status_code;
    /// <summary>
    /// Created once and never replaced; repeated deserialization into the same instance keeps
    /// appending Stage entries.
    /// </summary>
    private readonly global::System.Collections.Generic.List<StageScheduleRes.Stage> _stage = new global::System.Collections.Generic.List<StageScheduleRes.Stage>();

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
      set { if (value == (_status_code == null)) _status_code = value ? status_code : (STATUSCODE?)null; }
    }
    private bool ShouldSerializestatus_code() { return status_codeSpecified; }
    private void Resetstatus_code() { status_codeSpecified = false; }

    [global::ProtoBuf.ProtoMember(2, Name=@"stage", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<StageScheduleRes.Stage> stage
    {
      get { return _stage; }
    }

  /// <summary>
  /// Nested inside StageScheduleRes, with tags 21 and 22 chosen apart from the outer message's
  /// tags.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Stage")]
  public class Stage : global::ProtoBuf.IExtensible
  {

    /// <summary>
    /// Plain ints with no nullable wrapper or Specified flag, because both members are marked
    /// IsRequired and are therefore always written, even when 0.
    /// </summary>
    private int _stage_id;
    private int _star;

    /// <summary>
    /// IsRequired = true makes protobuf-net emit tag 21 on every write, so a new Stage sends
    /// stage_id 0 unless it is assigned first.
    /// </summary>
    [global::ProtoBuf.ProtoMember(21, IsRequired = true, Name=@"stage_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int stage_id
    {
      get { return _stage_id; }
      set { _stage_id = value; }
    }
    /// <summary>
    /// Written on every serialization like stage_id; a default Stage sends star 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(22, IsRequired = true, Name=@"star", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int star
    {
      get { return _star; }
      set { _star = value; }
    }
    /// <summary>
    /// Extension storage for this nested Stage entry only.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    /// <summary>
    /// Belongs to the outer StageScheduleRes; the nested Stage class closes just above it.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
