/*
 * Models a protobuf request with one optional varint field, userid. A nullable backing store tells
 * an unset id from an id of 0. useridSpecified exposes that presence, and protobuf-net reaches it
 * through ShouldSerializeuserid and Resetuserid.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
namespace pb
{
	[Serializable, ProtoBuf.ProtoContract(Name="NotifyKickedOutReq")]
	public class NotifyKickedOutReq : IExtensible
	{
		private int? _userid;
		private IExtension extensionObject;
		[ProtoMember(1, IsRequired=false, Name="userid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int userid
		{
			get
			{
				int? nullable = this._userid;
				if (!nullable.HasValue)
				{
					return 0;
				}
				// Reached only with a stored value, so an explicit 0 and an absent id both read as
				// 0 and differ only in useridSpecified.
				return nullable.GetValueOrDefault();
			}
			set
			{
				this._userid = new int?(value);
			}
		}

		[XmlIgnore, Browsable(false)]
		public bool useridSpecified
		{
			get
			{
				int? nullable = this._userid;
				return nullable != null;
			}
			set
			{
				bool hasValue = value;
				int? nullable = this._userid;
				// Changes the field only when presence flips. True stores the current reading, 0
				// if absent; false discards it.
				if (hasValue != nullable.HasValue)
				{
					int? nullable3;
					if (value)
					{
						nullable3 = new int?(this.userid);
					}
					else
					{
						nullable = null;
						nullable3 = nullable;
					}
					this._userid = nullable3;
				}
			}
		}

		public NotifyKickedOutReq()
		{
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

		private bool ShouldSerializeuserid()
		{
			return this.useridSpecified;
		}

		private void Resetuserid()
		{
			// Leaves the message as if userid had never been set.
			this.useridSpecified = false;
		}
	}
}
