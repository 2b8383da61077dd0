// 取财神 (河神) 活动的信息 (CMD_GET_RIVER_GOD)
namespace pb
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetRiverGodReq")]
  public class GetRiverGodReq : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }
}
