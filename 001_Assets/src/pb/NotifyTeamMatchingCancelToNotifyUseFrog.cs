/*
 * Defines protobuf-net message contracts: four request types that each carry a user id, a circle
 * value and an x/y float pair (the dice request adds a num field), and five response types that
 * carry only a status code. Every field sits in a nullable backing field so a message can tell an
 * unset field from one set to its default. The public property reads the default when the field is
 * unset, the Specified flag exposes presence, and the private ShouldSerialize and Reset methods
 * let the serializer skip or clear unset fields. Each instance keeps wire data its contract does
 * not declare in its own extension store, and no call order is required beyond setting fields
 * before serializing.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

using ProtoBuf;

namespace pb
{
    /// <summary>
    /// 팀매칭취소응답
    /// </summary>
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"NotifyTeamMatchingCancelRes")]
    public class NotifyTeamMatchingCancelRes : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// 상태코드
        /// </summary>
        private global::System.Nullable<STATUSCODE> _status_code;
        /// <summary>
        /// Tag 1 is this field's identity on the wire, and renumbering it breaks compatibility with
        /// peers using the same contract. TwosComplement writes the enum's integer value as a plain
        /// varint, so a negative value would take ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"status_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public STATUSCODE status_code
        {
            // An unset status reads as E_SUCCESS, so a response that arrived without this field
            // looks successful. Check status_codeSpecified to tell that case apart from an
            // explicit E_SUCCESS.
            get { return _status_code ?? STATUSCODE.E_SUCCESS; }
            set { _status_code = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool status_codeSpecified
        {
            // Presence is just whether the backing field holds a value. Assigning status_code
            // makes this true, even when the value assigned is E_SUCCESS.
            get { return _status_code != null; }
            // The setter acts only when the requested state differs from the current one. Setting
            // true on an unset field stores the getter's result, E_SUCCESS, and makes the field
            // present. Setting false on a set field clears it to null. Setting true on a set field
            // keeps its value, and setting false on an unset field does nothing.
            set
            { if (value == (_status_code == null)) _status_code = value ? this.status_code : (global::System.Nullable<STATUSCODE>)null; }
        }
        /// <summary>
        /// protobuf-net finds this private method by name and writes the field only when it returns
        /// true. An unset status is therefore left off the wire rather than sent as E_SUCCESS.
        /// </summary>
        private bool ShouldSerializestatus_code() { return this.status_codeSpecified; }
        /// <summary>
        /// Clears presence through the Specified setter, so the field returns to unset rather than
        /// holding an explicit default.
        /// </summary>
        private void Resetstatus_code() { this.status_codeSpecified = false; }

        /// <summary>
        /// Holds wire fields that this contract does not declare, so data from a peer with a larger
        /// contract survives a read and re-write. It stays null until first needed.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit interface member. The library helper creates the extension store only when
        /// createIfMissing is true; otherwise it returns the current store, which may be null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// 구름이용신청
    /// </summary>
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"NotifyUseCloudReq")]
    public class NotifyUseCloudReq : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// userid
        /// </summary>
        private global::System.Nullable<int> _userid;
        /// <summary>
        /// TwosComplement encodes userid as a plain varint, unlike ZigZag. For example, 5 takes one
        /// byte, while -1 takes ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"userid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int userid
        {
            // An unset userid reads as 0, the same as one explicitly set to 0; only
            // useridSpecified tells them apart.
            get { return _userid ?? default(int); }
            set { _userid = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool useridSpecified
        {
            get { return _userid != null; }
            // Example: on a fresh message, useridSpecified = true stores 0 and marks it present,
            // so 0 is then written. Setting useridSpecified = false afterwards removes it again.
            set
            { if (value == (_userid == null)) _userid = value ? this.userid : (global::System.Nullable<int>)null; }
        }
        /// <summary>
        /// The serializer consults this method and skips userid while it is unset.
        /// </summary>
        private bool ShouldSerializeuserid() { return this.useridSpecified; }
        private void Resetuserid() { this.useridSpecified = false; }

        /// <summary>
        /// 서클
        /// </summary>
        private global::System.Nullable<int> _circle;
        /// <summary>
        /// circle uses tag 2 with the same varint encoding as userid. The tag, not the member's
        /// position in the class, fixes the field's place in the contract.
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
            set
            { if (value == (_circle == null)) _circle = value ? this.circle : (global::System.Nullable<int>)null; }
        }
        private bool ShouldSerializecircle() { return this.circleSpecified; }
        private void Resetcircle() { this.circleSpecified = false; }

        /// <summary>
        /// x좌표
        /// </summary>
        private global::System.Nullable<float> _x;
        /// <summary>
        /// FixedSize writes x as a 4-byte IEEE float. With its one-byte key, every present
        /// coordinate costs five bytes whatever its value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float x
        {
            // An unset x reads as 0f, so a coordinate of 0 that was really sent can be told apart
            // only through xSpecified.
            get { return _x ?? default(float); }
            set { _x = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool xSpecified
        {
            get { return _x != null; }
            set
            { if (value == (_x == null)) _x = value ? this.x : (global::System.Nullable<float>)null; }
        }
        private bool ShouldSerializex() { return this.xSpecified; }
        private void Resetx() { this.xSpecified = false; }

        /// <summary>
        /// y좌표
        /// </summary>
        private global::System.Nullable<float> _y;
        /// <summary>
        /// y uses tag 4 and the same fixed 4-byte encoding as x. The two are tracked independently,
        /// so a message may carry one coordinate without the other.
        /// </summary>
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
            // Setting ySpecified to true on an unset y stores 0f and marks it present.
            set
            { if (value == (_y == null)) _y = value ? this.y : (global::System.Nullable<float>)null; }
        }
        private bool ShouldSerializey() { return this.ySpecified; }
        private void Resety() { this.ySpecified = false; }

        /// <summary>
        /// Each message instance owns its own extension store; nothing is shared between instances.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// 구름이용응답
    /// </summary>
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"NotifyUseCloudRes")]
    public class NotifyUseCloudRes : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// 상태코드
        /// </summary>
        private global::System.Nullable<STATUSCODE> _status_code;
        /// <summary>
        /// This is the same tag 1 status field as in the other responses, so all five responses
        /// share one wire layout.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"status_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public STATUSCODE status_code
        {
            // Reads E_SUCCESS when the field was absent, matching the other response types.
            get { return _status_code ?? STATUSCODE.E_SUCCESS; }
            set { _status_code = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool status_codeSpecified
        {
            get { return _status_code != null; }
            set
            { if (value == (_status_code == null)) _status_code = value ? this.status_code : (global::System.Nullable<STATUSCODE>)null; }
        }
        /// <summary>
        /// If status_code is left unset, the response is written with no fields at all, and the
        /// receiver still reads it as E_SUCCESS.
        /// </summary>
        private bool ShouldSerializestatus_code() { return this.status_codeSpecified; }
        private void Resetstatus_code() { this.status_codeSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// 말풍선이용신청
    /// </summary>
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"NotifyUseDialogBoxReq")]
    public class NotifyUseDialogBoxReq : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// userid
        /// </summary>
        private global::System.Nullable<int> _userid;
        /// <summary>
        /// This type has the same field layout as NotifyUseCloudReq: userid 1, circle 2, x 3, y 4.
        /// Identical values therefore produce identical bytes, and since the encoding carries no
        /// type name, the reader must know which type to expect.
        /// </summary>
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
            set
            { if (value == (_userid == null)) _userid = value ? this.userid : (global::System.Nullable<int>)null; }
        }
        private bool ShouldSerializeuserid() { return this.useridSpecified; }
        private void Resetuserid() { this.useridSpecified = false; }

        /// <summary>
        /// 서클
        /// </summary>
        private global::System.Nullable<int> _circle;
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
            // Assigning circle directly already marks it present. The Specified setter is needed
            // only to clear the field or to force a present 0.
            set
            { if (value == (_circle == null)) _circle = value ? this.circle : (global::System.Nullable<int>)null; }
        }
        private bool ShouldSerializecircle() { return this.circleSpecified; }
        private void Resetcircle() { this.circleSpecified = false; }

        /// <summary>
        /// x좌표
        /// </summary>
        private global::System.Nullable<float> _x;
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
            // Setting true keeps an existing x unchanged and only fills in 0f when x was unset.
            set
            { if (value == (_x == null)) _x = value ? this.x : (global::System.Nullable<float>)null; }
        }
        private bool ShouldSerializex() { return this.xSpecified; }
        private void Resetx() { this.xSpecified = false; }

        /// <summary>
        /// y좌표
        /// </summary>
        private global::System.Nullable<float> _y;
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
            set
            { if (value == (_y == null)) _y = value ? this.y : (global::System.Nullable<float>)null; }
        }
        private bool ShouldSerializey() { return this.ySpecified; }
        private void Resety() { this.ySpecified = false; }

        /// <summary>
        /// As in the other types, this store is created lazily through GetExtensionObject and
        /// belongs to this instance alone.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// 말풍선이용응답
    /// </summary>
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"NotifyUseDialogBoxRes")]
    public class NotifyUseDialogBoxRes : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// 상태코드
        /// </summary>
        private global::System.Nullable<STATUSCODE> _status_code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"status_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public STATUSCODE status_code
        {
            // A zero-length payload decodes to this type with status_code unset, which this getter
            // reports as E_SUCCESS.
            get { return _status_code ?? STATUSCODE.E_SUCCESS; }
            set { _status_code = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool status_codeSpecified
        {
            get { return _status_code != null; }
            set
            { if (value == (_status_code == null)) _status_code = value ? this.status_code : (global::System.Nullable<STATUSCODE>)null; }
        }
        /// <summary>
        /// Applies the same skip-when-unset rule as the other status fields.
        /// </summary>
        private bool ShouldSerializestatus_code() { return this.status_codeSpecified; }
        private void Resetstatus_code() { this.status_codeSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// 주사위이용요청
    /// </summary>
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"NotifyUseDiceReq")]
    public class NotifyUseDiceReq : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// userid
        /// </summary>
        private global::System.Nullable<int> _userid;
        /// <summary>
        /// userid keeps tag 1 here as in every request type, so code reading user ids sees the same
        /// field number across all four.
        /// </summary>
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
            set
            { if (value == (_userid == null)) _userid = value ? this.userid : (global::System.Nullable<int>)null; }
        }
        private bool ShouldSerializeuserid() { return this.useridSpecified; }
        private void Resetuserid() { this.useridSpecified = false; }

        /// <summary>
        /// 서클
        /// </summary>
        private global::System.Nullable<int> _circle;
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
            // Clearing circle does not affect userid, x, y or num, because each field has its own
            // nullable backing.
            set
            { if (value == (_circle == null)) _circle = value ? this.circle : (global::System.Nullable<int>)null; }
        }
        private bool ShouldSerializecircle() { return this.circleSpecified; }
        private void Resetcircle() { this.circleSpecified = false; }

        /// <summary>
        /// x좌표
        /// </summary>
        private global::System.Nullable<float> _x;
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
            // Setting false discards x; a later true restores 0f, not the earlier coordinate.
            set
            { if (value == (_x == null)) _x = value ? this.x : (global::System.Nullable<float>)null; }
        }
        private bool ShouldSerializex() { return this.xSpecified; }
        private void Resetx() { this.xSpecified = false; }

        /// <summary>
        /// y좌표
        /// </summary>
        private global::System.Nullable<float> _y;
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
            set
            { if (value == (_y == null)) _y = value ? this.y : (global::System.Nullable<float>)null; }
        }
        private bool ShouldSerializey() { return this.ySpecified; }
        private void Resety() { this.ySpecified = false; }

        /// <summary>
        /// 던진숫자
        /// </summary>
        private global::System.Nullable<int> _num;
        /// <summary>
        /// num is the only field beyond the shared request layout, at tag 5. A reader whose
        /// contract lacks tag 5 skips it or keeps it as extension data rather than failing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int num
        {
            // An unset num reads as 0. While numSpecified is false the field is not written, so
            // the receiver also sees 0 unless it checks presence.
            get { return _num ?? default(int); }
            set { _num = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool numSpecified
        {
            get { return _num != null; }
            // Example: num = 6 makes the field present, and numSpecified = false then clears it.
            // Setting numSpecified = true afterwards stores 0, not 6, because the earlier value
            // was discarded.
            set
            { if (value == (_num == null)) _num = value ? this.num : (global::System.Nullable<int>)null; }
        }
        private bool ShouldSerializenum() { return this.numSpecified; }
        /// <summary>
        /// Reset leaves the other four fields untouched, since presence is tracked per field.
        /// </summary>
        private void Resetnum() { this.numSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// 주사위이용응답
    /// </summary>
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"NotifyUseDiceRes")]
    public class NotifyUseDiceRes : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// 상태코드
        /// </summary>
        private global::System.Nullable<STATUSCODE> _status_code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"status_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public STATUSCODE status_code
        {
            // An absent status again reads as E_SUCCESS, the same default as the other responses.
            get { return _status_code ?? STATUSCODE.E_SUCCESS; }
            set { _status_code = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool status_codeSpecified
        {
            get { return _status_code != null; }
            // Setting true on an unset status pins E_SUCCESS as an explicit value, so it is
            // written on the wire instead of being implied.
            set
            { if (value == (_status_code == null)) _status_code = value ? this.status_code : (global::System.Nullable<STATUSCODE>)null; }
        }
        private bool ShouldSerializestatus_code() { return this.status_codeSpecified; }
        private void Resetstatus_code() { this.status_codeSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// 개구리이용요청
    /// </summary>
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"NotifyUseFrogReq")]
    public class NotifyUseFrogReq : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// userid
        /// </summary>
        private global::System.Nullable<int> _userid;
        /// <summary>
        /// The field layout repeats the cloud and dialog box requests exactly, so the same values
        /// encode to the same bytes.
        /// </summary>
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
            set
            { if (value == (_userid == null)) _userid = value ? this.userid : (global::System.Nullable<int>)null; }
        }
        private bool ShouldSerializeuserid() { return this.useridSpecified; }
        private void Resetuserid() { this.useridSpecified = false; }

        /// <summary>
        /// 서클
        /// </summary>
        private global::System.Nullable<int> _circle;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"circle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int circle
        {
            // Reads 0 when circle was never set or was cleared through circleSpecified.
            get { return _circle ?? default(int); }
            set { _circle = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool circleSpecified
        {
            get { return _circle != null; }
            set
            { if (value == (_circle == null)) _circle = value ? this.circle : (global::System.Nullable<int>)null; }
        }
        private bool ShouldSerializecircle() { return this.circleSpecified; }
        private void Resetcircle() { this.circleSpecified = false; }

        /// <summary>
        /// x좌표
        /// </summary>
        private global::System.Nullable<float> _x;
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
            // Setting false on an unset x does nothing, because the requested state already
            // matches.
            set
            { if (value == (_x == null)) _x = value ? this.x : (global::System.Nullable<float>)null; }
        }
        private bool ShouldSerializex() { return this.xSpecified; }
        private void Resetx() { this.xSpecified = false; }

        /// <summary>
        /// y좌표
        /// </summary>
        private global::System.Nullable<float> _y;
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
            set
            { if (value == (_y == null)) _y = value ? this.y : (global::System.Nullable<float>)null; }
        }
        /// <summary>
        /// Makes the serializer omit y when it is unset, so a request with only x present stays
        /// shorter by five bytes.
        /// </summary>
        private bool ShouldSerializey() { return this.ySpecified; }
        private void Resety() { this.ySpecified = false; }

        /// <summary>
        /// Unknown tags read into this message are kept here and written back out with it.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// 개구리이용응답
    /// </summary>
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"NotifyUseFrogRes")]
    public class NotifyUseFrogRes : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// 상태코드
        /// </summary>
        private global::System.Nullable<STATUSCODE> _status_code;
        /// <summary>
        /// Tag 1 with varint encoding, matching every other response in this set.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"status_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public STATUSCODE status_code
        {
            // A missing status reads as E_SUCCESS, so a handler cannot treat the getter alone as
            // proof that the peer reported success.
            get { return _status_code ?? STATUSCODE.E_SUCCESS; }
            set { _status_code = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool status_codeSpecified
        {
            get { return _status_code != null; }
            // Example: after status_code is assigned a failure code, setting true changes nothing.
            // Setting false then drops it, and the getter reads E_SUCCESS again.
            set
            { if (value == (_status_code == null)) _status_code = value ? this.status_code : (global::System.Nullable<STATUSCODE>)null; }
        }
        private bool ShouldSerializestatus_code() { return this.status_codeSpecified; }
        private void Resetstatus_code() { this.status_codeSpecified = false; }

        /// <summary>
        /// The extension store stays null unless a read meets undeclared fields or a caller asks
        /// for it with createIfMissing true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
