/*
 * Request with no fields of its own. Any unknown fields that arrive with it are kept in
 * extensionObject.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;
namespace pb
{
    [Serializable, ProtoContract(Name=@"GiveUpAdReq")]
    public partial class GiveUpAdReq : IExtensible
    {
      private IExtension extensionObject;
      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
}
