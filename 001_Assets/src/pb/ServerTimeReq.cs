// 取服务器时间 (CMD_SERVER_TIME)
namespace pb
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ServerTimeReq")]
  public class ServerTimeReq : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The request has no fields. This slot only holds unknown fields that protobuf-net meets while
    /// decoding, so without extension data an encoded request has zero bytes.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }
}
