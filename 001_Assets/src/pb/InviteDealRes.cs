/*
 * Defines a protobuf-net message holding a status code and a repeated list of nested Player
 * entries, each with five optional scalar fields. Every optional field pairs a nullable backing
 * field with a non-nullable property that returns a default when unset. A Specified flag, which
 * protobuf-net reads through the matching ShouldSerialize method, keeps unset fields off the wire,
 * so a field absent from the input stays null. The player list is created once and filled in
 * place. Unknown fields are kept in a lazily created extension object.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Xml.Serialization;
using ProtoBuf;

namespace pb
{
    [Serializable, ProtoContract(Name=@"InviteDealRes")]
    public class InviteDealRes : IExtensible
    {
        /// <summary>
        /// Null means absent or cleared, and only a non-null value is written for tag 1.
        /// </summary>
        private pb.STATUSCODE? _status_code;
        /// <summary>
        /// Readonly and never replaced, so deserialization adds entries to this same list instance.
        /// </summary>
        private readonly List<Player> _player = new List<Player>();

        [ProtoMember(1, IsRequired = false, Name=@"status_code", DataFormat = DataFormat.TwosComplement)]
        public pb.STATUSCODE status_code
        {
            // An unset status reads as E_SUCCESS, so an absent code looks the same as an explicit
            // one unless status_codeSpecified is checked.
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
                // Acts only when the requested state differs from the current one. Turning it on
                // while null stores the getter's fallback (E_SUCCESS), which is then written
                // explicitly. Turning it off nulls the field. Setting true on a field that already
                // has a value leaves that value untouched.
                if (value == (this._status_code == null))
                    this._status_code = value ? this.status_code : (STATUSCODE?)null;
            }
        }

        /// <summary>
        /// protobuf-net finds this method by name, and returning false skips tag 1 completely on
        /// write.
        /// </summary>
        private bool ShouldSerializestatus_code()
        {
            return this.status_codeSpecified;
        }

        /// <summary>
        /// Returns the field to unset, which has the same effect as assigning false to
        /// status_codeSpecified.
        /// </summary>
        private void Resetstatus_code()
        {
            this.status_codeSpecified = false;
        }

        /// <summary>
        /// Repeated tag 2 has no presence flag, and an empty list writes no entries at all.
        /// </summary>
        [ProtoMember(2, Name=@"player", DataFormat = DataFormat.Default)]
        public List<Player> player
        {
            get { return _player; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            // Returns the store of unread fields, creating it only when createIfMissing is true;
            // otherwise the result can be null.
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// Each Player in the list is encoded as its own length-delimited sub-message with tags 21
        /// to 25, which are local to Player and do not clash with the outer tags 1 and 2.
        /// </summary>
        [Serializable, ProtoContract(Name = @"Player")]
        public class Player : IExtensible
        {
            private int? _userid;
            private string _nickname;
            private int? _roleid;
            private int? _role_level;
            private bool? _is_ready;

            /// <summary>
            /// TwosComplement writes a plain varint, so a negative userid takes ten bytes on the
            /// wire.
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
                    // Example: with _userid null, setting useridSpecified to true stores 0, and 0
                    // is then serialized. Setting it to false when _userid is 7 nulls it, and
                    // userid reads 0 again.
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
                // Assigning null through the setter clears presence, so nicknameSpecified becomes
                // false and the getter returns an empty string, never null.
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

            [ProtoMember(23, IsRequired = false, Name=@"roleid", DataFormat = DataFormat.TwosComplement)]
            public int roleid
            {
                get { return this._roleid ?? default(int); }
                set { this._roleid = value; }
            }

            [Browsable(false)]
            [XmlIgnore]
            public bool roleidSpecified
            {
                get { return this._roleid != null; }
                set
                {
                    if (value == (this._roleid == null))
                        this._roleid = value ? this.roleid : (int?)null;
                }
            }

            private bool ShouldSerializeroleid()
            {
                return this.roleidSpecified;
            }

            private void Resetroleid()
            {
                this.roleidSpecified = false;
            }

            [ProtoMember(24, IsRequired = false, Name=@"role_level", DataFormat = DataFormat.TwosComplement)]
            public int role_level
            {
                get { return this._role_level ?? default(int); }
                set { this._role_level = value; }
            }

            [Browsable(false)]
            [XmlIgnore]
            public bool role_levelSpecified
            {
                get { return this._role_level != null; }
                set
                {
                    if (value == (this._role_level == null))
                        this._role_level = value ? this.role_level : (int?)null;
                }
            }

            private bool ShouldSerializerole_level()
            {
                return this.role_levelSpecified;
            }

            private void Resetrole_level()
            {
                this.role_levelSpecified = false;
            }

            [ProtoMember(25, IsRequired = false, Name=@"is_ready", DataFormat = DataFormat.Default)]
            public bool is_ready
            {
                // An unset flag reads false, the same as an explicit false; only is_readySpecified
                // tells the two apart.
                get { return this._is_ready ?? default(bool); }
                set { this._is_ready = value; }
            }

            [Browsable(false)]
            [XmlIgnore]
            public bool is_readySpecified
            {
                get { return this._is_ready != null; }
                set
                {
                    if (value == (this._is_ready == null))
                        this._is_ready = value ? this.is_ready : (bool?)null;
                }
            }

            private bool ShouldSerializeis_ready()
            {
                return this.is_readySpecified;
            }

            private void Resetis_ready()
            {
                this.is_readySpecified = false;
            }

            /// <summary>
            /// Player keeps its own store of unknown fields, separate from the store of the outer
            /// message.
            /// </summary>
            private IExtension extensionObject;

            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
            }
        }
    }
}
