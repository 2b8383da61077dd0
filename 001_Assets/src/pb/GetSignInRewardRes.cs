/*
 * Holds the reply to a sign-in reward request as a protobuf-net contract with three optional
 * fields: status_code, gold and token. Each field keeps a nullable backing value, so the
 * serializer can tell a field that was never set from one set to its default. The Specified,
 * ShouldSerialize and Reset members for a field all read or clear that one backing value.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
namespace pb
{
    [Serializable, ProtoContract(Name=@"GetSignInRewardRes")]
    public partial class GetSignInRewardRes : IExtensible
    {
      /// <summary>
      /// Null means the field was absent on the wire or never assigned. The public getter then
      /// reports E_SUCCESS, so a reply with no status reads as success.
      /// </summary>
      private STATUSCODE? _status_code;
      [ProtoMember(1, IsRequired = false, Name=@"status_code", DataFormat = DataFormat.TwosComplement)]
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
        // This setter only acts when the requested state differs from the current one. On a fresh
        // object, setting true stores the current getter value (E_SUCCESS), which makes the
        // default explicit so it is written. Setting false clears the value back to null. Setting
        // true on a field that is already present leaves its value alone.
        set { if (value == (_status_code == null)) _status_code = value ? this.status_code : (STATUSCODE?)null; }
      }
      /// <summary>
      /// protobuf-net finds these two methods by name. A field that is not specified is left out of
      /// the output, and Reset marks it absent again.
      /// </summary>
      private bool ShouldSerializestatus_code() { return status_codeSpecified; }
      private void Resetstatus_code() { status_codeSpecified = false; }
      
      /// <summary>
      /// Absent gold reads as 0. With TwosComplement, a negative value takes ten bytes as a varint.
      /// </summary>
      private int? _gold;
      [ProtoMember(2, IsRequired = false, Name=@"gold", DataFormat = DataFormat.TwosComplement)]
      public int gold
      {
        get { return _gold ?? default(int); }
        set { _gold = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool goldSpecified
      {
        get { return _gold != null; }
        set { if (value == (_gold == null)) _gold = value ? this.gold : (int?)null; }
      }
      private bool ShouldSerializegold() { return goldSpecified; }
      private void Resetgold() { goldSpecified = false; }
      
      private int? _token;
      [ProtoMember(3, IsRequired = false, Name=@"token", DataFormat = DataFormat.TwosComplement)]
      public int token
      {
        get { return _token ?? default(int); }
        set { _token = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool tokenSpecified
      {
        get { return _token != null; }
        set { if (value == (_token == null)) _token = value ? this.token : (int?)null; }
      }
      private bool ShouldSerializetoken() { return tokenSpecified; }
      private void Resettoken() { tokenSpecified = false; }
      
      private IExtension extensionObject;
      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
}
