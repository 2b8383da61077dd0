// 财神 (河神) 活动的信息 (CMD_GET_RIVER_GOD): 已参加次数, 每次参加的价格, 其他玩家的获奖消息, 活动剩余时间
namespace pb
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetRiverGodRes")]
  public class GetRiverGodRes : global::ProtoBuf.IExtensible
  {
    private STATUSCODE? _status_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public STATUSCODE status_code
    {
      get => _status_code ?? STATUSCODE.E_SUCCESS;
      set => _status_code = value;
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool status_codeSpecified
    {
      get => _status_code != null;
      set { if (value == (_status_code == null)) _status_code = value ? this.status_code : (STATUSCODE?)null; }
    }
    private bool ShouldSerializestatus_code() => status_codeSpecified;
    private void Resetstatus_code() => status_codeSpecified = false;

    private string _activity_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"activity_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string activity_id
    {
      get => _activity_id ?? "";
      set => _activity_id = value;
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool activity_idSpecified
    {
      get => _activity_id != null;
      set { if (value == (_activity_id == null)) _activity_id = value ? this.activity_id : (string)null; }
    }
    private bool ShouldSerializeactivity_id() => activity_idSpecified;
    private void Resetactivity_id() => activity_idSpecified = false;

    private int? _join_count;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"join_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int join_count
    {
      get => _join_count ?? default(int);
      set => _join_count = value;
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool join_countSpecified
    {
      get => _join_count != null;
      set { if (value == (_join_count == null)) _join_count = value ? this.join_count : (int?)null; }
    }
    private bool ShouldSerializejoin_count() => join_countSpecified;
    private void Resetjoin_count() => join_countSpecified = false;

    private readonly global::System.Collections.Generic.List<GetRiverGodRes.StepPrice> _step_price = new global::System.Collections.Generic.List<GetRiverGodRes.StepPrice>();
    [global::ProtoBuf.ProtoMember(4, Name=@"step_price", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GetRiverGodRes.StepPrice> step_price => _step_price;

    private readonly global::System.Collections.Generic.List<GetRiverGodRes.News> _news = new global::System.Collections.Generic.List<GetRiverGodRes.News>();
    [global::ProtoBuf.ProtoMember(5, Name=@"news", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GetRiverGodRes.News> news => _news;

    private int? _activity_left_time;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"activity_left_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int activity_left_time
    {
      get => _activity_left_time ?? default(int);
      set => _activity_left_time = value;
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool activity_left_timeSpecified
    {
      get => _activity_left_time != null;
      set { if (value == (_activity_left_time == null)) _activity_left_time = value ? this.activity_left_time : (int?)null; }
    }
    private bool ShouldSerializeactivity_left_time() => activity_left_timeSpecified;
    private void Resetactivity_left_time() => activity_left_timeSpecified = false;

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);

    // 第几次参加的价格
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StepPrice")]
    public class StepPrice : global::ProtoBuf.IExtensible
    {
      private int? _price;
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int price
      {
        get => _price ?? default(int);
        set => _price = value;
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool priceSpecified
      {
        get => _price != null;
        set { if (value == (_price == null)) _price = value ? this.price : (int?)null; }
      }
      private bool ShouldSerializeprice() => priceSpecified;
      private void Resetprice() => priceSpecified = false;

      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }

    // 获奖消息: 谁得到了多少
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"News")]
    public class News : global::ProtoBuf.IExtensible
    {
      private string _nickname;
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nickname", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string nickname
      {
        get => _nickname ?? "";
        set => _nickname = value;
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool nicknameSpecified
      {
        get => _nickname != null;
        set { if (value == (_nickname == null)) _nickname = value ? this.nickname : (string)null; }
      }
      private bool ShouldSerializenickname() => nicknameSpecified;
      private void Resetnickname() => nicknameSpecified = false;

      private int? _token;
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"token", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int token
      {
        get => _token ?? default(int);
        set => _token = value;
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool tokenSpecified
      {
        get => _token != null;
        set { if (value == (_token == null)) _token = value ? this.token : (int?)null; }
      }
      private bool ShouldSerializetoken() => tokenSpecified;
      private void Resettoken() => tokenSpecified = false;

      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
