/*
 * Carries no fields of its own, so serializing it writes only the unknown fields held in its
 * extension object, and its meaning comes from the message type alone.
 */
using System;
using ProtoBuf;
using System.Xml.Serialization;

namespace pb
{
    [global::System.Serializable, ProtoContract(Name=@"GetRiverGodReq")]
    public partial class GetRiverGodReq : global::ProtoBuf.IExtensible
    {
        public GetRiverGodReq() {}
        private global::ProtoBuf.IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
    }
    
}
