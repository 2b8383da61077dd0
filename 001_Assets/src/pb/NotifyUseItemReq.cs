/*
 * Defines the protobuf-net message NotifyUseItemReq as a flat record of nine optional fields: six
 * varint ints, two fixed-size floats and one string, on tags 1 to 9. Each field keeps a nullable
 * backing store so the message can tell "never set" apart from "set to zero". The public getter
 * hides that by returning the type's default, while the matching Specified property and the
 * ShouldSerialize and Reset methods expose and control presence. protobuf-net consults
 * ShouldSerialize* when writing, so only fields that were assigned or marked specified reach the
 * wire. Unknown tags read from the peer are kept in the extension object so they survive a
 * read-then-write.
 */
using System;
using ProtoBuf;

namespace pb
{
    [global::ProtoBuf.ProtoContract(Name=@"NotifyUseItemReq")]
    [global::System.Serializable]
    public class NotifyUseItemReq : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// A new instance has all nine fields absent, so every getter returns 0, 0f or an empty
        /// string and serializing it writes no tags.
        /// </summary>
        public NotifyUseItemReq() {}
    
        /// <summary>
        /// Null means tag 1 was neither assigned nor read; any assignment, including 0, makes it
        /// present.
        /// </summary>
        private int? _userid;
        /// <summary>
        /// TwosComplement on an int is a plain varint, so small positive values take one or two
        /// bytes but any negative value takes ten; tags and formats must match the peer's schema
        /// exactly.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"userid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int userid
        {
            // An absent id reads as 0, so callers cannot tell a missing id from id 0 without
            // checking useridSpecified.
            get { return _userid ?? default(int); }
            set { _userid = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool useridSpecified
        {
            get { return _userid != null; }
            // The guard acts only when the request changes presence. True on an absent field
            // stores the current getter value (0), and false on a present field clears it; true on
            // a present field or false on an absent one does nothing. Example: on a fresh message,
            // useridSpecified = true gives _userid = 0, and tag 1 is then written as 0.
            set { if (value == (_userid == null)) _userid = value ? this.userid : (int?)null; }
        }
        /// <summary>
        /// protobuf-net finds this by naming convention before writing tag 1 and skips the field
        /// when it returns false.
        /// </summary>
        private bool ShouldSerializeuserid() { return useridSpecified; }
        /// <summary>
        /// Follows the Reset naming pattern used by component-model tooling; it marks the field
        /// absent rather than storing 0.
        /// </summary>
        private void Resetuserid() { useridSpecified = false; }
    
        private int? _circle;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"circle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int circle
        {
            get { return _circle ?? default(int); }
            set { _circle = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool circleSpecified
        {
            get { return _circle != null; }
            set { if (value == (_circle == null)) _circle = value ? this.circle : (int?)null; }
        }
        private bool ShouldSerializecircle() { return circleSpecified; }
        private void Resetcircle() { circleSpecified = false; }
    
        private float? _x;
        /// <summary>
        /// FixedSize on a float gives a fixed 4-byte value on the wire whatever its magnitude.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float x
        {
            get { return _x ?? default(float); }
            set { _x = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool xSpecified
        {
            get { return _x != null; }
            // Uses the same presence rule as useridSpecified; turning it on for an absent field
            // stores 0f.
            set { if (value == (_x == null)) _x = value ? this.x : (float?)null; }
        }
        private bool ShouldSerializex() { return xSpecified; }
        private void Resetx() { xSpecified = false; }
    
        private float? _y;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float y
        {
            get { return _y ?? default(float); }
            set { _y = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool ySpecified
        {
            get { return _y != null; }
            set { if (value == (_y == null)) _y = value ? this.y : (float?)null; }
        }
        private bool ShouldSerializey() { return ySpecified; }
        private void Resety() { ySpecified = false; }
    
        private int? _type;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int type
        {
            get { return _type ?? default(int); }
            set { _type = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool typeSpecified
        {
            get { return _type != null; }
            set { if (value == (_type == null)) _type = value ? this.type : (int?)null; }
        }
        private bool ShouldSerializetype() { return typeSpecified; }
        private void Resettype() { typeSpecified = false; }
    
        /// <summary>
        /// Unlike the value-type fields, presence here is the string reference itself, so assigning
        /// null to itemid also makes tag 6 absent.
        /// </summary>
        private string _itemid;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"itemid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string itemid
        {
            // An absent id reads as an empty string, never null, so callers can use the result
            // without a null check.
            get { return _itemid ?? ""; }
            set { _itemid = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool itemidSpecified
        {
            get { return _itemid != null; }
            // Turning presence on for an absent id stores "", which is then written as a
            // zero-length string under tag 6.
            set { if (value == (_itemid == null)) _itemid = value ? this.itemid : (string)null; }
        }
        private bool ShouldSerializeitemid() { return itemidSpecified; }
        private void Resetitemid() { itemidSpecified = false; }
    
        private int? _target_userid;
        /// <summary>
        /// Tag 7 follows the same optional varint pattern as tag 1, with 0 returned when absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"target_userid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int target_userid
        {
            get { return _target_userid ?? default(int); }
            set { _target_userid = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool target_useridSpecified
        {
            get { return _target_userid != null; }
            set { if (value == (_target_userid == null)) _target_userid = value ? this.target_userid : (int?)null; }
        }
        private bool ShouldSerializetarget_userid() { return target_useridSpecified; }
        private void Resettarget_userid() { target_useridSpecified = false; }
    
        private int? _dice_num;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"dice_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int dice_num
        {
            get { return _dice_num ?? default(int); }
            set { _dice_num = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool dice_numSpecified
        {
            get { return _dice_num != null; }
            // Example: after dice_num = 5, dice_numSpecified = false nulls the field, so the
            // getter returns 0 and tag 8 is not written.
            set { if (value == (_dice_num == null)) _dice_num = value ? this.dice_num : (int?)null; }
        }
        private bool ShouldSerializedice_num() { return dice_numSpecified; }
        private void Resetdice_num() { dice_numSpecified = false; }
    
        private int? _shield_grade;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"shield_grade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int shield_grade
        {
            get { return _shield_grade ?? default(int); }
            set { _shield_grade = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool shield_gradeSpecified
        {
            get { return _shield_grade != null; }
            // Turning presence on for an absent tag 9 stores 0, so the peer then receives an
            // explicit zero instead of no field.
            set { if (value == (_shield_grade == null)) _shield_grade = value ? this.shield_grade : (int?)null; }
        }
        private bool ShouldSerializeshield_grade() { return shield_gradeSpecified; }
        private void Resetshield_grade() { shield_gradeSpecified = false; }

        /// <summary>
        /// Holds unknown tags captured during deserialization so they are written back out on
        /// re-serialization. It stays null until protobuf-net asks for it with createIfMissing
        /// true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit IExtensible implementation: the protobuf-net helper creates the extension
        /// lazily through the ref field when asked, and leaves the field null when createIfMissing
        /// is false.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
