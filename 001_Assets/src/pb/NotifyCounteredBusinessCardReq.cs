// 通知: 有人的商务名片干扰结束, 字段同 CounteredBusinessCardReq (NOTIFY_COUNTERED_BUSINESS_CARD)
namespace pb
{
  /// <summary>
  /// Each of the seven fields sits in a nullable backing field, so the message can tell "not sent"
  /// (null) apart from "sent as 0". The public getters hide that difference and read absent values
  /// as 0 or 0f.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotifyCounteredBusinessCardReq")]
  public class NotifyCounteredBusinessCardReq : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Null until userid is assigned or decoded. The getter then returns 0, so check
    /// useridSpecified before treating 0 as a real player id.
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
      // Acts only when the flag changes. Setting it true on an absent field stores the current
      // getter value, 0, so field 1 is then written as 0. Setting it false drops the field back to
      // null. Setting the state it already has does nothing.
      set { if (value == (_userid == null)) _userid = value ? this.userid : (int?)null; }
    }
    /// <summary>
    /// protobuf-net finds this method by its name and uses it to decide whether field 1 is written,
    /// so an unset userid is left off the wire instead of being sent as 0.
    /// </summary>
    private bool ShouldSerializeuserid() => useridSpecified;
    private void Resetuserid() => useridSpecified = false;

    private float? _x;
    /// <summary>
    /// FixedSize makes x go out as a 4-byte float rather than a varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float x
    {
      get => _x ?? default(float);
      set => _x = value;
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool xSpecified
    {
      get => _x != null;
      // Same toggle as useridSpecified: true on a missing x stores 0f, and false clears it.
      set { if (value == (_x == null)) _x = value ? this.x : (float?)null; }
    }
    private bool ShouldSerializex() => xSpecified;
    private void Resetx() => xSpecified = false;

    private float? _y;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float y
    {
      get => _y ?? default(float);
      set => _y = value;
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool ySpecified
    {
      get => _y != null;
      set { if (value == (_y == null)) _y = value ? this.y : (float?)null; }
    }
    private bool ShouldSerializey() => ySpecified;
    private void Resety() => ySpecified = false;

    /// <summary>
    /// circle and type are varint ints like userid. Under TwosComplement a negative value takes ten
    /// bytes on the wire.
    /// </summary>
    private int? _circle;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"circle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int circle
    {
      get => _circle ?? default(int);
      set => _circle = value;
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool circleSpecified
    {
      get => _circle != null;
      set { if (value == (_circle == null)) _circle = value ? this.circle : (int?)null; }
    }
    private bool ShouldSerializecircle() => circleSpecified;
    private void Resetcircle() => circleSpecified = false;

    private int? _type;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int type
    {
      get => _type ?? default(int);
      set => _type = value;
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool typeSpecified
    {
      get => _type != null;
      set { if (value == (_type == null)) _type = value ? this.type : (int?)null; }
    }
    private bool ShouldSerializetype() => typeSpecified;
    private void Resettype() => typeSpecified = false;

    /// <summary>
    /// param1 and param2 are fixed 4-byte floats like x and y. Assigning any value, 0f included,
    /// marks the field present.
    /// </summary>
    private float? _param1;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"param1", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float param1
    {
      get => _param1 ?? default(float);
      set => _param1 = value;
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool param1Specified
    {
      get => _param1 != null;
      set { if (value == (_param1 == null)) _param1 = value ? this.param1 : (float?)null; }
    }
    private bool ShouldSerializeparam1() => param1Specified;
    private void Resetparam1() => param1Specified = false;

    private float? _param2;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"param2", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float param2
    {
      get => _param2 ?? default(float);
      set => _param2 = value;
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool param2Specified
    {
      get => _param2 != null;
      set { if (value == (_param2 == null)) _param2 = value ? this.param2 : (float?)null; }
    }
    private bool ShouldSerializeparam2() => param2Specified;
    private void Resetparam2() => param2Specified = false;

    /// <summary>
    /// Holds fields with unknown numbers that protobuf-net reads from the wire, so they survive a
    /// decode and re-encode. It stays null until the library asks for it with createIfMissing true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }
}
