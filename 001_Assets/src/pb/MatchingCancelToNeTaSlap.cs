/*
 * Defines protobuf-net message contracts for a request/response exchange. The requests carry a
 * matching count, or a user id, circle, x/y coordinates and sometimes a condition or a skilluid
 * string. The responses carry an optional status code or no declared field. Every field is
 * optional and kept in a nullable backing field, so a null field means "absent" and is left out of
 * the serialized stream. A public property reads that field with a default, and a paired Specified
 * property, ShouldSerialize method and Reset method expose presence. Each class also keeps an
 * extension object so fields it does not declare survive a round trip.
 */
using ProtoBuf;

namespace pb
{

    /// <summary>
    /// Response contract with a single optional status_code at tag 1. An instance that is never
    /// assigned serializes to an empty message.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MatchingCancelRes")]
    public class MatchingCancelRes : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// A null value here means the field was not received or never set. A set value is written
        /// even when it equals E_SUCCESS.
        /// </summary>
        private global::pb.STATUSCODE? _status_code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"status_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::pb.STATUSCODE status_code
        {
            // An absent status reads as STATUSCODE.E_SUCCESS, so a response without a status code
            // looks like success. Check status_codeSpecified to tell the two cases apart.
            get { return _status_code ?? STATUSCODE.E_SUCCESS; }
            set { _status_code = value; }
        }
        /// <summary>
        /// Reports whether the field is present. XmlIgnore keeps this flag out of XML output, and
        /// Browsable(false) hides it from property grids.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool status_codeSpecified
        {
            get { return _status_code != null; }
            // The setter acts only when the requested state differs from the current one. For
            // example, with the field null, setting true stores this.status_code, which is
            // E_SUCCESS, and the field becomes present. With the field present, setting false
            // clears it to null. Setting the state the field already has changes nothing, so a
            // stored value is never overwritten.
            set { if (value == (_status_code == null)) _status_code = value ? this.status_code : (global::pb.STATUSCODE?)null; }
        }
        /// <summary>
        /// protobuf-net and the component-model conventions call this to decide whether to write
        /// the member, so an absent field produces no bytes on the wire.
        /// </summary>
        private bool ShouldSerializestatus_code() { return status_codeSpecified; }
        /// <summary>
        /// Restores the field to absent by going through the Specified setter, which nulls the
        /// backing field.
        /// </summary>
        private void Resetstatus_code() { status_codeSpecified = false; }

