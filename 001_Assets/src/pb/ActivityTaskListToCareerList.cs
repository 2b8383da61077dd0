#pragma warning disable CS1591, CS0612, CS3021
namespace pb
{
  /// <summary>
  /// Declares no members at all, so an instance serializes to an empty payload and carries no data
  /// of its own.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ActivityTaskListReq")]
  public class ActivityTaskListReq : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Starts null and is created on demand by Extensible.GetExtensionObject when createIfMissing
    /// is true; protobuf-net keeps fields with unrecognised numbers here and writes them back out,
    /// so a relayed message does not silently drop them.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Implemented explicitly, so the extension store is reachable only through an IExtensible
    /// reference and does not show up on the public surface of the message.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ActivityTaskListRes")]
  public class ActivityTaskListRes : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// Null means the field was absent on the wire or never assigned; the getter hides this by
    /// reporting E_SUCCESS, so code that must tell an absent status from an explicit E_SUCCESS has
    /// to check status_codeSpecified.
    /// </summary>
    private STATUSCODE? _status_code;
    /// <summary>
    /// TwosComplement encodes the enum's integer value as a plain varint; the peer must decode
    /// field 1 the same way, so changing the DataFormat or the number breaks compatibility.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public STATUSCODE status_code
    {
      get => _status_code ?? STATUSCODE.E_SUCCESS;
      set => _status_code = value;
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool status_codeSpecified
    {
      get => _status_code != null;
      // Acts only when the request changes state: setting true on a null field stores the current
      // getter value, which is the E_SUCCESS fallback, so the default is then written explicitly;
      // setting false on a set field clears it to null; setting the state the field already has
      // does nothing and keeps any stored code.
      set { if (value == (_status_code == null)) _status_code = value ? this.status_code : (STATUSCODE?)null; }
    }
    /// <summary>
    /// protobuf-net finds ShouldSerialize and Reset methods by name convention, so these must keep
    /// the property's exact name to be picked up.
    /// </summary>
    private bool ShouldSerializestatus_code() => status_codeSpecified;
    private void Resetstatus_code() => status_codeSpecified = false;
    
    /// <summary>
    /// Readonly and created up front, so the list is never null and has no setter; deserializing
    /// adds entries into this instance, and an empty list puts nothing on the wire.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ActivityTaskListRes.ActivityTask> _activity_task_list = new global::System.Collections.Generic.List<ActivityTaskListRes.ActivityTask>();
    /// <summary>
    /// Default format for a message-typed element writes each ActivityTask as its own
    /// length-prefixed sub-message under field 2.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"activity_task_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ActivityTaskListRes.ActivityTask> activity_task_list => _activity_task_list;
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ActivityTask")]
    public class ActivityTask : global::ProtoBuf.IExtensible
    {
      
      private int _task_id;
      /// <summary>
      /// Field numbers only need to be unique inside ActivityTask, so 11 to 13 cannot clash with
      /// the outer message's fields 1 and 2.
      /// </summary>
      [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"task_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int task_id
      {
        get => _task_id;
        set => _task_id = value;
      }
      
      private int _finish_num;
      /// <summary>
      /// Required with no Specified flag, so a zero count is still written; the object cannot
      /// express "unknown" for this value.
      /// </summary>
      [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"finish_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int finish_num
      {
        get => _finish_num;
        set => _finish_num = value;
      }
      
      /// <summary>
      /// A bool on the wire is a varint of 0 or 1, and as a required field it is sent even when
      /// false.
      /// </summary>
      private bool _is_over;
      [global::ProtoBuf.ProtoMember(13, IsRequired = true, Name=@"is_over", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public bool is_over
      {
        get => _is_over;
        set => _is_over = value;
      }
    
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  
  }
  
  /// <summary>
  /// Holds one optional and two required integers; the field numbers stay fixed on the wire
  /// regardless of the order the properties are declared in.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AddSpeedReq")]
  public class AddSpeedReq : global::ProtoBuf.IExtensible
  {
    
    private int? _userid;
    /// <summary>
    /// Uses field 100 while the other two use 1 and 2; only the number goes on the wire, so it must
    /// match the peer and cannot be renumbered to close the gap.
    /// </summary>
    [global::ProtoBuf.ProtoMember(100, IsRequired = false, Name=@"userid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int userid
    {
      // Reports 0 when the field is absent, so an unset userid and an explicit 0 look the same
      // here; useridSpecified tells them apart.
      get => _userid ?? default(int);
      set => _userid = value;
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool useridSpecified
    {
      get => _userid != null;
      // Example: on a fresh object, setting useridSpecified to true stores 0, so 0 is then
      // serialized; if userid is already 7, setting it true again leaves 7 alone.
      set { if (value == (_userid == null)) _userid = value ? this.userid : (int?)null; }
    }
    private bool ShouldSerializeuserid() => useridSpecified;
    private void Resetuserid() => useridSpecified = false;
    
    private int _speed;
    /// <summary>
    /// Required and not nullable, so speed is written even at its default of 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"speed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int speed
    {
      get => _speed;
      set => _speed = value;
    }
    
    private int _aspeed;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"aspeed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int aspeed
    {
      get => _aspeed;
      set => _aspeed = value;
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Carries only the optional status, so an empty payload decodes with _status_code null and the
  /// getter then reports E_SUCCESS.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AddSpeedRes")]
  public class AddSpeedRes : global::ProtoBuf.IExtensible
  {
    
    private STATUSCODE? _status_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public STATUSCODE status_code
    {
      get => _status_code ?? STATUSCODE.E_SUCCESS;
      set => _status_code = value;
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool status_codeSpecified
    {
      get => _status_code != null;
      set { if (value == (_status_code == null)) _status_code = value ? this.status_code : (STATUSCODE?)null; }
    }
    private bool ShouldSerializestatus_code() => status_codeSpecified;
    private void Resetstatus_code() => status_codeSpecified = false;
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AlterNicknameReq")]
  public class AlterNicknameReq : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// Has no fallback, unlike the nullable scalars, so a fresh instance holds null until a
    /// nickname is assigned.
    /// </summary>
    private string _nickname;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nickname", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string nickname
    {
      get => _nickname;
      set => _nickname = value;
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Has the same single-status shape as AddSpeedRes, and absence again reads as E_SUCCESS.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AlterNicknameRes")]
  public class AlterNicknameRes : global::ProtoBuf.IExtensible
  {
    
    private STATUSCODE? _status_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public STATUSCODE status_code
    {
      get => _status_code ?? STATUSCODE.E_SUCCESS;
      set => _status_code = value;
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool status_codeSpecified
    {
      get => _status_code != null;
      set { if (value == (_status_code == null)) _status_code = value ? this.status_code : (STATUSCODE?)null; }
    }
    private bool ShouldSerializestatus_code() => status_codeSpecified;
    private void Resetstatus_code() => status_codeSpecified = false;
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// The only field is optional, so the message can go out with no stage at all, which differs from
  /// sending stage 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AreaRankingReq")]
  public class AreaRankingReq : global::ProtoBuf.IExtensible
  {
    
    private int? _stage_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"stage_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int stage_id
    {
      get => _stage_id ?? default(int);
      set => _stage_id = value;
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool stage_idSpecified
    {
      get => _stage_id != null;
      // Example: reading stage_id on a fresh object gives 0 while stage_idSpecified stays false,
      // and nothing is written until a value is assigned or the flag is set to true.
      set { if (value == (_stage_id == null)) _stage_id = value ? this.stage_id : (int?)null; }
    }
    private bool ShouldSerializestage_id() => stage_idSpecified;
    private void Resetstage_id() => stage_idSpecified = false;
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Combines the optional status, a repeated list of Record entries and an optional ranking, and
  /// each part can be present or absent on its own.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AreaRankingRes")]
  public class AreaRankingRes : global::ProtoBuf.IExtensible
  {
    
    private STATUSCODE? _status_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public STATUSCODE status_code
    {
      get => _status_code ?? STATUSCODE.E_SUCCESS;
      set => _status_code = value;
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool status_codeSpecified
    {
      get => _status_code != null;
      set { if (value == (_status_code == null)) _status_code = value ? this.status_code : (STATUSCODE?)null; }
    }
    private bool ShouldSerializestatus_code() => status_codeSpecified;
    private void Resetstatus_code() => status_codeSpecified = false;
    
    private readonly global::System.Collections.Generic.List<AreaRankingRes.Record> _record = new global::System.Collections.Generic.List<AreaRankingRes.Record>();
    [global::ProtoBuf.ProtoMember(2, Name=@"record", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AreaRankingRes.Record> @record => _record;
  
    /// <summary>
    /// Optional, so an absent ranking reads as 0; check rankingSpecified before treating 0 as a
    /// real position.
    /// </summary>
    private int? _ranking;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ranking", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ranking
    {
      get => _ranking ?? default(int);
      set => _ranking = value;
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool rankingSpecified
    {
      get => _ranking != null;
      // Follows the same pattern as the other Specified setters: setting true on an absent ranking
      // pins it to 0, and setting false clears it to null.
      set { if (value == (_ranking == null)) _ranking = value ? this.ranking : (int?)null; }
    }
    private bool ShouldSerializeranking() => rankingSpecified;
    private void Resetranking() => rankingSpecified = false;
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    
    /// <summary>
    /// Each entry has four required fields numbered 21 to 24, all sent on every write, including a
    /// zero score or a null-initialised nickname left unassigned.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Record")]
    public class Record : global::ProtoBuf.IExtensible
    {
      
      private int _userid;
      [global::ProtoBuf.ProtoMember(21, IsRequired = true, Name=@"userid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int userid
      {
        get => _userid;
        set => _userid = value;
      }
      
      private string _nickname;
      /// <summary>
      /// A string field is length-prefixed on the wire; the nickname is not checked or trimmed
      /// anywhere in this class.
      /// </summary>
      [global::ProtoBuf.ProtoMember(22, IsRequired = true, Name=@"nickname", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string nickname
      {
        get => _nickname;
        set => _nickname = value;
      }
      
      private int _score;
      [global::ProtoBuf.ProtoMember(23, IsRequired = true, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int score
      {
        get => _score;
        set => _score = value;
      }
      
      private int _roleid;
      [global::ProtoBuf.ProtoMember(24, IsRequired = true, Name=@"roleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int roleid
      {
        get => _roleid;
        set => _roleid = value;
      }
    
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  
  }
  
  /// <summary>
  /// All five fields are optional nullable values, so a sender can fill any subset and the receiver
  /// must use the Specified flags to see which were sent.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AttackedReq")]
  public class AttackedReq : global::ProtoBuf.IExtensible
  {
    
    private int? _userid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"userid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int userid
    {
      get => _userid ?? default(int);
      set => _userid = value;
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool useridSpecified
    {
      get => _userid != null;
      set { if (value == (_userid == null)) _userid = value ? this.userid : (int?)null; }
    }
    private bool ShouldSerializeuserid() => useridSpecified;
    private void Resetuserid() => useridSpecified = false;
    
    private int? _circle;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"circle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int circle
    {
      get => _circle ?? default(int);
      set => _circle = value;
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool circleSpecified
    {
      get => _circle != null;
      set { if (value == (_circle == null)) _circle = value ? this.circle : (int?)null; }
    }
    private bool ShouldSerializecircle() => circleSpecified;
    private void Resetcircle() => circleSpecified = false;
    
    private float? _x;
    /// <summary>
    /// FixedSize stores the float as four raw bytes rather than a varint, so every value costs the
    /// same space, and the peer must read field 3 the same way.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float x
    {
      // Falls back to 0f when absent, which is also a valid coordinate, so xSpecified is the only
      // way to know the position was sent.
      get => _x ?? default(float);
      set => _x = value;
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool xSpecified
    {
      get => _x != null;
      // Example: if x holds 2.5f, setting xSpecified to false clears it to null and x then reads
      // 0f; setting it back to true stores 0f, not the old 2.5f.
      set { if (value == (_x == null)) _x = value ? this.x : (float?)null; }
    }
    private bool ShouldSerializex() => xSpecified;
    private void Resetx() => xSpecified = false;
    
    private float? _y;
    /// <summary>
    /// Uses the same fixed four-byte encoding as x under field 4, and the two coordinates are
    /// independent, so one can be present without the other.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float y
    {
      get => _y ?? default(float);
      set => _y = value;
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool ySpecified
    {
      get => _y != null;
      set { if (value == (_y == null)) _y = value ? this.y : (float?)null; }
    }
    private bool ShouldSerializey() => ySpecified;
    private void Resety() => ySpecified = false;
    
    private int? _sprite_state;
    /// <summary>
    /// Sent as a plain varint; the class applies no range check, so any int value passes through
    /// unchanged.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"sprite_state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int sprite_state
    {
      get => _sprite_state ?? default(int);
      set => _sprite_state = value;
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool sprite_stateSpecified
    {
      get => _sprite_state != null;
      set { if (value == (_sprite_state == null)) _sprite_state = value ? this.sprite_state : (int?)null; }
    }
    private bool ShouldSerializesprite_state() => sprite_stateSpecified;
    private void Resetsprite_state() => sprite_stateSpecified = false;
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Carries only the optional status, and absence reads as E_SUCCESS.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AttackedRes")]
  public class AttackedRes : global::ProtoBuf.IExtensible
  {
    
    private STATUSCODE? _status_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public STATUSCODE status_code
    {
      get => _status_code ?? STATUSCODE.E_SUCCESS;
      set => _status_code = value;
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool status_codeSpecified
    {
      get => _status_code != null;
      set { if (value == (_status_code == null)) _status_code = value ? this.status_code : (STATUSCODE?)null; }
    }
    private bool ShouldSerializestatus_code() => status_codeSpecified;
    private void Resetstatus_code() => status_codeSpecified = false;
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Like ActivityTaskListReq, has no fields and serializes to an empty payload.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CareerListReq")]
  public class CareerListReq : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Holds the optional status and a list of Career entries; a response carrying only an error
  /// status still has a non-null, empty list.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CareerListRes")]
  public class CareerListRes : global::ProtoBuf.IExtensible
  {
    
    private STATUSCODE? _status_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public STATUSCODE status_code
    {
      get => _status_code ?? STATUSCODE.E_SUCCESS;
      set => _status_code = value;
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool status_codeSpecified
    {
      get => _status_code != null;
      set { if (value == (_status_code == null)) _status_code = value ? this.status_code : (STATUSCODE?)null; }
    }
    private bool ShouldSerializestatus_code() => status_codeSpecified;
    private void Resetstatus_code() => status_codeSpecified = false;
    
    /// <summary>
    /// Never null and without a setter, so callers fill it with Add; deserializing into an instance
    /// that already holds entries appends to them rather than replacing them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CareerListRes.Career> _career_list = new global::System.Collections.Generic.List<CareerListRes.Career>();
    [global::ProtoBuf.ProtoMember(2, Name=@"career_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CareerListRes.Career> career_list => _career_list;
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    
    /// <summary>
    /// Each entry has three required integers numbered 10 to 12, unique within Career only.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Career")]
    public class Career : global::ProtoBuf.IExtensible
    {
      
      private int _careerid;
      [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"careerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int careerid
      {
        get => _careerid;
        set => _careerid = value;
      }
      
      private int _event_count;
      /// <summary>
      /// Required, so a zero count is written rather than omitted.
      /// </summary>
      [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"event_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int event_count
      {
        get => _event_count;
        set => _event_count = value;
      }
      
      private int _step;
      /// <summary>
      /// Required and not validated here; negative values still encode, as long ten-byte varints
      /// under the TwosComplement format.
      /// </summary>
      [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"step", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int step
      {
        get => _step;
        set => _step = value;
      }
    
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  
  }
  
}

#pragma warning restore CS1591, CS0612, CS3021
