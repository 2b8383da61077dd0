/*
 * Holds the reply to a JoinRiverGod call: an optional status code and an optional token total,
 * both read by protobuf-net. Each value sits in a nullable field, so its Specified property can
 * tell an absent value from one that equals its default.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;

namespace pb
{
    // 参加一次财神活动: 参加后玩家的冷笑话数
    [global::System.Serializable, ProtoContract(Name=@"JoinRiverGodRes")]
    public partial class JoinRiverGodRes : global::ProtoBuf.IExtensible
    {
        private STATUSCODE? _status_code;
        private int? _token;
        private global::ProtoBuf.IExtension extensionObject;

        public JoinRiverGodRes() {}

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public STATUSCODE status_code
        {
            // A reply without field 1 reads as E_SUCCESS, so it looks successful unless
            // status_codeSpecified is checked.
            get { return _status_code ?? STATUSCODE.E_SUCCESS; }
            set { _status_code = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        [XmlIgnore]
        public bool status_codeSpecified
        {
            get { return _status_code != null; }
            set { if (value == (_status_code == null))_status_code = value ? status_code : (STATUSCODE?)null; }
        }
        private bool ShouldSerializestatus_code() { return status_codeSpecified; }
        private void Resetstatus_code() { status_codeSpecified = false; }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"token", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int token
        {
            // An absent token reads as 0, and tokenSpecified is the only way to tell that apart
            // from a real balance of 0.
            get { return _token ?? default(int); }
            set { _token = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        [XmlIgnore]
        public bool tokenSpecified
        {
            get { return _token != null; }
            // Setting true while unset stores 0; setting false drops the value so it is not
            // serialized.
            set { if (value == (_token == null))_token = value ? token : (int?)null; }
        }
        private bool ShouldSerializetoken() { return tokenSpecified; }
        private void Resettoken() { tokenSpecified = false; }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
    }
    
}
