// 发邮件: 收件人 userid 和内容 (CMD_SEND_MAIL)
namespace pb
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SendMailReq")]
  public class SendMailReq : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The recipient's id reads as 0 when it is missing, and in that case it is not encoded.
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
      set { if (value == (_userid == null)) _userid = value ? this.userid : (int?)null; }
    }
    private bool ShouldSerializeuserid() => useridSpecified;
    private void Resetuserid() => useridSpecified = false;

    /// <summary>
    /// Unlike the int fields, this string can be nulled through its own setter: assigning null
    /// makes content absent again.
    /// </summary>
    private string _content;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string content
    {
      // An absent body reads as "", so content never returns null. contentSpecified tells a
      // missing body from an empty one.
      get => _content ?? "";
      set => _content = value;
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool contentSpecified
    {
      get => _content != null;
      // Setting true on a null body stores "" taken from the getter, so an empty string is then
      // written as field 2. Setting false makes the body null.
      set { if (value == (_content == null)) _content = value ? this.content : (string)null; }
    }
    private bool ShouldSerializecontent() => contentSpecified;
    private void Resetcontent() => contentSpecified = false;

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }
}
