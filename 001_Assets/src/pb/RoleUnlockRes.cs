/*
 * Holds the reply to a role unlock: a status code plus optional token and gold amounts. Each is
 * kept in a nullable field so an unset value differs from a zero. For every field, the public
 * getter falls back to a default and the Specified property reports and toggles presence. The
 * private ShouldSerialize and Reset methods let protobuf-net skip absent fields on write and clear
 * them.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace pb
{
  [global::ProtoBuf.ProtoContract(Name=@"RoleUnlockRes")]
  [global::System.Serializable]
  public class RoleUnlockRes : global::ProtoBuf.IExtensible
  {
    private STATUSCODE? _status_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public STATUSCODE status_code
    {
      // An absent status reads as E_SUCCESS, so a reply missing field 1 looks like success. Check
      // status_codeSpecified to tell the two apart.
      get { return _status_code ?? STATUSCODE.E_SUCCESS; }
      set { _status_code = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool status_codeSpecified
    {
      get => _status_code != null;
      // Acts only when the requested state differs from the current one. Setting true on an unset
      // field stores the getter's fallback, so null becomes E_SUCCESS and is then written. Setting
      // false nulls the field so it is skipped.
      set { if (value == (_status_code == null)) _status_code = value ? status_code : (STATUSCODE?)null; }
    }
    private bool ShouldSerializestatus_code() => status_codeSpecified;
    private void Resetstatus_code() => status_codeSpecified = false;

    private int? _token;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"token", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int token
    {
      get { return _token ?? default; }
      // Assigning any value, even 0, makes token present and written.
      set { _token = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool tokenSpecified
    {
      get => _token != null;
      set { if (value == (_token == null)) _token = value ? token : (int?)null; }
    }
    private bool ShouldSerializetoken() => tokenSpecified;
    private void Resettoken() => tokenSpecified = false;

    private int? _gold;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int gold
    {
      get { return _gold ?? default; }
      set { _gold = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool goldSpecified
    {
      get => _gold != null;
      set { if (value == (_gold == null)) _gold = value ? gold : (int?)null; }
    }
    private bool ShouldSerializegold() => goldSpecified;
    private void Resetgold() => goldSpecified = false;

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

#pragma warning restore CS1591, CS0612, CS3021
