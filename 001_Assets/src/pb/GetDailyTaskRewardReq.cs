/*
 * Request message without fields: serializing it yields an empty byte array, and its type alone
 * carries the request. The extension object retains any unrecognized fields that arrive.
 */
using System;
using ProtoBuf;
using System.Xml.Serialization;

namespace pb
{
    [global::System.Serializable, ProtoContract(Name=@"GetDailyTaskRewardReq")]
    public partial class GetDailyTaskRewardReq : global::ProtoBuf.IExtensible
    {
        public GetDailyTaskRewardReq() {}
        private global::ProtoBuf.IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
    }
    
}
