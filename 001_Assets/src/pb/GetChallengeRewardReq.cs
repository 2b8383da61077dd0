/*
 * Request message carrying one required integer, roleid, at field 1. The backing field is a plain
 * int with no presence flag, so protobuf-net always writes it, including a value of 0. There is no
 * Specified or ShouldSerialize pair here, unlike the optional fields in the other messages.
 */
using System;
using ProtoBuf;
using System.Xml.Serialization;

namespace pb
{
    [global::System.Serializable, ProtoContract(Name=@"GetChallengeRewardReq")]
    public partial class GetChallengeRewardReq : global::ProtoBuf.IExtensible
    {
        private int _roleid;
        private global::ProtoBuf.IExtension extensionObject;

        public GetChallengeRewardReq() {}

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"roleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int roleid
        {
            get { return _roleid; }
            set { _roleid = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
    }
    
}
