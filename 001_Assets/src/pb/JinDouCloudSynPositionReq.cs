/*
 * Defines a protobuf-net request carrying a userid, a circle number and an x/y float pair, with
 * every field optional. Each field has a nullable backing value, a getter that falls back to zero,
 * and a Specified flag that protobuf-net reads through ShouldSerialize, so only assigned fields
 * are written. Unknown fields are kept in a lazily created extension object.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace pb
{
    [Serializable, ProtoContract(Name=@"JinDouCloudSynPositionReq")]
    public class JinDouCloudSynPositionReq : IExtensible
    {
        private int? _userid;
        private int? _circle;
        private float? _x;
        private float? _y;

        /// <summary>
        /// Varint encoding, where a negative userid takes ten bytes.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"userid", DataFormat = DataFormat.TwosComplement)]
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

        [ProtoMember(2, IsRequired = false, Name=@"circle", DataFormat = DataFormat.TwosComplement)]
        public int circle
        {
            // An unset circle reads 0, the same as an explicit 0, unless circleSpecified is
            // checked.
            get { return this._circle ?? default(int); }
            set { this._circle = value; }
        }

        [Browsable(false)]
        [XmlIgnore]
        public bool circleSpecified
        {
            get { return this._circle != null; }
            set
            {
                if (value == (this._circle == null))
                    this._circle = value ? this.circle : (int?)null;
            }
        }

        private bool ShouldSerializecircle()
        {
            return this.circleSpecified;
        }

        private void Resetcircle()
        {
            this.circleSpecified = false;
        }

        /// <summary>
        /// FixedSize writes each float as four bytes, whatever its value.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name=@"x", DataFormat = DataFormat.FixedSize)]
        public float x
        {
            get { return this._x ?? default(float); }
            set { this._x = value; }
        }

        [Browsable(false)]
        [XmlIgnore]
        public bool xSpecified
        {
            get { return this._x != null; }
            set
            {
                // Example: with _x null, setting xSpecified to true stores 0f, and 0f is then
                // sent; setting it to false when _x is 3.5f clears it, and x reads 0f.
                if (value == (this._x == null))
                    this._x = value ? this.x : (float?)null;
            }
        }

        private bool ShouldSerializex()
        {
            return this.xSpecified;
        }

        private void Resetx()
        {
            this.xSpecified = false;
        }

        [ProtoMember(4, IsRequired = false, Name=@"y", DataFormat = DataFormat.FixedSize)]
        public float y
        {
            get { return this._y ?? default(float); }
            set { this._y = value; }
        }

        [Browsable(false)]
        [XmlIgnore]
        public bool ySpecified
        {
            get { return this._y != null; }
            set
            {
                if (value == (this._y == null))
                    this._y = value ? this.y : (float?)null;
            }
        }

        /// <summary>
        /// Returning false leaves tag 4 out of the output.
        /// </summary>
        private bool ShouldSerializey()
        {
            return this.ySpecified;
        }

        private void Resety()
        {
            this.ySpecified = false;
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
