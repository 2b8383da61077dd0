/*
 * Describes a protobuf-net request with six required integers, h_v, v_v, h_a, v_a, targetid and
 * itemid, under tags 1 to 6, plus an optional user id at tag 100. Only userid tracks presence,
 * through a nullable field and the Specified, ShouldSerialize and Reset hooks. The required fields
 * are plain ints that are always written, even when they are 0.
 */
namespace pb
{
    [global::ProtoBuf.ProtoContract(Name = @"PitfallReq")]
    [global::System.Serializable]
    public class PitfallReq : global::ProtoBuf.IExtensible
    {
        private int? _userid;
        /// <summary>
        /// Plain ints have no absent state: a new request holds 0 in each of them until they are
        /// assigned.
        /// </summary>
        private int _h_v;
        private int _v_v;
        private int _h_a;
        private int _v_a;
        private int _targetid;
        private int _itemid;
        /// <summary>
        /// Tag 100 sits apart from the required range of 1 to 6; userid is written only after it
        /// has been assigned or useridSpecified has been set to true.
        /// </summary>
        [global::ProtoBuf.ProtoMember(100, IsRequired = false, Name = @"userid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int userid
        {
            get { return _userid ?? default(int); }
            set { _userid = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool useridSpecified
        {
            get { return _userid != null; }
            set
            {
                // True on an absent userid stores 0 and false on a present one clears it; any
                // other combination does nothing.
                if (value == (_userid == null))
                    _userid = value ? userid : (int?)null;
            }
        }
        private bool ShouldSerializeuserid() { return useridSpecified; }
        private void Resetuserid() { useridSpecified = false; }

        /// <summary>
        /// IsRequired makes protobuf-net write this field on every serialization, so a 0 is sent
        /// explicitly rather than skipped.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"h_v", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int h_v
        {
            get { return _h_v; }
            set { _h_v = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"v_v", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int v_v
        {
            get { return _v_v; }
            set { _v_v = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"h_a", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int h_a
        {
            get { return _h_a; }
            set { _h_a = value; }
        }
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"v_a", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int v_a
        {
            get { return _v_a; }
            set { _v_a = value; }
        }
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"targetid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int targetid
        {
            get { return _targetid; }
            set { _targetid = value; }
        }
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"itemid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int itemid
        {
            get { return _itemid; }
            set { _itemid = value; }
        }

        /// <summary>
        /// Lazily allocated holder for unknown fields.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
