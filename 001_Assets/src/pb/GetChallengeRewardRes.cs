/*
 * Response message pairing an optional status code with required gold and token amounts at fields
 * 2 and 3. The status keeps a nullable backing value and a Specified flag. gold and token are
 * plain ints marked required, so protobuf-net writes them on every serialization even when they
 * are 0.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;

namespace pb
{
    [global::System.Serializable, ProtoContract(Name=@"GetChallengeRewardRes")]
    public partial class GetChallengeRewardRes : global::ProtoBuf.IExtensible
    {
        private STATUSCODE? _status_code;
        /// <summary>
        /// No presence tracking: an omitted amount and a sent 0 both leave this at 0.
        /// </summary>
        private int _gold;
        private int _token;
        private global::ProtoBuf.IExtension extensionObject;

        public GetChallengeRewardRes() {}

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public STATUSCODE status_code
        {
            // Falls back to E_SUCCESS when field 1 is missing; read status_codeSpecified to know
            // whether the server sent a code.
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
    
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int gold
        {
            get { return _gold; }
            set { _gold = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"token", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int token
        {
            get { return _token; }
            set { _token = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
    }
    
}
