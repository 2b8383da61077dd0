/*
 * Defines protobuf-net message contracts for two request/response pairs:
 * ConditionSyncReq/ConditionSyncRes and CounterItemReq/CounterItemRes. Every optional field keeps
 * a nullable backing field, where null means the field is absent. Each public property reads a
 * default when the field is absent and marks it present when assigned. The matching Specified
 * property lets callers test or toggle presence, ShouldSerialize tells protobuf-net whether to
 * write the field, and Reset clears it. Each message also keeps an extension object that
 * protobuf-net uses to hold fields it does not recognise.
 */
using System;
using ProtoBuf;

namespace pb {
  /// <summary>
  /// ConditionSyncReq has five optional fields, tagged 1 to 5, and none of them is required, so an
  /// empty instance serializes to zero bytes apart from any extension data.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ConditionSyncReq")]
  public class ConditionSyncReq : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// A null here means userid is absent, and ShouldSerializeuserid then makes protobuf-net skip
    /// it on write.
    /// </summary>
    private int? _userid;
    private int? _circle;
    /// <summary>
    /// x and y use FixedSize, so each present float is written as exactly 4 bytes whatever its
    /// value.
    /// </summary>
    private float? _x;
    private float? _y;
    private int? _condition_id;
    private global::ProtoBuf.IExtension extensionObject;
    
