/*
 * Describes a barrage send request with five optional scalar settings plus a repeated list of
 * FontEffect entries. The scalars are type, red-bonus flag, text content, font colour and font
 * size. Each uses the nullable-field pattern, so only assigned values go on the wire and a
 * receiver can tell an explicit 0 or false from an omitted one. FontEffect is itself an
 * optional-int wrapper, so the effect list is sent as a sequence of small length-delimited
 * messages.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace pb
{
  [global::ProtoBuf.ProtoContract(Name=@"SendBarrageReq")]
  [global::System.Serializable]
  public class SendBarrageReq : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// A null backing value means not sent. Assigning 0 still marks it present, so barrage_type = 0
    /// writes the two bytes 0x08 0x00.
    /// </summary>
    private int? _barrage_type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"barrage_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int barrage_type
    {
      get { return _barrage_type ?? default; }
      set { _barrage_type = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool barrage_typeSpecified
    {
      get => _barrage_type != null;
      // Toggles presence without taking a value. Setting true on an unset field stores the
      // fallback 0, and setting false drops whatever was stored. A call matching the current state
      // does nothing.
      set { if (value == (_barrage_type == null)) _barrage_type = value ? barrage_type : (int?)null; }
    }
    private bool ShouldSerializebarrage_type() => barrage_typeSpecified;
    private void Resetbarrage_type() => barrage_typeSpecified = false;

    private bool? _is_red_bonus;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"is_red_bonus", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_red_bonus
    {
      // Unset reads as false, the same as an explicit false. Use is_red_bonusSpecified to tell
      // them apart.
      get { return _is_red_bonus ?? default; }
      set { _is_red_bonus = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool is_red_bonusSpecified
    {
      get => _is_red_bonus != null;
      set { if (value == (_is_red_bonus == null)) _is_red_bonus = value ? is_red_bonus : (bool?)null; }
    }
    private bool ShouldSerializeis_red_bonus() => is_red_bonusSpecified;
    private void Resetis_red_bonus() => is_red_bonusSpecified = false;

    private string _barrage_content;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"barrage_content", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string barrage_content
    {
      // Assigning null through this setter clears the field, so barrage_contentSpecified turns
      // false and nothing is written.
      get { return _barrage_content ?? ""; }
      set { _barrage_content = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool barrage_contentSpecified
    {
      get => _barrage_content != null;
      set { if (value == (_barrage_content == null)) _barrage_content = value ? barrage_content : (string)null; }
    }
    private bool ShouldSerializebarrage_content() => barrage_contentSpecified;
    private void Resetbarrage_content() => barrage_contentSpecified = false;

    private int? _font_color;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"font_color", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int font_color
    {
      // Colour is a plain varint. DataFormat.TwosComplement is not zigzag, so a negative value is
      // sign-extended to ten bytes.
      get { return _font_color ?? default; }
      set { _font_color = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool font_colorSpecified
    {
      get => _font_color != null;
      set { if (value == (_font_color == null)) _font_color = value ? font_color : (int?)null; }
    }
    private bool ShouldSerializefont_color() => font_colorSpecified;
    private void Resetfont_color() => font_colorSpecified = false;

    private int? _font_size;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"font_size", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int font_size
    {
      get { return _font_size ?? default; }
      set { _font_size = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool font_sizeSpecified
    {
      get => _font_size != null;
      set { if (value == (_font_size == null)) _font_size = value ? font_size : (int?)null; }
    }
    private bool ShouldSerializefont_size() => font_sizeSpecified;
    private void Resetfont_size() => font_sizeSpecified = false;

    /// <summary>
    /// Readonly list with no setter, so entries are added in place. When merging into an existing
    /// instance, protobuf-net appends each decoded FontEffect. Each element is written as its own
    /// field-6 record, not packed.
    /// </summary>
    private readonly global::System.Collections.Generic.List<SendBarrageReq.FontEffect> _font_effect_list = new global::System.Collections.Generic.List<SendBarrageReq.FontEffect>();
    [global::ProtoBuf.ProtoMember(6, Name=@"font_effect_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<SendBarrageReq.FontEffect> font_effect_list
    {
      get { return _font_effect_list; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    [global::ProtoBuf.ProtoContract(Name=@"FontEffect")]
    [global::System.Serializable]
    public class FontEffect : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// An effect whose font_effect was never assigned still appears in the list. It encodes as an
      /// empty message: key 0x32, then length 0.
      /// </summary>
      private int? _font_effect;
      /// <summary>
      /// Field number 10 is below 16, so its key fits one byte: (10 &lt;&lt; 3) | 0 = 80.
      /// </summary>
      [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"font_effect", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int font_effect
      {
        get { return _font_effect ?? default; }
        set { _font_effect = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool font_effectSpecified
      {
        get => _font_effect != null;
        set { if (value == (_font_effect == null)) _font_effect = value ? font_effect : (int?)null; }
      }
      private bool ShouldSerializefont_effect() => font_effectSpecified;
      private void Resetfont_effect() => font_effectSpecified = false;

      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

  }
}

#pragma warning restore CS1591, CS0612, CS3021