        /// <summary>
        /// Lazily created store for fields whose tags this class does not declare. It stays null
        /// until protobuf-net asks for it with createIfMissing true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit IExtensible implementation. Extensible.GetExtensionObject allocates the store
        /// through the ref parameter only when createIfMissing is true; otherwise it returns the
        /// current value, which may be null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Request contract with one optional integer, matching_num, at tag 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MatchingCompeteReq")]
    public class MatchingCompeteReq : global::ProtoBuf.IExtensible
    {
        private int? _matching_num;
        /// <summary>
        /// TwosComplement writes the int as a plain varint. A small positive number takes one or
        /// two bytes, but any negative number is sign-extended to ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"matching_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int matching_num
        {
            // An absent count reads as 0, the same value as an explicit 0. Only
            // matching_numSpecified distinguishes the two.
            get { return _matching_num ?? default(int); }
            set { _matching_num = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool matching_numSpecified
        {
            get { return _matching_num != null; }
            // Setting matching_numSpecified to true on an absent field stores 0 and marks it
            // present. Setting it to false drops any stored count.
            set { if (value == (_matching_num == null)) _matching_num = value ? this.matching_num : (int?)null; }
        }
        private bool ShouldSerializematching_num() { return matching_numSpecified; }
        private void Resetmatching_num() { matching_numSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Response contract with the same shape as MatchingCancelRes: an optional status_code at tag 1
    /// that reads as E_SUCCESS when absent.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MatchingCompeteRes")]
    public class MatchingCompeteRes : global::ProtoBuf.IExtensible
    {
        private global::pb.STATUSCODE? _status_code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"status_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::pb.STATUSCODE status_code
        {
            // The default is applied only on read and is never stored, so reading status_code does
            // not make status_codeSpecified true.
            get { return _status_code ?? STATUSCODE.E_SUCCESS; }
            set { _status_code = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool status_codeSpecified
        {
            get { return _status_code != null; }
            set { if (value == (_status_code == null)) _status_code = value ? this.status_code : (global::pb.STATUSCODE?)null; }
        }
        private bool ShouldSerializestatus_code() { return status_codeSpecified; }
        private void Resetstatus_code() { status_codeSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Request contract with five optional fields: userid (1), circle (2), x (3), y (4) and
    /// condition (5). Wire identity comes from these tag numbers, not from the order of the fields
    /// or properties.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MrKongFlyReq")]
    public class MrKongFlyReq : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The backing fields are declared in a different order from their tags. Reordering them
        /// has no effect on the wire, but changing a ProtoMember number breaks compatibility with
        /// the peer.
        /// </summary>
        private int? _circle;
        private int? _condition;
        private float? _x;
        private float? _y;
        private int? _userid;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"userid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
            set { if (value == (_userid == null)) _userid = value ? this.userid : (int?)null; }
        }
        private bool ShouldSerializeuserid() { return useridSpecified; }
        private void Resetuserid() { useridSpecified = false; }

        /// <summary>
        /// circle is encoded the same way as userid, as a TwosComplement varint at tag 2. It reads
        /// as 0 when absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"circle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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

        /// <summary>
        /// FixedSize writes the float as a 4-byte little-endian IEEE 754 value with the fixed32
        /// wire type. Every present coordinate therefore costs the same number of bytes, whatever
        /// its magnitude.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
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
            // Marking x present through this flag stores 0.0f. A stored coordinate, including NaN
            // or infinity, is kept as is until the flag is set to false.
            set { if (value == (_x == null)) _x = value ? this.x : (float?)null; }
        }
        private bool ShouldSerializex() { return xSpecified; }
        private void Resetx() { xSpecified = false; }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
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

        /// <summary>
        /// condition uses tag 5 even though its backing field is declared second. It follows the
        /// same absent-reads-as-0 rule as the other ints.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"condition", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int condition
        {
            get { return _condition ?? default(int); }
            set { _condition = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool conditionSpecified
        {
            get { return _condition != null; }
            set { if (value == (_condition == null)) _condition = value ? this.condition : (int?)null; }
        }
        private bool ShouldSerializecondition() { return conditionSpecified; }
        private void Resetcondition() { conditionSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Response contract with no declared members. Anything the sender includes is kept only in the
    /// extension object.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MrKongFlyRes")]
    public class MrKongFlyRes : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// Every incoming field lands here because none is declared. Without the IExtensible hook,
        /// those values would be discarded when the message is read.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    /// <summary>
    /// Request contract with the same tags and encodings as MrKongFlyReq for userid, circle, x and
    /// y, minus condition. A tag 5 value sent to this type goes to the extension store instead of a
    /// property.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MrKongRollReq")]
    public class MrKongRollReq : global::ProtoBuf.IExtensible
    {
        private int? _circle;
        private float? _x;
        private float? _y;
        private int? _userid;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"userid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
            set { if (value == (_userid == null)) _userid = value ? this.userid : (int?)null; }
        }
        private bool ShouldSerializeuserid() { return useridSpecified; }
        private void Resetuserid() { useridSpecified = false; }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"circle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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

        /// <summary>
        /// Tag 3 with fixed32 encoding. An absent x reads as 0.0f, just as an explicit zero does.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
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
            set { if (value == (_x == null)) _x = value ? this.x : (float?)null; }
        }
        private bool ShouldSerializex() { return xSpecified; }
        private void Resetx() { xSpecified = false; }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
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

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Empty response contract like MrKongFlyRes. Its only state is the lazily created extension
    /// store.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MrKongRollRes")]
    public class MrKongRollRes : global::ProtoBuf.IExtensible
    {

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Request contract with userid, circle, x and y at tags 1 to 4, plus a string skilluid at tag
    /// 5.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"NaTaNewRocketFistReq")]
    public class NaTaNewRocketFistReq : global::ProtoBuf.IExtensible
    {
        private int? _circle;
        private float? _x;
        private float? _y;
        /// <summary>
        /// For the string, presence is simply whether the reference is null. Unlike the value-type
        /// fields, assigning null through the public skilluid setter also makes it absent.
        /// </summary>
        private string _skilluid;
        private int? _userid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"userid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
            set { if (value == (_userid == null)) _userid = value ? this.userid : (int?)null; }
        }
        private bool ShouldSerializeuserid() { return useridSpecified; }
        private void Resetuserid() { useridSpecified = false; }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"circle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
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
            set { if (value == (_x == null)) _x = value ? this.x : (float?)null; }
        }
        private bool ShouldSerializex() { return xSpecified; }
        private void Resetx() { xSpecified = false; }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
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

        /// <summary>
        /// DataFormat.Default for a string means a length-delimited UTF-8 value. A present empty
        /// string is still written, as a zero-length entry.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"skilluid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string skilluid
        {
            // An absent skilluid reads as an empty string. Callers that need to tell "not sent"
            // from "sent empty" must check skilluidSpecified.
            get { return _skilluid ?? ""; }
            set { _skilluid = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool skilluidSpecified
        {
            get { return _skilluid != null; }
            // Setting the flag to true on an absent field stores the empty string and marks it
            // present. Setting it to false nulls the reference.
            set { if (value == (_skilluid == null)) _skilluid = value ? this.skilluid : (string)null; }
        }
        private bool ShouldSerializeskilluid() { return skilluidSpecified; }
        private void Resetskilluid() { skilluidSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Response contract with an optional status_code at tag 1 and the same presence handling as
    /// the other status responses.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"NaTaNewRocketFistRes")]
    public class NaTaNewRocketFistRes : global::ProtoBuf.IExtensible
    {
        private global::pb.STATUSCODE? _status_code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"status_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::pb.STATUSCODE status_code
        {
            // Reading status_code never changes presence. A reply without tag 1 reports E_SUCCESS
            // here while status_codeSpecified stays false.
            get { return _status_code ?? STATUSCODE.E_SUCCESS; }
            set { _status_code = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool status_codeSpecified
        {
            get { return _status_code != null; }
            set { if (value == (_status_code == null)) _status_code = value ? this.status_code : (global::pb.STATUSCODE?)null; }
        }
        private bool ShouldSerializestatus_code() { return status_codeSpecified; }
        private void Resetstatus_code() { status_codeSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Request contract laid out exactly like NaTaNewRocketFistReq, with the same five tags and
    /// encodings. The two can decode each other's bytes, but each keeps its own contract name.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"NeTaSlapReq")]
    public class NeTaSlapReq : global::ProtoBuf.IExtensible
    {
        private int? _circle;
        private float? _x;
        private float? _y;
        /// <summary>
        /// A null reference marks skilluid absent. ShouldSerializeskilluid then returns false and
        /// tag 5 is omitted.
        /// </summary>
        private string _skilluid;
        private int? _userid;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"userid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
            set { if (value == (_userid == null)) _userid = value ? this.userid : (int?)null; }
        }
        private bool ShouldSerializeuserid() { return useridSpecified; }
        private void Resetuserid() { useridSpecified = false; }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"circle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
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
            set { if (value == (_x == null)) _x = value ? this.x : (float?)null; }
        }
        private bool ShouldSerializex() { return xSpecified; }
        private void Resetx() { xSpecified = false; }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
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

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"skilluid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string skilluid
        {
            // Returns the empty string in place of null, so callers never get a null from this
            // getter.
            get { return _skilluid ?? ""; }
            set { _skilluid = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool skilluidSpecified
        {
            get { return _skilluid != null; }
            // The state changes only when the requested presence differs from the current one. A
            // present string, even an empty one, survives a redundant true.
            set { if (value == (_skilluid == null)) _skilluid = value ? this.skilluid : (string)null; }
        }
        private bool ShouldSerializeskilluid() { return skilluidSpecified; }
        private void Resetskilluid() { skilluidSpecified = false; }

        /// <summary>
        /// Holds any field whose tag is not 1 to 5, so unrecognised data is written back out when
        /// this message is re-serialized.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
