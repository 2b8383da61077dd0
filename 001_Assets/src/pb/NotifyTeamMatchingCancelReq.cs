/*
 * Defines a protobuf-net message with no fields. It serializes to nothing unless unknown fields
 * were read into its extension object.
 */
using System;
using ProtoBuf;
using System.Xml.Serialization;
namespace pb
{
    [Serializable, ProtoContract(Name = @"NotifyTeamMatchingCancelReq")]
    public class NotifyTeamMatchingCancelReq : IExtensible
    {
        private IExtension extensionObject;

        public NotifyTeamMatchingCancelReq() {}

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
