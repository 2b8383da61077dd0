/*
 * Carries one optional status code in reply to a challenge report. It has the same layout as the
 * career reply, with field 1 holding the status and unknown fields kept in extensionObject.
 */
using System;
using ProtoBuf;

namespace pb
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="ReachChallengeRes")]
	public class ReachChallengeRes : global::ProtoBuf.IExtensible
	{
		private STATUSCODE? _status_code;
		private global::ProtoBuf.IExtension extensionObject;

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="status_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public STATUSCODE status_code
		{
			// When nothing was received, the getter reports E_SUCCESS, so a reply missing its
			// status reads as success unless status_codeSpecified is checked.
			get { return this._status_code ?? STATUSCODE.E_SUCCESS; }
			set { this._status_code = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool status_codeSpecified
		{
			get { return this._status_code != null; }
			set
			{
				if (value == (this._status_code == null))
					this._status_code = value ? this.status_code : (STATUSCODE?)null;
			}
		}
		private bool ShouldSerializestatus_code() { return this.status_codeSpecified; }
		private void Resetstatus_code() { this.status_codeSpecified = false; }

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }

	}

}
