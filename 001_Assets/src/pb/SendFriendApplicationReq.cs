// 向玩家发好友申请 (CMD_SEND_FRIEND_APPLICATION)
namespace pb
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SendFriendApplicationReq")]
  public class SendFriendApplicationReq : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Until userid is set, the getter yields 0 and ShouldSerializeuserid keeps field 1 off the
    /// wire, so a request built without userid is sent with no target at all.
    /// </summary>
    private int? _userid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"userid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int userid
    {
      get => _userid ?? default(int);
      set => _userid = value;
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool useridSpecified
    {
      get => _userid != null;
      // Setting true on a missing id stores 0, and false clears it.
      set { if (value == (_userid == null)) _userid = value ? this.userid : (int?)null; }
    }
    private bool ShouldSerializeuserid() => useridSpecified;
    private void Resetuserid() => useridSpecified = false;

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }
}
