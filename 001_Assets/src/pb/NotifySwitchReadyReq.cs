/*
 * Defines a protobuf-net message with a user id and a ready flag. Both are required, so both are
 * always written, even as 0 or false, and there is no presence tracking.
 */
using System;
using ProtoBuf;
using System.Xml.Serialization;
namespace pb
{
    [Serializable, ProtoContract(Name = @"NotifySwitchReadyReq")]
    public class NotifySwitchReadyReq : IExtensible
    {
        private int _userid;
        private bool _ready;
        private IExtension extensionObject;

        public NotifySwitchReadyReq() {}

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [ProtoMember(1, IsRequired = true, Name=@"userid", DataFormat = DataFormat.TwosComplement)]
        public int userid
        {
            get { return _userid; }
            set { _userid = value; }
        }

        /// <summary>
        /// The bool uses the default format, a varint of 0 or 1.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name=@"ready", DataFormat = DataFormat.Default)]
        public bool ready
        {
            get { return _ready; }
            set { _ready = value; }
        }
    }
}
