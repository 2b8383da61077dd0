/*
 * Protobuf-net request contract with two required float fields, x and y, each sent as a fixed
 * four-byte value.
 */
#pragma warning disable CS1591, CS0612

namespace pb
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"UseRiceCookerReq")]
    public class UseRiceCookerReq : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The backing field is a plain float with IsRequired true, so there is no presence
        /// tracking. Both fields are always written, even when 0, and an unassigned value goes out
        /// as 0f.
        /// </summary>
        private float _x;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float x
        {
            get => _x;
            set => _x = value;
        }

        private float _y;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float y
        {
            get => _y;
            set => _y = value;
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

#pragma warning restore CS1591, CS0612
