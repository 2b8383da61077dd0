/*
 * Holds a player's own profile reply: an optional status code followed by eight required fields
 * numbered 2 to 9. These are nickname, exp, gold, token, rank, barrage, score and has_shared. Only
 * status_code tracks presence. The required fields are plain values that are always written, so
 * their defaults, 0 and false, go on the wire as real values.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace pb
{
  [global::ProtoBuf.ProtoContract(Name=@"SelfInfoRes")]
  [global::System.Serializable]
  public class SelfInfoRes : global::ProtoBuf.IExtensible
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
      get => _status_code != null;
      set { if (value == (_status_code == null)) _status_code = value ? status_code : (STATUSCODE?)null; }
    }
    private bool ShouldSerializestatus_code() => status_codeSpecified;
    private void Resetstatus_code() => status_codeSpecified = false;

    private string _nickname;
    /// <summary>
    /// Unlike the optional nickname in SearchFriendReq, this one has no fallback and stays null
    /// until set or read.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nickname", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string nickname
    {
      get { return _nickname; }
      set { _nickname = value; }
    }
    private int _exp;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int exp
    {
      get { return _exp; }
      set { _exp = value; }
    }
    private int _gold;
    /// <summary>
    /// gold and token here are plain required ints, unlike the optional gold and token in
    /// RoleUnlockRes, so they cannot be marked absent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int gold
    {
      get { return _gold; }
      set { _gold = value; }
    }
    private int _token;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"token", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int token
    {
      get { return _token; }
      set { _token = value; }
    }
    private int _rank;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int rank
    {
      get { return _rank; }
      set { _rank = value; }
    }
    private int _barrage;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"barrage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int barrage
    {
      get { return _barrage; }
      set { _barrage = value; }
    }
    private int _score;
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int score
    {
      get { return _score; }
      set { _score = value; }
    }
    private bool _has_shared;
    /// <summary>
    /// A bool with DataFormat.Default is one varint byte, 0 or 1. As a required field it goes out
    /// even when false.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"has_shared", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool has_shared
    {
      get { return _has_shared; }
      set { _has_shared = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

#pragma warning restore CS1591, CS0612, CS3021
