/*
 * Empty request message whose serialized body has no fields. GetExtensionObject creates the
 * unknown-field store only when called with createIfMissing true.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;
namespace pb
{
    [Serializable, ProtoContract(Name=@"HeartReq")]
    public partial class HeartReq : IExtensible
    {
      private IExtension extensionObject;
      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
}
