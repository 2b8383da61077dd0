/*
 * Defines protobuf-net message contracts: one response with a status, token and gold counts, tree
 * level and experience, three float rates, activity counters and a drop value, plus
 * request/response pairs for mail attachments and mail red bonuses, and a request for a red-bonus
 * list. Each optional field sits in a Nullable backing field, so "never set" stays distinct from
 * "set to zero". The public property reads through to a default, and the matching Specified
 * property reports presence. ShouldSerialize and Reset methods let protobuf-net and
 * component-model tools skip or clear unset fields. Each class keeps a lazily created extension
 * object for fields whose tags these contracts don't declare.
 */
namespace pb {
  /// <summary>
  /// The contract Name fixes the message name protobuf-net uses for this type, so renaming the C#
  /// class does not change it; the Serializable attribute separately allows .NET binary
  /// serialization of instances.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetGoldTreeDropRes")]
  public class GetGoldTreeDropRes : global::ProtoBuf.IExtensible {
    /// <summary>
    /// The public parameterless constructor leaves every backing field null, so a fresh instance is
    /// entirely unset and serializes to no field bytes at all.
    /// </summary>
    public GetGoldTreeDropRes() {}
    
    #region "Member 1 [status_code]"
    /// <summary>
    /// Null means the field was absent on the wire or never assigned; the property below hides that
    /// and hands back E_SUCCESS instead, so check status_codeSpecified when absence matters.
    /// </summary>
    private global::System.Nullable<STATUSCODE> _status_code;
    /// <summary>
    /// Tag 1 is the wire identity of this field; changing it breaks compatibility with peers that
    /// still use the old tag. TwosComplement writes the enum's integer value as a plain varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public STATUSCODE status_code {
        // An absent status reads as E_SUCCESS, so a response that omits the field looks like
        // success to callers that only read this property.
        get { return _status_code ?? STATUSCODE.E_SUCCESS;  }
        // Any assignment, even of E_SUCCESS itself, makes the value present, so it will then be
        // written out on serialization.
        set { _status_code = value; }
    }
    /// <summary>
    /// XmlIgnore and Browsable(false) keep this presence flag out of XML output and property grids,
    /// so only the value itself appears there.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool status_codeSpecified {
        // Presence is exactly "backing field not null"; the getter alone cannot tell an absent
        // field from one explicitly set to its default.
        get { return _status_code != null; }
        // The guard only acts when the request changes presence. Setting true while unset stores
        // the current getter value, E_SUCCESS, making it present; setting false while set nulls
        // it; setting true while already set keeps the stored value; setting false while unset
        // does nothing.
        set { if (value == (_status_code == null)) _status_code = value ? status_code : (global::System.Nullable<STATUSCODE>)null; }
    }
    /// <summary>
    /// protobuf-net calls ShouldSerialize&lt;member&gt; by naming convention before writing, so
    /// unset fields are left off the wire.
    /// </summary>
    private bool ShouldSerializestatus_code() { return status_codeSpecified; }
    /// <summary>
    /// Reset&lt;member&gt; is the component-model reset hook; it routes through the Specified
    /// setter, which nulls the field and returns the getter to its default.
    /// </summary>
    private void Resetstatus_code() { status_codeSpecified = false; }
    #endregion
    #region "Member 2 [token]"
    /// <summary>
    /// Same nullable-presence pattern as status_code, but the fallback is default(int), which is 0.
    /// </summary>
    private global::System.Nullable<int> _token;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"token", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int token {
        // Reading an unset token gives 0; assigning 0 explicitly makes it present, and
        // tokenSpecified then returns true.
        get { return _token ?? default(int); }
        set { _token = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool tokenSpecified {
        get { return _token != null; }
        set { if (value == (_token == null)) _token = value ? token : (global::System.Nullable<int>)null; }
    }
    private bool ShouldSerializetoken() { return tokenSpecified; }
    private void Resettoken() { tokenSpecified = false; }
    #endregion
    #region "Member 3 [gold]"
    /// <summary>
    /// Optional int with tag 3. Like every int here, it is written as a varint, where negative
    /// values take the full ten-byte width.
    /// </summary>
    private global::System.Nullable<int> _gold;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int gold {
        get { return _gold ?? default(int); }
        set { _gold = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool goldSpecified {
        get { return _gold != null; }
        set { if (value == (_gold == null)) _gold = value ? gold : (global::System.Nullable<int>)null; }
    }
    private bool ShouldSerializegold() { return goldSpecified; }
    private void Resetgold() { goldSpecified = false; }
    #endregion
    #region "Member 4 [base_shake_gold]"
    /// <summary>
    /// Tag 4; unset reads 0. The presence flag, ShouldSerialize and Reset methods below follow the
    /// same rules as for status_code.
    /// </summary>
    private global::System.Nullable<int> _base_shake_gold;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"base_shake_gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int base_shake_gold {
        get { return _base_shake_gold ?? default(int); }
        set { _base_shake_gold = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool base_shake_goldSpecified {
        get { return _base_shake_gold != null; }
        set { if (value == (_base_shake_gold == null)) _base_shake_gold = value ? base_shake_gold : (global::System.Nullable<int>)null; }
    }
    private bool ShouldSerializebase_shake_gold() { return base_shake_goldSpecified; }
    private void Resetbase_shake_gold() { base_shake_goldSpecified = false; }
    #endregion
    #region "Member 5 [free_shake_times]"
    /// <summary>
    /// Tag 5; same nullable pattern, with 0 returned while absent.
    /// </summary>
    private global::System.Nullable<int> _free_shake_times;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"free_shake_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int free_shake_times {
        get { return _free_shake_times ?? default(int); }
        set { _free_shake_times = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool free_shake_timesSpecified {
        get { return _free_shake_times != null; }
        set { if (value == (_free_shake_times == null)) _free_shake_times = value ? free_shake_times : (global::System.Nullable<int>)null; }
    }
    private bool ShouldSerializefree_shake_times() { return free_shake_timesSpecified; }
    private void Resetfree_shake_times() { free_shake_timesSpecified = false; }
    #endregion
    #region "Member 6 [tree_level]"
    /// <summary>
    /// Tag 6; unset reads 0, so a caller that needs to tell level 0 from "not sent" must check
    /// tree_levelSpecified.
    /// </summary>
    private global::System.Nullable<int> _tree_level;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"tree_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int tree_level {
        get { return _tree_level ?? default(int); }
        set { _tree_level = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool tree_levelSpecified {
        get { return _tree_level != null; }
        set { if (value == (_tree_level == null)) _tree_level = value ? tree_level : (global::System.Nullable<int>)null; }
    }
    private bool ShouldSerializetree_level() { return tree_levelSpecified; }
    private void Resettree_level() { tree_levelSpecified = false; }
    #endregion
    #region "Member 7 [tree_cur_exp]"
    /// <summary>
    /// Tag 7, optional int; absent reads 0.
    /// </summary>
    private global::System.Nullable<int> _tree_cur_exp;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"tree_cur_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int tree_cur_exp {
        get { return _tree_cur_exp ?? default(int); }
        set { _tree_cur_exp = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool tree_cur_expSpecified {
        get { return _tree_cur_exp != null; }
        set { if (value == (_tree_cur_exp == null)) _tree_cur_exp = value ? tree_cur_exp : (global::System.Nullable<int>)null; }
    }
    private bool ShouldSerializetree_cur_exp() { return tree_cur_expSpecified; }
    private void Resettree_cur_exp() { tree_cur_expSpecified = false; }
    #endregion
    #region "Member 8 [tree_levelup_exp]"
    /// <summary>
    /// Tag 8, optional int; absent reads 0, so a caller that divides by this value must first check
    /// it for zero.
    /// </summary>
    private global::System.Nullable<int> _tree_levelup_exp;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"tree_levelup_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int tree_levelup_exp {
        get { return _tree_levelup_exp ?? default(int); }
        set { _tree_levelup_exp = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool tree_levelup_expSpecified {
        get { return _tree_levelup_exp != null; }
        set { if (value == (_tree_levelup_exp == null)) _tree_levelup_exp = value ? tree_levelup_exp : (global::System.Nullable<int>)null; }
    }
    private bool ShouldSerializetree_levelup_exp() { return tree_levelup_expSpecified; }
    private void Resettree_levelup_exp() { tree_levelup_expSpecified = false; }
    #endregion
    #region "Member 9 [man1_rate]"
    /// <summary>
    /// First of three float fields that share one pattern: a nullable backing field, a getter that
    /// falls back to 0f, and a Specified flag.
    /// </summary>
    private global::System.Nullable<float> _man1_rate;
    /// <summary>
    /// FixedSize encodes the float as a four-byte IEEE 754 value instead of a varint, so each
    /// present rate costs five bytes with its one-byte tag.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"man1_rate", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float man1_rate {
        // An absent rate reads as 0f, the same as a rate sent as zero; only man1_rateSpecified
        // separates the two.
        get { return _man1_rate ?? default(float); }
        set { _man1_rate = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool man1_rateSpecified {
        get { return _man1_rate != null; }
        set { if (value == (_man1_rate == null)) _man1_rate = value ? man1_rate : (global::System.Nullable<float>)null; }
    }
    private bool ShouldSerializeman1_rate() { return man1_rateSpecified; }
    private void Resetman1_rate() { man1_rateSpecified = false; }
    #endregion
    #region "Member 10 [man2_rate]"
    private global::System.Nullable<float> _man2_rate;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"man2_rate", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float man2_rate {
        get { return _man2_rate ?? default(float); }
        set { _man2_rate = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool man2_rateSpecified {
        get { return _man2_rate != null; }
        set { if (value == (_man2_rate == null)) _man2_rate = value ? man2_rate : (global::System.Nullable<float>)null; }
    }
    private bool ShouldSerializeman2_rate() { return man2_rateSpecified; }
    private void Resetman2_rate() { man2_rateSpecified = false; }
    #endregion
    #region "Member 11 [man3_rate]"
    private global::System.Nullable<float> _man3_rate;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"man3_rate", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float man3_rate {
        get { return _man3_rate ?? default(float); }
        set { _man3_rate = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool man3_rateSpecified {
        get { return _man3_rate != null; }
        set { if (value == (_man3_rate == null)) _man3_rate = value ? man3_rate : (global::System.Nullable<float>)null; }
    }
    private bool ShouldSerializeman3_rate() { return man3_rateSpecified; }
    private void Resetman3_rate() { man3_rateSpecified = false; }
    #endregion
    #region "Member 12 [activity_left_time]"
    /// <summary>
    /// Tag 12, optional int; absent reads 0.
    /// </summary>
    private global::System.Nullable<int> _activity_left_time;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"activity_left_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int activity_left_time {
        get { return _activity_left_time ?? default(int); }
        set { _activity_left_time = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool activity_left_timeSpecified {
        get { return _activity_left_time != null; }
        set { if (value == (_activity_left_time == null)) _activity_left_time = value ? activity_left_time : (global::System.Nullable<int>)null; }
    }
    private bool ShouldSerializeactivity_left_time() { return activity_left_timeSpecified; }
    private void Resetactivity_left_time() { activity_left_timeSpecified = false; }
    #endregion
    #region "Member 13 [activity_times]"
    /// <summary>
    /// Tag 13, optional int; absent reads 0.
    /// </summary>
    private global::System.Nullable<int> _activity_times;
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"activity_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int activity_times {
        get { return _activity_times ?? default(int); }
        set { _activity_times = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool activity_timesSpecified {
        get { return _activity_times != null; }
        set { if (value == (_activity_times == null)) _activity_times = value ? activity_times : (global::System.Nullable<int>)null; }
    }
    private bool ShouldSerializeactivity_times() { return activity_timesSpecified; }
    private void Resetactivity_times() { activity_timesSpecified = false; }
    #endregion
    #region "Member 14 [pay_token]"
    /// <summary>
    /// Tag 14, optional int; absent reads 0.
    /// </summary>
    private global::System.Nullable<int> _pay_token;
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"pay_token", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pay_token {
        get { return _pay_token ?? default(int); }
        set { _pay_token = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool pay_tokenSpecified {
        get { return _pay_token != null; }
        set { if (value == (_pay_token == null)) _pay_token = value ? pay_token : (global::System.Nullable<int>)null; }
    }
    private bool ShouldSerializepay_token() { return pay_tokenSpecified; }
    private void Resetpay_token() { pay_tokenSpecified = false; }
    #endregion
    #region "Member 15 [drop_man]"
    /// <summary>
    /// Tag 15, optional int and the last declared member of this response; absent reads 0.
    /// </summary>
    private global::System.Nullable<int> _drop_man;
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"drop_man", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int drop_man {
        get { return _drop_man ?? default(int); }
        set { _drop_man = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool drop_manSpecified {
        get { return _drop_man != null; }
        set { if (value == (_drop_man == null)) _drop_man = value ? drop_man : (global::System.Nullable<int>)null; }
    }
    private bool ShouldSerializedrop_man() { return drop_manSpecified; }
    private void Resetdrop_man() { drop_manSpecified = false; }
    #endregion
    /// <summary>
    /// Holds data for tags the contract doesn't declare, kept so that unknown fields can travel
    /// with the object when it is serialized again; it stays null until first requested.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit interface implementation, so the method is reachable only through an IExtensible
    /// reference. The library helper creates the extension object on first call when
    /// createIfMissing is true and stores it through the ref argument.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Request carrying a single required mail identifier.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetMailAttachmentReq")]
  public class GetMailAttachmentReq : global::ProtoBuf.IExtensible {
    public GetMailAttachmentReq() {}
    
    #region "Member 1 [mailid]"
    /// <summary>
    /// A plain int with no nullable wrapper: a required field has no "unset" state, and a fresh
    /// instance holds 0.
    /// </summary>
    private int _mailid;
    /// <summary>
    /// IsRequired = true means the value is always written, including 0, and protobuf-net treats it
    /// as mandatory when reading.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"mailid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int mailid {
        get { return _mailid; }
        set { _mailid = value; }
    }
    #endregion
    /// <summary>
    /// Same lazily filled extension store as in GetGoldTreeDropRes.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Response with an optional status plus gold and token counts, using the same nullable-presence
  /// pattern.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetMailAttachmentRes")]
  public class GetMailAttachmentRes : global::ProtoBuf.IExtensible {
    public GetMailAttachmentRes() {}
    
    #region "Member 1 [status_code]"
    /// <summary>
    /// Tag 1 again; absent reads as E_SUCCESS, exactly as in GetGoldTreeDropRes.
    /// </summary>
    private global::System.Nullable<STATUSCODE> _status_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public STATUSCODE status_code {
        // E_SUCCESS is returned both when the server sent it and when the field was omitted;
        // status_codeSpecified separates the two.
        get { return _status_code ?? STATUSCODE.E_SUCCESS;  }
        set { _status_code = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool status_codeSpecified {
        get { return _status_code != null; }
        set { if (value == (_status_code == null)) _status_code = value ? status_code : (global::System.Nullable<STATUSCODE>)null; }
    }
    private bool ShouldSerializestatus_code() { return status_codeSpecified; }
    private void Resetstatus_code() { status_codeSpecified = false; }
    #endregion
    #region "Member 2 [gold]"
    /// <summary>
    /// Tag 2 here, not 3 as in GetGoldTreeDropRes: the tag numbers belong to each message, so the
    /// same name can sit under different tags.
    /// </summary>
    private global::System.Nullable<int> _gold;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int gold {
        get { return _gold ?? default(int); }
        set { _gold = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool goldSpecified {
        get { return _gold != null; }
        set { if (value == (_gold == null)) _gold = value ? gold : (global::System.Nullable<int>)null; }
    }
    private bool ShouldSerializegold() { return goldSpecified; }
    private void Resetgold() { goldSpecified = false; }
    #endregion
    #region "Member 3 [token]"
    /// <summary>
    /// Tag 3 in this message; an absent token reads 0.
    /// </summary>
    private global::System.Nullable<int> _token;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"token", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int token {
        get { return _token ?? default(int); }
        set { _token = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool tokenSpecified {
        get { return _token != null; }
        set { if (value == (_token == null)) _token = value ? token : (global::System.Nullable<int>)null; }
    }
    private bool ShouldSerializetoken() { return tokenSpecified; }
    private void Resettoken() { tokenSpecified = false; }
    #endregion
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Request shaped exactly like GetMailAttachmentReq: one required int under tag 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetMailRedBonusReq")]
  public class GetMailRedBonusReq : global::ProtoBuf.IExtensible {
    public GetMailRedBonusReq() {}
    
    #region "Member 1 [mailid]"
    /// <summary>
    /// Required, so there is no Specified flag; a value is always sent, and 0 is sent if nothing is
    /// assigned.
    /// </summary>
    private int _mailid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"mailid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int mailid {
        get { return _mailid; }
        set { _mailid = value; }
    }
    #endregion
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Response with an optional status and token; both read their defaults, E_SUCCESS and 0, when
  /// absent.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetMailRedBonusRes")]
  public class GetMailRedBonusRes : global::ProtoBuf.IExtensible {
    public GetMailRedBonusRes() {}
    
    #region "Member 1 [status_code]"
    private global::System.Nullable<STATUSCODE> _status_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public STATUSCODE status_code {
        get { return _status_code ?? STATUSCODE.E_SUCCESS;  }
        set { _status_code = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool status_codeSpecified {
        get { return _status_code != null; }
        set { if (value == (_status_code == null)) _status_code = value ? status_code : (global::System.Nullable<STATUSCODE>)null; }
    }
    private bool ShouldSerializestatus_code() { return status_codeSpecified; }
    private void Resetstatus_code() { status_codeSpecified = false; }
    #endregion
    #region "Member 2 [token]"
    /// <summary>
    /// Tag 2 here; same nullable handling and zero fallback as the other token fields.
    /// </summary>
    private global::System.Nullable<int> _token;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"token", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int token {
        get { return _token ?? default(int); }
        set { _token = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool tokenSpecified {
        get { return _token != null; }
        set { if (value == (_token == null)) _token = value ? token : (global::System.Nullable<int>)null; }
    }
    private bool ShouldSerializetoken() { return tokenSpecified; }
    private void Resettoken() { tokenSpecified = false; }
    #endregion
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Request with two optional fields, a count and a flag, each of which may be left out of the
  /// message.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetRedBonusListReq")]
  public class GetRedBonusListReq : global::ProtoBuf.IExtensible {
    public GetRedBonusListReq() {}
    
    #region "Member 1 [num]"
    /// <summary>
    /// An unset num reads 0 and is not serialized; assigning any value, 0 included, marks it
    /// present and sends it.
    /// </summary>
    private global::System.Nullable<int> _num;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int num {
        get { return _num ?? default(int); }
        set { _num = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool numSpecified {
        get { return _num != null; }
        set { if (value == (_num == null)) _num = value ? num : (global::System.Nullable<int>)null; }
    }
    private bool ShouldSerializenum() { return numSpecified; }
    private void Resetnum() { numSpecified = false; }
    #endregion
    #region "Member 2 [is_run]"
    /// <summary>
    /// Nullable bool, so is_run has three states on this side: absent, true or false.
    /// </summary>
    private global::System.Nullable<bool> _is_run;
    /// <summary>
    /// DataFormat.Default lets protobuf-net choose the bool encoding, which is written as a varint
    /// 0 or 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"is_run", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_run {
        // Unlike the other fields, an absent is_run reads true, not false, so leaving it unset and
        // setting it to true look the same to readers.
        get { return _is_run ?? true;  }
        set { _is_run = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool is_runSpecified {
        get { return _is_run != null; }
        // Setting is_runSpecified to true on an unset instance stores true, the getter's fallback,
        // not false; as an example, new GetRedBonusListReq { is_runSpecified = true } serializes
        // is_run as true.
        set { if (value == (_is_run == null)) _is_run = value ? is_run : (global::System.Nullable<bool>)null; }
    }
    private bool ShouldSerializeis_run() { return is_runSpecified; }
    private void Resetis_run() { is_runSpecified = false; }
    #endregion
    /// <summary>
    /// Same lazily created extension store as the other messages; it stays null until first
    /// requested.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
