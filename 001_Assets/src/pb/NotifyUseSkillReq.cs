/*
 * Defines NotifyUseSkillReq, a protobuf-net message of six required int fields on tags 1 to 6,
 * each encoded as a varint. The fields are plain ints with no Specified or ShouldSerialize
 * members, so a new instance holds zeros and every field is written on each serialization. Unknown
 * tags from the peer are kept in extensionObject.
 */
using ProtoBuf;
using System;

namespace pb
{
    [global::ProtoBuf.ProtoContract(Name=@"NotifyUseSkillReq")]
    [global::System.Serializable]
    public class NotifyUseSkillReq : global::ProtoBuf.IExtensible
    {
        public NotifyUseSkillReq() {}
        
        private int _h_v;
        /// <summary>
        /// The tag numbers fix the wire layout. Renumbering any of the six tags breaks decoding on
        /// the peer even if the property names stay the same.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"h_v", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int h_v
        {
            get { return _h_v; }
            set { _h_v = value; }
        }
        private int _v_v;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"v_v", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int v_v
        {
            get { return _v_v; }
            set { _v_v = value; }
        }
        private int _h_a;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"h_a", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int h_a
        {
            get { return _h_a; }
            set { _h_a = value; }
        }
        private int _v_a;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"v_a", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int v_a
        {
            get { return _v_a; }
            set { _v_a = value; }
        }
        private int _targetid;
        /// <summary>
        /// A negative value here, as in any of these varint fields, takes ten bytes on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"targetid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int targetid
        {
            get { return _targetid; }
            set { _targetid = value; }
        }
        private int _skillid;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"skillid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int skillid
        {
            get { return _skillid; }
            set { _skillid = value; }
        }
        /// <summary>
        /// Lazily created store for unknown tags, written out again when the message is serialized.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
