/*
 * Carries an optional user id as protobuf-net field 1, encoded as a varint. An unset id reads as 0
 * but is left out of the output, because ShouldSerializeuserid reports presence from the nullable
 * backing field.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace pb
{
	[global::System.Serializable, ProtoContract(Name="NotifyDismissTeamReq")]
	public class NotifyDismissTeamReq : IExtensible
	{
		private int? _userid;
		[ProtoMember(1, IsRequired = false, Name="userid", DataFormat = DataFormat.TwosComplement)]
		public int userid
		{
			get
			{
				int? userid = this._userid;
				return userid.GetValueOrDefault();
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
				return this._userid != null;
			}
			set
			{
				// For example, on a fresh message, setting true stores 0 and marks the id present,
				// and setting false clears it again.
				bool flag = value == (this._userid == null);
				if (flag)
				{
					this._userid = (value ? new int?(this.userid) : null);
				}
			}
		}
		private bool ShouldSerializeuserid()
		{
			return this.useridSpecified;
		}
		private void Resetuserid()
		{
			this.useridSpecified = false;
		}
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
		private IExtension extensionObject;
	}
}
