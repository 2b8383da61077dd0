/*
 * Carries a single optional status code at tag 1, kept in a nullable so an absent code differs
 * from a set one; the getter turns absence into E_SUCCESS. The Specified property, ShouldSerialize
 * and Reset all work on that nullable, and unknown tags go into the extension object.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace pb
{
    [Serializable, ProtoContract(Name="ChooseRoleRes")]
    public class ChooseRoleRes : IExtensible
    {
        private IExtension extensionObject;
        private STATUSCODE? _status_code;
        [ProtoMember(1, IsRequired=false, Name="status_code", DataFormat=DataFormat.TwosComplement)]
        public STATUSCODE status_code
        {
            get
            {
                return (this._status_code ?? STATUSCODE.E_SUCCESS);
            }
            set
            {
                this._status_code = new STATUSCODE?(value);
            }
        }

        [Browsable(false)]
        [XmlIgnore]
        public bool status_codeSpecified
        {
            get
            {
                return this._status_code.HasValue;
            }
            set
            {
                // Setting status_codeSpecified to true while unset stores E_SUCCESS, so that value
                // is then written explicitly.
                if (value == (this._status_code == null))
                {
                    this._status_code = value ? new STATUSCODE?(this.status_code) : null;
                }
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

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
