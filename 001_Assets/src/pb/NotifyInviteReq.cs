/*
 * Request message with an optional integer userid (field 1) and an optional string nickname (field
 * 2) for protobuf-net. Null slots mark absence, and the getters fall back to 0 and an empty
 * string. The Specified, ShouldSerialize and Reset members let the serializer omit absent fields.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
namespace pb
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotifyInviteReq")]
    public partial class NotifyInviteReq : global::ProtoBuf.IExtensible
    {
        private int? _userid;
        private string _nickname;
        private global::ProtoBuf.IExtension extensionObject;
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"userid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int userid
        {
            // Unset and 0 cannot be told apart here; useridSpecified distinguishes them.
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
                if (actualValue == suppliedValue)
                    this._userid = value ? userid : (int?) null;
            }
        }
        private bool ShouldSerializeuserid() { return useridSpecified; }
        private void Resetuserid() { useridSpecified = false; }
        
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nickname", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string nickname
        {
            // An absent nickname reads as an empty string, but assigning an empty string counts as
            // present and is written as a zero-length field, while assigning null clears it.
            get { return _nickname ?? ""; }
            set { _nickname = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute, global::System.ComponentModel.Browsable(false)]
        public bool nicknameSpecified
        {
            get { return _nickname != null; }
            set
            {
                bool actualValue = value;
                // Strings use a null check instead of HasValue; enabling presence on a null slot
                // stores the empty string.
                bool suppliedValue = _nickname == null;
                if (actualValue == suppliedValue)
                    this._nickname = value ? nickname : (string) null;
            }
        }
        /// <summary>
        /// Lets protobuf-net skip field 2 while the slot is null.
        /// </summary>
        private bool ShouldSerializenickname() { return nicknameSpecified; }
        private void Resetnickname() { nicknameSpecified = false; }
        
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
