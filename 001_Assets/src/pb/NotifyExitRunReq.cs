/*
 * Request message with one required integer, userid, as protobuf field 1; it has no presence
 * tracking, so protobuf-net writes it every time, and an id that was never set goes out as 0.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;
namespace pb
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotifyExitRunReq")]
    public partial class NotifyExitRunReq : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// A plain int, so there is no way to mark this field absent.
        /// </summary>
        private int _userid;
        private global::ProtoBuf.IExtension extensionObject;
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"userid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int userid
        {
            get { return _userid; }
            set { _userid = value; }
        }
        
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
