// 取已经完成的新手引导步骤 (CMD_TUTORIAL_STEP_LIST)
namespace pb
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TutorialStepListReq")]
  public class TutorialStepListReq : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// No fields. The only state is a lazily created store for unknown fields, so a fresh request
    /// encodes to zero bytes.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }
}
