// 后门的回应: 密码是否正确 (CMD_GATE_CHECK_BACK_DOOR_PASS_WORD)
namespace pb
{
  /// <summary>
  /// Reply with one optional boolean under tag 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GateCheckBackDoorPassWordRes")]
  public class GateCheckBackDoorPassWordRes : global::ProtoBuf.IExtensible
  {
    private bool? _ok;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ok", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool ok
    {
      // A reply without field 1 reads as false, the same as an explicit false; okSpecified
      // distinguishes the two.
      get => _ok ?? default(bool);
      set => _ok = value;
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool okSpecified
    {
      get => _ok != null;
      // Setting okSpecified to true on an absent value stores false, and false is then sent.
      set { if (value == (_ok == null)) _ok = value ? this.ok : (bool?)null; }
    }
    private bool ShouldSerializeok() => okSpecified;
    private void Resetok() => okSpecified = false;

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }
}
