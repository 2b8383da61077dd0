/*
 * Request message with no fields, so it serializes to zero bytes and its meaning comes from its
 * type alone. Unknown incoming fields are kept in the extension object.
 */
using System;
using ProtoBuf;
using System.Xml.Serialization;

namespace pb
{
    [global::System.Serializable, ProtoContract(Name=@"GetAdRewardReq")]
    public partial class GetAdRewardReq : global::ProtoBuf.IExtensible
    {
        public GetAdRewardReq() {}
        private global::ProtoBuf.IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
    }
    
}
