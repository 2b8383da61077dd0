/*
 * Reply to HeartReq that carries only an optional status_code; an empty reply reads as E_SUCCESS.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
namespace pb
{
    [Serializable, ProtoContract(Name=@"HeartRes")]
    public partial class HeartRes : IExtensible
    {
      /// <summary>
      /// status_codeSpecified is the only way to tell a missing status from an explicit E_SUCCESS.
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
        // Setting true while unset stores E_SUCCESS so it is serialized. Setting false clears it,
        // and repeating the current state is a no-op.
        set { if (value == (_status_code == null)) _status_code = value ? this.status_code : (STATUSCODE?)null; }
      }
      private bool ShouldSerializestatus_code() { return status_codeSpecified; }
      private void Resetstatus_code() { status_codeSpecified = false; }
      
      private IExtension extensionObject;
      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
}
