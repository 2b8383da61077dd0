/*
 * Defines a request with no fields of its own. Serializing it yields zero bytes unless
 * extensionObject holds unknown fields carried over from a read.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace pb
{
  [global::ProtoBuf.ProtoContract(Name=@"SelfInfoReq")]
  [global::System.Serializable]
  public class SelfInfoReq : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

#pragma warning restore CS1591, CS0612, CS3021
