/*
 * Declares no fields, so the message carries nothing of its own; any tags read from the wire go to
 * its extension object.
 */
using ProtoBuf;
using System;

namespace pb
{
    [Serializable, ProtoContract(Name="ChangeSnakeRes")]
    public class ChangeSnakeRes : IExtensible
    {
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
