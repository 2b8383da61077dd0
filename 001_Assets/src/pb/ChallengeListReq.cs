/*
 * Defines a protobuf-net message with no declared fields; any fields received are kept only in its
 * extension object.
 */
using ProtoBuf;
using System;

namespace pb
{
    [Serializable, ProtoContract(Name="ChallengeListReq")]
    public class ChallengeListReq : IExtensible
    {
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
