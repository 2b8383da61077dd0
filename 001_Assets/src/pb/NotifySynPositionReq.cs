/*
 * Defines a protobuf-net message with four optional fields: a user id, x and y coordinates and a
 * circle number. Presence is held in nullable backing fields, and the plain properties read 0 when
 * absent. The Specified properties report or switch presence, and the ShouldSerialize and Reset
 * methods protobuf-net finds by name keep absent fields off the wire.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;
namespace pb
{
    [Serializable, ProtoContract(Name = @"NotifySynPositionReq")]
    public class NotifySynPositionReq : IExtensible
    {
        /// <summary>
        /// Null marks a field as not sent; assigning any value, including 0, makes it present.
        /// </summary>
        private int? _userid;
        private float? _x;
        private float? _y;
        private int? _circle_num;
        private IExtension extensionObject;

        public NotifySynPositionReq() {}

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [ProtoMember(1, IsRequired = false, Name=@"userid", DataFormat = DataFormat.TwosComplement)]
        public int userid
        {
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
                // Setting true on an absent userid stores 0 so it will be sent. Setting true on a
                // present one keeps its value, and setting false clears it.
                bool useValue = (value == (_userid == null));
                if (useValue) _userid = value ? this.userid : (int?)null;
            }
        }
        private bool ShouldSerializeuserid() { return useridSpecified; }
        private void Resetuserid() { useridSpecified = false; }

        /// <summary>
        /// Tag 2, written as a fixed 4-byte float; y uses tag 3.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name=@"x", DataFormat = DataFormat.FixedSize)]
        public float x
        {
            get { return _x ?? default(float); }
            set { _x = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool xSpecified
        {
            get { return _x != null; }
            set
            {
                bool useValue = (value == (_x == null));
                if (useValue) _x = value ? this.x : (float?)null;
            }
        }
        private bool ShouldSerializex() { return xSpecified; }
        private void Resetx() { xSpecified = false; }

        [ProtoMember(3, IsRequired = false, Name=@"y", DataFormat = DataFormat.FixedSize)]
        public float y
        {
            // Reads 0f when absent, so use ySpecified to tell a missing y from one sent at 0.
            get { return _y ?? default(float); }
            set { _y = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool ySpecified
        {
            get { return _y != null; }
            set
            {
                bool useValue = (value == (_y == null));
                if (useValue) _y = value ? this.y : (float?)null;
            }
        }
        private bool ShouldSerializey() { return ySpecified; }
        private void Resety() { ySpecified = false; }

        /// <summary>
        /// Tag 4, written as a varint; a negative circle number takes ten bytes.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name=@"circle_num", DataFormat = DataFormat.TwosComplement)]
        public int circle_num
        {
            get { return _circle_num ?? default(int); }
            set { _circle_num = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool circle_numSpecified
        {
            get { return _circle_num != null; }
            set
            {
                bool useValue = (value == (_circle_num == null));
                if (useValue) _circle_num = value ? this.circle_num : (int?)null;
            }
        }
        /// <summary>
        /// Private, but protobuf-net calls it by name when deciding whether to write the field.
        /// </summary>
        private bool ShouldSerializecircle_num() { return circle_numSpecified; }
        private void Resetcircle_num() { circle_numSpecified = false; }
    }
}
