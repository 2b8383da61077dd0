// 网关服务器: 取游戏服务器列表 (CMD_GATE_GAME_ZONE_LIST)
namespace pb
{
  /// <summary>
  /// A single optional string under tag 1, sent only when it is not null.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GateGameZoneListReq")]
  public class GateGameZoneListReq : global::ProtoBuf.IExtensible
  {
    private string _ver;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ver", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string ver
    {
      // ver reads as "" when unset; an empty string assigned on purpose still counts as present
      // and is serialized.
      get => _ver ?? "";
      set => _ver = value;
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool verSpecified
    {
      get => _ver != null;
      // Setting verSpecified to false drops the string; setting it to true while it is null stores
      // "".
      set { if (value == (_ver == null)) _ver = value ? this.ver : (string)null; }
    }
    private bool ShouldSerializever() => verSpecified;
    private void Resetver() => verSpecified = false;

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }
}
