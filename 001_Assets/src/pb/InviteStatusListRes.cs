/*
 * Defines a protobuf-net response made of an optional status code and a repeated list of nested
 * Invite entries, each with four optional fields. Each optional field stores a nullable value and
 * exposes a non-nullable property with a fallback, plus a Specified flag. protobuf-net checks that
 * flag through ShouldSerialize, so only assigned fields are written. The invite list is allocated
 * once and filled in place during deserialization. Fields this type does not know are kept in
 * extension objects at both levels so they survive a round trip.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Xml.Serialization;
using ProtoBuf;

namespace pb
{
    [Serializable, ProtoContract(Name=@"InviteStatusListRes")]
    public class InviteStatusListRes : IExtensible
    {
        /// <summary>
        /// A null value here means tag 1 is neither written nor was it read.
        /// </summary>
        private pb.STATUSCODE? _status_code;
        /// <summary>
        /// Never reassigned, so callers and the deserializer always share this one list.
        /// </summary>
        private readonly List<Invite> _invite = new List<Invite>();

        [ProtoMember(1, IsRequired = false, Name=@"status_code", DataFormat = DataFormat.TwosComplement)]
        public pb.STATUSCODE status_code
        {
            // When the code was never received or set, this returns E_SUCCESS.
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
                // Changes state only on a real transition. Turning the flag on while unset stores
                // E_SUCCESS, so that value is then serialized explicitly; turning it off nulls the
                // field again.
                if (value == (this._status_code == null))
                    this._status_code = value ? this.status_code : (STATUSCODE?)null;
            }
        }

        /// <summary>
        /// Returning false makes protobuf-net leave tag 1 out of the output.
        /// </summary>
        private bool ShouldSerializestatus_code()
        {
            return this.status_codeSpecified;
        }

        private void Resetstatus_code()
        {
            this.status_codeSpecified = false;
        }

        /// <summary>
        /// No ShouldSerialize exists for this repeated tag, so an empty list simply produces no
        /// entries.
        /// </summary>
        [ProtoMember(2, Name=@"invite", DataFormat = DataFormat.Default)]
        public List<Invite> invite
        {
            get { return _invite; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            // Creates the unknown-field store lazily, only when createIfMissing is true.
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// Invite entries use tags 21 to 24 inside their own sub-message, separate from the outer
        /// tags.
        /// </summary>
        [Serializable, ProtoContract(Name = @"Invite")]
        public class Invite : IExtensible
        {
            private int? _userid;
            private string _nickname;
            private int? _accout_level;
            private bool? _online;

            /// <summary>
            /// Encoded as a plain varint, so negative values take ten bytes.
            /// </summary>
            [ProtoMember(21, IsRequired = false, Name=@"userid", DataFormat = DataFormat.TwosComplement)]
            public int userid
            {
                get { return this._userid ?? default(int); }
                set { this._userid = value; }
            }

            [Browsable(false)]
            [XmlIgnore]
            public bool useridSpecified
            {
                get { return this._userid != null; }
                set
                {
                    // Example: with _userid null, setting true stores 0 and writes it; setting
                    // false when _userid is 12 clears it, and userid reads 0.
                    if (value == (this._userid == null))
                        this._userid = value ? this.userid : (int?)null;
                }
            }

            private bool ShouldSerializeuserid()
            {
                return this.useridSpecified;
            }

            private void Resetuserid()
            {
                this.useridSpecified = false;
            }

            [ProtoMember(22, IsRequired = false, Name=@"nickname", DataFormat = DataFormat.Default)]
            public string nickname
            {
                // A null nickname reads as an empty string, and assigning null through the setter
                // also clears nicknameSpecified.
                get { return this._nickname ?? ""; }
                set { this._nickname = value; }
            }

            [Browsable(false)]
            [XmlIgnore]
            public bool nicknameSpecified
            {
                get { return this._nickname != null; }
                set
                {
                    if (value == (this._nickname == null))
                        this._nickname = value ? this.nickname : (string)null;
                }
            }

            private bool ShouldSerializenickname()
            {
                return this.nicknameSpecified;
            }

            private void Resetnickname()
            {
                this.nicknameSpecified = false;
            }

            [ProtoMember(23, IsRequired = false, Name=@"accout_level", DataFormat = DataFormat.TwosComplement)]
            public int accout_level
            {
                // An unset level reads 0, so check accout_levelSpecified to tell absence apart
                // from an explicit 0.
                get { return this._accout_level ?? default(int); }
                set { this._accout_level = value; }
            }

            [Browsable(false)]
            [XmlIgnore]
            public bool accout_levelSpecified
            {
                get { return this._accout_level != null; }
                set
                {
                    if (value == (this._accout_level == null))
                        this._accout_level = value ? this.accout_level : (int?)null;
                }
            }

            private bool ShouldSerializeaccout_level()
            {
                return this.accout_levelSpecified;
            }

            private void Resetaccout_level()
            {
                this.accout_levelSpecified = false;
            }

            [ProtoMember(24, IsRequired = false, Name=@"online", DataFormat = DataFormat.Default)]
            public bool online
            {
                // An absent online flag reads false, so only onlineSpecified shows whether the
                // field was sent.
                get { return this._online ?? default(bool); }
                set { this._online = value; }
            }

            [Browsable(false)]
            [XmlIgnore]
            public bool onlineSpecified
            {
                get { return this._online != null; }
                set
                {
                    if (value == (this._online == null))
                        this._online = value ? this.online : (bool?)null;
                }
            }

            private bool ShouldSerializeonline()
            {
                return this.onlineSpecified;
            }

            private void Resetonline()
            {
                this.onlineSpecified = false;
            }

            private IExtension extensionObject;

            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
            }
        }
    }
}
