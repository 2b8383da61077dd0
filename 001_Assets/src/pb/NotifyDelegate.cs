/*
 * Declares a request that carries a host user id and a list of nested Player entries, each pairing
 * an old and a new user id, plus a response with an optional status code. Scalar fields use the
 * nullable-with-Specified pattern, so protobuf-net writes them only when set. The list is written
 * as one repeated field with one entry per element. Player is a message of its own, serialized
 * inside the request with its own tags and its own extension object.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace pb
{
  [Serializable, ProtoContract(Name=@"NotifyDelegateReq")]
  public class NotifyDelegateReq : IExtensible
  {
    public NotifyDelegateReq() {}
    
    private int? _host_userid;
    [ProtoMember(1, IsRequired = false, Name=@"host_userid", DataFormat = DataFormat.TwosComplement)]
    public int host_userid
    {
      get { return _host_userid ?? default(int); }
      set { _host_userid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool host_useridSpecified
    {
      get { return _host_userid != null; }
      set { if (value == (_host_userid == null)) _host_userid = value ? this.host_userid : (int?)null; }
    }
    private bool ShouldSerializehost_userid() { return host_useridSpecified; }
    private void Resethost_userid() { host_useridSpecified = false; }
    
    /// <summary>
    /// Created once and never replaced, and it has no setter. protobuf-net fills the existing list
    /// when reading, and callers add entries to it rather than assigning a new one. An empty list
    /// writes nothing for tag 2.
    /// </summary>
    private readonly List<NotifyDelegateReq.Player> _player = new List<NotifyDelegateReq.Player>();
    [ProtoMember(2, Name=@"player", DataFormat = DataFormat.Default)]
    public List<NotifyDelegateReq.Player> player { get { return _player; } }
  
    /// <summary>
    /// Tags 21 and 22 belong to Player alone. They do not clash with tags in the outer request,
    /// because each nested message has its own numbering.
    /// </summary>
    [Serializable, ProtoContract(Name=@"Player")]
    public class Player : IExtensible
    {
      public Player() {}
      
      private int? _old_userid;
      [ProtoMember(21, IsRequired = false, Name=@"old_userid", DataFormat = DataFormat.TwosComplement)]
      public int old_userid
      {
        get { return _old_userid ?? default(int); }
        set { _old_userid = value; }
      }
      [global::System.Xml.Serialization.XmlIgnoreAttribute]
      [global::System.ComponentModel.Browsable(false)]
      public bool old_useridSpecified
      {
        get { return _old_userid != null; }
        // Example: with _old_userid null, setting old_useridSpecified true stores 0, so the field
        // is written as 0. Setting it false afterwards puts it back to null, and the field is
        // skipped.
        set { if (value == (_old_userid == null)) _old_userid = value ? this.old_userid : (int?)null; }
      }
      private bool ShouldSerializeold_userid() { return old_useridSpecified; }
      private void Resetold_userid() { old_useridSpecified = false; }
      
      private int? _new_userid;
      [ProtoMember(22, IsRequired = false, Name=@"new_userid", DataFormat = DataFormat.TwosComplement)]
      public int new_userid
      {
        get { return _new_userid ?? default(int); }
        set { _new_userid = value; }
      }
      [global::System.Xml.Serialization.XmlIgnoreAttribute]
      [global::System.ComponentModel.Browsable(false)]
      public bool new_useridSpecified
      {
        get { return _new_userid != null; }
        set { if (value == (_new_userid == null)) _new_userid = value ? this.new_userid : (int?)null; }
      }
      private bool ShouldSerializenew_userid() { return new_useridSpecified; }
      private void Resetnew_userid() { new_useridSpecified = false; }
    
      private IExtension extensionObject;
      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [Serializable, ProtoContract(Name=@"NotifyDelegateRes")]
  public class NotifyDelegateRes : IExtensible
  {
    public NotifyDelegateRes() {}
    
    private STATUSCODE? _status_code;
    [ProtoMember(1, IsRequired = false, Name=@"status_code", DataFormat = DataFormat.TwosComplement)]
    public STATUSCODE status_code
    {
      // A reply without tag 1 reads as E_SUCCESS. Check status_codeSpecified to learn whether the
      // peer actually sent it.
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
