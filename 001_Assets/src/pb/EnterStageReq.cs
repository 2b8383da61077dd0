// 进入关卡: 关卡 id (CMD_ENTER_STAGE)
namespace pb
{
  /// <summary>
  /// One optional stage id, sent as a varint under tag 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EnterStageReq")]
  public class EnterStageReq : global::ProtoBuf.IExtensible
  {
    private int? _stage_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"stage_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int stage_id
    {
      // An unset stage_id reads as 0 and is not serialized; only assigning it, even to 0, makes
      // stage_idSpecified true and puts it on the wire.
      get => _stage_id ?? default(int);
      set => _stage_id = value;
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool stage_idSpecified
    {
      get => _stage_id != null;
      // Turning the flag off discards the stored id; turning it on for an absent id stores 0.
      set { if (value == (_stage_id == null)) _stage_id = value ? this.stage_id : (int?)null; }
    }
    private bool ShouldSerializestage_id() => stage_idSpecified;
    private void Resetstage_id() => stage_idSpecified = false;

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }
}
