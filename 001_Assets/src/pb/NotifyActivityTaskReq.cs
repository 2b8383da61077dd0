/*
 * Holds a task id and a finish count as two required varint fields for protobuf-net, plus a lazily
 * created store for extension data.
 */
using System;
using ProtoBuf;

namespace pb
{
	[global::System.Serializable, ProtoBuf.ProtoContract(Name=@"NotifyActivityTaskReq")]
	public class NotifyActivityTaskReq : global::ProtoBuf.IExtensible
	{
		
		private int _task_id;
		/// <summary>
		/// IsRequired makes protobuf-net write this field even when it is 0, since there is no
		/// nullable backing to mark it absent.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"task_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int task_id
		{
			get { return _task_id; }
			set { _task_id = value; }
		}
		private int _finish_num;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"finish_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int finish_num
		{
			get { return _finish_num; }
			set { _finish_num = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
