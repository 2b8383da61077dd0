// 通知: 被好友删除, userid 是删除自己的玩家 (NOTIFY_REMOVE_FRIEND)
namespace pb
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotifyRemoveFriendReq")]
  public class NotifyRemoveFriendReq : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Stays null until assigned or decoded, and the getter then gives 0. useridSpecified is the
    /// way to tell a missing sender id from id 0.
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
      // Turning the flag on for an absent id stores 0 and sends it. Turning it off returns the
      // field to null. Repeating the current state changes nothing.
      set { if (value == (_userid == null)) _userid = value ? this.userid : (int?)null; }
    }
    private bool ShouldSerializeuserid() => useridSpecified;
    private void Resetuserid() => useridSpecified = false;

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }
}
