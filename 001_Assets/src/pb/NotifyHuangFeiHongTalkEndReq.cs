/*
 * Request message with four optional fields for protobuf-net: integer userid (1), integer circle
 * (2), and float coordinates x (3) and y (4). Every field has a nullable slot where null means
 * absent and a getter that yields 0 for an absent field. Its Specified, ShouldSerialize and Reset
 * members let the serializer write only present fields. The fields are independent, so a message
 * may carry any subset of them.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
namespace pb
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotifyHuangFeiHongTalkEndReq")]
    public partial class NotifyHuangFeiHongTalkEndReq : global::ProtoBuf.IExtensible
    {
        private int? _userid;
        private int? _circle;
        /// <summary>
        /// Float slots; a null here and an explicit 0.0 read the same through x and y.
        /// </summary>
        private float? _x;
        private float? _y;
        private global::ProtoBuf.IExtension extensionObject;
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"userid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int userid
        {
            get { return _userid ?? default(int); }
            set { _userid = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute, global::System.ComponentModel.Browsable(false)]
        public bool useridSpecified
        {
            get { return _userid != null; }
            set
            {
                bool actualValue = value;
                bool suppliedValue = !_userid.HasValue;
                // Acting only when the flag and emptiness agree makes this a toggle that ignores
                // repeats; enabling an empty slot stores 0.
                if (actualValue == suppliedValue)
                    this._userid = value ? userid : (int?) null;
            }
        }
        private bool ShouldSerializeuserid() { return useridSpecified; }
        private void Resetuserid() { useridSpecified = false; }
        
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"circle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int circle
        {
            // An absent circle reads as 0; the encoding is a varint, so a negative circle takes
            // ten bytes.
            get { return _circle ?? default(int); }
            set { _circle = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute, global::System.ComponentModel.Browsable(false)]
        public bool circleSpecified
        {
            get { return _circle != null; }
            set
            {
                bool actualValue = value;
                bool suppliedValue = !_circle.HasValue;
                if (actualValue == suppliedValue)
                    this._circle = value ? circle : (int?) null;
            }
        }
        private bool ShouldSerializecircle() { return circleSpecified; }
        private void Resetcircle() { circleSpecified = false; }
        
        /// <summary>
        /// FixedSize writes x as four raw bytes whatever its magnitude.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float x
        {
            get { return _x ?? default(float); }
            set { _x = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute, global::System.ComponentModel.Browsable(false)]
        public bool xSpecified
        {
            get { return _x != null; }
            set
            {
                bool actualValue = value;
                bool suppliedValue = !_x.HasValue;
                // Example: x = 3.5 then xSpecified = false nulls the slot, so x reads 0 and field
                // 3 is no longer written.
                if (actualValue == suppliedValue)
                    this._x = value ? x : (float?) null;
            }
        }
        private bool ShouldSerializex() { return xSpecified; }
        private void Resetx() { xSpecified = false; }
        
        /// <summary>
        /// Same four-byte fixed encoding as x, under field number 4.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float y
        {
            get { return _y ?? default(float); }
            set { _y = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute, global::System.ComponentModel.Browsable(false)]
        public bool ySpecified
        {
            get { return _y != null; }
            set
            {
                bool actualValue = value;
                bool suppliedValue = !_y.HasValue;
                if (actualValue == suppliedValue)
                    this._y = value ? y : (float?) null;
            }
        }
        /// <summary>
        /// Read by protobuf-net before it writes y; returns false while the slot is null.
        /// </summary>
        private bool ShouldSerializey() { return ySpecified; }
        private void Resety() { ySpecified = false; }
        
        /// <summary>
        /// Stores fields that arrive on the wire under numbers other than 1 to 4; createIfMissing
        /// controls whether the holder is created lazily.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
