/*
 * Declares the NotifyWuWaSummonRainRes protobuf-net message with no fields; any fields it receives
 * can only be held in the extension object, which is created on demand.
 */
namespace pb
{
    [global::ProtoBuf.ProtoContract(Name = @"NotifyWuWaSummonRainRes")]
    [global::System.Serializable]
    public class NotifyWuWaSummonRainRes : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
