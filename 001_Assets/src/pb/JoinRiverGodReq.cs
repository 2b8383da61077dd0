/*
 * An empty protobuf-net message with no members of its own; it carries only unknown fields kept in
 * its extension object, which are written back when it is serialized.
 */
using System;
using ProtoBuf;
using System.Xml.Serialization;

namespace pb
{
    [global::System.Serializable, ProtoContract(Name=@"JoinRiverGodReq")]
    public partial class JoinRiverGodReq : global::ProtoBuf.IExtensible
    {
        public JoinRiverGodReq() {}
        private global::ProtoBuf.IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
    }
    
}
