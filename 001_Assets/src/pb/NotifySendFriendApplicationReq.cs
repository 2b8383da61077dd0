/*
 * Defines a protobuf-net message with four optional fields: a user id, a level, a nickname and a
 * latest login time. Each is stored as a nullable or a null string, so "never set" stays distinct
 * from 0 or empty. The public property reads a default when absent, and the Specified property
 * reports or switches presence. The private ShouldSerialize and Reset methods, which protobuf-net
 * finds by name, keep absent fields off the wire.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;
namespace pb
{
    [Serializable, ProtoContract(Name = @"NotifySendFriendApplicationReq")]
    public class NotifySendFriendApplicationReq : IExtensible
    {
        /// <summary>
        /// Null means the field is absent; it is written only once a value is assigned, even an
        /// assigned 0.
        /// </summary>
        private int? _userid;
        private int? _level;
        private string _nickname;
        private int? _latest_login_time;
        /// <summary>
        /// Created lazily by Extensible.GetExtensionObject to hold fields read from the wire that
        /// have no matching member, so they can be written back out.
        /// </summary>
        private IExtension extensionObject;

        public NotifySendFriendApplicationReq() {}

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [ProtoMember(1, IsRequired = false, Name=@"userid", DataFormat = DataFormat.TwosComplement)]
        public int userid
        {
            // Absent reads as 0, so check useridSpecified to tell "absent" from "sent as 0".
            get { return _userid ?? default(int); }
            set { _userid = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool useridSpecified
        {
            get { return _userid != null; }
            set
            {
                // Acts only when the request changes presence. Setting true on an absent field
                // stores the current default, making a 0 present. Setting false on a present field
                // clears it. With _userid at 5, setting true leaves 5 untouched.
                bool useValue = (value == (_userid == null));
                if (useValue) _userid = value ? this.userid : (int?)null;
            }
        }
        private bool ShouldSerializeuserid() { return useridSpecified; }
        private void Resetuserid() { useridSpecified = false; }

        [ProtoMember(2, IsRequired = false, Name=@"level", DataFormat = DataFormat.TwosComplement)]
        public int level
        {
            get { return _level ?? default(int); }
            set { _level = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool levelSpecified
        {
            get { return _level != null; }
            set
            {
                bool useValue = (value == (_level == null));
                if (useValue) _level = value ? this.level : (int?)null;
            }
        }
        private bool ShouldSerializelevel() { return levelSpecified; }
        private void Resetlevel() { levelSpecified = false; }

        [ProtoMember(3, IsRequired = false, Name=@"nickname", DataFormat = DataFormat.Default)]
        public string nickname
        {
            // An absent nickname reads as an empty string, never null.
            get { return _nickname ?? string.Empty; }
            set { _nickname = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool nicknameSpecified
        {
            get { return _nickname != null; }
            set
            {
                bool useValue = (value == (_nickname == null));
                if (useValue) _nickname = value ? this.nickname : (string)null;
            }
        }
        private bool ShouldSerializenickname() { return nicknameSpecified; }
        private void Resetnickname() { nicknameSpecified = false; }

        [ProtoMember(4, IsRequired = false, Name=@"latest_login_time", DataFormat = DataFormat.TwosComplement)]
        public int latest_login_time
        {
            get { return _latest_login_time ?? default(int); }
            set { _latest_login_time = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool latest_login_timeSpecified
        {
            get { return _latest_login_time != null; }
            set
            {
                bool useValue = (value == (_latest_login_time == null));
                if (useValue) _latest_login_time = value ? this.latest_login_time : (int?)null;
            }
        }
        private bool ShouldSerializelatest_login_time() { return latest_login_timeSpecified; }
        private void Resetlatest_login_time() { latest_login_timeSpecified = false; }
    }
}
