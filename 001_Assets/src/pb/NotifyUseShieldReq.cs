/*
 * Defines NotifyUseShieldReq, a protobuf-net message with two required varint ints: type under tag
 * 1 and userid under tag 2. There is no presence tracking: plain fields default to 0, and
 * IsRequired makes protobuf-net write both on every serialization, zero included.
 */
using System;
using ProtoBuf;
    
namespace  pb
{
    [global::ProtoBuf.ProtoContract(Name=@"NotifyUseShieldReq")]
    [global::System.Serializable]
    public class NotifyUseShieldReq : global::ProtoBuf.IExtensible
    {
        public NotifyUseShieldReq() {}
        
        private int _type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        private int _userid;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"userid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int userid
        {
            get { return _userid; }
            set { _userid = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
