/*
 * Carries a request with a target user id and a float amount, both always written, plus an
 * optional user id whose presence is tracked apart from its value.
 */
using System;
using ProtoBuf;

namespace pb
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PowerReduceReq")]
	public class PowerReduceReq : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Null marks the id as absent, and the getter then gives 0. Its tag is 100 rather than the
		/// next small number; only the tag must match the peer's schema.
		/// </summary>
		private int? _userid;
		private int _target_userid;
		private float _power;
		private global::ProtoBuf.IExtension extensionObject;

		[global::ProtoBuf.ProtoMember(100, IsRequired = false, Name="userid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int userid
		{
			get { return this._userid ?? default(int); }
			set { this._userid = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool useridSpecified
		{
			get { return this._userid != null; }
			set
			{
				if (value == (this._userid == null))
					this._userid = value ? this.userid : (int?)null;
			}
		}
		private bool ShouldSerializeuserid() { return this.useridSpecified; }
		private void Resetuserid() { this.useridSpecified = false; }

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="target_userid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int target_userid
		{
			get { return this._target_userid; }
			set { this._target_userid = value; }
		}

		/// <summary>
		/// This is required and not nullable, so power is always written as a 4-byte fixed32, even
		/// when it is 0.0f.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="power", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float power
		{
			get { return this._power; }
			set { this._power = value; }
		}
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}
}
