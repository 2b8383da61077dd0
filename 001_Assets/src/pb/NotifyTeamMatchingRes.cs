/*
 * Defines a protobuf-net reply with one optional status code in a nullable enum. The Specified
 * property and the ShouldSerialize and Reset methods, which protobuf-net finds by name, control
 * whether the code is written.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;
namespace pb
{
    [Serializable, ProtoContract(Name = @"NotifyTeamMatchingRes")]
    public class NotifyTeamMatchingRes : IExtensible
    {
        private STATUSCODE? _status_code;
        private IExtension extensionObject;

        public NotifyTeamMatchingRes() {}

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [ProtoMember(1, IsRequired = false, Name=@"status_code", DataFormat = DataFormat.TwosComplement)]
        public STATUSCODE status_code
        {
            // An unsent status code reads as E_SUCCESS; status_codeSpecified distinguishes that
            // from a code actually received.
            get { return _status_code ?? STATUSCODE.E_SUCCESS; }
            set { _status_code = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool status_codeSpecified
        {
            get { return _status_code != null; }
            set
            {
                bool useValue = (value == (_status_code == null));
                if (useValue) _status_code = value ? this.status_code : (STATUSCODE?)null;
            }
        }
        private bool ShouldSerializestatus_code() { return status_codeSpecified; }
        private void Resetstatus_code() { status_codeSpecified = false; }
    }
}
