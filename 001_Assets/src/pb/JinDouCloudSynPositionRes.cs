/*
 * Defines a protobuf-net response whose only field is an optional status code. The code is kept in
 * a nullable field that reads as E_SUCCESS when unset and is written only when
 * status_codeSpecified is true. Unknown fields go to the extension object.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace pb
{
    [Serializable, ProtoContract(Name=@"JinDouCloudSynPositionRes")]
    public class JinDouCloudSynPositionRes : IExtensible
    {
        private pb.STATUSCODE? _status_code;

        [ProtoMember(1, IsRequired = false, Name=@"status_code", DataFormat = DataFormat.TwosComplement)]
        public pb.STATUSCODE status_code
        {
            get { return this._status_code ?? STATUSCODE.E_SUCCESS; }
            set { this._status_code = value; }
        }

        [Browsable(false)]
        [XmlIgnore]
        public bool status_codeSpecified
        {
            get { return this._status_code != null; }
            set
            {
                // Example: when the code is unset, setting the flag to true stores E_SUCCESS so it
                // is written explicitly; setting it to false clears the code.
                if (value == (this._status_code == null))
                    this._status_code = value ? this.status_code : (STATUSCODE?)null;
            }
        }

        private bool ShouldSerializestatus_code()
        {
            return this.status_codeSpecified;
        }

        private void Resetstatus_code()
        {
            this.status_codeSpecified = false;
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
