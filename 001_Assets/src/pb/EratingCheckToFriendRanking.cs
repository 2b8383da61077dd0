/*
 * Declares protobuf-net message contracts for a client–server protocol: a check request and
 * response carrying account and platform fields, empty exit requests with status-only replies for
 * room, run and team, friend-application and friend lists, and a ranking request keyed by a stage
 * id. Each optional scalar sits in a nullable backing field, where null means absent on the wire.
 * The public property reads a fallback when the field is absent, the matching Specified property
 * reports or toggles presence, and ShouldSerialize/Reset let the serializer skip or clear that
 * member. Every class keeps an extension object, so unknown fields read from the wire survive a
 * later re-serialization.
 */
#pragma warning disable CS1591, CS0612, CS3021

namespace pb
{
  /// <summary>
  /// Request carrying a token, an account string and a platform enum as optional fields 1 to 3; a
  /// field that was never assigned is left off the wire rather than sent as an empty value.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EratingCheckReq")]
  public class EratingCheckReq : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Null is the only "not present" marker, so assigning an empty string counts as present and is
    /// serialized as field 1 with zero length.
    /// </summary>
    private string _erating_token;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"erating_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string erating_token
    {
      // Readers never see null: an absent token reads as "", so check erating_tokenSpecified to
      // tell "not sent" from "sent empty".
      get { return _erating_token ?? ""; }
      set { _erating_token = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool erating_tokenSpecified
    {
      get { return _erating_token != null; }
      // The setter acts only when the requested state differs from the current one. Setting true
      // on a null field stores the getter's fallback, here "", which makes it present. Setting
      // false on a non-null field clears it to null. Setting true when a value already exists
      // keeps that value.
      set { if (value == (_erating_token== null)) _erating_token = value ? this.erating_token : (string)null; }
    }
    /// <summary>
    /// protobuf-net calls ShouldSerialize&lt;member&gt; before writing, so an unset field writes no
    /// tag at all. The Reset&lt;member&gt; method follows the System.ComponentModel reset
    /// convention and returns the field to absent.
    /// </summary>
    private bool ShouldSerializeerating_token() { return erating_tokenSpecified; }
    private void Reseterating_token() { erating_tokenSpecified = false; }

    private string _erating_account;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"erating_account", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string erating_account
    {
      get { return _erating_account ?? ""; }
      set { _erating_account = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool erating_accountSpecified
    {
      get { return _erating_account != null; }
      set { if (value == (_erating_account== null)) _erating_account = value ? this.erating_account : (string)null; }
    }
    private bool ShouldSerializeerating_account() { return erating_accountSpecified; }
    private void Reseterating_account() { erating_accountSpecified = false; }

    /// <summary>
    /// The enum is nullable for the same presence tracking as the strings. TwosComplement writes it
    /// as a plain varint of its numeric value.
    /// </summary>
    private ERATING_PLATFORM? _erating_platform;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"erating_platform", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ERATING_PLATFORM erating_platform
    {
      // When field 3 is absent, readers get PLATFORM_TYEP_91 instead of the enum's zero member.
      // This fallback is also what a Specified set to true stores.
      get { return _erating_platform ?? ERATING_PLATFORM.PLATFORM_TYEP_91; }
      set { _erating_platform = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool erating_platformSpecified
    {
      get { return _erating_platform != null; }
      set { if (value == (_erating_platform== null)) _erating_platform = value ? this.erating_platform : (ERATING_PLATFORM?)null; }
    }
    private bool ShouldSerializeerating_platform() { return erating_platformSpecified; }
    private void Reseterating_platform() { erating_platformSpecified = false; }

    /// <summary>
    /// Holds fields read from the wire that match no declared member. GetExtensionObject creates it
    /// lazily only when createIfMissing is true, so a message with no unknown data keeps this null.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Reply to EratingCheckReq: a status code followed by optional identity fields 2 to 8. Each one
  /// uses the same nullable-backing presence pattern.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EratingCheckRes")]
  public class EratingCheckRes : global::ProtoBuf.IExtensible
  {
    private STATUSCODE? _status_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public STATUSCODE status_code
    {
      // A reply with no status_code field reads as E_SUCCESS. Callers that must tell "succeeded"
      // from "status omitted" need status_codeSpecified.
      get { return _status_code ?? STATUSCODE.E_SUCCESS; }
      set { _status_code = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool status_codeSpecified
    {
      get { return _status_code != null; }
      set { if (value == (_status_code== null)) _status_code = value ? this.status_code : (STATUSCODE?)null; }
    }
    private bool ShouldSerializestatus_code() { return status_codeSpecified; }
    private void Resetstatus_code() { status_codeSpecified = false; }

    private int? _erating_code;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"erating_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int erating_code
    {
      // Absent reads as 0, the same as an explicit 0 from the server. Only erating_codeSpecified
      // separates the two cases.
      get { return _erating_code ?? default(int); }
      set { _erating_code = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool erating_codeSpecified
    {
      get { return _erating_code != null; }
      // Example: on a fresh message, setting erating_codeSpecified = true stores 0 and makes field
      // 2 serialize as 0. Setting it back to false nulls the field, so it is skipped again.
      set { if (value == (_erating_code== null)) _erating_code = value ? this.erating_code : (int?)null; }
    }
    private bool ShouldSerializeerating_code() { return erating_codeSpecified; }
    private void Reseterating_code() { erating_codeSpecified = false; }

    private int? _erating_id;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"erating_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int erating_id
    {
      // Like erating_code, an absent id reads as 0.
      get { return _erating_id ?? default(int); }
      set { _erating_id = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool erating_idSpecified
    {
      get { return _erating_id != null; }
      set { if (value == (_erating_id== null)) _erating_id = value ? this.erating_id : (int?)null; }
    }
    private bool ShouldSerializeerating_id() { return erating_idSpecified; }
    private void Reseterating_id() { erating_idSpecified = false; }

    private string _erating_account;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"erating_account", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string erating_account
    {
      get { return _erating_account ?? ""; }
      set { _erating_account = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool erating_accountSpecified
    {
      get { return _erating_account != null; }
      set { if (value == (_erating_account== null)) _erating_account = value ? this.erating_account : (string)null; }
    }
    private bool ShouldSerializeerating_account() { return erating_accountSpecified; }
    private void Reseterating_account() { erating_accountSpecified = false; }

    private string _erating_nickname;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"erating_nickname", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string erating_nickname
    {
      get { return _erating_nickname ?? ""; }
      set { _erating_nickname = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool erating_nicknameSpecified
    {
      get { return _erating_nickname != null; }
      set { if (value == (_erating_nickname== null)) _erating_nickname = value ? this.erating_nickname : (string)null; }
    }
    private bool ShouldSerializeerating_nickname() { return erating_nicknameSpecified; }
    private void Reseterating_nickname() { erating_nicknameSpecified = false; }

    private bool? _has_bind_account;
    /// <summary>
    /// The bool is encoded as a varint of 0 or 1 under the Default format. Absent reads as false,
    /// so use has_bind_accountSpecified to tell "not bound" apart from "not reported".
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"has_bind_account", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool has_bind_account
    {
      get { return _has_bind_account ?? default(bool); }
      set { _has_bind_account = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool has_bind_accountSpecified
    {
      get { return _has_bind_account != null; }
      set { if (value == (_has_bind_account== null)) _has_bind_account = value ? this.has_bind_account : (bool?)null; }
    }
    private bool ShouldSerializehas_bind_account() { return has_bind_accountSpecified; }
    private void Resethas_bind_account() { has_bind_accountSpecified = false; }

    private int? _userid;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"userid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int userid
    {
      // An absent userid reads as 0.
      get { return _userid ?? default(int); }
      set { _userid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool useridSpecified
    {
      get { return _userid != null; }
      set { if (value == (_userid== null)) _userid = value ? this.userid : (int?)null; }
    }
    private bool ShouldSerializeuserid() { return useridSpecified; }
    private void Resetuserid() { useridSpecified = false; }

    private string _passowrd;
    /// <summary>
    /// The wire name and tag 8 fix this field's identity in the contract. Renaming the C# property
    /// changes nothing on the wire, but changing the tag would break compatibility with existing
    /// peers.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"passowrd", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string passowrd
    {
      get { return _passowrd ?? ""; }
      set { _passowrd = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool passowrdSpecified
    {
      get { return _passowrd != null; }
      set { if (value == (_passowrd== null)) _passowrd = value ? this.passowrd : (string)null; }
    }
    private bool ShouldSerializepassowrd() { return passowrdSpecified; }
    private void Resetpassowrd() { passowrdSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A message with no declared fields serializes to zero bytes unless extension data was captured.
  /// Its type alone identifies the request.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ExitRoomReq")]
  public class ExitRoomReq : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The reply holds only the status field, which reads as E_SUCCESS when absent.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ExitRoomRes")]
  public class ExitRoomRes : global::ProtoBuf.IExtensible
  {
    private STATUSCODE? _status_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public STATUSCODE status_code
    {
      get { return _status_code ?? STATUSCODE.E_SUCCESS; }
      set { _status_code = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool status_codeSpecified
    {
      get { return _status_code != null; }
      set { if (value == (_status_code== null)) _status_code = value ? this.status_code : (STATUSCODE?)null; }
    }
    private bool ShouldSerializestatus_code() { return status_codeSpecified; }
    private void Resetstatus_code() { status_codeSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// An empty request, like ExitRoomReq.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ExitRunReq")]
  public class ExitRunReq : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A status-only reply. The absent-means-E_SUCCESS rule applies here too.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ExitRunRes")]
  public class ExitRunRes : global::ProtoBuf.IExtensible
  {
    private STATUSCODE? _status_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public STATUSCODE status_code
    {
      get { return _status_code ?? STATUSCODE.E_SUCCESS; }
      set { _status_code = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool status_codeSpecified
    {
      get { return _status_code != null; }
      set { if (value == (_status_code== null)) _status_code = value ? this.status_code : (STATUSCODE?)null; }
    }
    private bool ShouldSerializestatus_code() { return status_codeSpecified; }
    private void Resetstatus_code() { status_codeSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// An empty request, like ExitRoomReq.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ExitTeamReq")]
  public class ExitTeamReq : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A status-only reply with the same E_SUCCESS fallback.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ExitTeamRes")]
  public class ExitTeamRes : global::ProtoBuf.IExtensible
  {
    private STATUSCODE? _status_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public STATUSCODE status_code
    {
      get { return _status_code ?? STATUSCODE.E_SUCCESS; }
      set { _status_code = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool status_codeSpecified
    {
      get { return _status_code != null; }
      set { if (value == (_status_code== null)) _status_code = value ? this.status_code : (STATUSCODE?)null; }
    }
    private bool ShouldSerializestatus_code() { return status_codeSpecified; }
    private void Resetstatus_code() { status_codeSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// An empty request; the matching response carries the applicant list.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FriendApplicationListReq")]
  public class FriendApplicationListReq : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Reply holding a status plus a repeated list of applicant entries under tag 2.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FriendApplicationListRes")]
  public class FriendApplicationListRes : global::ProtoBuf.IExtensible
  {
    private STATUSCODE? _status_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public STATUSCODE status_code
    {
      get { return _status_code ?? STATUSCODE.E_SUCCESS; }
      set { _status_code = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool status_codeSpecified
    {
      get { return _status_code != null; }
      set { if (value == (_status_code== null)) _status_code = value ? this.status_code : (STATUSCODE?)null; }
    }
    private bool ShouldSerializestatus_code() { return status_codeSpecified; }
    private void Resetstatus_code() { status_codeSpecified = false; }

    /// <summary>
    /// The list is get-only and created at construction, so it is never null. Deserialization
    /// appends each repeated tag-2 entry to this existing list, and an empty list writes nothing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"player", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<FriendApplicationListRes.Player> player { get; } = new global::System.Collections.Generic.List<FriendApplicationListRes.Player>();

    /// <summary>
    /// A nested entry type whose fields are plain auto-properties with no presence tracking. Every
    /// member is flagged IsRequired, so protobuf-net writes all four members.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Player")]
    public class Player : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// Tags 21 to 24 are local to this nested message and do not clash with the outer message's
      /// tags 1 and 2.
      /// </summary>
      [global::ProtoBuf.ProtoMember(21, IsRequired = true, Name=@"userid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int userid { get; set; }

      [global::ProtoBuf.ProtoMember(22, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int level { get; set; }

      [global::ProtoBuf.ProtoMember(23, IsRequired = true, Name=@"nickname", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string nickname { get; set; }

      /// <summary>
      /// The login time is carried as a 32-bit signed integer varint. Its unit is not defined by
      /// this contract.
      /// </summary>
      [global::ProtoBuf.ProtoMember(24, IsRequired = true, Name=@"latest_login_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int latest_login_time { get; set; }

      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// An empty request; the matching response carries the friend list.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FriendListReq")]
  public class FriendListReq : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Has the same shape as FriendApplicationListRes but uses its own nested Player type, so entries
  /// from the two lists are not interchangeable in C#.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FriendListRes")]
  public class FriendListRes : global::ProtoBuf.IExtensible
  {
    private STATUSCODE? _status_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public STATUSCODE status_code
    {
      get { return _status_code ?? STATUSCODE.E_SUCCESS; }
      set { _status_code = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool status_codeSpecified
    {
      get { return _status_code != null; }
      set { if (value == (_status_code== null)) _status_code = value ? this.status_code : (STATUSCODE?)null; }
    }
    private bool ShouldSerializestatus_code() { return status_codeSpecified; }
    private void Resetstatus_code() { status_codeSpecified = false; }

    /// <summary>
    /// The list is get-only, never null, and filled by appending during deserialization.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"player", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<FriendListRes.Player> player { get; } = new global::System.Collections.Generic.List<FriendListRes.Player>();

    /// <summary>
    /// Field layout matches FriendApplicationListRes.Player, including tags 21 to 24 and the
    /// IsRequired flags.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Player")]
    public class Player : global::ProtoBuf.IExtensible
    {
      [global::ProtoBuf.ProtoMember(21, IsRequired = true, Name=@"userid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int userid { get; set; }

      [global::ProtoBuf.ProtoMember(22, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int level { get; set; }

      [global::ProtoBuf.ProtoMember(23, IsRequired = true, Name=@"nickname", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string nickname { get; set; }

      [global::ProtoBuf.ProtoMember(24, IsRequired = true, Name=@"latest_login_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int latest_login_time { get; set; }

      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Request with a single optional stage id as tag 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FriendRankingReq")]
  public class FriendRankingReq : global::ProtoBuf.IExtensible
  {
    private int? _stage_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"stage_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int stage_id
    {
      // An unset stage id reads as 0 but is not serialized. Setting 0 explicitly makes
      // stage_idSpecified true and writes tag 1 with value 0.
      get { return _stage_id ?? default(int); }
      set { _stage_id = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool stage_idSpecified
    {
      get { return _stage_id != null; }
      // The same toggle rule as the other Specified setters: true on an unset field stores 0, and
      // false clears it to absent.
      set { if (value == (_stage_id== null)) _stage_id = value ? this.stage_id : (int?)null; }
    }
    private bool ShouldSerializestage_id() { return stage_idSpecified; }
    private void Resetstage_id() { stage_idSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}

#pragma warning restore CS1591, CS0612, CS3021
