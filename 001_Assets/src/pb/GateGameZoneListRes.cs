// 网关服务器: 游戏服务器列表 (CMD_GATE_GAME_ZONE_LIST)
namespace pb
{
  /// <summary>
  /// Reply holding a status code, a repeated list of GameZone entries, an upgrade flag and a
  /// resource URL. The list is the only member without a presence flag, because a repeated field is
  /// simply empty when nothing was sent.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GateGameZoneListRes")]
  public class GateGameZoneListRes : global::ProtoBuf.IExtensible
  {
    private STATUSCODE? _status_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public STATUSCODE status_code
    {
      // With no field 1 the status reads as E_SUCCESS; status_codeSpecified tells whether the
      // server sent a code at all.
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

    /// <summary>
    /// readonly and created with the object, so game_zone is never null. Deserialization adds the
    /// received entries to this same list, and an empty list writes nothing for tag 2.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GateGameZoneListRes.GameZone> _game_zone = new global::System.Collections.Generic.List<GateGameZoneListRes.GameZone>();
    /// <summary>
    /// Has no IsRequired setting and no Specified pair: the only presence a repeated field has is
    /// its element count.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"game_zone", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GateGameZoneListRes.GameZone> game_zone => _game_zone;

    private bool? _need_upgrade;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"need_upgrade", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool need_upgrade
    {
      // An absent need_upgrade reads as false, the same as an explicit false;
      // need_upgradeSpecified tells whether tag 3 arrived.
      get => _need_upgrade ?? default(bool);
      set => _need_upgrade = value;
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool need_upgradeSpecified
    {
      get => _need_upgrade != null;
      set { if (value == (_need_upgrade == null)) _need_upgrade = value ? this.need_upgrade : (bool?)null; }
    }
    private bool ShouldSerializeneed_upgrade() => need_upgradeSpecified;
    private void Resetneed_upgrade() => need_upgradeSpecified = false;

    private string _resource_url;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"resource_url", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string resource_url
    {
      // resource_url reads "" when absent, but an explicitly assigned "" still counts as present
      // and is sent.
      get => _resource_url ?? "";
      set => _resource_url = value;
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool resource_urlSpecified
    {
      get => _resource_url != null;
      set { if (value == (_resource_url == null)) _resource_url = value ? this.resource_url : (string)null; }
    }
    private bool ShouldSerializeresource_url() => resource_urlSpecified;
    private void Resetresource_url() => resource_urlSpecified = false;

    /// <summary>
    /// Holds unknown top-level fields of the reply so they are written back on serialization.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);

    /// <summary>
    /// Element type of game_zone, encoded as a length-delimited sub-message inside each tag 2 entry
    /// of the outer reply. It has its own six optional members under tags 1 to 6, each with its own
    /// presence flag.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GameZone")]
    public class GameZone : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// number is kept as a string, not an integer, so its text goes through the encoding
      /// unchanged.
      /// </summary>
      private string _number;
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"number", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string number
      {
        get => _number ?? "";
        set => _number = value;
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool numberSpecified
      {
        get => _number != null;
        set { if (value == (_number == null)) _number = value ? this.number : (string)null; }
      }
      private bool ShouldSerializenumber() => numberSpecified;
      private void Resetnumber() => numberSpecified = false;

      private string _name;
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string name
      {
        // name reads "" when absent; nameSpecified is the only way to tell an unsent name from an
        // empty one.
        get => _name ?? "";
        set => _name = value;
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool nameSpecified
      {
        get => _name != null;
        set { if (value == (_name == null)) _name = value ? this.name : (string)null; }
      }
      private bool ShouldSerializename() => nameSpecified;
      private void Resetname() => nameSpecified = false;

      private SERVER_STATUS? _status;
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public SERVER_STATUS status
      {
        // An entry without tag 3 reads as SERVER_STATUS.FULL. Example: a zone sent with only
        // number and name reports status FULL while statusSpecified is false.
        get => _status ?? SERVER_STATUS.FULL;
        set => _status = value;
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool statusSpecified
      {
        get => _status != null;
        // Turning statusSpecified on for an absent status stores FULL, the getter default, so FULL
        // is then written explicitly.
        set { if (value == (_status == null)) _status = value ? this.status : (SERVER_STATUS?)null; }
      }
      private bool ShouldSerializestatus() => statusSpecified;
      private void Resetstatus() => statusSpecified = false;

      private string _ip;
      [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string ip
      {
        // ip reads "" when absent; ip and port have independent presence flags, so one can arrive
        // without the other.
        get => _ip ?? "";
        set => _ip = value;
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool ipSpecified
      {
        get => _ip != null;
        set { if (value == (_ip == null)) _ip = value ? this.ip : (string)null; }
      }
      private bool ShouldSerializeip() => ipSpecified;
      private void Resetip() => ipSpecified = false;

      private int? _port;
      [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"port", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int port
      {
        // An absent port reads as 0, so check portSpecified before using port.
        get => _port ?? default(int);
        set => _port = value;
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool portSpecified
      {
        get => _port != null;
        set { if (value == (_port == null)) _port = value ? this.port : (int?)null; }
      }
      private bool ShouldSerializeport() => portSpecified;
      private void Resetport() => portSpecified = false;

      private string _serverid;
      [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"serverid", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string serverid
      {
        // serverid is a separate string from number, with its own presence flag under tag 6.
        get => _serverid ?? "";
        set => _serverid = value;
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool serveridSpecified
      {
        get => _serverid != null;
        set { if (value == (_serverid == null)) _serverid = value ? this.serverid : (string)null; }
      }
      private bool ShouldSerializeserverid() => serveridSpecified;
      private void Resetserverid() => serveridSpecified = false;

      /// <summary>
      /// Unknown fields inside each GameZone entry are kept here, apart from the outer reply's
      /// store.
      /// </summary>
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
