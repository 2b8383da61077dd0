/*
 * Protobuf-net response contract holding one optional string status_code that defaults to an empty
 * string.
 */
#pragma warning disable CS1591, CS0612

namespace pb
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"UseRiceCookerRes")]
    public class UseRiceCookerRes : global::ProtoBuf.IExtensible
    {
        private string _status_code = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"status_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string status_code
        {
            get => _status_code;
            set => _status_code = value;
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

#pragma warning restore CS1591, CS0612
