// 服务器维护时的后门: 密码 (CMD_GATE_CHECK_BACK_DOOR_PASS_WORD)
namespace pb
{
  /// <summary>
  /// One optional string under tag 1, encoded as length-prefixed UTF-8.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GateCheckBackDoorPassWordReq")]
  public class GateCheckBackDoorPassWordReq : global::ProtoBuf.IExtensible
  {
    private string _pass_word;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"pass_word", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string pass_word
    {
      // Reads as an empty string when unset, so callers never get null from this getter.
      get => _pass_word ?? "";
      set => _pass_word = value;
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool pass_wordSpecified
    {
      // Presence is a null test: assigning "" makes the field present and sends an empty string,
      // while assigning null makes it absent.
      get => _pass_word != null;
      set { if (value == (_pass_word == null)) _pass_word = value ? this.pass_word : (string)null; }
    }
    private bool ShouldSerializepass_word() => pass_wordSpecified;
    private void Resetpass_word() => pass_wordSpecified = false;

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }
}
