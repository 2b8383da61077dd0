/*
 * Request naming one daily task reward by two required ints, event_type and event_step, which go
 * out as tags 1 and 2.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;
namespace pb
{
    [Serializable, ProtoContract(Name=@"GetSingleDailyTaskRewardReq")]
    public partial class GetSingleDailyTaskRewardReq : IExtensible
    {
      /// <summary>
      /// Neither field has presence tracking, so both are always serialized; a field left
      /// unassigned goes out as 0.
      /// </summary>
      private int _event_type;
      [ProtoMember(1, IsRequired = true, Name=@"event_type", DataFormat = DataFormat.TwosComplement)]
      public int event_type
      {
        get { return _event_type; }
        set { _event_type = value; }
      }
      private int _event_step;
      [ProtoMember(2, IsRequired = true, Name=@"event_step", DataFormat = DataFormat.TwosComplement)]
      public int event_step
      {
        get { return _event_step; }
        set { _event_step = value; }
      }
      private IExtension extensionObject;
      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
}
