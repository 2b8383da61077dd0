// 玩家的关卡记录 (CMD_STAGE_RECORD_LIST): 每个打过的关卡的星级和成绩, 最近玩的关卡
namespace pb
{
  /// <summary>
  /// Holds a status, a repeated list of per-stage records and the id of the stage played last. Each
  /// scalar is optional and reads as 0 or E_SUCCESS when it is absent.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StageRecordListRes")]
  public class StageRecordListRes : global::ProtoBuf.IExtensible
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
    /// The list is created with the message and its reference is readonly, so it is never null.
    /// Callers add or clear items rather than replacing it. protobuf-net appends decoded entries to
    /// it, and an empty list writes no field 2 at all.
    /// </summary>
    private readonly global::System.Collections.Generic.List<StageRecordListRes.Stage> _stage = new global::System.Collections.Generic.List<StageRecordListRes.Stage>();
    /// <summary>
    /// There is no IsRequired and no Specified pair: presence of a repeated field is just whether
    /// the list has items.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"stage", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<StageRecordListRes.Stage> stage => _stage;

    /// <summary>
    /// Reads 0 when the server sends no latest stage. latest_play_stage_idSpecified tells that
    /// apart from a real id of 0.
    /// </summary>
    private int? _latest_play_stage_id;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"latest_play_stage_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int latest_play_stage_id
    {
      get => _latest_play_stage_id ?? default(int);
      set => _latest_play_stage_id = value;
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool latest_play_stage_idSpecified
    {
      get => _latest_play_stage_id != null;
      // For example, true on a fresh message stores 0 and field 3 is then written. False clears it
      // again.
      set { if (value == (_latest_play_stage_id == null)) _latest_play_stage_id = value ? this.latest_play_stage_id : (int?)null; }
    }
    private bool ShouldSerializelatest_play_stage_id() => latest_play_stage_idSpecified;
    private void Resetlatest_play_stage_id() => latest_play_stage_idSpecified = false;

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);

    // 一个关卡的记录: 星级, 成绩 (竞速和Boss关是时间, 其他是分数)
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Stage")]
    public class Stage : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// stage_id, star and score are each optional varints, and absent ones read as 0.
      /// </summary>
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
        set { if (value == (_stage_id == null)) _stage_id = value ? this.stage_id : (int?)null; }
      }
      private bool ShouldSerializestage_id() => stage_idSpecified;
      private void Resetstage_id() => stage_idSpecified = false;

      /// <summary>
      /// A star of 0 may mean "not sent" or a real 0, and starSpecified decides which.
      /// </summary>
      private int? _star;
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"star", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int star
      {
        get => _star ?? default(int);
        set => _star = value;
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool starSpecified
      {
        get => _star != null;
        set { if (value == (_star == null)) _star = value ? this.star : (int?)null; }
      }
      private bool ShouldSerializestar() => starSpecified;
      private void Resetstar() => starSpecified = false;

      /// <summary>
      /// Encoded with TwosComplement, so a negative score costs ten bytes on the wire. It reads as
      /// 0 when absent.
      /// </summary>
      private int? _score;
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int score
      {
        get => _score ?? default(int);
        set => _score = value;
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool scoreSpecified
      {
        get => _score != null;
        set { if (value == (_score == null)) _score = value ? this.score : (int?)null; }
      }
      private bool ShouldSerializescore() => scoreSpecified;
      private void Resetscore() => scoreSpecified = false;

      /// <summary>
      /// Each Stage keeps its own unknown fields, separate from the outer message's.
      /// </summary>
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
