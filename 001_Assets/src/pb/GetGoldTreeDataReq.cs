/*
 * Request message with no members, encoding to zero bytes, so the type alone signals the request.
 * Unknown fields are preserved via the extension object.
 */
using System;
using ProtoBuf;
using System.Xml.Serialization;

namespace pb
{
    [global::System.Serializable, ProtoContract(Name=@"GetGoldTreeDataReq")]
    public partial class GetGoldTreeDataReq : global::ProtoBuf.IExtensible
    {
        public GetGoldTreeDataReq() {}
        private global::ProtoBuf.IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
    }
    
}
