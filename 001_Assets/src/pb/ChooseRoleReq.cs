/*
 * Holds a request with two optional flags, is_try_role at tag 1 and is_team_mode at tag 3, and an
 * optional roleid at tag 2. Each field uses a nullable backing value, so an explicit false or 0
 * can be told from an absent field, while the getters return false or 0 in both cases. The
 * Specified, ShouldSerialize and Reset members for a field all act on its one nullable, and
 * protobuf-net calls ShouldSerialize by name when writing.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace pb
{
    [Serializable, ProtoContract(Name="ChooseRoleReq")]
    public class ChooseRoleReq : IExtensible
    {
        private IExtension extensionObject;
        /// <summary>
        /// Null means is_try_role is absent; the getter then yields false, the same as an explicit
        /// false.
        /// </summary>
        private bool? _is_try_role;
        /// <summary>
        /// DataFormat.Default encodes the bool as a varint of 0 or 1.
        /// </summary>
        [ProtoMember(1, IsRequired=false, Name="is_try_role", DataFormat=DataFormat.Default)]
        public bool is_try_role
        {
            get
            {
                return (this._is_try_role ?? false);
            }
            set
            {
                // Setting false still marks the field as set, so an explicit false is sent.
                this._is_try_role = new bool?(value);
            }
        }

        [Browsable(false)]
        [XmlIgnore]
        public bool is_try_roleSpecified
        {
            get
            {
                return this._is_try_role.HasValue;
            }
            set
            {
                // Acts only when the flag would flip: turning it on while unset stores false, and
                // turning it off while set clears the value.
                if (value == (this._is_try_role == null))
                {
                    this._is_try_role = value ? new bool?(this.is_try_role) : null;
                }
            }
        }

        private bool ShouldSerializeis_try_role()
        {
            return this.is_try_roleSpecified;
        }

        private void Resetis_try_role()
        {
            this.is_try_roleSpecified = false;
        }
        private int? _roleid;
        /// <summary>
        /// Tag 2 sits between the two flags; tag numbers, not declaration order, identify fields on
        /// the wire.
        /// </summary>
        [ProtoMember(2, IsRequired=false, Name="roleid", DataFormat=DataFormat.TwosComplement)]
        public int roleid
        {
            get
            {
                return (this._roleid ?? 0);
            }
            set
            {
                this._roleid = new int?(value);
            }
        }

        [Browsable(false)]
        [XmlIgnore]
        public bool roleidSpecified
        {
            get
            {
                return this._roleid.HasValue;
            }
            set
            {
                if (value == (this._roleid == null))
                {
                    this._roleid = value ? new int?(this.roleid) : null;
                }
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
        private bool? _is_team_mode;
        [ProtoMember(3, IsRequired=false, Name="is_team_mode", DataFormat=DataFormat.Default)]
        public bool is_team_mode
        {
            get
            {
                return (this._is_team_mode ?? false);
            }
            set
            {
                this._is_team_mode = new bool?(value);
            }
        }

        [Browsable(false)]
        [XmlIgnore]
        public bool is_team_modeSpecified
        {
            get
            {
                return this._is_team_mode.HasValue;
            }
            set
            {
                if (value == (this._is_team_mode == null))
                {
                    // Enabling the flag on an unset field stores false, so is_team_mode is then
                    // written as false.
                    this._is_team_mode = value ? new bool?(this.is_team_mode) : null;
                }
            }
        }

        private bool ShouldSerializeis_team_mode()
        {
            return this.is_team_modeSpecified;
        }

        private void Resetis_team_mode()
        {
            this.is_team_modeSpecified = false;
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
