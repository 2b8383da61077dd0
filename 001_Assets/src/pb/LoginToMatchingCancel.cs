/*
 * Defines the protocol-buffer messages that protobuf-net converts between wire bytes and objects
 * for login, a long-jump round and its end, the mail list, and cancelling matching. Optional
 * fields share one pattern. A nullable backing field holds null when the field was not sent, the
 * public property reads a fallback in that case, and a Specified flag tests or clears presence.
 * protobuf-net calls the ShouldSerialize and Reset hooks by name to decide whether to write a
 * field and to clear it. Repeated fields are get-only lists filled in place, and every message
 * keeps unrecognized fields in an extension object so they survive a read and a re-write.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

namespace pb {

  #region Messages
  /// <summary>登录</summary>
  [global::ProtoBuf.ProtoContract(Name=@"LoginReq")]
  [System.Serializable]
  public class LoginReq : global::ProtoBuf.IExtensible
  {

    /// <summary>
    /// Null marks userid as not sent. The getter then reads 0, so useridSpecified is the only way
    /// to tell a userid sent as 0 from one that was never sent.
    /// </summary>
    private int? _userid;
    /// <summary>
    /// TwosComplement is plain varint encoding, so a negative userid costs ten bytes on the wire
    /// while small positive ids take one or two.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"userid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int userid
    {
      get { return _userid ?? default(int); }
      set { _userid = value; }
    }
    /// <summary>
    /// XmlIgnore and Browsable(false) keep this presence flag out of XML serialization and property
    /// grids. It matters only for protobuf presence.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool useridSpecified
    {
      get { return _userid != null; }
      // The condition is true only when the requested state differs from the current one. Setting
      // true while _userid is null stores this.userid, which reads 0, so the field becomes present
      // with value 0. Setting false while it holds 42 stores null. Setting true while 42 is held,
      // or false while null, changes nothing.
      set { if (value == (_userid == null)) _userid = value ? this.userid : (int?)null; }
    }
    /// <summary>
    /// protobuf-net finds this private method by name and skips field 1 when it returns false, so
    /// an unset userid adds no bytes.
    /// </summary>
    private bool ShouldSerializeuserid() => useridSpecified;
    /// <summary>
    /// Reset clears presence through the Specified setter, so it follows the same toggle rules as
    /// callers do.
    /// </summary>
    private void Resetuserid() => useridSpecified = false;

    /// <summary>
    /// Null means password was not sent. The getter substitutes an empty string so readers never
    /// get null.
    /// </summary>
    private string _password;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"password", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string password
    {
      get { return _password ?? ""; }
      // Assigning null clears presence, while assigning an empty string keeps the field present
      // and writes an empty length-delimited value.
      set { _password = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool passwordSpecified
    {
      get { return _password != null; }
      // Turning presence on from null stores the getter's fallback, an empty string.
      set { if (value == (_password == null)) _password = value ? this.password : null; }
    }
    private bool ShouldSerializepassword() => passwordSpecified;
    private void Resetpassword() => passwordSpecified = false;

    /// <summary>
    /// client_type, field 3, follows the userid pattern: it reads 0 when unset and is not written.
    /// </summary>
    private int? _client_type;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"client_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int client_type
    {
      get { return _client_type ?? default(int); }
      set { _client_type = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool client_typeSpecified
    {
      get { return _client_type != null; }
      set { if (value == (_client_type == null)) _client_type = value ? this.client_type : (int?)null; }
    }
    private bool ShouldSerializeclient_type() => client_typeSpecified;
    private void Resetclient_type() => client_typeSpecified = false;

    /// <summary>
    /// machine_code, field 4, follows the password pattern: it reads an empty string when unset and
    /// is omitted.
    /// </summary>
    private string _machine_code;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"machine_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string machine_code
    {
      get { return _machine_code ?? ""; }
      set { _machine_code = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool machine_codeSpecified
    {
      get { return _machine_code != null; }
      set { if (value == (_machine_code == null)) _machine_code = value ? this.machine_code : null; }
    }
    private bool ShouldSerializemachine_code() => machine_codeSpecified;
    private void Resetmachine_code() => machine_codeSpecified = false;

    /// <summary>
    /// Holds data for field numbers this class does not declare. The backing object is created
    /// lazily, only when createIfMissing is true, so messages without unknown fields never allocate
    /// one.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Reply to LoginReq. Every field is optional, so a reply missing any of them still decodes, with
  /// fallbacks in place.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"LoginRes")]
  [System.Serializable]
  public class LoginRes : global::ProtoBuf.IExtensible
  {

    /// <summary>
    /// When status_code was not sent the getter reports STATUSCODE.E_SUCCESS, so code that reads
    /// only status_code treats a missing status as success. status_codeSpecified tells the two
    /// apart.
    /// </summary>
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
      // Turning presence on from null stores E_SUCCESS, the getter's fallback.
      set { if (value == (_status_code == null)) _status_code = value ? this.status_code : (STATUSCODE?)null; }
    }
    private bool ShouldSerializestatus_code() => status_codeSpecified;
    private void Resetstatus_code() => status_codeSpecified = false;

    /// <summary>
    /// erating_roleid, field 2, reads 0 when it was not sent.
    /// </summary>
    private int? _erating_roleid;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"erating_roleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int erating_roleid
    {
      get { return _erating_roleid ?? default(int); }
      set { _erating_roleid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool erating_roleidSpecified
    {
      get { return _erating_roleid != null; }
      set { if (value == (_erating_roleid == null)) _erating_roleid = value ? this.erating_roleid : (int?)null; }
    }
    private bool ShouldSerializeerating_roleid() => erating_roleidSpecified;
    private void Reseterating_roleid() => erating_roleidSpecified = false;

    /// <summary>
    /// erating_nickname, field 3, reads an empty string when it was not sent.
    /// </summary>
    private string _erating_nickname;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"erating_nickname", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string erating_nickname
    {
      get { return _erating_nickname ?? ""; }
      set { _erating_nickname = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool erating_nicknameSpecified
    {
      get { return _erating_nickname != null; }
      set { if (value == (_erating_nickname == null)) _erating_nickname = value ? this.erating_nickname : null; }
    }
    private bool ShouldSerializeerating_nickname() => erating_nicknameSpecified;
    private void Reseterating_nickname() => erating_nicknameSpecified = false;

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>跳远请求</summary>
  [global::ProtoBuf.ProtoContract(Name=@"LongJumpReq")]
  [System.Serializable]
  public class LongJumpReq : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// userid here uses field number 100 rather than 1, keeping it apart from the motion fields 1
    /// to 4. Its tag is 100 shifted left three bits, 800, which needs a two-byte varint.
    /// </summary>
    private int? _userid;
    [global::ProtoBuf.ProtoMember(100, IsRequired = false, Name=@"userid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
    private bool ShouldSerializeuserid() => useridSpecified;
    private void Resetuserid() => useridSpecified = false;

    /// <summary>
    /// h_v, v_v, h_a and v_a are required plain ints with no nullable backing field and no
    /// ShouldSerialize hook. They are written on every serialization, including when they are 0,
    /// and cannot be marked absent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"h_v", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int h_v { get; set; }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"v_v", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int v_v { get; set; }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"h_a", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int h_a { get; set; }
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"v_a", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int v_a { get; set; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Reply to LongJumpReq carrying only a status. A reply without status_code reads as E_SUCCESS.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"LongJumpRes")]
  [System.Serializable]
  public class LongJumpRes : global::ProtoBuf.IExtensible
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
      // Turning presence on from null stores E_SUCCESS.
      set { if (value == (_status_code == null)) _status_code = value ? this.status_code : (STATUSCODE?)null; }
    }
    private bool ShouldSerializestatus_code() => status_codeSpecified;
    private void Resetstatus_code() => status_codeSpecified = false;

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>跳远结束请求</summary>
  [global::ProtoBuf.ProtoContract(Name=@"LongJumpOverReq")]
  [System.Serializable]
  public class LongJumpOverReq : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// userid again takes field number 100, matching LongJumpReq, and is the only field this
    /// request declares.
    /// </summary>
    private int? _userid;
    [global::ProtoBuf.ProtoMember(100, IsRequired = false, Name=@"userid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
    private bool ShouldSerializeuserid() => useridSpecified;
    private void Resetuserid() => useridSpecified = false;

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  /// <summary>
  /// Reply to LongJumpOverReq, with the same single optional status and the same E_SUCCESS fallback
  /// as LongJumpRes.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"LongJumpOverRes")]
  [System.Serializable]
  public class LongJumpOverRes : global::ProtoBuf.IExtensible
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
      set { if (value == (_status_code == null)) _status_code = value ? this.status_code : (STATUSCODE?)null; }
    }
    private bool ShouldSerializestatus_code() => status_codeSpecified;
    private void Resetstatus_code() => status_codeSpecified = false;

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>邮件列表</summary>
  [global::ProtoBuf.ProtoContract(Name=@"MailListReq")]
  [System.Serializable]
  public class MailListReq : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Declares no fields, so an instance encodes to an empty body unless extension data was kept
    /// from an earlier read.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Reply holding a repeated list of Mail entries, each with its own optional fields and
  /// attachment list.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"MailListRes")]
  [System.Serializable]
  public class MailListRes : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The list is created once and has no setter, so protobuf-net and callers add entries to it in
    /// place. An empty list writes nothing for field 1.
    /// </summary>
    private readonly global::System.Collections.Generic.List<MailListRes.Mail> _mail = new global::System.Collections.Generic.List<MailListRes.Mail>();
    [global::ProtoBuf.ProtoMember(1, Name=@"mail", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MailListRes.Mail> mail
    {
      get { return _mail; }
    }
  
    /// <summary>
    /// Mail numbers its fields 10 to 19. Field numbers are scoped to each message, so they cannot
    /// clash with MailListRes field 1.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Mail")]
    [System.Serializable]
    public class Mail : global::ProtoBuf.IExtensible
    {

      /// <summary>
      /// mailid reads 0 when it was not sent.
      /// </summary>
      private int? _mailid;
      [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"mailid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int mailid
      {
        get { return _mailid ?? default(int); }
        set { _mailid = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool mailidSpecified
      {
        get { return _mailid != null; }
        set { if (value == (_mailid == null)) _mailid = value ? this.mailid : (int?)null; }
      }
      private bool ShouldSerializemailid() => mailidSpecified;
      private void Resetmailid() => mailidSpecified = false;

      /// <summary>
      /// When type was not sent the getter reports MAIL_TYPE.CHAT_MAIL, so a missing type looks
      /// like CHAT_MAIL unless typeSpecified is checked.
      /// </summary>
      private MAIL_TYPE? _type;
      [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public MAIL_TYPE type
      {
        get { return _type ?? MAIL_TYPE.CHAT_MAIL; }
        set { _type = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool typeSpecified
      {
        get { return _type != null; }
        // Turning presence on from null stores CHAT_MAIL, the getter's fallback.
        set { if (value == (_type == null)) _type = value ? this.type : (MAIL_TYPE?)null; }
      }
      private bool ShouldSerializetype() => typeSpecified;
      private void Resettype() => typeSpecified = false;

      /// <summary>
      /// sender_userid reads 0 when it was not sent.
      /// </summary>
      private int? _sender_userid;
      [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"sender_userid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int sender_userid
      {
        get { return _sender_userid ?? default(int); }
        set { _sender_userid = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool sender_useridSpecified
      {
        get { return _sender_userid != null; }
        set { if (value == (_sender_userid == null)) _sender_userid = value ? this.sender_userid : (int?)null; }
      }
      private bool ShouldSerializesender_userid() => sender_useridSpecified;
      private void Resetsender_userid() => sender_useridSpecified = false;

      /// <summary>
      /// sender_nickname reads an empty string when it was not sent. Null clears it, and an empty
      /// string keeps it present.
      /// </summary>
      private string _sender_nickname;
      [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"sender_nickname", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string sender_nickname
      {
        get { return _sender_nickname ?? ""; }
        set { _sender_nickname = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool sender_nicknameSpecified
      {
        get { return _sender_nickname != null; }
        set { if (value == (_sender_nickname == null)) _sender_nickname = value ? this.sender_nickname : null; }
      }
      private bool ShouldSerializesender_nickname() => sender_nicknameSpecified;
      private void Resetsender_nickname() => sender_nicknameSpecified = false;

      /// <summary>
      /// title and content follow the same string pattern as fields 14 and 15.
      /// </summary>
      private string _title;
      [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string title
      {
        get { return _title ?? ""; }
        set { _title = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool titleSpecified
      {
        get { return _title != null; }
        set { if (value == (_title == null)) _title = value ? this.title : null; }
      }
      private bool ShouldSerializetitle() => titleSpecified;
      private void Resettitle() => titleSpecified = false;

      private string _content;
      [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string content
      {
        get { return _content ?? ""; }
        set { _content = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool contentSpecified
      {
        get { return _content != null; }
        set { if (value == (_content == null)) _content = value ? this.content : null; }
      }
      private bool ShouldSerializecontent() => contentSpecified;
      private void Resetcontent() => contentSpecified = false;

      /// <summary>
      /// Attachments, field 16, use the same fill-in-place list. Its element type is the sibling
      /// class MailListRes.Attachment, not a class nested in Mail.
      /// </summary>
      private readonly global::System.Collections.Generic.List<MailListRes.Attachment> _attachment = new global::System.Collections.Generic.List<MailListRes.Attachment>();
      [global::ProtoBuf.ProtoMember(16, Name=@"attachment", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<MailListRes.Attachment> attachment
      {
        get { return _attachment; }
      }
      
      /// <summary>
      /// sendtime reads 0 when it was not sent, the same as a value of 0 unless sendtimeSpecified
      /// is checked.
      /// </summary>
      private int? _sendtime;
      [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"sendtime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int sendtime
      {
        get { return _sendtime ?? default(int); }
        set { _sendtime = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool sendtimeSpecified
      {
        get { return _sendtime != null; }
        set { if (value == (_sendtime == null)) _sendtime = value ? this.sendtime : (int?)null; }
      }
      private bool ShouldSerializesendtime() => sendtimeSpecified;
      private void Resetsendtime() => sendtimeSpecified = false;

      /// <summary>
      /// read and deal are nullable bools, so a false that was sent can be told from an absent
      /// field through readSpecified and dealSpecified. Both getters read false when absent.
      /// </summary>
      private bool? _read;
      [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"read", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public bool read
      {
        get { return _read ?? default(bool); }
        set { _read = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool readSpecified
      {
        get { return _read != null; }
        // Turning presence on from null stores false, the getter's fallback.
        set { if (value == (_read == null)) _read = value ? this.read : (bool?)null; }
      }
      private bool ShouldSerializeread() => readSpecified;
      private void Resetread() => readSpecified = false;

      private bool? _deal;
      [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"deal", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public bool deal
      {
        get { return _deal ?? default(bool); }
        set { _deal = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool dealSpecified
      {
        get { return _deal != null; }
        set { if (value == (_deal == null)) _deal = value ? this.deal : (bool?)null; }
      }
      private bool ShouldSerializedeal() => dealSpecified;
      private void Resetdeal() => dealSpecified = false;

      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Attachment numbers its fields 30 and 31. Each attachment is encoded as its own
    /// length-delimited entry of Mail field 16.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Attachment")]
    [System.Serializable]
    public class Attachment : global::ProtoBuf.IExtensible
    {

      /// <summary>
      /// When type was not sent the getter reports REWARD_TYPE.GOLD, so a missing type looks like
      /// GOLD unless typeSpecified is checked.
      /// </summary>
      private REWARD_TYPE? _type;
      [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public REWARD_TYPE type
      {
        get { return _type ?? REWARD_TYPE.GOLD; }
        set { _type = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool typeSpecified
      {
        get { return _type != null; }
        // Turning presence on from null stores GOLD.
        set { if (value == (_type == null)) _type = value ? this.type : (REWARD_TYPE?)null; }
      }
      private bool ShouldSerializetype() => typeSpecified;
      private void Resettype() => typeSpecified = false;

      /// <summary>
      /// num reads 0 when it was not sent.
      /// </summary>
      private int? _num;
      [global::ProtoBuf.ProtoMember(31, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int num
      {
        get { return _num ?? default(int); }
        set { _num = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool numSpecified
      {
        get { return _num != null; }
        set { if (value == (_num == null)) _num = value ? this.num : (int?)null; }
      }
      private bool ShouldSerializenum() => numSpecified;
      private void Resetnum() => numSpecified = false;

      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// MailListRes keeps its own extension store, separate from those of each Mail and Attachment,
    /// so unknown fields stay with the message that carried them.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Declares no fields, so an instance encodes to an empty body unless extension data was kept
  /// from an earlier read.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"MatchingCancelReq")]
  [System.Serializable]
  public class MatchingCancelReq : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  #endregion
}
#endregion
#pragma warning restore 1591, 0612, 3021, 8981
