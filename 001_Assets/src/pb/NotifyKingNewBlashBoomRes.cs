/*
 * Models a protobuf message with no declared fields. Any fields that arrive on the wire are kept
 * only in the extension object, which is created lazily on request.
 */
using ProtoBuf;
using System;
using System.Xml.Serialization;
namespace pb
{
	[Serializable, ProtoBuf.ProtoContract(Name="NotifyKingNewBlashBoomRes")]
	public class NotifyKingNewBlashBoomRes : IExtensible
	{
		private IExtension extensionObject;

		public NotifyKingNewBlashBoomRes()
		{
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
