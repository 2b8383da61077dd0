/*
 * Defines protobuf-net message contracts for three request/response pairs: two requests that carry
 * a user id, a circle number, x/y floats and a skill uid; a request that carries a list of nested
 * Ad records; and three responses that each carry only a status code. Every scalar field follows
 * one pattern. A nullable backing field records whether the value is present, and the public
 * property hides that null behind a fallback value. A Specified flag and the ShouldSerialize/Reset
 * pair let serializers skip fields that were never set. Each class also keeps an extension object,
 * so unknown fields read from the wire can be stored with the message.
 */
namespace pb
{
    #region NotifyNaTaNewRocketFistReq
    /// <summary>
    /// Request message with five optional fields on tags 1 to 5. A freshly constructed instance has
    /// every field absent, so serializing it yields an empty payload.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotifyNaTaNewRocketFistReq")]
    public class NotifyNaTaNewRocketFistReq : global::ProtoBuf.IExtensible
    {
        public NotifyNaTaNewRocketFistReq() {}
        
        /// <summary>
        /// Null means the field was absent on the wire or never assigned. This is the only place
        /// presence is recorded.
        /// </summary>
        private int? _userid;
        /// <summary>
        /// TwosComplement writes a plain varint. Small positive ids take one or two bytes, but any
        /// negative value is sign-extended to 64 bits and takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"userid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int userid
        {
            // An absent id reads as 0. A caller that must tell "unset" from a real 0 has to check
            // useridSpecified instead.
            get { return _userid ?? default(int); }
            // Assigning any value, including 0, marks the field present, so it will be written
            // even though it equals the fallback.
            set { _userid = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool useridSpecified
        {
            get { return _userid != null; }
            // The body runs only when the request changes state. Example: _userid is null and the
            // flag is set to true, so value == true == (null == null) and _userid becomes
            // this.userid, which is 0. Setting true again does nothing, so an existing id is kept.
            // Setting false on a present field stores null.
            set { if (value == (_userid == null)) _userid = value ? this.userid : (int?)null; }
        }
        /// <summary>
        /// protobuf-net looks up ShouldSerializeX and ResetX by name. The first decides whether tag
        /// 1 is emitted, and the second clears presence; renaming either breaks that link.
        /// </summary>
        private bool ShouldSerializeuserid() { return useridSpecified; }
        private void Resetuserid() { useridSpecified = false; }
        
        /// <summary>
        /// Same presence pattern as userid, on tag 2, again a varint in which negative numbers cost
        /// ten bytes.
        /// </summary>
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
        /// FixedSize for a float means the 32-bit wire type, always four bytes, with no varint
        /// step.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float x
        {
            // An absent coordinate reads as 0f, which the getter cannot distinguish from a real
            // origin value.
            get { return _x ?? default(float); }
            set { _x = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool xSpecified
        {
            get { return _x != null; }
            // Example: _x is null and xSpecified is set to true, so _x becomes 0f and tag 3 is
            // then written as four zero bytes.
            set { if (value == (_x == null)) _x = value ? this.x : (float?)null; }
        }
        private bool ShouldSerializex() { return xSpecified; }
        private void Resetx() { xSpecified = false; }
        
        private float? _y;
        /// <summary>
        /// Same FixedSize float layout as x, on tag 4.
        /// </summary>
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
        
        /// <summary>
        /// For strings, null rather than a nullable wrapper marks absence.
        /// </summary>
        private string _skilluid;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"skilluid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string skilluid
        {
            // An absent uid reads as an empty string. An empty string that was explicitly assigned
            // also reads as empty, but it is still present and gets written as a zero-length
            // field.
            get { return _skilluid ?? ""; }
            // Assigning null removes the field from the next serialization.
            set { _skilluid = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool skilluidSpecified
        {
            get { return _skilluid != null; }
            // Turning the flag on while null stores this.skilluid, which is "", so an empty string
            // becomes present. Turning it off stores null.
            set { if (value == (_skilluid == null)) _skilluid = value ? this.skilluid : (string)null; }
        }
        private bool ShouldSerializeskilluid() { return skilluidSpecified; }
        private void Resetskilluid() { skilluidSpecified = false; }
        
        /// <summary>
        /// Starts null and is filled only when GetExtensionObject is asked to create it, for
        /// example while protobuf-net reads fields this class does not declare.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Implemented explicitly, so it can only be reached through an IExtensible reference. It
        /// passes the field by ref so the helper can create and store the object lazily.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    #endregion
    
    #region NotifyNaTaNewRocketFistRes
    /// <summary>
    /// Response that holds only an optional status code on tag 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotifyNaTaNewRocketFistRes")]
    public class NotifyNaTaNewRocketFistRes : global::ProtoBuf.IExtensible
    {
        public NotifyNaTaNewRocketFistRes() {}
        
        private STATUSCODE? _status_code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public STATUSCODE status_code
        {
            // A reply with no status code on the wire reads as E_SUCCESS. Only
            // status_codeSpecified shows whether the sender actually sent one.
            get { return _status_code ?? STATUSCODE.E_SUCCESS; }
            set { _status_code = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool status_codeSpecified
        {
            get { return _status_code != null; }
            // Setting the flag true on an absent code stores E_SUCCESS explicitly, so it will be
            // serialized from then on.
            set { if (value == (_status_code == null)) _status_code = value ? this.status_code : (STATUSCODE?)null; }
        }
        private bool ShouldSerializestatus_code() { return status_codeSpecified; }
        private void Resetstatus_code() { status_codeSpecified = false; }
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    #endregion
    
    #region NotifyNeTaSlapReq
    /// <summary>
    /// Has exactly the same tags, types and formats as NotifyNaTaNewRocketFistReq. The wire bytes
    /// carry no type name, so a payload of one parses without error as the other.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotifyNeTaSlapReq")]
    public class NotifyNeTaSlapReq : global::ProtoBuf.IExtensible
    {
        public NotifyNeTaSlapReq() {}
        
        /// <summary>
        /// Optional varint on tag 1. Absent reads as 0.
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
            set { if (value == (_userid == null)) _userid = value ? this.userid : (int?)null; }
        }
        private bool ShouldSerializeuserid() { return useridSpecified; }
        private void Resetuserid() { useridSpecified = false; }
        
        /// <summary>
        /// Optional varint on tag 2, with the same presence handling as userid.
        /// </summary>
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
        /// Four-byte float on tag 3. Absent reads as 0f.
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
            set { if (value == (_x == null)) _x = value ? this.x : (float?)null; }
        }
        private bool ShouldSerializex() { return xSpecified; }
        private void Resetx() { xSpecified = false; }
        
        private float? _y;
        /// <summary>
        /// Four-byte float on tag 4. Absent reads as 0f.
        /// </summary>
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
        
        /// <summary>
        /// Optional string on tag 5. Null means absent and reads back as "".
        /// </summary>
        private string _skilluid;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"skilluid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string skilluid
        {
            get { return _skilluid ?? ""; }
            set { _skilluid = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool skilluidSpecified
        {
            get { return _skilluid != null; }
            set { if (value == (_skilluid == null)) _skilluid = value ? this.skilluid : (string)null; }
        }
        private bool ShouldSerializeskilluid() { return skilluidSpecified; }
        private void Resetskilluid() { skilluidSpecified = false; }
        
        /// <summary>
        /// Holds unknown fields for this message. It is created only on demand.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    #endregion
    
    #region NotifyNeTaSlapRes
    /// <summary>
    /// Response whose only field is an optional status code on tag 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotifyNeTaSlapRes")]
    public class NotifyNeTaSlapRes : global::ProtoBuf.IExtensible
    {
        public NotifyNeTaSlapRes() {}
        
        private STATUSCODE? _status_code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public STATUSCODE status_code
        {
            // Absence falls back to E_SUCCESS, exactly as in NotifyNaTaNewRocketFistRes.
            get { return _status_code ?? STATUSCODE.E_SUCCESS; }
            set { _status_code = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool status_codeSpecified
        {
            get { return _status_code != null; }
            set { if (value == (_status_code == null)) _status_code = value ? this.status_code : (STATUSCODE?)null; }
        }
        private bool ShouldSerializestatus_code() { return status_codeSpecified; }
        private void Resetstatus_code() { status_codeSpecified = false; }
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    #endregion
    
    #region NotifyNewAdReq
    /// <summary>
    /// Request that carries zero or more Ad records as repeated tag 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotifyNewAdReq")]
    public class NotifyNewAdReq : global::ProtoBuf.IExtensible
    {
        public NotifyNewAdReq() {}
        
        /// <summary>
        /// Readonly and created with the instance, so the list is never null. An empty list emits
        /// nothing for tag 1.
        /// </summary>
        private readonly global::System.Collections.Generic.List<NotifyNewAdReq.Ad> _ad = new global::System.Collections.Generic.List<NotifyNewAdReq.Ad>();
        /// <summary>
        /// There is no IsRequired flag here because repeated fields have no presence flag. Each Ad
        /// is written as its own length-prefixed entry under tag 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"ad", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<NotifyNewAdReq.Ad> ad
        {
            // There is no setter, so protobuf-net fills this same list by adding items.
            // Deserializing into an existing instance appends to whatever it already holds. To
            // replace the contents, callers use Clear and Add.
            get { return _ad; }
        }
    
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            
            
        #region Nested Type: Ad
        /// <summary>
        /// One ad entry. Its seven optional fields use tags 11 to 17, so a peer's schema must use
        /// those exact numbers and not 1 to 7.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Ad")]
        public class Ad : global::ProtoBuf.IExtensible
        {
            public Ad() {}
            
            /// <summary>
            /// Null marks the platform as absent.
            /// </summary>
            private PLATFORM? _platform;
            [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"platform", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public PLATFORM platform
            {
                // An absent platform reads as PLATFORM.IOS, so a missing field and an explicit IOS
                // look the same unless platformSpecified is checked.
                get { return _platform ?? PLATFORM.IOS; }
                set { _platform = value; }
            }
            [global::System.Xml.Serialization.XmlIgnore]
            [global::System.ComponentModel.Browsable(false)]
            public bool platformSpecified
            {
                get { return _platform != null; }
                // Turning the flag on while absent stores IOS explicitly.
                set { if (value == (_platform == null)) _platform = value ? this.platform : (PLATFORM?)null; }
            }
            private bool ShouldSerializeplatform() { return platformSpecified; }
            private void Resetplatform() { platformSpecified = false; }
            
            private int? _channelid;
            /// <summary>
            /// Optional varint on tag 12. Absent reads as 0.
            /// </summary>
            [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"channelid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int channelid
            {
                get { return _channelid ?? default(int); }
                set { _channelid = value; }
            }
            [global::System.Xml.Serialization.XmlIgnore]
            [global::System.ComponentModel.Browsable(false)]
            public bool channelidSpecified
            {
                get { return _channelid != null; }
                set { if (value == (_channelid == null)) _channelid = value ? this.channelid : (int?)null; }
            }
            private bool ShouldSerializechannelid() { return channelidSpecified; }
            private void Resetchannelid() { channelidSpecified = false; }
            
            private REWARD_TYPE? _reward_type;
            /// <summary>
            /// Enums use the same varint encoding as ints, so an enum value with a negative number
            /// would take ten bytes.
            /// </summary>
            [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"reward_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public REWARD_TYPE reward_type
            {
                // An absent reward type reads as REWARD_TYPE.GOLD.
                get { return _reward_type ?? REWARD_TYPE.GOLD; }
                set { _reward_type = value; }
            }
            [global::System.Xml.Serialization.XmlIgnore]
            [global::System.ComponentModel.Browsable(false)]
            public bool reward_typeSpecified
            {
                get { return _reward_type != null; }
                // Turning the flag on while absent stores GOLD explicitly, so it becomes present.
                set { if (value == (_reward_type == null)) _reward_type = value ? this.reward_type : (REWARD_TYPE?)null; }
            }
            private bool ShouldSerializereward_type() { return reward_typeSpecified; }
            private void Resetreward_type() { reward_typeSpecified = false; }
            
            private int? _reward_num;
            /// <summary>
            /// Optional varint on tag 14. Absent reads as 0, and assigning 0 still marks it
            /// present.
            /// </summary>
            [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"reward_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int reward_num
            {
                get { return _reward_num ?? default(int); }
                set { _reward_num = value; }
            }
            [global::System.Xml.Serialization.XmlIgnore]
            [global::System.ComponentModel.Browsable(false)]
            public bool reward_numSpecified
            {
                get { return _reward_num != null; }
                set { if (value == (_reward_num == null)) _reward_num = value ? this.reward_num : (int?)null; }
            }
            private bool ShouldSerializereward_num() { return reward_numSpecified; }
            private void Resetreward_num() { reward_numSpecified = false; }
            
            private int? _role_id;
            /// <summary>
            /// Optional varint on tag 15, with the usual fallback of 0.
            /// </summary>
            [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int role_id
            {
                get { return _role_id ?? default(int); }
                set { _role_id = value; }
            }
            [global::System.Xml.Serialization.XmlIgnore]
            [global::System.ComponentModel.Browsable(false)]
            public bool role_idSpecified
            {
                get { return _role_id != null; }
                set { if (value == (_role_id == null)) _role_id = value ? this.role_id : (int?)null; }
            }
            private bool ShouldSerializerole_id() { return role_idSpecified; }
            private void Resetrole_id() { role_idSpecified = false; }
            
            private int? _role_level;
            /// <summary>
            /// Optional varint on tag 16, with the usual fallback of 0.
            /// </summary>
            [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"role_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int role_level
            {
                get { return _role_level ?? default(int); }
                set { _role_level = value; }
            }
            [global::System.Xml.Serialization.XmlIgnore]
            [global::System.ComponentModel.Browsable(false)]
            public bool role_levelSpecified
            {
                get { return _role_level != null; }
                set { if (value == (_role_level == null)) _role_level = value ? this.role_level : (int?)null; }
            }
            private bool ShouldSerializerole_level() { return role_levelSpecified; }
            private void Resetrole_level() { role_levelSpecified = false; }
            
            private int? _role_try_count;
            /// <summary>
            /// Optional varint on tag 17. Absent reads as 0.
            /// </summary>
            [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"role_try_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int role_try_count
            {
                get { return _role_try_count ?? default(int); }
                set { _role_try_count = value; }
            }
            [global::System.Xml.Serialization.XmlIgnore]
            [global::System.ComponentModel.Browsable(false)]
            public bool role_try_countSpecified
            {
                get { return _role_try_count != null; }
                // Example: the field is absent and the flag is set to true, so _role_try_count
                // becomes 0 and tag 17 is then written with value 0.
                set { if (value == (_role_try_count == null)) _role_try_count = value ? this.role_try_count : (int?)null; }
            }
            private bool ShouldSerializerole_try_count() { return role_try_countSpecified; }
            private void Resetrole_try_count() { role_try_countSpecified = false; }
            
            /// <summary>
            /// Each Ad keeps its own extension object, separate from the one on the enclosing
            /// request.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        #endregion
    }
    #endregion
    
    #region NotifyNewAdRes
    /// <summary>
    /// Response to the ad notification that carries only an optional status code.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotifyNewAdRes")]
    public class NotifyNewAdRes : global::ProtoBuf.IExtensible
    {
        public NotifyNewAdRes() {}
        
        private STATUSCODE? _status_code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public STATUSCODE status_code
        {
            // A missing status code reads as E_SUCCESS, the same fallback the other two responses
            // use.
            get { return _status_code ?? STATUSCODE.E_SUCCESS; }
            set { _status_code = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool status_codeSpecified
        {
            get { return _status_code != null; }
            // Setting the flag false drops the stored code, and the getter then falls back to
            // E_SUCCESS.
            set { if (value == (_status_code == null)) _status_code = value ? this.status_code : (STATUSCODE?)null; }
        }
        private bool ShouldSerializestatus_code() { return status_codeSpecified; }
        private void Resetstatus_code() { status_codeSpecified = false; }
        
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit IExtensible member that lazily creates or returns this message's unknown-field
        /// store.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    #endregion
}
