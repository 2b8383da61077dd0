/*
 * Request message with a single optional integer userid as protobuf field 1. A nullable slot
 * records whether it was set, and the getter yields 0 when it was not. The Specified,
 * ShouldSerialize and Reset members control whether the field is written.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
namespace pb
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotifyExitTeamReq")]
    public partial class NotifyExitTeamReq : global::ProtoBuf.IExtensible
    {
        private int? _userid;
        private global::ProtoBuf.IExtension extensionObject;
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"userid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int userid
        {
            // An unset id and an id of 0 read alike; check useridSpecified to distinguish them.
            get { return _userid ?? default(int); }
            set { _userid = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute, global::System.ComponentModel.Browsable(false)]
        public bool useridSpecified
        {
            get { return _userid != null; }
            set
            {
                bool actualValue = value;
                bool suppliedValue = !_userid.HasValue;
                // Only a change of state passes: enabling an empty slot stores 0, and disabling a
                // filled one nulls it.
                if (actualValue == suppliedValue)
                    this._userid = value ? userid : (int?) null;
            }
        }
        private bool ShouldSerializeuserid() { return useridSpecified; }
        private void Resetuserid() { useridSpecified = false; }
        
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
