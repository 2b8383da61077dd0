/*
 * Declares protobuf-net message contracts for skill display, room entry, team entry and room exit.
 * Each request type carries a user id plus its own payload, and each response type carries only a
 * status code. Every field uses the same scheme: a nullable backing field records whether a value
 * was set, and the public property returns a fallback when it was not. A Specified property with
 * ShouldSerialize and Reset hooks lets protobuf-net write only the fields that were set, and clear
 * them on reset. The types share no state; each instance keeps its own presence flags and an
 * extension store for fields the contract does not declare.
 */
using System;

namespace pb
{
	/// <summary>
	/// The contract name matches the class name. On the wire protobuf-net uses the tag numbers on
	/// members, not these names, so renaming a property keeps the format but changing a tag number
	/// does not.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotifyDisplaySkillReq")]
  public class NotifyDisplaySkillReq : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// A fresh instance has every field unset, so an instance built here and serialized unchanged
    /// writes no fields.
    /// </summary>
    public NotifyDisplaySkillReq() {}
    
    /// <summary>
    /// Null means the field was absent or never assigned, so an assigned 0 stays distinct from an
    /// absent value and is still written.
    /// </summary>
    private int? _userid;
    /// <summary>
    /// TwosComplement writes a plain varint: small non-negative ids take one or two bytes, while
    /// any negative value takes ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"userid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int userid
    {
      // Returns 0 when unset, so a caller that must tell an unset id from id 0 has to check
      // useridSpecified.
      get { return _userid ?? default(int); }
      set { _userid = value; }
    }
    /// <summary>
    /// XmlIgnore and Browsable(false) keep this presence flag out of XML output and out of property
    /// grids.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool useridSpecified
    {
      get { return _userid != null; }
      // Changes the field only when the requested state differs from the current one. For example,
      // true on an unset field stores the getter's fallback of 0, and false on a set field clears
      // it to null. Asking for the state the field already has does nothing, so an existing value
      // is never overwritten.
      set { if (value == (_userid== null)) _userid = value ? this.userid : (int?)null; }
    }
    /// <summary>
    /// protobuf-net finds ShouldSerialize and Reset methods by naming convention; a false result
    /// here leaves tag 1 out of the output.
    /// </summary>
    private bool ShouldSerializeuserid() { return useridSpecified; }
    /// <summary>
    /// Goes through the Specified setter, so a reset sets the backing field to null rather than to
    /// 0.
    /// </summary>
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
      set { if (value == (_circle== null)) _circle = value ? this.circle : (int?)null; }
    }
    private bool ShouldSerializecircle() { return circleSpecified; }
    private void Resetcircle() { circleSpecified = false; }
    
    private float? _x;
    /// <summary>
    /// FixedSize stores the float as four little-endian bytes, whatever its value. An unset x reads
    /// 0f, which looks the same as a real 0 unless xSpecified is checked.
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
      set { if (value == (_x== null)) _x = value ? this.x : (float?)null; }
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
      set { if (value == (_y== null)) _y = value ? this.y : (float?)null; }
    }
    private bool ShouldSerializey() { return ySpecified; }
    private void Resety() { ySpecified = false; }
    
    /// <summary>
    /// Lazily created store for fields read from the wire whose tags this contract does not
    /// declare. It stays null until the library asks for it with createIfMissing set to true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Implemented explicitly, so the store is reached only through the IExtensible interface. When
    /// createIfMissing is false and nothing was stored, the result can be null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
	/// <summary>
	/// Response contract whose only member is the status code.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotifyDisplaySkillRes")]
  public class NotifyDisplaySkillRes : global::ProtoBuf.IExtensible
  {
    public NotifyDisplaySkillRes() {}
    
    /// <summary>
    /// Null marks a response that carried no status field, which the getter below hides from
    /// callers.
    /// </summary>
    private STATUSCODE? _status_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public STATUSCODE status_code
    {
      // An absent status reads as E_SUCCESS, so a response with no status field looks successful.
      // Only status_codeSpecified tells the two cases apart.
      get { return _status_code ?? STATUSCODE.E_SUCCESS; }
      set { _status_code = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool status_codeSpecified
    {
      get { return _status_code != null; }
      // Setting true on an unset status stores E_SUCCESS, which is the getter's fallback.
      set { if (value == (_status_code== null)) _status_code = value ? this.status_code : (STATUSCODE?)null; }
    }
    private bool ShouldSerializestatus_code() { return status_codeSpecified; }
    private void Resetstatus_code() { status_codeSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
	/// <summary>
	/// Has the same tags 1 to 4 as NotifyDisplaySkillReq, with the same types, plus dog_type at tag
	/// 5. Its bytes therefore parse as that type, with tag 5 left as an undeclared field.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotifyDisplayWuKongSkillReq")]
  public class NotifyDisplayWuKongSkillReq : global::ProtoBuf.IExtensible
  {
    public NotifyDisplayWuKongSkillReq() {}
    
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
      set { if (value == (_userid== null)) _userid = value ? this.userid : (int?)null; }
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
      set { if (value == (_circle== null)) _circle = value ? this.circle : (int?)null; }
    }
    private bool ShouldSerializecircle() { return circleSpecified; }
    private void Resetcircle() { circleSpecified = false; }
    
    private float? _x;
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
      set { if (value == (_x== null)) _x = value ? this.x : (float?)null; }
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
      set { if (value == (_y== null)) _y = value ? this.y : (float?)null; }
    }
    private bool ShouldSerializey() { return ySpecified; }
    private void Resety() { ySpecified = false; }
    
    private int? _dog_type;
    /// <summary>
    /// An unset dog_type reads 0, so a real type value of 0 can be told from an absent one only
    /// through dog_typeSpecified.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"dog_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int dog_type
    {
      get { return _dog_type ?? default(int); }
      set { _dog_type = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool dog_typeSpecified
    {
      get { return _dog_type != null; }
      // Same rule as the other Specified setters: true on an unset dog_type stores 0, and false
      // clears it to null.
      set { if (value == (_dog_type== null)) _dog_type = value ? this.dog_type : (int?)null; }
    }
    private bool ShouldSerializedog_type() { return dog_typeSpecified; }
    private void Resetdog_type() { dog_typeSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
	/// <summary>
	/// Same layout as NotifyDisplaySkillRes: one status code at tag 1 that reads as E_SUCCESS when
	/// absent.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotifyDisplayWuKongSkillRes")]
  public class NotifyDisplayWuKongSkillRes : global::ProtoBuf.IExtensible
  {
    public NotifyDisplayWuKongSkillRes() {}
    
    private STATUSCODE? _status_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public STATUSCODE status_code
    {
      get { return _status_code ?? STATUSCODE.E_SUCCESS; }
      set { _status_code = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool status_codeSpecified
    {
      get { return _status_code != null; }
      set { if (value == (_status_code== null)) _status_code = value ? this.status_code : (STATUSCODE?)null; }
    }
    private bool ShouldSerializestatus_code() { return status_codeSpecified; }
    private void Resetstatus_code() { status_codeSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
	/// <summary>
	/// Request carrying a user id, nickname, role level and role id at tags 1 to 4.
	/// NotifyEnterTeamReq declares the same layout.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotifyEnterRoomReq")]
  public class NotifyEnterRoomReq : global::ProtoBuf.IExtensible
  {
    public NotifyEnterRoomReq() {}
    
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
      set { if (value == (_userid== null)) _userid = value ? this.userid : (int?)null; }
    }
    private bool ShouldSerializeuserid() { return useridSpecified; }
    private void Resetuserid() { useridSpecified = false; }
    
    /// <summary>
    /// A string is a reference type, so null alone marks absence without a nullable wrapper.
    /// </summary>
    private string _nickname;
    /// <summary>
    /// DataFormat.Default writes the string as length-prefixed UTF-8.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nickname", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string nickname
    {
      // Returns an empty string when unset, so nickname never returns null. Assigning null clears
      // presence, unlike the int fields, where any assignment marks the field set.
      get { return _nickname ?? ""; }
      set { _nickname = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nicknameSpecified
    {
      get { return _nickname != null; }
      // Turning presence on for an unset nickname stores the empty string, which is then written
      // as a zero-length field.
      set { if (value == (_nickname== null)) _nickname = value ? this.nickname : (string)null; }
    }
    private bool ShouldSerializenickname() { return nicknameSpecified; }
    private void Resetnickname() { nicknameSpecified = false; }
    
    private int? _role_level;
    /// <summary>
    /// Tags 3 and 4 use the same varint int scheme as userid, and each reads 0 when unset.
    /// </summary>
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
      set { if (value == (_role_level== null)) _role_level = value ? this.role_level : (int?)null; }
    }
    private bool ShouldSerializerole_level() { return role_levelSpecified; }
    private void Resetrole_level() { role_levelSpecified = false; }
    
    private int? _roleid;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"roleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
      set { if (value == (_roleid== null)) _roleid = value ? this.roleid : (int?)null; }
    }
    private bool ShouldSerializeroleid() { return roleidSpecified; }
    private void Resetroleid() { roleidSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
	/// <summary>
	/// Carries only the status code for room entry, with the same E_SUCCESS fallback when the field
	/// is missing.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotifyEnterRoomRes")]
    public class NotifyEnterRoomRes : global::ProtoBuf.IExtensible
    {
        public NotifyEnterRoomRes() { }

        private STATUSCODE? _status_code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"status_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public STATUSCODE status_code
        {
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
    /// <summary>
    /// Its wire layout is identical to NotifyEnterRoomReq, tag for tag. The bytes alone cannot tell
    /// the two apart; only the type the receiver deserializes into does.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotifyEnterTeamReq")]
  public class NotifyEnterTeamReq : global::ProtoBuf.IExtensible
  {
    public NotifyEnterTeamReq() {}
    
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
      set { if (value == (_userid== null)) _userid = value ? this.userid : (int?)null; }
    }
    private bool ShouldSerializeuserid() { return useridSpecified; }
    private void Resetuserid() { useridSpecified = false; }
    
    /// <summary>
    /// As in NotifyEnterRoomReq, a null nickname means absent, and the getter turns it into an
    /// empty string.
    /// </summary>
    private string _nickname;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nickname", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string nickname
    {
      get { return _nickname ?? ""; }
      set { _nickname = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nicknameSpecified
    {
      get { return _nickname != null; }
      set { if (value == (_nickname== null)) _nickname = value ? this.nickname : (string)null; }
    }
    private bool ShouldSerializenickname() { return nicknameSpecified; }
    private void Resetnickname() { nicknameSpecified = false; }
    
    private int? _role_level;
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
      set { if (value == (_role_level== null)) _role_level = value ? this.role_level : (int?)null; }
    }
    private bool ShouldSerializerole_level() { return role_levelSpecified; }
    private void Resetrole_level() { role_levelSpecified = false; }
    
    private int? _roleid;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"roleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
      set { if (value == (_roleid== null)) _roleid = value ? this.roleid : (int?)null; }
    }
    private bool ShouldSerializeroleid() { return roleidSpecified; }
    private void Resetroleid() { roleidSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
	/// <summary>
	/// Status-only response; an empty message deserializes to a status of E_SUCCESS, just as in the
	/// other responses.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotifyEnterTeamRes")]
  public class NotifyEnterTeamRes : global::ProtoBuf.IExtensible
  {
    public NotifyEnterTeamRes() {}
    
    private STATUSCODE? _status_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public STATUSCODE status_code
    {
      get { return _status_code ?? STATUSCODE.E_SUCCESS; }
      set { _status_code = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool status_codeSpecified
    {
      get { return _status_code != null; }
      set { if (value == (_status_code== null)) _status_code = value ? this.status_code : (STATUSCODE?)null; }
    }
    private bool ShouldSerializestatus_code() { return status_codeSpecified; }
    private void Resetstatus_code() { status_codeSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
	/// <summary>
	/// Carries only a user id. An instance with userid unset serializes to an empty message,
	/// because ShouldSerializeuserid returns false.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotifyExitRoomReq")]
  public class NotifyExitRoomReq : global::ProtoBuf.IExtensible
  {
    public NotifyExitRoomReq() {}
    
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
      set { if (value == (_userid== null)) _userid = value ? this.userid : (int?)null; }
    }
    private bool ShouldSerializeuserid() { return useridSpecified; }
    private void Resetuserid() { useridSpecified = false; }
    
    /// <summary>
    /// Holds any fields beyond tag 1 found when reading, such as the other fields of a longer
    /// request read into this type.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
