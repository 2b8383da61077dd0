/*
 * Request message holding a single required mail id as field 1.
 */
namespace pb
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReadMailReq")]
  public class ReadMailReq : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// A plain int with no presence flag: as a required field it is always written, so an
    /// unassigned request sends id 0.
    /// </summary>
    private int _mailid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"mailid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int mailid
    {
      get { return _mailid; }
      set { _mailid = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
