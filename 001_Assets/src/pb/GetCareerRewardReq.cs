/*
 * Request message that declares nothing, so it encodes as zero bytes and is told apart only by its
 * type. Any unknown fields it receives are kept in the extension object.
 */
using System;
using ProtoBuf;
using System.Xml.Serialization;

namespace pb
{
    [global::System.Serializable, ProtoContract(Name=@"GetCareerRewardReq")]
    public partial class GetCareerRewardReq : global::ProtoBuf.IExtensible
    {
        public GetCareerRewardReq() {}
        private global::ProtoBuf.IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
    }
    
}
