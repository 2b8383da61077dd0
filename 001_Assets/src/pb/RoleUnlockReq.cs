/*
 * Defines a request with one required int, roleid, as field 1. protobuf-net writes it on every
 * serialization, even when it is 0.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace pb
{
  [global::ProtoBuf.ProtoContract(Name=@"RoleUnlockReq")]
  [global::System.Serializable]
  public class RoleUnlockReq : global::ProtoBuf.IExtensible
  {
    private int _roleid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"roleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int roleid
    {
      get { return _roleid; }
      set { _roleid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Creates the store for unrecognised fields only when createIfMissing is true. Fields the
    /// contract does not know survive a read and are written back out.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

#pragma warning restore CS1591, CS0612, CS3021
