/*
 * Models a protobuf request with seven optional fields. userid and circle are varint integers. x,
 * y, skill_item_pos_x and skill_item_pos_y are fixed 4-byte floats, and skilluid is a
 * length-prefixed string. Numeric fields use nullable backing stores, and the string uses null
 * itself to mean absent. Getters hide absence by returning 0 or an empty string. Each Specified
 * property reports or toggles presence, and protobuf-net consults it through the private
 * ShouldSerialize and Reset pattern methods before writing each field.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
namespace pb
{
	[Serializable, ProtoBuf.ProtoContract(Name="NotifyKingNewBlashBoomReq")]
	public class NotifyKingNewBlashBoomReq : IExtensible
	{
		private int? _userid;
		private int? _circle;
		private float? _x;
		private float? _y;
		/// <summary>
		/// Null marks the string field absent; an empty string is a present value and will be
		/// serialized with zero length.
		/// </summary>
		private string _skilluid;
		private float? _skill_item_pos_x;
		private float? _skill_item_pos_y;
		private IExtension extensionObject;
		/// <summary>
		/// Tags 1 to 7 are the wire identity of the fields; changing any number breaks decoding by
		/// a peer built on the same message.
		/// </summary>
		[ProtoBuf.ProtoMember(1, IsRequired=false, Name="userid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int userid
		{
			get
			{
				int? nullable = this._userid;
				if (!nullable.HasValue)
				{
					return 0;
				}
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
				// Only a change of presence has an effect. True on an absent id stores 0
				// explicitly, false drops the id.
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

		[ProtoBuf.ProtoMember(2, IsRequired=false, Name="circle", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int circle
		{
			get
			{
				int? nullable = this._circle;
				if (!nullable.HasValue)
				{
					return 0;
				}
				return nullable.GetValueOrDefault();
			}
			set
			{
				this._circle = new int?(value);
			}
		}

		/// <summary>
		/// x and y are encoded as fixed32 floats, four bytes each, independent of magnitude or
		/// sign.
		/// </summary>
		[ProtoBuf.ProtoMember(3, IsRequired=false, Name="x", DataFormat = ProtoBuf.DataFormat.FixedSize)]
		public float x
		{
			get
			{
				float? nullable = this._x;
				if (!nullable.HasValue)
				{
					return 0f;
				}
				return nullable.GetValueOrDefault();
			}
			set
			{
				this._x = new float?(value);
			}
		}

		[XmlIgnore, Browsable(false)]
		public bool circleSpecified
		{
			get
			{
				int? nullable = this._circle;
				return nullable != null;
			}
			set
			{
				bool hasValue = value;
				int? nullable = this._circle;
				if (hasValue != nullable.HasValue)
				{
					int? nullable3;
					if (value)
					{
						nullable3 = new int?(this.circle);
					}
					else
					{
						nullable = null;
						nullable3 = nullable;
					}
					this._circle = nullable3;
				}
			}
		}

		[XmlIgnore, Browsable(false)]
		public bool xSpecified
		{
			get
			{
				float? nullable = this._x;
				return nullable != null;
			}
			set
			{
				bool hasValue = value;
				float? nullable = this._x;
				if (hasValue != nullable.HasValue)
				{
					float? nullable3;
					if (value)
					{
						nullable3 = new float?(this.x);
					}
					else
					{
						nullable = null;
						nullable3 = nullable;
					}
					this._x = nullable3;
				}
			}
		}

		[ProtoBuf.ProtoMember(4, IsRequired=false, Name="y", DataFormat = ProtoBuf.DataFormat.FixedSize)]
		public float y
		{
			get
			{
				float? nullable = this._y;
				if (!nullable.HasValue)
				{
					return 0f;
				}
				return nullable.GetValueOrDefault();
			}
			set
			{
				this._y = new float?(value);
			}
		}

		[XmlIgnore, Browsable(false)]
		public bool ySpecified
		{
			get
			{
				float? nullable = this._y;
				return nullable != null;
			}
			set
			{
				bool hasValue = value;
				float? nullable = this._y;
				if (hasValue != nullable.HasValue)
				{
					float? nullable3;
					if (value)
					{
						nullable3 = new float?(this.y);
					}
					else
					{
						nullable = null;
						nullable3 = nullable;
					}
					this._y = nullable3;
				}
			}
		}

		/// <summary>
		/// DataFormat.Default for a string means UTF-8 bytes preceded by a varint length.
		/// </summary>
		[ProtoBuf.ProtoMember(5, IsRequired=false, Name="skilluid", DataFormat = ProtoBuf.DataFormat.Default)]
		public string skilluid
		{
			get
			{
				// Never returns null, so callers can use the value without a null check; an absent
				// skilluid reads as an empty string.
				return this._skilluid ?? string.Empty;
			}
			set
			{
				// Assigning null here is the same as clearing presence, since skilluidSpecified
				// tests the backing field for null.
				this._skilluid = value;
			}
		}

		[Browsable(false), XmlIgnore]
		public bool skilluidSpecified
		{
			get
			{
				return this._skilluid != null;
			}
			set
			{
				// True only when presence would change: value true with a null field, or false
				// with a stored string. Enabling presence stores the getter's result, so on an
				// absent field it becomes an explicit empty string. Disabling presence sets the
				// field to null.
				if (value == (this._skilluid == null))
				{
					this._skilluid = ((!value) ? null : this.skilluid);
				}
			}
		}

		/// <summary>
		/// Tag 6 and tag 7 carry a second coordinate pair, separate from x and y, and encoded the
		/// same way as fixed32 floats.
		/// </summary>
		[ProtoMember(6, IsRequired=false, Name="skill_item_pos_x", DataFormat = ProtoBuf.DataFormat.FixedSize)]
		public float skill_item_pos_x
		{
			get
			{
				float? nullable = this._skill_item_pos_x;
				if (!nullable.HasValue)
				{
					return 0f;
				}
				// Only reached when a value is stored, so this is the assigned coordinate rather
				// than the 0f fallback.
				return nullable.GetValueOrDefault();
			}
			set
			{
				this._skill_item_pos_x = new float?(value);
			}
		}

		[XmlIgnore, Browsable(false)]
		public bool skill_item_pos_xSpecified
		{
			get
			{
				float? nullable = this._skill_item_pos_x;
				return nullable != null;
			}
			set
			{
				bool hasValue = value;
				float? nullable = this._skill_item_pos_x;
				// Example: on a fresh message, skill_item_pos_xSpecified = true stores 0f and
				// field 6 will be written. Setting it false afterwards removes the value again.
				if (hasValue != nullable.HasValue)
				{
					float? nullable3;
					if (value)
					{
						nullable3 = new float?(this.skill_item_pos_x);
					}
					else
					{
						nullable = null;
						nullable3 = nullable;
					}
					this._skill_item_pos_x = nullable3;
				}
			}
		}

		[ProtoMember(7, IsRequired=false, Name="skill_item_pos_y", DataFormat = ProtoBuf.DataFormat.FixedSize)]
		public float skill_item_pos_y
		{
			get
			{
				float? nullable = this._skill_item_pos_y;
				if (!nullable.HasValue)
				{
					return 0f;
				}
				return nullable.GetValueOrDefault();
			}
			set
			{
				this._skill_item_pos_y = new float?(value);
			}
		}

		[XmlIgnore, Browsable(false)]
		public bool skill_item_pos_ySpecified
		{
			get
			{
				float? nullable = this._skill_item_pos_y;
				return nullable != null;
			}
			set
			{
				bool hasValue = value;
				float? nullable = this._skill_item_pos_y;
				// Same presence toggle as for skill_item_pos_x, applied to field 7.
				if (hasValue != nullable.HasValue)
				{
					float? nullable3;
					if (value)
					{
						nullable3 = new float?(this.skill_item_pos_y);
					}
					else
					{
						nullable = null;
						nullable3 = nullable;
					}
					this._skill_item_pos_y = nullable3;
				}
			}
		}

		public NotifyKingNewBlashBoomReq()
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
			this.useridSpecified = false;
		}

		private bool ShouldSerializecircle()
		{
			return this.circleSpecified;
		}

		private void Resetcircle()
		{
			this.circleSpecified = false;
		}

		private bool ShouldSerializex()
		{
			return this.xSpecified;
		}

		private void Resetx()
		{
			this.xSpecified = false;
		}

		private bool ShouldSerializey()
		{
			return this.ySpecified;
		}

		private void Resety()
		{
			this.ySpecified = false;
		}

		/// <summary>
		/// Returns false for a null skilluid, so an unset string is omitted while an empty one is
		/// still sent.
		/// </summary>
		private bool ShouldSerializeskilluid()
		{
			return this.skilluidSpecified;
		}

		/// <summary>
		/// Sets the backing string to null; skilluid then reads as an empty string and is not
		/// serialized.
		/// </summary>
		private void Resetskilluid()
		{
			this.skilluidSpecified = false;
		}

		private bool ShouldSerializeskill_item_pos_x()
		{
			return this.skill_item_pos_xSpecified;
		}

		private void Resetskill_item_pos_x()
		{
			this.skill_item_pos_xSpecified = false;
		}

		private bool ShouldSerializeskill_item_pos_y()
		{
			return this.skill_item_pos_ySpecified;
		}

		/// <summary>
		/// Clears field 7; skill_item_pos_y then reads 0f and is left off the wire.
		/// </summary>
		private void Resetskill_item_pos_y()
		{
			this.skill_item_pos_ySpecified = false;
		}
	}
}
