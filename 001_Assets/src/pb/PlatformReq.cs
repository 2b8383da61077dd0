/*
 * Sends an optional PLATFORM enum as a protobuf-net message, using a nullable backing field so
 * that an unset platform is left off the wire.
 */
namespace pb
{
    [global::ProtoBuf.ProtoContract(Name = @"PlatformReq")]
    [global::System.Serializable]
    public class PlatformReq : global::ProtoBuf.IExtensible
    {
        private global::pb.PLATFORM? _platform;
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"platform", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::pb.PLATFORM platform {
            // An absent platform reads as IOS, so callers cannot tell an explicit IOS from no
            // value without checking platformSpecified.
            get { return _platform ?? global::pb.PLATFORM.IOS; }
            set { _platform = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool platformSpecified {
            get { return _platform != null; }
            set {
                // For example, with platform unset, setting platformSpecified to true stores IOS
                // and marks it present; setting it to false later clears it.
                if (value == (_platform == null))
                    _platform = value ? platform : (global::pb.PLATFORM?)null;
            }
        }
        private bool ShouldSerializeplatform() { return platformSpecified; }
        private void Resetplatform() { platformSpecified = false; }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
