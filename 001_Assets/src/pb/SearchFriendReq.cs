/*
 * Holds a friend search request with one optional nickname string as field 1. It is written as
 * length-delimited UTF-8 bytes only when set.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace pb
{
  [global::ProtoBuf.ProtoContract(Name=@"SearchFriendReq")]
  [global::System.Serializable]
  public class SearchFriendReq : global::ProtoBuf.IExtensible
  {
    private string _nickname;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nickname", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string nickname
    {
      // Unset reads as an empty string, but assigning "" makes nicknameSpecified true and writes a
      // zero-length field. Assigning null clears the field.
      get { return _nickname ?? ""; }
      set { _nickname = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nicknameSpecified
    {
      get => _nickname != null;
      set { if (value == (_nickname == null)) _nickname = value ? nickname : (string)null; }
    }
    private bool ShouldSerializenickname() => nicknameSpecified;
    private void Resetnickname() => nicknameSpecified = false;

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

#pragma warning restore CS1591, CS0612, CS3021
