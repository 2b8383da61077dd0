/*
 * Carries a request made of a repeated list of RedBonus entries at tag 1, each a nested message
 * with one optional integer id at tag 10. The list is allocated with the object and has no setter,
 * so callers and the deserializer add to the same instance. Each entry tracks whether its id was
 * set through a nullable backing value and a Specified flag. Each level keeps unknown tags in its
 * own extension object.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace pb
{
    [Serializable, ProtoContract(Name="CollectRedBonusReq")]
    public class CollectRedBonusReq : IExtensible
    {
        private IExtension extensionObject;
        /// <summary>
        /// Never null; an empty list sends no tag-1 entries at all.
        /// </summary>
        private readonly List<RedBonus> _red_bonus_list = new List<RedBonus>();
        [ProtoMember(1, Name="red_bonus_list", DataFormat=DataFormat.Default)]
        public List<RedBonus> red_bonus_list
        {
            get
            {
                return this._red_bonus_list;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [Serializable, ProtoContract(Name="RedBonus")]
        public class RedBonus : IExtensible
        {
            private IExtension extensionObject;
            private int? _red_bonus_id;
            /// <summary>
            /// Tag 10 is numbered within RedBonus only, so it does not clash with tag 1 of the
            /// outer message.
            /// </summary>
            [ProtoMember(10, IsRequired=false, Name="red_bonus_id", DataFormat=DataFormat.TwosComplement)]
            public int red_bonus_id
            {
                get
                {
                    // An unset id reads as 0, so check red_bonus_idSpecified to tell it from a
                    // real 0.
                    return (this._red_bonus_id ?? 0);
                }
                set
                {
                    this._red_bonus_id = new int?(value);
                }
            }

            [Browsable(false)]
            [XmlIgnore]
            public bool red_bonus_idSpecified
            {
                get
                {
                    return this._red_bonus_id.HasValue;
                }
                set
                {
                    if (value == (this._red_bonus_id == null))
                    {
                        this._red_bonus_id = value ? new int?(this.red_bonus_id) : null;
                    }
                }
            }

            private bool ShouldSerializered_bonus_id()
            {
                return this.red_bonus_idSpecified;
            }

            private void Resetred_bonus_id()
            {
                this.red_bonus_idSpecified = false;
            }

            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
            }
        }
    }
}