    /// <summary>
    /// TwosComplement writes the int as a plain varint, so small positive ids take one or two bytes
    /// but any negative value takes ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"userid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int userid
    {
      // An absent field reads as 0, the same as an explicit 0, so only useridSpecified can tell
      // the two apart.
      get { return _userid ?? default(int); }
      set { _userid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool useridSpecified
    {
      get { return _userid != null; }
      // The assignment runs only when the request changes the current state. Setting true on an
      // absent field stores the getter's default 0, so the field becomes present with value 0.
      // Setting false on a present field stores null, and setting the same state again does
      // nothing.
      set { if (value == (_userid == null)) _userid = value ? userid : (int?)null; }
    }
    /// <summary>
    /// protobuf-net finds this private method by its ShouldSerialize prefix and writes field 1 only
    /// when it returns true.
    /// </summary>
    private bool ShouldSerializeuserid() { return useridSpecified; }
    /// <summary>
    /// Reset clears the field back to absent by going through the Specified setter.
    /// </summary>
    private void Resetuserid() { useridSpecified = false; }
    
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"circle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int circle
    {
      get { return _circle ?? default(int); }
      set { _circle = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool circleSpecified
    {
      get { return _circle != null; }
      set { if (value == (_circle == null)) _circle = value ? circle : (int?)null; }
    }
    private bool ShouldSerializecircle() { return circleSpecified; }
    private void Resetcircle() { circleSpecified = false; }
    
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float x
    {
      get { return _x ?? default(float); }
      set { _x = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool xSpecified
    {
      get { return _x != null; }
      set { if (value == (_x == null)) _x = value ? x : (float?)null; }
    }
    private bool ShouldSerializex() { return xSpecified; }
    private void Resetx() { xSpecified = false; }
    
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float y
    {
      get { return _y ?? default(float); }
      set { _y = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool ySpecified
    {
      get { return _y != null; }
      set { if (value == (_y == null)) _y = value ? y : (float?)null; }
    }
    private bool ShouldSerializey() { return ySpecified; }
    private void Resety() { ySpecified = false; }
    
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"condition_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int condition_id
    {
      get { return _condition_id ?? default(int); }
      set { _condition_id = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool condition_idSpecified
    {
      get { return _condition_id != null; }
      set { if (value == (_condition_id == null)) _condition_id = value ? condition_id : (int?)null; }
    }
    private bool ShouldSerializecondition_id() { return condition_idSpecified; }
    private void Resetcondition_id() { condition_idSpecified = false; }
    
    /// <summary>
    /// The extension object is created only when protobuf-net asks with createIfMissing set, and it
    /// keeps unknown fields so they can be written back on re-serialization.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    /// <summary>
    /// ConditionSyncRes declares no fields, so its serialized form holds only whatever unknown
    /// fields its extension object has kept.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ConditionSyncRes")]
    public class ConditionSyncRes : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// CounterItemReq repeats tags 1 to 4 of ConditionSyncReq and adds item coordinates, a type, an
  /// item id and a hit flag as tags 5 to 9, all optional.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CounterItemReq")]
  public class CounterItemReq : global::ProtoBuf.IExtensible
  {
    private int? _userid;
    private int? _circle;
    private float? _x;
    private float? _y;
    /// <summary>
    /// item_x and item_y are fixed-size floats like x and y, tags 5 and 6.
    /// </summary>
    private float? _item_x;
    private float? _item_y;
    private int? _type;
    /// <summary>
    /// For the string field, null in the backing field means absent, in the same way the nullable
    /// value types do.
    /// </summary>
    private string _itemid;
    private bool? _is_hit;
    private global::ProtoBuf.IExtension extensionObject;
    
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
      set { if (value == (_userid == null)) _userid = value ? userid : (int?)null; }
    }
    private bool ShouldSerializeuserid() { return useridSpecified; }
    private void Resetuserid() { useridSpecified = false; }
    
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"circle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int circle
    {
      get { return _circle ?? default(int); }
      set { _circle = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool circleSpecified
    {
      get { return _circle != null; }
      set { if (value == (_circle == null)) _circle = value ? circle : (int?)null; }
    }
    private bool ShouldSerializecircle() { return circleSpecified; }
    private void Resetcircle() { circleSpecified = false; }
    
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float x
    {
      get { return _x ?? default(float); }
      set { _x = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool xSpecified
    {
      get { return _x != null; }
      set { if (value == (_x == null)) _x = value ? x : (float?)null; }
    }
    private bool ShouldSerializex() { return xSpecified; }
    private void Resetx() { xSpecified = false; }
    
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float y
    {
      get { return _y ?? default(float); }
      set { _y = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool ySpecified
    {
      get { return _y != null; }
      set { if (value == (_y == null)) _y = value ? y : (float?)null; }
    }
    private bool ShouldSerializey() { return ySpecified; }
    private void Resety() { ySpecified = false; }
    
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"item_x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float item_x
    {
      get { return _item_x ?? default(float); }
      set { _item_x = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool item_xSpecified
    {
      get { return _item_x != null; }
      set { if (value == (_item_x == null)) _item_x = value ? item_x : (float?)null; }
    }
    private bool ShouldSerializeitem_x() { return item_xSpecified; }
    private void Resetitem_x() { item_xSpecified = false; }
    
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"item_y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float item_y
    {
      get { return _item_y ?? default(float); }
      set { _item_y = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool item_ySpecified
    {
      get { return _item_y != null; }
      set { if (value == (_item_y == null)) _item_y = value ? item_y : (float?)null; }
    }
    private bool ShouldSerializeitem_y() { return item_ySpecified; }
    private void Resetitem_y() { item_ySpecified = false; }
    
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int type
    {
      get { return _type ?? default(int); }
      set { _type = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool typeSpecified
    {
      get { return _type != null; }
      set { if (value == (_type == null)) _type = value ? type : (int?)null; }
    }
    private bool ShouldSerializetype() { return typeSpecified; }
    private void Resettype() { typeSpecified = false; }
    
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"itemid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string itemid
    {
      // Reading an absent itemid returns an empty string, so callers never get null from the
      // getter. Assigning null still marks the field absent.
      get { return _itemid ?? string.Empty; }
      set { _itemid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool itemidSpecified
    {
      get { return _itemid != null; }
      // Setting itemidSpecified to true while absent stores the getter's empty string, so a
      // zero-length string is then written as a present field 8.
      set { if (value == (_itemid == null)) _itemid = value ? itemid : (string)null; }
    }
    private bool ShouldSerializeitemid() { return itemidSpecified; }
    private void Resetitemid() { itemidSpecified = false; }
    
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"is_hit", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_hit
    {
      // An absent is_hit reads as false, so a false read may mean either an explicit false or no
      // value at all.
      get { return _is_hit ?? default(bool); }
      set { _is_hit = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool is_hitSpecified
    {
      get { return _is_hit != null; }
      // Same toggle rule as the other fields: turning presence on while absent stores false, and
      // turning it off stores null.
      set { if (value == (_is_hit == null)) _is_hit = value ? is_hit : (bool?)null; }
    }
    private bool ShouldSerializeis_hit() { return is_hitSpecified; }
    private void Resetis_hit() { is_hitSpecified = false; }
    
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CounterItemRes")]
    public class CounterItemRes : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Holds the status as a nullable STATUSCODE enum, where null means no status was sent.
    /// </summary>
    private STATUSCODE? _status_code;

    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// TwosComplement encodes the enum through its underlying integer as a varint under tag 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="status_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public STATUSCODE status_code
    {
      // An absent status reads as STATUSCODE.E_SUCCESS, so a response that omits field 1 looks the
      // same as one that explicitly sent E_SUCCESS unless status_codeSpecified is checked.
      get { return _status_code ?? STATUSCODE.E_SUCCESS; }
      set { _status_code = value; }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool status_codeSpecified
    {
      get { return _status_code != null; }
      // Turning presence on while absent stores E_SUCCESS, the getter's fallback, which is then
      // written explicitly.
      set { if (value == (_status_code == null)) _status_code = value ? status_code : (STATUSCODE?)null; }
    }
    private bool ShouldSerializestatus_code() { return status_codeSpecified; }
    private void Resetstatus_code() { status_codeSpecified = false; }
    
    /// <summary>
    /// Same lazily created extension storage as the other messages, kept per instance in
    /// extensionObject.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
