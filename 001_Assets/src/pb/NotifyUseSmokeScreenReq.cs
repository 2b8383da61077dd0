/*
 * Defines NotifyUseSmokeScreenReq, an optional-field protobuf-net message with two varint ints
 * (tags 1 and 2) and two fixed-size floats (tags 3 and 4). Nullable backing fields record
 * presence. Getters return 0 or 0f for absent fields, and ShouldSerialize* limits writing to the
 * fields that are present. The tags and formats are identical to NotifyUseRiceCookerReq, so the
 * two messages encode the same values to the same bytes.
 */
using System;
using ProtoBuf;
    
namespace  pb
{
    [global::ProtoBuf.ProtoContract(Name=@"NotifyUseSmokeScreenReq")]
    [global::System.Serializable]
    public class NotifyUseSmokeScreenReq : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// A new instance has all four fields absent and serializes to an empty payload.
        /// </summary>
        public NotifyUseSmokeScreenReq() {}
        
        /// <summary>
        /// Null means tag 1 was never assigned or read; assigning 0 still makes it present.
        /// </summary>
        private int? _userid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"userid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int userid
        {
            get { return _userid ?? default(int); }
            set { _userid = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool useridSpecified
        {
            get { return _userid != null; }
            // The guard changes presence only on a real transition. On, from absent, stores 0;
            // off, from present, nulls the field; the other two cases leave it unchanged.
            set { if (value == (_userid == null)) _userid = value ? this.userid : (int?)null; }
        }
        private bool ShouldSerializeuserid() { return useridSpecified; }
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
        /// Tag 3 is written as a fixed 4-byte float.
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
            // Example: after x = 2.5f, xSpecified = false nulls _x, so the getter returns 0f and
            // tag 3 is skipped.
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
        /// <summary>
        /// protobuf-net checks this before writing tag 4 and omits the field when it returns false.
        /// </summary>
        private bool ShouldSerializey() { return ySpecified; }
        private void Resety() { ySpecified = false; }
        
        /// <summary>
        /// Unknown tags from the peer are kept here, created on demand, and written again on
        /// serialization.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
