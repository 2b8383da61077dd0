/*
 * Defines a protobuf-net message with five optional fields: a user id, a circle number, x and y
 * floats and a skilluid string. Each is held as a nullable or a null string, read through a
 * property that substitutes 0 or an empty string, and flagged by a Specified property. The private
 * ShouldSerialize and Reset methods let protobuf-net write only the fields that are present.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;
namespace pb
{
    [Serializable, ProtoContract(Name = @"NotifySiWaFireRushReq")]
    public class NotifySiWaFireRushReq : IExtensible
    {
        /// <summary>
        /// Every backing field starts null, so a fresh message serializes to nothing until values
        /// are assigned.
        /// </summary>
        private int? _userid;
        private int? _circle;
        private float? _x;
        private float? _y;
        private string _skilluid;
        private IExtension extensionObject;

        public NotifySiWaFireRushReq() {}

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
                bool useValue = (value == (_userid == null));
                // Changes presence only when the requested state differs. With _userid null,
                // setting true stores 0 and marks it sent; setting false afterwards returns it to
                // null.
                if (useValue) _userid = value ? this.userid : (int?)null;
            }
        }
        private bool ShouldSerializeuserid() { return useridSpecified; }
        private void Resetuserid() { useridSpecified = false; }

        [ProtoMember(2, IsRequired = false, Name=@"circle", DataFormat = DataFormat.TwosComplement)]
        public int circle
        {
            get { return _circle ?? default(int); }
            set { _circle = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool circleSpecified
        {
            get { return _circle != null; }
            set
            {
                bool useValue = (value == (_circle == null));
                if (useValue) _circle = value ? this.circle : (int?)null;
            }
        }
        private bool ShouldSerializecircle() { return circleSpecified; }
        private void Resetcircle() { circleSpecified = false; }

        /// <summary>
        /// FixedSize writes the float as a fixed 4-byte value; tag 3 here and tag 4 for y.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name=@"x", DataFormat = DataFormat.FixedSize)]
        public float x
        {
            // An unsent coordinate reads as 0f, the same as a sent 0, so xSpecified is the only
            // way to tell them apart.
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
        /// <summary>
        /// Clearing presence makes x read as 0f again and drops it from the output.
        /// </summary>
        private void Resetx() { xSpecified = false; }

        [ProtoMember(4, IsRequired = false, Name=@"y", DataFormat = DataFormat.FixedSize)]
        public float y
        {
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

        [ProtoMember(5, IsRequired = false, Name=@"skilluid", DataFormat = DataFormat.Default)]
        public string skilluid
        {
            // Absent reads as an empty string. Assigning null through this setter makes the field
            // absent again, the same as setting skilluidSpecified to false.
            get { return _skilluid ?? string.Empty; }
            set { _skilluid = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool skilluidSpecified
        {
            get { return _skilluid != null; }
            set
            {
                bool useValue = (value == (_skilluid == null));
                if (useValue) _skilluid = value ? this.skilluid : (string)null;
            }
        }
        private bool ShouldSerializeskilluid() { return skilluidSpecified; }
        private void Resetskilluid() { skilluidSpecified = false; }
    }
}
