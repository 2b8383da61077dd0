/*
 * Defines protobuf-net message contracts for a red-bonus list response, a redeem-code request and
 * response, and an empty sign-in reward request. Each optional scalar sits in a nullable backing
 * field, which lets the code tell "never set" apart from a value equal to its default. The public
 * getter hides that difference by returning the default, while the XxxSpecified,
 * ShouldSerializeXxx and ResetXxx members expose and control presence for the serializer. Repeated
 * fields are getter-only lists that deserialization fills in place, and every class keeps an
 * extension object so undeclared fields survive a read and re-write.
 */
namespace pb {

  /// <summary>
  /// Response carrying a status code at tag 1 and any number of RedBonus entries at tag 2; the
  /// nested types are reached only through that list.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetRedBonusListRes")]
  public class GetRedBonusListRes : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Null means the field was absent on the wire or never assigned; ShouldSerializestatus_code
    /// reads this to decide whether tag 1 is written.
    /// </summary>
    private pb.STATUSCODE? _status_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public pb.STATUSCODE status_code
    {
      // An absent status reads as E_SUCCESS, so a message without tag 1 looks like an explicit
      // success unless status_codeSpecified is checked.
      get { return _status_code ?? pb.STATUSCODE.E_SUCCESS; }
      set { _status_code = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool status_codeSpecified
    {
      get { return _status_code != null; }
      // The assignment runs only when presence actually changes. Setting true on a null field
      // stores the current getter value (E_SUCCESS), making it explicitly present. Setting false
      // on a present field nulls it. Setting true when already present, or false when already
      // absent, leaves the stored value alone.
      set { if (value == (_status_code == null))_status_code = value ? this.status_code : (pb.STATUSCODE?)null; }
    }
    /// <summary>
    /// protobuf-net finds ShouldSerializeX and ResetX by name, so renaming these or their property
    /// changes what gets written and what a reset clears.
    /// </summary>
    private bool ShouldSerializestatus_code() { return status_codeSpecified; }
    private void Resetstatus_code() { status_codeSpecified = false; }

    /// <summary>
    /// Readonly and getter-only, so the list is never null and deserialization appends into this
    /// same instance; an empty list writes no tag 2 at all.
    /// </summary>
    private readonly global::System.Collections.Generic.List<pb.GetRedBonusListRes.RedBonus> _red_bonus_list = new global::System.Collections.Generic.List<pb.GetRedBonusListRes.RedBonus>();
    [global::ProtoBuf.ProtoMember(2, Name=@"red_bonus_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<pb.GetRedBonusListRes.RedBonus> red_bonus_list
    {
      get { return _red_bonus_list; }
    }

    /// <summary>
    /// One list entry; tags 10 to 15 only need to be unique within RedBonus, and the wire identity
    /// is the number, not the property name.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RedBonus")]
    public class RedBonus : global::ProtoBuf.IExtensible
    {
      private int? _userid;
      /// <summary>
      /// TwosComplement writes a plain varint, so a negative userid such as -1 costs ten bytes on
      /// the wire while small positive ids take one or two.
      /// </summary>
      [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"userid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
        set { if (value == (_userid == null))_userid = value ? this.userid : (int?)null; }
      }
      private bool ShouldSerializeuserid() { return useridSpecified; }
      private void Resetuserid() { useridSpecified = false; }

      private int? _red_bonus_id;
      [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"red_bonus_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int red_bonus_id
      {
        get { return _red_bonus_id ?? default(int); }
        set { _red_bonus_id = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool red_bonus_idSpecified
      {
        get { return _red_bonus_id != null; }
        set { if (value == (_red_bonus_id == null))_red_bonus_id = value ? this.red_bonus_id : (int?)null; }
      }
      private bool ShouldSerializered_bonus_id() { return red_bonus_idSpecified; }
      private void Resetred_bonus_id() { red_bonus_idSpecified = false; }

      private string _barrage_content;
      [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"barrage_content", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string barrage_content
      {
        // Absent text reads as the empty string; assigning null here clears
        // barrage_contentSpecified, whereas the int setters always mark their field present.
        get { return _barrage_content ?? ""; }
        set { _barrage_content = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool barrage_contentSpecified
      {
        get { return _barrage_content != null; }
        // Turning presence on for an absent string stores "", so an empty string is then written
        // explicitly under tag 12.
        set { if (value == (_barrage_content == null))_barrage_content = value ? this.barrage_content : (string)null; }
      }
      private bool ShouldSerializebarrage_content() { return barrage_contentSpecified; }
      private void Resetbarrage_content() { barrage_contentSpecified = false; }

      private int? _font_color;
      [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"font_color", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int font_color
      {
        get { return _font_color ?? default(int); }
        set { _font_color = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool font_colorSpecified
      {
        get { return _font_color != null; }
        set { if (value == (_font_color == null))_font_color = value ? this.font_color : (int?)null; }
      }
      private bool ShouldSerializefont_color() { return font_colorSpecified; }
      private void Resetfont_color() { font_colorSpecified = false; }

      private int? _font_size;
      [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"font_size", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int font_size
      {
        get { return _font_size ?? default(int); }
        set { _font_size = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool font_sizeSpecified
      {
        get { return _font_size != null; }
        set { if (value == (_font_size == null))_font_size = value ? this.font_size : (int?)null; }
      }
      private bool ShouldSerializefont_size() { return font_sizeSpecified; }
      private void Resetfont_size() { font_sizeSpecified = false; }

      /// <summary>
      /// Each font effect is its own sub-message in repeated tag 15, written and read back in list
      /// order.
      /// </summary>
      private readonly global::System.Collections.Generic.List<pb.GetRedBonusListRes.RedBonus.FontEffect> _font_effect_list = new global::System.Collections.Generic.List<pb.GetRedBonusListRes.RedBonus.FontEffect>();
      [global::ProtoBuf.ProtoMember(15, Name=@"font_effect_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<pb.GetRedBonusListRes.RedBonus.FontEffect> font_effect_list
      {
        get { return _font_effect_list; }
      }

      /// <summary>
      /// Wraps a single int at tag 20, so each effect is a separate length-delimited entry rather
      /// than a packed number.
      /// </summary>
      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FontEffect")]
      public class FontEffect : global::ProtoBuf.IExtensible
      {
        private int? _font_effect;
        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"font_effect", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int font_effect
        {
          get { return _font_effect ?? default(int); }
          set { _font_effect = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool font_effectSpecified
        {
          get { return _font_effect != null; }
          set { if (value == (_font_effect == null))_font_effect = value ? this.font_effect : (int?)null; }
        }
        private bool ShouldSerializefont_effect() { return font_effectSpecified; }
        private void Resetfont_effect() { font_effectSpecified = false; }

        /// <summary>
        /// Created lazily by Extensible.GetExtensionObject when createIfMissing is true; it holds
        /// wire fields this class does not declare so they are written out again on serialize.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
  
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Request holding one optional code string at tag 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetRedeemCodeRewardReq")]
  public class GetRedeemCodeRewardReq : global::ProtoBuf.IExtensible
  {
    private string _redeem_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"redeem_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string redeem_code
    {
      // An unset code reads as "", so detecting a missing code requires redeem_codeSpecified
      // rather than an empty-string comparison.
      get { return _redeem_code ?? ""; }
      set { _redeem_code = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool redeem_codeSpecified
    {
      get { return _redeem_code != null; }
      set { if (value == (_redeem_code == null))_redeem_code = value ? this.redeem_code : (string)null; }
    }
    private bool ShouldSerializeredeem_code() { return redeem_codeSpecified; }
    private void Resetredeem_code() { redeem_codeSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Redeem-code result: status at tag 1 plus three int amounts at tags 2 to 4.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetRedeemCodeRewardRes")]
  public class GetRedeemCodeRewardRes : global::ProtoBuf.IExtensible
  {
    private pb.STATUSCODE? _status_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public pb.STATUSCODE status_code
    {
      get { return _status_code ?? pb.STATUSCODE.E_SUCCESS; }
      set { _status_code = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool status_codeSpecified
    {
      get { return _status_code != null; }
      set { if (value == (_status_code == null))_status_code = value ? this.status_code : (pb.STATUSCODE?)null; }
    }
    private bool ShouldSerializestatus_code() { return status_codeSpecified; }
    private void Resetstatus_code() { status_codeSpecified = false; }

    private int? _gold;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int gold
    {
      // Each amount reads as 0 when absent; an explicit 0 from the sender and an omitted tag look
      // the same here unless goldSpecified is read.
      get { return _gold ?? default(int); }
      set { _gold = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool goldSpecified
    {
      get { return _gold != null; }
      // Example: on a fresh object, goldSpecified = true stores 0 and tag 2 is then written with
      // value 0; a later goldSpecified = false nulls it and the tag is dropped again.
      set { if (value == (_gold == null))_gold = value ? this.gold : (int?)null; }
    }
    private bool ShouldSerializegold() { return goldSpecified; }
    private void Resetgold() { goldSpecified = false; }

    private int? _token;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"token", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
      set { if (value == (_token == null))_token = value ? this.token : (int?)null; }
    }
    private bool ShouldSerializetoken() { return tokenSpecified; }
    private void Resettoken() { tokenSpecified = false; }

    private int? _barrage;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"barrage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
      set { if (value == (_barrage == null))_barrage = value ? this.barrage : (int?)null; }
    }
    private bool ShouldSerializebarrage() { return barrageSpecified; }
    private void Resetbarrage() { barrageSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Declares no fields, so an instance serializes to zero bytes apart from any extension data
  /// picked up while it was being read.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetSignInRewardReq")]
  public class GetSignInRewardReq : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The only state here, kept so unknown fields arriving with this request are preserved across
    /// a read and write.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
