/*
 * Holds a protobuf-net message with four optional fields: two integers at tags 1 and 2 and two
 * floats at tags 3 and 4. Each field keeps a nullable backing value, so the type can tell an unset
 * field from one set to zero, while the public getter hides this by returning the default. A
 * field's Specified property, ShouldSerialize method and Reset method all read or clear that one
 * nullable. protobuf-net looks up ShouldSerialize by name to decide whether to write a field, and
 * unknown fields read from the wire are kept in the extension object.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace pb
{
    [Serializable, ProtoContract(Name="CatchSwordEndReq")]
    public class CatchSwordEndReq : IExtensible
    {
        /// <summary>
        /// Holds data for tags this class does not declare; GetExtensionObject at the end of the
        /// class creates it on demand.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// Null means userid was never set or was reset; the Specified, ShouldSerialize and Reset
        /// members below all share this state.
        /// </summary>
        private int? _userid;
        /// <summary>
        /// TwosComplement writes the int as a plain varint, so a negative userid takes ten bytes on
        /// the wire.
        /// </summary>
        [ProtoMember(1, IsRequired=false, Name="userid", DataFormat=DataFormat.TwosComplement)]
        public int userid
        {
            get
            {
                return (this._userid ?? 0);
            }
            set
            {
                // Assigning any value, even 0, marks the field as set, so 0 is then serialized
                // rather than omitted.
                this._userid = new int?(value);
            }
        }

        [Browsable(false)]
        [XmlIgnore]
        public bool useridSpecified
        {
            get
            {
                return this._userid.HasValue;
            }
            set
            {
                // Acts only when the request changes state: true on an unset field stores the
                // current getter value (0), and false on a set field clears it to null; any other
                // call does nothing.
                if (value == (this._userid == null))
                {
                    this._userid = value ? new int?(this.userid) : null;
                }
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
        private int? _circle;
        [ProtoMember(2, IsRequired=false, Name="circle", DataFormat=DataFormat.TwosComplement)]
        public int circle
        {
            get
            {
                return (this._circle ?? 0);
            }
            set
            {
                this._circle = new int?(value);
            }
        }

        [Browsable(false)]
        [XmlIgnore]
        public bool circleSpecified
        {
            get
            {
                return this._circle.HasValue;
            }
            set
            {
                if (value == (this._circle == null))
                {
                    this._circle = value ? new int?(this.circle) : null;
                }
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
        private float? _x;
        /// <summary>
        /// FixedSize writes x as a four-byte value whatever its size.
        /// </summary>
        [ProtoMember(3, IsRequired=false, Name="x", DataFormat=DataFormat.FixedSize)]
        public float x
        {
            get
            {
                return (this._x ?? 0f);
            }
            set
            {
                this._x = new float?(value);
            }
        }

        [Browsable(false)]
        [XmlIgnore]
        public bool xSpecified
        {
            get
            {
                return this._x.HasValue;
            }
            set
            {
                if (value == (this._x == null))
                {
                    // Example: setting xSpecified to true on a fresh message leaves _x at 0f, so x
                    // is then written as 0.
                    this._x = value ? new float?(this.x) : null;
                }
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
        private float? _y;
        [ProtoMember(4, IsRequired=false, Name="y", DataFormat=DataFormat.FixedSize)]
        public float y
        {
            get
            {
                return (this._y ?? 0f);
            }
            set
            {
                this._y = new float?(value);
            }
        }

        [Browsable(false)]
        [XmlIgnore]
        public bool ySpecified
        {
            get
            {
                return this._y.HasValue;
            }
            set
            {
                if (value == (this._y == null))
                {
                    this._y = value ? new float?(this.y) : null;
                }
            }
        }

        private bool ShouldSerializey()
        {
            return this.ySpecified;
        }

        private void Resety()
        {
            this.ySpecified = false;
        }

        /// <summary>
        /// Passes the field by ref so the helper can create and store the extension object only
        /// when createIfMissing is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
