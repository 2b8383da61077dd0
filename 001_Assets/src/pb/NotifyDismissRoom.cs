/*
 * Declares a single request message with one optional integer user id, which protobuf-net writes
 * only when it has been assigned or flagged as specified.
 */
using System;
using ProtoBuf;

namespace pb
{
  [Serializable, ProtoContract(Name=@"NotifyDismissRoomReq")]
  public class NotifyDismissRoomReq : IExtensible
  {
    public NotifyDismissRoomReq() {}
    
    private int? _userid;
    [ProtoMember(1, IsRequired = false, Name=@"userid", DataFormat = DataFormat.TwosComplement)]
    public int userid
    {
      get { return _userid ?? default(int); }
      set { _userid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool useridSpecified
    {
      // Presence test used by ShouldSerializeuserid. A null backing field means the message
      // carries no tag 1 at all, while the getter still returns 0.
      get { return _userid != null; }
      set { if (value == (_userid == null)) _userid = value ? this.userid : (int?)null; }
    }
    private bool ShouldSerializeuserid() { return useridSpecified; }
    private void Resetuserid() { useridSpecified = false; }
  
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
