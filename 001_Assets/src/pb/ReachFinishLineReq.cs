/*
 * Request message with two required integers, hit_count and gold, and two optional ones, userid
 * and roleid. The required fields are plain ints that are always written, even at 0, while the
 * optional ones are written only once set, tracked through nullable backing fields.
 */
namespace pb
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReachFinishLineReq")]
  public class ReachFinishLineReq : global::ProtoBuf.IExtensible
  {
    private int? _userid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"userid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int userid
    {
      get { return _userid ?? default(int); }
      set { _userid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool useridSpecified
    {
      get { return _userid != null; }
      // Setting true on an unset userid stores 0 and marks it present; setting false drops it from
      // the output.
      set { if (value == (_userid == null)) _userid = value ? this.userid : (int?)null; }
    }
    private bool ShouldSerializeuserid() { return useridSpecified; }
    private void Resetuserid() { useridSpecified = false; }
  
    private int _hit_count;
    /// <summary>
    /// Field 2 is required, and with no nullable behind it there is no presence flag, so a
    /// never-assigned instance sends 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"hit_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int hit_count
    {
      get { return _hit_count; }
      set { _hit_count = value; }
    }
    private int _gold;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int gold
    {
      get { return _gold; }
      set { _gold = value; }
    }
    /// <summary>
    /// Field 4 follows the same pattern as userid: reading it when absent gives 0, so use
    /// roleidSpecified to tell the two apart.
    /// </summary>
    private int? _roleid;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"roleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int roleid
    {
      get { return _roleid ?? default(int); }
      set { _roleid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool roleidSpecified
    {
      get { return _roleid != null; }
      set { if (value == (_roleid == null)) _roleid = value ? this.roleid : (int?)null; }
    }
    private bool ShouldSerializeroleid() { return roleidSpecified; }
    private void Resetroleid() { roleidSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
