/*
 * Declares the messages for handling a friend application: a request with five optional fields and
 * a response with an optional status code. Every optional field follows the same pattern: a
 * nullable backing field, a getter that substitutes a default when null, a Specified flag that
 * reports and toggles presence, and ShouldSerialize/Reset methods that protobuf-net calls to
 * decide whether to write the field or to clear it. A field is therefore written only after it has
 * been assigned or its Specified flag has been set true.
 */
using System;
using ProtoBuf;

namespace pb
{
  [Serializable, ProtoContract(Name=@"NotifyDealFriendApplicationReq")]
  public class NotifyDealFriendApplicationReq : IExtensible
  {
    public NotifyDealFriendApplicationReq() {}
    
    /// <summary>
    /// Stays null until assigned. Reading userid then returns 0, which cannot be told apart from an
    /// explicit 0 without checking useridSpecified.
    /// </summary>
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
      get { return _userid != null; }
      // Acts only when the requested state differs from the current one. Setting true on a null
      // field stores the getter's default (here 0), and setting false on a set field clears it to
      // null. Any other call leaves the value untouched.
      set { if (value == (_userid == null)) _userid = value ? this.userid : (int?)null; }
    }
    private bool ShouldSerializeuserid() { return useridSpecified; }
    private void Resetuserid() { useridSpecified = false; }
    
    /// <summary>
    /// A false agree is still written once assigned, because presence is tracked by the nullable
    /// and not by the value.
    /// </summary>
    private bool? _agree;
    [ProtoMember(2, IsRequired = false, Name=@"agree", DataFormat = DataFormat.Default)]
    public bool agree
    {
      get { return _agree ?? default(bool); }
      set { _agree = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool agreeSpecified
    {
      get { return _agree != null; }
      set { if (value == (_agree == null)) _agree = value ? this.agree : (bool?)null; }
    }
    private bool ShouldSerializeagree() { return agreeSpecified; }
    private void Resetagree() { agreeSpecified = false; }
    
    /// <summary>
    /// Tag numbers jump from 2 to 22. Numbers from 16 upward take a two-byte key on the wire
    /// instead of one, and it is the tag, not the property order, that must match the peer.
    /// </summary>
    private int? _level;
    [ProtoMember(22, IsRequired = false, Name=@"level", DataFormat = DataFormat.TwosComplement)]
    public int level
    {
      get { return _level ?? default(int); }
      set { _level = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool levelSpecified
    {
      get { return _level != null; }
      set { if (value == (_level == null)) _level = value ? this.level : (int?)null; }
    }
    private bool ShouldSerializelevel() { return levelSpecified; }
    private void Resetlevel() { levelSpecified = false; }
    
    private string _nickname;
    [ProtoMember(23, IsRequired = false, Name=@"nickname", DataFormat = DataFormat.Default)]
    public string nickname
    {
      // Returns an empty string when null, so callers never see null here. nicknameSpecified still
      // reports whether a value was actually set.
      get { return _nickname ?? ""; }
      set { _nickname = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool nicknameSpecified
    {
      get { return _nickname != null; }
      set { if (value == (_nickname == null)) _nickname = value ? this.nickname : (string)null; }
    }
    private bool ShouldSerializenickname() { return nicknameSpecified; }
    private void Resetnickname() { nicknameSpecified = false; }
    
    private int? _latest_login_time;
    [ProtoMember(24, IsRequired = false, Name=@"latest_login_time", DataFormat = DataFormat.TwosComplement)]
    public int latest_login_time
    {
      get { return _latest_login_time ?? default(int); }
      set { _latest_login_time = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool latest_login_timeSpecified
    {
      get { return _latest_login_time != null; }
      set { if (value == (_latest_login_time == null)) _latest_login_time = value ? this.latest_login_time : (int?)null; }
    }
    private bool ShouldSerializelatest_login_time() { return latest_login_timeSpecified; }
    private void Resetlatest_login_time() { latest_login_timeSpecified = false; }
  
    /// <summary>
    /// Holds fields read from the wire whose tags this class does not declare.
    /// Extensible.GetExtensionObject creates it lazily, only when createIfMissing is true.
    /// </summary>
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [Serializable, ProtoContract(Name=@"NotifyDealFriendApplicationRes")]
  public class NotifyDealFriendApplicationRes : IExtensible
  {
    public NotifyDealFriendApplicationRes() {}
    
    private STATUSCODE? _status_code;
    [ProtoMember(1, IsRequired = false, Name=@"status_code", DataFormat = DataFormat.TwosComplement)]
    public STATUSCODE status_code
    {
      get { return _status_code ?? STATUSCODE.E_SUCCESS; }
      set { _status_code = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool status_codeSpecified
    {
      get { return _status_code != null; }
      set { if (value == (_status_code == null)) _status_code = value ? this.status_code : (STATUSCODE?)null; }
    }
    private bool ShouldSerializestatus_code() { return status_codeSpecified; }
    private void Resetstatus_code() { status_codeSpecified = false; }
  
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
