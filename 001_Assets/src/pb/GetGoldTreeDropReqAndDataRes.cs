/*
 * Defines two protobuf-net message contracts: a request with no fields of its own and a response
 * carrying fifteen optional fields. Each response field sits in a nullable backing field, so
 * "never set" stays distinct from zero. The public property reads an absent field as 0, or as
 * STATUSCODE.E_SUCCESS for the status. The matching ...Specified property reports or toggles
 * presence, and the private ShouldSerialize/Reset pair hands that presence to the serializer, so
 * only fields that were set or received are written. Unrecognised wire fields go to an extension
 * object, so they survive a read and re-write.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace pb
{
    /// <summary>
    /// Has no members of its own, so an instance normally serializes to zero bytes. Any content it
    /// carries comes only from extension data gathered during deserialization.
    /// </summary>
    [Serializable, ProtoBuf.ProtoContract(Name="GetGoldTreeDropReq")]
    public class GetGoldTreeDropReq : IExtensible
    {
        /// <summary>
        /// Created lazily by Extensible.GetExtensionObject and left null until the serializer needs
        /// somewhere to put or read unknown fields.
        /// </summary>
        private IExtension extensionObject;

        /// <summary>
        /// Implemented explicitly, so it is reachable only through an IExtensible reference. That
        /// is how protobuf-net reaches it, not ordinary callers.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            // Passing the field by ref lets the helper allocate the extension store into this
            // instance on first use when createIfMissing is true. When createIfMissing is false it
            // can return null.
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Wire tags run from 1 (status_code) to 15 (pay_token), while the properties below are
    /// declared in a different order. Only the ProtoMember numbers decide the encoding, so changing
    /// a number breaks compatibility with the other side, but reordering declarations does not.
    /// </summary>
    [Serializable, ProtoBuf.ProtoContract(Name="GetGoldTreeDataRes")]
    public class GetGoldTreeDataRes : IExtensible
    {
        /// <summary>
        /// Null means the field was neither received nor assigned. This is the only place presence
        /// is recorded for each of the fifteen fields, so code must not write these backing fields
        /// directly with a default value if absence should be kept.
        /// </summary>
        private int? _base_shake_gold;
        private int? _activity_left_time;
        private int? _activity_times;
        private int? _gold_tree1_level_limit;
        private int? _gold_tree2_level_limit;
        private int? _gold_tree3_level_limit;
        /// <summary>
        /// The three float fields are encoded as 32-bit fixed-size values (DataFormat.FixedSize),
        /// unlike the int fields, which are varints.
        /// </summary>
        private float? _man1_rate;
        private float? _man2_rate;
        private float? _man3_rate;
        private int? _pay_token;
        private int? _free_shake_times;
        private int? _tree_level;
        private int? _tree_cur_exp;
        private int? _tree_levelup_exp;
        /// <summary>
        /// Nullable like the others. The status_code getter maps null to E_SUCCESS, though, so a
        /// missing status and an explicit success read the same unless status_codeSpecified is
        /// checked.
        /// </summary>
        private STATUSCODE? _status_code;
        /// <summary>
        /// Holds fields from the wire that match no tag declared here, letting a newer sender's
        /// extra fields pass through this type unchanged.
        /// </summary>
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// TwosComplement gives a plain varint, so a negative value takes ten bytes on the wire
        /// instead of being zig-zag encoded.
        /// </summary>
        [ProtoBuf.ProtoMember(10, IsRequired=false, Name="activity_left_time", DataFormat=DataFormat.TwosComplement)]
        public int activity_left_time
        {
            get
            {
                // Copying to a local and testing HasValue makes an absent field read as 0. Callers
                // therefore cannot tell "absent" from "sent as 0" without the Specified property.
                int? nullable = this._activity_left_time;
                if (!nullable.HasValue)
                {
                    return 0;
                }
                return nullable.GetValueOrDefault();
            }
            set
            {
                // Any assignment, including 0, marks the field present, so an explicit 0 will be
                // serialized even though it equals the default read value.
                this._activity_left_time = new int?(value);
            }
        }

        /// <summary>
        /// XmlIgnore and Browsable(false) hide this presence flag from XML serialization and
        /// designers. protobuf-net still uses it through the ShouldSerialize method below.
        /// </summary>
        [XmlIgnore, Browsable(false)]
        public bool activity_left_timeSpecified
        {
            get
            {
                return this._activity_left_time.HasValue;
            }
            set
            {
                // Acts only when the requested state differs from the current one: setting true
                // while absent, or false while present. Setting true on a present field keeps its
                // value, and setting false on an absent field leaves it null.
                if (value == !this._activity_left_time.HasValue)
                {
                    // Turning presence on stores the getter's result, which is 0 for an absent
                    // field. For example, activity_left_timeSpecified = true on a fresh object
                    // makes the field present with value 0. Turning it off discards the stored
                    // value.
                    this._activity_left_time = !value ? null : new int?(this.activity_left_time);
                }
            }
        }

        /// <summary>
        /// Found by protobuf-net through the ShouldSerialize+member-name convention. Returning
        /// false keeps the field off the wire entirely.
        /// </summary>
        private bool ShouldSerializeactivity_left_time()
        {
            return this.activity_left_timeSpecified;
        }

        /// <summary>
        /// Reset+member-name convention; clearing presence sets the backing field back to null
        /// rather than to 0.
        /// </summary>
        private void Resetactivity_left_time()
        {
            this.activity_left_timeSpecified = false;
        }

        /// <summary>
        /// Same pattern as activity_left_time: reads 0 when absent, and any assignment marks the
        /// field present.
        /// </summary>
        [ProtoBuf.ProtoMember(11, IsRequired=false, Name="activity_times", DataFormat=DataFormat.TwosComplement)]
        public int activity_times
        {
            get
            {
                int? nullable = this._activity_times;
                if (!nullable.HasValue)
                {
                    return 0;
                }
                return nullable.GetValueOrDefault();
            }
            set
            {
                this._activity_times = new int?(value);
            }
        }

        [Browsable(false), XmlIgnore]
        public bool activity_timesSpecified
        {
            get
            {
                return this._activity_times.HasValue;
            }
            set
            {
                if (value == !this._activity_times.HasValue)
                {
                    this._activity_times = !value ? null : new int?(this.activity_times);
                }
            }
        }

        private bool ShouldSerializeactivity_times()
        {
            return this.activity_timesSpecified;
        }

        private void Resetactivity_times()
        {
            this.activity_timesSpecified = false;
        }

        /// <summary>
        /// Tag 2. Absent reads as 0, and assigning any value, 0 included, makes it serialize.
        /// </summary>
        [ProtoBuf.ProtoMember(2, IsRequired=false, Name="base_shake_gold", DataFormat=DataFormat.TwosComplement)]
        public int base_shake_gold
        {
            get
            {
                int? nullable = this._base_shake_gold;
                if (!nullable.HasValue)
                {
                    return 0;
                }
                return nullable.GetValueOrDefault();
            }
            set
            {
                this._base_shake_gold = new int?(value);
            }
        }

        [XmlIgnore, Browsable(false)]
        public bool base_shake_goldSpecified
        {
            get
            {
                return this._base_shake_gold.HasValue;
            }
            set
            {
                if (value == !this._base_shake_gold.HasValue)
                {
                    this._base_shake_gold = !value ? null : new int?(this.base_shake_gold);
                }
            }
        }

        private bool ShouldSerializebase_shake_gold()
        {
            return this.base_shake_goldSpecified;
        }

        private void Resetbase_shake_gold()
        {
            this.base_shake_goldSpecified = false;
        }

        /// <summary>
        /// Presence flag for free_shake_times, whose value property, tag 3, is declared further
        /// down. The getter tests only the backing field, so the declaration order does not matter.
        /// </summary>
        [Browsable(false), XmlIgnore]
        public bool free_shake_timesSpecified
        {
            get
            {
                return this._free_shake_times.HasValue;
            }
            set
            {
                if (value == !this._free_shake_times.HasValue)
                {
                    this._free_shake_times = !value ? null : new int?(this.free_shake_times);
                }
            }
        }

        /// <summary>
        /// Lets the serializer skip tag 3 when free_shake_times was never set.
        /// </summary>
        private bool ShouldSerializefree_shake_times()
        {
            return this.free_shake_timesSpecified;
        }

        private void Resetfree_shake_times()
        {
            this.free_shake_timesSpecified = false;
        }

        /// <summary>
        /// Presence flag for tag 12. Setting it true on an absent field stores 0, as traced for
        /// activity_left_time.
        /// </summary>
        [Browsable(false), XmlIgnore]
        public bool gold_tree1_level_limitSpecified
        {
            get
            {
                return this._gold_tree1_level_limit.HasValue;
            }
            set
            {
                if (value == !this._gold_tree1_level_limit.HasValue)
                {
                    this._gold_tree1_level_limit = !value ? null : new int?(this.gold_tree1_level_limit);
                }
            }
        }

        private bool ShouldSerializegold_tree1_level_limit()
        {
            return this.gold_tree1_level_limitSpecified;
        }

        private void Resetgold_tree1_level_limit()
        {
            this.gold_tree1_level_limitSpecified = false;
        }

        /// <summary>
        /// Presence flag for tag 13. The setter changes nothing unless the requested state differs
        /// from the current one.
        /// </summary>
        [Browsable(false), XmlIgnore]
        public bool gold_tree2_level_limitSpecified
        {
            get
            {
                return this._gold_tree2_level_limit.HasValue;
            }
            set
            {
                if (value == !this._gold_tree2_level_limit.HasValue)
                {
                    this._gold_tree2_level_limit = !value ? null : new int?(this.gold_tree2_level_limit);
                }
            }
        }

        private bool ShouldSerializegold_tree2_level_limit()
        {
            return this.gold_tree2_level_limitSpecified;
        }

        private void Resetgold_tree2_level_limit()
        {
            this.gold_tree2_level_limitSpecified = false;
        }

        /// <summary>
        /// Presence flag for tag 14. Setting it false drops any stored value.
        /// </summary>
        [XmlIgnore, Browsable(false)]
        public bool gold_tree3_level_limitSpecified
        {
            get
            {
                return this._gold_tree3_level_limit.HasValue;
            }
            set
            {
                if (value == !this._gold_tree3_level_limit.HasValue)
                {
                    this._gold_tree3_level_limit = !value ? null : new int?(this.gold_tree3_level_limit);
                }
            }
        }

        private bool ShouldSerializegold_tree3_level_limit()
        {
            return this.gold_tree3_level_limitSpecified;
        }

        private void Resetgold_tree3_level_limit()
        {
            this.gold_tree3_level_limitSpecified = false;
        }

        /// <summary>
        /// Presence flag for the fixed-size float at tag 7. Turning it on while absent stores 0f.
        /// </summary>
        [Browsable(false), XmlIgnore]
        public bool man1_rateSpecified
        {
            get
            {
                return this._man1_rate.HasValue;
            }
            set
            {
                if (value == !this._man1_rate.HasValue)
                {
                    this._man1_rate = !value ? null : new float?(this.man1_rate);
                }
            }
        }

        private bool ShouldSerializeman1_rate()
        {
            return this.man1_rateSpecified;
        }

        private void Resetman1_rate()
        {
            this.man1_rateSpecified = false;
        }

        /// <summary>
        /// Float presence flag for tag 8, following the same toggle rules as man1_rateSpecified.
        /// </summary>
        [XmlIgnore, Browsable(false)]
        public bool man2_rateSpecified
        {
            get
            {
                return this._man2_rate.HasValue;
            }
            set
            {
                if (value == !this._man2_rate.HasValue)
                {
                    this._man2_rate = !value ? null : new float?(this.man2_rate);
                }
            }
        }

        private bool ShouldSerializeman2_rate()
        {
            return this.man2_rateSpecified;
        }

        private void Resetman2_rate()
        {
            this.man2_rateSpecified = false;
        }

        /// <summary>
        /// Float presence flag for tag 9. Setting it false on an absent field leaves it null.
        /// </summary>
        [Browsable(false), XmlIgnore]
        public bool man3_rateSpecified
        {
            get
            {
                return this._man3_rate.HasValue;
            }
            set
            {
                if (value == !this._man3_rate.HasValue)
                {
                    this._man3_rate = !value ? null : new float?(this.man3_rate);
                }
            }
        }

        private bool ShouldSerializeman3_rate()
        {
            return this.man3_rateSpecified;
        }

        private void Resetman3_rate()
        {
            this.man3_rateSpecified = false;
        }

        /// <summary>
        /// Presence flag for pay_token, tag 15, the highest tag in this message.
        /// </summary>
        [Browsable(false), XmlIgnore]
        public bool pay_tokenSpecified
        {
            get
            {
                return this._pay_token.HasValue;
            }
            set
            {
                if (value == !this._pay_token.HasValue)
                {
                    this._pay_token = !value ? null : new int?(this.pay_token);
                }
            }
        }

        private bool ShouldSerializepay_token()
        {
            return this.pay_tokenSpecified;
        }

        private void Resetpay_token()
        {
            this.pay_tokenSpecified = false;
        }

        /// <summary>
        /// Tag 3; its presence members appear earlier in the class.
        /// </summary>
        [ProtoBuf.ProtoMember(3, IsRequired=false, Name="free_shake_times", DataFormat=DataFormat.TwosComplement)]
        public int free_shake_times
        {
            get
            {
                int? nullable = this._free_shake_times;
                if (!nullable.HasValue)
                {
                    return 0;
                }
                return nullable.GetValueOrDefault();
            }
            set
            {
                this._free_shake_times = new int?(value);
            }
        }

        /// <summary>
        /// Tag 14, declared before tags 12 and 13. The number, not the position, fixes where it
        /// goes on the wire.
        /// </summary>
        [ProtoBuf.ProtoMember(14, IsRequired=false, Name="gold_tree3_level_limit", DataFormat=DataFormat.TwosComplement)]
        public int gold_tree3_level_limit
        {
            get
            {
                int? nullable = this._gold_tree3_level_limit;
                if (!nullable.HasValue)
                {
                    return 0;
                }
                return nullable.GetValueOrDefault();
            }
            set
            {
                this._gold_tree3_level_limit = new int?(value);
            }
        }

        [ProtoBuf.ProtoMember(12, IsRequired=false, Name="gold_tree1_level_limit", DataFormat=DataFormat.TwosComplement)]
        public int gold_tree1_level_limit
        {
            get
            {
                int? nullable = this._gold_tree1_level_limit;
                if (!nullable.HasValue)
                {
                    return 0;
                }
                return nullable.GetValueOrDefault();
            }
            set
            {
                this._gold_tree1_level_limit = new int?(value);
            }
        }

        [ProtoBuf.ProtoMember(13, IsRequired=false, Name="gold_tree2_level_limit", DataFormat=DataFormat.TwosComplement)]
        public int gold_tree2_level_limit
        {
            get
            {
                int? nullable = this._gold_tree2_level_limit;
                if (!nullable.HasValue)
                {
                    return 0;
                }
                return nullable.GetValueOrDefault();
            }
            set
            {
                this._gold_tree2_level_limit = new int?(value);
            }
        }

        /// <summary>
        /// A float with a fixed four-byte encoding. It reads as 0f when absent, so a received 0f is
        /// distinguishable only through man1_rateSpecified.
        /// </summary>
        [ProtoBuf.ProtoMember(7, IsRequired=false, Name="man1_rate", DataFormat=DataFormat.FixedSize)]
        public float man1_rate
        {
            get
            {
                float? nullable = this._man1_rate;
                if (!nullable.HasValue)
                {
                    return 0f;
                }
                return nullable.GetValueOrDefault();
            }
            set
            {
                this._man1_rate = new float?(value);
            }
        }

        /// <summary>
        /// Tag 8. Same fixed-size float handling as man1_rate.
        /// </summary>
        [ProtoBuf.ProtoMember(8, IsRequired=false, Name="man2_rate", DataFormat=DataFormat.FixedSize)]
        public float man2_rate
        {
            get
            {
                float? nullable = this._man2_rate;
                if (!nullable.HasValue)
                {
                    return 0f;
                }
                return nullable.GetValueOrDefault();
            }
            set
            {
                this._man2_rate = new float?(value);
            }
        }

        /// <summary>
        /// Tag 9. The last of the three float fields.
        /// </summary>
        [ProtoBuf.ProtoMember(9, IsRequired=false, Name="man3_rate", DataFormat=DataFormat.FixedSize)]
        public float man3_rate
        {
            get
            {
                float? nullable = this._man3_rate;
                if (!nullable.HasValue)
                {
                    return 0f;
                }
                return nullable.GetValueOrDefault();
            }
            set
            {
                this._man3_rate = new float?(value);
            }
        }

        /// <summary>
        /// Highest tag, 15. Absent reads as 0.
        /// </summary>
        [ProtoBuf.ProtoMember(15, IsRequired=false, Name="pay_token", DataFormat=DataFormat.TwosComplement)]
        public int pay_token
        {
            get
            {
                int? nullable = this._pay_token;
                if (!nullable.HasValue)
                {
                    return 0;
                }
                return nullable.GetValueOrDefault();
            }
            set
            {
                this._pay_token = new int?(value);
            }
        }

        /// <summary>
        /// The only reliable way to tell whether a status was actually received, since the value
        /// getter substitutes E_SUCCESS for null.
        /// </summary>
        [Browsable(false), XmlIgnore]
        public bool status_codeSpecified
        {
            get
            {
                return this._status_code.HasValue;
            }
            set
            {
                if (value == !this._status_code.HasValue)
                {
                    // Turning presence on while absent stores status_code's fallback, E_SUCCESS,
                    // rather than 0 as the int fields do.
                    this._status_code = !value ? null : new STATUSCODE?(this.status_code);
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

        /// <summary>
        /// Presence flag for tree_cur_exp, tag 5, whose value property follows this block.
        /// </summary>
        [Browsable(false), XmlIgnore]
        public bool tree_cur_expSpecified
        {
            get
            {
                return this._tree_cur_exp.HasValue;
            }
            set
            {
                if (value == !this._tree_cur_exp.HasValue)
                {
                    this._tree_cur_exp = !value ? null : new int?(this.tree_cur_exp);
                }
            }
        }

        private bool ShouldSerializetree_cur_exp()
        {
            return this.tree_cur_expSpecified;
        }

        private void Resettree_cur_exp()
        {
            this.tree_cur_expSpecified = false;
        }

        /// <summary>
        /// Presence flag for tree_level, tag 4, whose value property is declared further down.
        /// </summary>
        [Browsable(false), XmlIgnore]
        public bool tree_levelSpecified
        {
            get
            {
                return this._tree_level.HasValue;
            }
            set
            {
                if (value == !this._tree_level.HasValue)
                {
                    this._tree_level = !value ? null : new int?(this.tree_level);
                }
            }
        }

        private bool ShouldSerializetree_level()
        {
            return this.tree_levelSpecified;
        }

        private void Resettree_level()
        {
            this.tree_levelSpecified = false;
        }

        /// <summary>
        /// Tag 5. Absent reads as 0.
        /// </summary>
        [ProtoBuf.ProtoMember(5, IsRequired=false, Name="tree_cur_exp", DataFormat=DataFormat.TwosComplement)]
        public int tree_cur_exp
        {
            get
            {
                int? nullable = this._tree_cur_exp;
                if (!nullable.HasValue)
                {
                    return 0;
                }
                return nullable.GetValueOrDefault();
            }
            set
            {
                this._tree_cur_exp = new int?(value);
            }
        }

        /// <summary>
        /// Presence flag for tag 6. Turning it on while absent stores 0.
        /// </summary>
        [Browsable(false), XmlIgnore]
        public bool tree_levelup_expSpecified
        {
            get
            {
                return this._tree_levelup_exp.HasValue;
            }
            set
            {
                if (value == !this._tree_levelup_exp.HasValue)
                {
                    this._tree_levelup_exp = !value ? null : new int?(this.tree_levelup_exp);
                }
            }
        }

        private bool ShouldSerializetree_levelup_exp()
        {
            return this.tree_levelup_expSpecified;
        }

        private void Resettree_levelup_exp()
        {
            this.tree_levelup_expSpecified = false;
        }

        /// <summary>
        /// Tag 4. Its presence members sit above it.
        /// </summary>
        [ProtoBuf.ProtoMember(4, IsRequired=false, Name="tree_level", DataFormat=DataFormat.TwosComplement)]
        public int tree_level
        {
            get
            {
                int? nullable = this._tree_level;
                if (!nullable.HasValue)
                {
                    return 0;
                }
                return nullable.GetValueOrDefault();
            }
            set
            {
                this._tree_level = new int?(value);
            }
        }

        /// <summary>
        /// Tag 6. Absent reads as 0.
        /// </summary>
        [ProtoBuf.ProtoMember(6, IsRequired=false, Name="tree_levelup_exp", DataFormat=DataFormat.TwosComplement)]
        public int tree_levelup_exp
        {
            get
            {
                int? nullable = this._tree_levelup_exp;
                if (!nullable.HasValue)
                {
                    return 0;
                }
                return nullable.GetValueOrDefault();
            }
            set
            {
                this._tree_levelup_exp = new int?(value);
            }
        }

        /// <summary>
        /// Tag 1, an enum encoded as a varint of its underlying value.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired=false, Name="status_code", DataFormat=DataFormat.TwosComplement)]
        public STATUSCODE status_code
        {
            get
            {
                STATUSCODE? nullable = this._status_code;
                if (!nullable.HasValue)
                {
                    // The fallback for a missing status is E_SUCCESS, not the enum's zero member.
                    // Code that treats "no status" as success depends on this line.
                    return STATUSCODE.E_SUCCESS;
                }
                return nullable.GetValueOrDefault();
            }
            set
            {
                // Assigning any status, including E_SUCCESS, marks it present, so it is then
                // written to the wire.
                this._status_code = new STATUSCODE?(value);
            }
        }
    }
}
