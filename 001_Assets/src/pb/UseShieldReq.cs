/*
 * Protobuf-net request contract with a single required int field, type, encoded as a varint.
 */
#pragma warning disable CS1591, CS0612

namespace pb
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"UseShieldReq")]
    public class UseShieldReq : global::ProtoBuf.IExtensible
    {
        private int _type;
        /// <summary>
        /// Required and non-nullable, so type is always written, including 0, and a reader cannot
        /// tell 0 from never assigned.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int type
        {
            get => _type;
            set => _type = value;
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

#pragma warning restore CS1591, CS0612
