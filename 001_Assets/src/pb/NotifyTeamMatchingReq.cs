/*
 * Defines a field-less protobuf-net message. Its encoding is empty except for any unknown fields
 * kept in the extension object from an earlier read.
 */
using System;
using ProtoBuf;
using System.Xml.Serialization;
namespace pb
{
    [Serializable, ProtoContract(Name = @"NotifyTeamMatchingReq")]
    public class NotifyTeamMatchingReq : IExtensible
    {
        private IExtension extensionObject;

        public NotifyTeamMatchingReq() {}

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
