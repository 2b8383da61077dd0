/*
 * Declares the PassPortalRes protobuf-net message with no fields; any fields it receives have
 * nowhere to go but the on-demand extension object.
 */
namespace pb
{
    [global::ProtoBuf.ProtoContract(Name = @"PassPortalRes")]
    [global::System.Serializable]
    public class PassPortalRes : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
