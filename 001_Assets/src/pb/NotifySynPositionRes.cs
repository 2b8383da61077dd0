/*
 * Defines a protobuf-net message with no fields. Its only state is the extension object, which
 * keeps unknown incoming fields so they can be written back out.
 */
using System;
using ProtoBuf;
using System.Xml.Serialization;
namespace pb
{
    [Serializable, ProtoContract(Name = @"NotifySynPositionRes")]
    public class NotifySynPositionRes : IExtensible
    {
        private IExtension extensionObject;

        public NotifySynPositionRes() {}

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
