/*
 * Protobuf-net request contract with one optional int id, whose presence is tracked by a nullable
 * backing field.
 */
#pragma warning disable CS1591, CS0612

namespace pb
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ViewDemoReq")]
    public class ViewDemoReq : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// An unset id is left off the wire entirely, so an empty message is valid; assigning 0
        /// makes it present and sends it.
        /// </summary>
        private int? _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int id
        {
            get => _id ?? default(int);
            set => _id = value;
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool idSpecified
        {
            get => _id != null;
            set
            {
                // Setting idSpecified true on an absent field stores 0; setting it false drops the
                // value.
                if (value == (_id == null)) _id = value ? this.id : (int?)null;
            }
        }
        private bool ShouldSerializeid() => idSpecified;
        private void Resetid() => idSpecified = false;

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

#pragma warning restore CS1591, CS0612
