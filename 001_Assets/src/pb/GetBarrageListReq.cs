/*
 * Message type with no declared fields: an instance encodes as an empty payload, and the type
 * itself identifies the request. Unrecognized fields still survive a round trip through the
 * extension object.
 */
using System;
using ProtoBuf;
using System.Xml.Serialization;

namespace pb
{
    [global::System.Serializable, ProtoContract(Name=@"GetBarrageListReq")]
    public partial class GetBarrageListReq : global::ProtoBuf.IExtensible
    {
        public GetBarrageListReq() {}
        private global::ProtoBuf.IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
    }
    
}
