// 发弹幕的结果: 击中的玩家数, 发完后的经验, 金币, 冷笑话 (token) 和免费弹幕数 (CMD_SEND_BARRAGE)
namespace pb
{
  /// <summary>
  /// Six optional fields, each with a nullable backing value. An absent status reads as E_SUCCESS
  /// and absent counts read as 0, so callers that must tell "not sent" from zero check the matching
  /// Specified flag.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SendBarrageRes")]
  public class SendBarrageRes : global::ProtoBuf.IExtensible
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
      // Setting this true on a missing status writes E_SUCCESS explicitly. Setting it false
      // removes the status.
      set { if (value == (_status_code == null)) _status_code = value ? this.status_code : (STATUSCODE?)null; }
    }
    private bool ShouldSerializestatus_code() => status_codeSpecified;
    private void Resetstatus_code() => status_codeSpecified = false;

    /// <summary>
    /// hit_count, exp, gold, token and barrage are plain varint ints. Any assignment, 0 included,
    /// marks the field present, and it will be encoded.
    /// </summary>
    private int? _hit_count;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"hit_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int hit_count
    {
      get => _hit_count ?? default(int);
      set => _hit_count = value;
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool hit_countSpecified
    {
      get => _hit_count != null;
      // For example, on a new message hit_countSpecified = true sets _hit_count to 0, and field 2
      // is then written as 0. Setting it false afterwards puts it back to null, and field 2 is
      // skipped.
      set { if (value == (_hit_count == null)) _hit_count = value ? this.hit_count : (int?)null; }
    }
    /// <summary>
    /// protobuf-net checks this by naming convention before it writes field 2.
    /// </summary>
    private bool ShouldSerializehit_count() => hit_countSpecified;
    private void Resethit_count() => hit_countSpecified = false;

    private int? _exp;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int exp
    {
      get => _exp ?? default(int);
      set => _exp = value;
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool expSpecified
    {
      get => _exp != null;
      // Same toggle: true stores the current getter value, 0, and false clears exp to null.
      set { if (value == (_exp == null)) _exp = value ? this.exp : (int?)null; }
    }
    private bool ShouldSerializeexp() => expSpecified;
    private void Resetexp() => expSpecified = false;

    private int? _gold;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int gold
    {
      get => _gold ?? default(int);
      set => _gold = value;
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool goldSpecified
    {
      get => _gold != null;
      set { if (value == (_gold == null)) _gold = value ? this.gold : (int?)null; }
    }
    private bool ShouldSerializegold() => goldSpecified;
    private void Resetgold() => goldSpecified = false;

    /// <summary>
    /// token is an int like the others, and the getter returns 0 when the server left it out.
    /// </summary>
    private int? _token;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"token", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int token
    {
      get => _token ?? default(int);
      set => _token = value;
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool tokenSpecified
    {
      get => _token != null;
      set { if (value == (_token == null)) _token = value ? this.token : (int?)null; }
    }
    private bool ShouldSerializetoken() => tokenSpecified;
    private void Resettoken() => tokenSpecified = false;

    /// <summary>
    /// Field 6. Read barrageSpecified before trusting a 0 here, since 0 is also what an absent
    /// value returns.
    /// </summary>
    private int? _barrage;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"barrage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int barrage
    {
      get => _barrage ?? default(int);
      set => _barrage = value;
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool barrageSpecified
    {
      get => _barrage != null;
      set { if (value == (_barrage == null)) _barrage = value ? this.barrage : (int?)null; }
    }
    private bool ShouldSerializebarrage() => barrageSpecified;
    private void Resetbarrage() => barrageSpecified = false;

    /// <summary>
    /// Unknown field numbers from the server end up here and are written back if the message is
    /// re-encoded.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }
}
