/*
 * Protobuf-net response contract with one optional status_code enum, tracked through a nullable
 * backing field.
 */
#pragma warning disable CS1591, CS0612

namespace pb
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ViewDemoRes")]
    public class ViewDemoRes : global::ProtoBuf.IExtensible
    {
        private STATUSCODE? _status_code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"status_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public STATUSCODE status_code
        {
            // When status_code was not received, this returns STATUSCODE.E_SUCCESS rather than
            // failing, so callers that need to know whether a status arrived must read
            // status_codeSpecified.
            get => _status_code ?? STATUSCODE.E_SUCCESS;
            set => _status_code = value;
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool status_codeSpecified
        {
            get => _status_code != null;
            set
            {
                if (value == (_status_code == null)) _status_code = value ? this.status_code : (STATUSCODE?)null;
            }
        }
        /// <summary>
        /// Skips the field on write unless a value was assigned or read, so a default-constructed
        /// response serializes without it.
        /// </summary>
        private bool ShouldSerializestatus_code() => status_codeSpecified;
        private void Resetstatus_code() => status_codeSpecified = false;

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

#pragma warning restore CS1591, CS0612
