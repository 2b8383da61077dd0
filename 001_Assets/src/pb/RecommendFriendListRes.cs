/*
 * Response message pairing an optional status code with a repeated list of player records in field
 * 2. The status code falls back to E_SUCCESS when absent. The list is a fixed instance that
 * deserialization fills, so an empty reply leaves it empty rather than null. Each nested player
 * has four required fields numbered 21 to 24, all written on every serialization because none has
 * a presence flag.
 */
namespace pb
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RecommendFriendListRes")]
  public class RecommendFriendListRes : global::ProtoBuf.IExtensible
  {
    private STATUSCODE? _status_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public STATUSCODE status_code
    {
      // Absent means E_SUCCESS here; check status_codeSpecified to tell an omitted code from a
      // real one.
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

    /// <summary>
    /// Readonly and getter-only, so this list is never null; callers add to it or clear it rather
    /// than replace it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::pb.RecommendFriendListRes.Player> _player = new global::System.Collections.Generic.List<global::pb.RecommendFriendListRes.Player>();
    [global::ProtoBuf.ProtoMember(2, Name=@"player", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::pb.RecommendFriendListRes.Player> player
    {
      get { return _player; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  
    /// <summary>
    /// Nested record whose field numbers live in their own scope, so 21 to 24 do not clash with the
    /// outer message's 1 and 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Player")]
    public class Player : global::ProtoBuf.IExtensible
    {
      private int _userid;
      [global::ProtoBuf.ProtoMember(21, IsRequired = true, Name=@"userid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int userid
      {
        get { return _userid; }
        set { _userid = value; }
      }
      private int _level;
      [global::ProtoBuf.ProtoMember(22, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int level
      {
        get { return _level; }
        set { _level = value; }
      }
      /// <summary>
      /// Required string that, unlike the int fields, starts as null rather than as a usable
      /// default.
      /// </summary>
      private string _nickname;
      [global::ProtoBuf.ProtoMember(23, IsRequired = true, Name=@"nickname", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string nickname
      {
        get { return _nickname; }
        set { _nickname = value; }
      }
      private int _latest_login_time;
      [global::ProtoBuf.ProtoMember(24, IsRequired = true, Name=@"latest_login_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int latest_login_time
      {
        get { return _latest_login_time; }
        set { _latest_login_time = value; }
      }
      /// <summary>
      /// Holds unknown fields for this nested record, separately from the outer message's own
      /// extension object.
      /// </summary>
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

  }
}
