/*
 * Defines a request/response message pair for the protobuf-net serializer. The request carries two
 * integer fields, both marked required. The response carries one optional status code. Each class
 * keeps a private extension object so that fields it does not declare survive a read and rewrite.
 */
using System;
using ProtoBuf;

namespace pb
{
  [Serializable, ProtoContract(Name=@"NotifyDailyTaskReq")]
  public class NotifyDailyTaskReq : IExtensible
  {
    public NotifyDailyTaskReq() {}
    
    private int _event_type;
    /// <summary>
    /// Marked required, so protobuf-net writes this field even when it holds 0. TwosComplement
    /// encodes it as a plain varint, so a negative value takes the full ten bytes.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name=@"event_type", DataFormat = DataFormat.TwosComplement)]
    public int event_type
    {
      get { return _event_type; }
      set { _event_type = value; }
    }
    private int _event_step;
    [ProtoMember(2, IsRequired = true, Name=@"event_step", DataFormat = DataFormat.TwosComplement)]
    public int event_step
    {
      get { return _event_step; }
      set { _event_step = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [Serializable, ProtoContract(Name=@"NotifyDailyTaskRes")]
  public class NotifyDailyTaskRes : IExtensible
  {
    public NotifyDailyTaskRes() {}
    
    /// <summary>
    /// Null means the field is absent on the wire. The getter then reports E_SUCCESS, so a reply
    /// that lacks the field reads as success.
    /// </summary>
    private STATUSCODE? _status_code;
    [ProtoMember(1, IsRequired = false, Name=@"status_code", DataFormat = DataFormat.TwosComplement)]
    public STATUSCODE status_code
    {
      get { return _status_code ?? STATUSCODE.E_SUCCESS; }
      set { _status_code = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool status_codeSpecified
    {
      get { return _status_code != null; }
      set { if (value == (_status_code == null)) _status_code = value ? this.status_code : (STATUSCODE?)null; }
    }
    private bool ShouldSerializestatus_code() { return status_codeSpecified; }
    private void Resetstatus_code() { status_codeSpecified = false; }
  
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
