/*
 * Declares a protobuf-net request message with no fields, which serializes to zero bytes; any
 * fields received are kept only in its extension object.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;

namespace pb
{
    [Serializable, ProtoContract(Name=@"InviteStatusListReq")]
    public class InviteStatusListReq : IExtensible
    {

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
