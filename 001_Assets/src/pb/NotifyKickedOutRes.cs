/*
 * Models a protobuf response carrying an optional status code. A nullable field records presence,
 * and the getter substitutes E_SUCCESS when it is empty. status_codeSpecified governs
 * serialization through the protobuf-net ShouldSerialize and Reset pattern methods.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;
namespace pb
{
	[Serializable, ProtoBuf.ProtoContract(Name="NotifyKickedOutRes")]
	public class NotifyKickedOutRes : IExtensible
	{
		private STATUSCODE? _status_code;
		private IExtension extensionObject;
		[ProtoMember(1, IsRequired=false, Name="status_code", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public STATUSCODE status_code
		{
			get
			{
				STATUSCODE? statusCode;
				if (!this._status_code.HasValue)
				{
					statusCode = new STATUSCODE?(STATUSCODE.E_SUCCESS);
				}
				else
				{
					statusCode = this._status_code;
				}
				// Value is safe to read here because both branches above leave statusCode
				// non-null.
				return statusCode.Value;
			}
			set
			{
				this._status_code = new STATUSCODE?(value);
			}
		}

		[XmlIgnore, Browsable(false)]
		public bool status_codeSpecified
		{
			get
			{
				return this._status_code != null;
			}
			set
			{
				bool hasValue = value;
				STATUSCODE? nullable = this._status_code;
				// Equivalent to checking that the requested presence differs from the current one.
				// A repeated true keeps an already stored non-success code.
				if (hasValue == !nullable.HasValue)
				{
					STATUSCODE? nullable2;
					if (value)
					{
						nullable2 = new STATUSCODE?(this.status_code);
					}
					else
					{
						nullable = null;
						nullable2 = nullable;
					}
					this._status_code = nullable2;
				}
			}
		}

		public NotifyKickedOutRes()
		{
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

		private bool ShouldSerializestatus_code()
		{
			return this.status_codeSpecified;
		}

		private void Resetstatus_code()
		{
			this.status_codeSpecified = false;
		}
	}
}
