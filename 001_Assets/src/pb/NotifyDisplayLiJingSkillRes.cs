/*
 * Holds an optional status code as protobuf-net field 1, encoded as a varint. The getter
 * substitutes E_SUCCESS while the nullable backing field is null. ShouldSerializestatus_code keeps
 * the field out of the output until a code is assigned or presence is switched on.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace pb
{
	[global::System.Serializable, ProtoContract(Name="NotifyDisplayLiJingSkillRes")]
	public class NotifyDisplayLiJingSkillRes : IExtensible
	{
		private STATUSCODE? _status_code;
		[ProtoMember(1, IsRequired = false, Name="status_code", DataFormat = DataFormat.TwosComplement)]
		public STATUSCODE status_code
		{
			get
			{
				STATUSCODE? status_code = this._status_code;
				return status_code.HasValue ? status_code.GetValueOrDefault() : STATUSCODE.E_SUCCESS;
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
				bool flag = value == (this._status_code == null);
				if (flag)
				{
					this._status_code = (value ? new STATUSCODE?(this.status_code) : null);
				}
			}
		}
		private bool ShouldSerializestatus_code()
		{
			return this.status_codeSpecified;
		}
		/// <summary>
		/// Goes through the Specified setter, which nulls the backing field, so a later read
		/// returns E_SUCCESS.
		/// </summary>
		private void Resetstatus_code()
		{
			this.status_codeSpecified = false;
		}
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
		private IExtension extensionObject;
	}
}
