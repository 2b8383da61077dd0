/*
 * Carries a request holding a repeated list of event records for protobuf-net to write and read,
 * each record pairing an optional type with an optional count. The outer message exposes only a
 * read-only list, so callers fill it by adding items. The nested message tracks each field's
 * presence through a nullable backing field, so a zero that was set is sent while an unset field
 * is omitted.
 */
namespace pb
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReachDailyTaskReq")]
  public class ReachDailyTaskReq : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Created once and never replaced; because the property is getter-only, deserialization
    /// appends to this instance, and an empty list writes no field 1 entries.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::pb.ReachDailyTaskReq.DailyTaskEvent> _event_list = new global::System.Collections.Generic.List<global::pb.ReachDailyTaskReq.DailyTaskEvent>();
    [global::ProtoBuf.ProtoMember(1, Name=@"event_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::pb.ReachDailyTaskReq.DailyTaskEvent> event_list
    {
      get { return _event_list; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DailyTaskEvent")]
    public class DailyTaskEvent : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// Null means absent, and the getter then yields 0, so read event_typeSpecified to tell an
      /// unset type from an explicit 0.
      /// </summary>
      private int? _event_type;
      [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"event_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int event_type
      {
        get { return _event_type ?? default(int); }
        set { _event_type = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool event_typeSpecified
      {
        get { return _event_type != null; }
        // Acts only when the requested state differs from the current one: true on an absent field
        // stores the current getter value (0), and false clears it to null.
        set { if (value == (_event_type == null)) _event_type = value ? this.event_type : (int?)null; }
      }
      private bool ShouldSerializeevent_type() { return event_typeSpecified; }
      private void Resetevent_type() { event_typeSpecified = false; }
    
      private int? _event_num;
      [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"event_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int event_num
      {
        get { return _event_num ?? default(int); }
        set { _event_num = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool event_numSpecified
      {
        get { return _event_num != null; }
        set { if (value == (_event_num == null)) _event_num = value ? this.event_num : (int?)null; }
      }
      private bool ShouldSerializeevent_num() { return event_numSpecified; }
      private void Resetevent_num() { event_numSpecified = false; }
    
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
  }

}
