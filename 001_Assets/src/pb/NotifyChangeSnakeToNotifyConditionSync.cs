#pragma warning disable CS1591, CS0612, CS3021
namespace pb
{
    /// <summary>
    /// The contract Name is the message name on the wire, so renaming the C# class alone does not
    /// change the encoding, but changing Name or a ProtoMember tag number does.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotifyChangeSnakeReq")]
    public class NotifyChangeSnakeReq : global::ProtoBuf.IExtensible
    {
        public NotifyChangeSnakeReq() {}
        
        /// <summary>
        /// Null here means the field is absent; it stays null until the setter or the Specified
        /// flag assigns it, including after deserializing a message that omits tag 1.
        /// </summary>
        private int? _userid = default(int?);
        /// <summary>
        /// TwosComplement writes the int as a plain varint, so a negative userid takes ten bytes on
        /// the wire rather than being zigzag-encoded.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"userid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int userid
        {
            // An absent userid reads as 0, so a caller that must tell "not sent" from an explicit
            // 0 has to check useridSpecified instead.
            get { return _userid ?? default(int); }
            set { _userid = value; }
        }
        /// <summary>
        /// XmlIgnore keeps this flag out of XmlSerializer output, and Browsable(false) hides it
        /// from property grids; only the value property is meant to show there.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool useridSpecified
        {
          get { return _userid != null; }
          // The assignment runs only when the flag would actually flip. Setting true on a null
          // field stores this.userid, which the getter returns as 0, so the field becomes an
          // explicit 0. Setting false on a set field clears it back to null. Setting true on a
          // field that is already set leaves its value as it is.
          set { if (value == (_userid == null)) _userid = value ? this.userid : (int?)null; }
        }
        /// <summary>
        /// These private methods follow the ShouldSerialize/Reset naming pattern that is looked up
        /// by name, not by interface. Here, only a set field is written, and a reset clears it to
        /// null.
        /// </summary>
        private bool ShouldSerializeuserid() { return useridSpecified; }
        private void Resetuserid() { useridSpecified = false; }
        
        private int? _circle = default(int?);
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
        
        private float? _x = default(float?);
        /// <summary>
        /// FixedSize writes the float as a 32-bit fixed-width value, which is the normal protobuf
        /// encoding for float fields; x and y always take four bytes each when present.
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
        
        private float? _y = default(float?);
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
        
        private string _skilluid = default(string);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"skilluid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string skilluid
        {
            // A null skilluid reads as "", yet an explicitly assigned "" counts as specified and
            // is written, so the flag and the getter can disagree about emptiness.
            get { return _skilluid ?? ""; }
            set { _skilluid = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool skilluidSpecified
        {
          get { return _skilluid != null; }
          // Turning the flag on while the field is null stores "" (from the getter), which makes
          // an empty string present on the wire; turning it off sets the field back to null.
          set { if (value == (_skilluid == null)) _skilluid = value ? this.skilluid : (string)null; }
        }
        private bool ShouldSerializeskilluid() { return skilluidSpecified; }
        private void Resetskilluid() { skilluidSpecified = false; }
        
        /// <summary>
        /// Holds fields read from the wire that this class does not declare, so they can be carried
        /// along when the message is written again. GetExtensionObject creates the slot only when
        /// createIfMissing is true, and otherwise it may return null.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// This response declares no fields of its own, so an instance serializes to an empty message
    /// apart from any extension data it holds.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotifyChangeSnakeRes")]
    public class NotifyChangeSnakeRes : global::ProtoBuf.IExtensible
    {
        public NotifyChangeSnakeRes() {}
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// All three fields are optional ints written as varints; each reads as 0 when absent, so use
    /// the Specified flags to detect a missing roleid or role_level.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotifyChooseRoleReq")]
    public class NotifyChooseRoleReq : global::ProtoBuf.IExtensible
    {
        public NotifyChooseRoleReq() {}
        
        private int? _userid = default(int?);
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
        
        private int? _roleid = default(int?);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"roleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int roleid
        {
            get { return _roleid ?? default(int); }
            set { _roleid = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool roleidSpecified
        {
          get { return _roleid != null; }
          set { if (value == (_roleid == null)) _roleid = value ? this.roleid : (int?)null; }
        }
        private bool ShouldSerializeroleid() { return roleidSpecified; }
        private void Resetroleid() { roleidSpecified = false; }
        
        /// <summary>
        /// The wire name keeps the underscore form role_level, and the generated
        /// Specified/ShouldSerialize/Reset names are built by appending to it.
        /// </summary>
        private int? _role_level = default(int?);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"role_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotifyChooseRoleRes")]
    public class NotifyChooseRoleRes : global::ProtoBuf.IExtensible
    {
        public NotifyChooseRoleRes() {}
        
        /// <summary>
        /// The nullable enum lets a response with no status code be told apart from one that
        /// carries E_SUCCESS explicitly.
        /// </summary>
        private pb.STATUSCODE? _status_code = default(pb.STATUSCODE?);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public pb.STATUSCODE status_code
        {
            // An absent status reads as E_SUCCESS, so a response whose field 1 was never sent
            // looks successful unless status_codeSpecified is checked.
            get { return _status_code ?? pb.STATUSCODE.E_SUCCESS; }
            set { _status_code = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool status_codeSpecified
        {
          get { return _status_code != null; }
          // Setting the flag true on a null field stores E_SUCCESS, because the getter supplies
          // it; setting it false clears the field, after which nothing is written for tag 1.
          set { if (value == (_status_code == null)) _status_code = value ? this.status_code : (pb.STATUSCODE?)null; }
        }
        private bool ShouldSerializestatus_code() { return status_codeSpecified; }
        private void Resetstatus_code() { status_codeSpecified = false; }
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Tags 1–4 here match NotifyChangeSnakeReq in name and wire type; only tag 5 differs, carrying
    /// an int condition_id where that message carries a string skilluid.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotifyConditionSyncReq")]
    public class NotifyConditionSyncReq : global::ProtoBuf.IExtensible
    {
        public NotifyConditionSyncReq() {}
        
        private int? _userid = default(int?);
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
        
        private int? _circle = default(int?);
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
        
        private float? _x = default(float?);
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
        
        private float? _y = default(float?);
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
        /// Like the other ints, condition_id is null until assigned, and it reads as 0 when unset.
        /// </summary>
        private int? _condition_id = default(int?);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"condition_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int condition_id
        {
            get { return _condition_id ?? default(int); }
            set { _condition_id = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool condition_idSpecified
        {
          get { return _condition_id != null; }
          // The setter follows the same flip-only rule: true on null stores 0, false on a set
          // value stores null, and any other call leaves the field unchanged.
          set { if (value == (_condition_id == null)) _condition_id = value ? this.condition_id : (int?)null; }
        }
        private bool ShouldSerializecondition_id() { return condition_idSpecified; }
        private void Resetcondition_id() { condition_idSpecified = false; }
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// This response also has no declared fields, so the extension slot below is its only state.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotifyConditionSyncRes")]
    public class NotifyConditionSyncRes : global::ProtoBuf.IExtensible
    {
        public NotifyConditionSyncRes() {}
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}

#pragma warning restore CS1591, CS0612, CS3021
