/*
 * Response message holding one optional status code as protobuf field 1. A null slot means absent
 * and reads back as E_SUCCESS, and protobuf-net skips the field through ShouldSerializestatus_code
 * when status_codeSpecified is false.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
namespace pb
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotifyExitRoomRes")]
    public partial class NotifyExitRoomRes : global::ProtoBuf.IExtensible
    {
        private STATUSCODE? _status_code;
        private global::ProtoBuf.IExtension extensionObject;
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public STATUSCODE status_code
        {
            get { return _status_code ?? STATUSCODE.E_SUCCESS; }
            set { _status_code = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute, global::System.ComponentModel.Browsable(false)]
        public bool status_codeSpecified
        {
            get { return _status_code != null; }
            set
            {
                bool actualValue = value;
                bool suppliedValue = !_status_code.HasValue;
                // Clearing with status_codeSpecified = false nulls the slot, so the field drops
                // out of the output and the getter goes back to E_SUCCESS.
                if (actualValue == suppliedValue)
                    this._status_code = value ? status_code : (STATUSCODE?) null;
            }
        }
        private bool ShouldSerializestatus_code() { return status_codeSpecified; }
        /// <summary>
        /// Reset only clears presence; the value then reads as the E_SUCCESS default.
        /// </summary>
        private void Resetstatus_code() { status_codeSpecified = false; }
        
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
