/*
 * Request message with one optional integer, task_id, serialized by protobuf-net. A nullable
 * backing field records whether the value was set. task_idSpecified and ShouldSerializetask_id let
 * the serializer leave the field out when it was never assigned.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;

namespace pb
{
    [global::System.Serializable, ProtoContract(Name=@"GetActivityTaskRewardReq")]
    public partial class GetActivityTaskRewardReq : global::ProtoBuf.IExtensible
    {
        private int? _task_id;
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"task_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int task_id
        {
            get { return _task_id ?? default(int); }
            set { _task_id = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        [XmlIgnore]
        public bool task_idSpecified
        {
            get { return _task_id != null; }
            // Acts only when the flag changes state. Turning it on while unset stores the getter's
            // 0, and turning it off clears the field to null. For example, setting it false after
            // task_id = 5 drops field 1 from the output.
            set { if (value == (_task_id == null))_task_id = value ? task_id : (int?)null; }
        }
        private bool ShouldSerializetask_id() { return task_idSpecified; }
        private void Resettask_id() { task_idSpecified = false; }
        public GetActivityTaskRewardReq() {}
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
    }
    
}
