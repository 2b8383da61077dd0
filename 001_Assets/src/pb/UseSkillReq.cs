/*
 * Protobuf-net request contract that combines one optional userid with six required int fields
 * tagged 1 to 6. The userid's presence is tracked through a nullable field and its Specified flag.
 * The required fields are always written. Fields are matched on the wire by tag number, not by
 * declaration order, so userid, declared first, is identified by tag 100 alone.
 */
#pragma warning disable CS1591, CS0612

namespace pb
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"UseSkillReq")]
    public class UseSkillReq : global::ProtoBuf.IExtensible
    {
        private int? _userid;
        /// <summary>
        /// Tag 100 needs a two-byte key: 100 shifted left three bits is 800, which exceeds 127 and
        /// so spills into a second varint byte, while tags 1 to 6 fit in one.
        /// </summary>
        [global::ProtoBuf.ProtoMember(100, IsRequired = false, Name = @"userid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int userid
        {
            get => _userid ?? default(int);
            set => _userid = value;
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool useridSpecified
        {
            get => _userid != null;
            set
            {
                // Changes presence only when the requested state differs; switching it on while
                // absent stores 0.
                if (value == (_userid == null)) _userid = value ? this.userid : (int?)null;
            }
        }
        private bool ShouldSerializeuserid() => useridSpecified;
        private void Resetuserid() => useridSpecified = false;

        private int _h_v;
        /// <summary>
        /// IsRequired with a plain int means h_v, like v_v, h_a, v_a, targetid and skillid, is
        /// written even when 0. If the caller never sets it, the default 0 is sent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"h_v", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int h_v
        {
            get => _h_v;
            set => _h_v = value;
        }

        private int _v_v;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"v_v", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int v_v
        {
            get => _v_v;
            set => _v_v = value;
        }

        private int _h_a;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"h_a", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int h_a
        {
            get => _h_a;
            set => _h_a = value;
        }

        private int _v_a;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"v_a", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int v_a
        {
            get => _v_a;
            set => _v_a = value;
        }

        private int _targetid;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"targetid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int targetid
        {
            get => _targetid;
            set => _targetid = value;
        }

        private int _skillid;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"skillid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int skillid
        {
            get => _skillid;
            set => _skillid = value;
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

#pragma warning restore CS1591, CS0612
