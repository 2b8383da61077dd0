/*
 * Carries a user id, a circle value, x and y floats and a launch_sky_time float as optional
 * protobuf-net fields 1 to 5. Integers are varints and floats are fixed 4-byte values. Each
 * property stores into a nullable backing field whose null state means absent. In that state
 * getters return 0 or 0f, ShouldSerialize methods skip the field, and Reset methods return it to
 * absent through the Specified setter.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace pb
{
	[global::System.Serializable, ProtoContract(Name="NotifyDisplayPinocchioSkillReq")]
	public class NotifyDisplayPinocchioSkillReq : IExtensible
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
				// Presence changes only when it differs from the current state. Switching it on
				// for an unset id stores 0, which is then sent explicitly.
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
		private int? _circle;
		[ProtoMember(2, IsRequired = false, Name="circle", DataFormat = DataFormat.TwosComplement)]
		public int circle
		{
			get
			{
				int? circle = this._circle;
				return circle.GetValueOrDefault();
			}
			set
			{
				this._circle = new int?(value);
			}
		}
		[XmlIgnore, Browsable(false)]
		public bool circleSpecified
		{
			get
			{
				return this._circle != null;
			}
			set
			{
				bool flag = value == (this._circle == null);
				if (flag)
				{
					this._circle = (value ? new int?(this.circle) : null);
				}
			}
		}
		private bool ShouldSerializecircle()
		{
			return this.circleSpecified;
		}
		private void Resetcircle()
		{
			this.circleSpecified = false;
		}
		/// <summary>
		/// Float fields use FixedSize, so each present value takes four bytes plus its tag
		/// regardless of magnitude.
		/// </summary>
		private float? _x;
		[ProtoMember(3, IsRequired = false, Name="x", DataFormat = DataFormat.FixedSize)]
		public float x
		{
			get
			{
				float? x = this._x;
				return x.GetValueOrDefault();
			}
			set
			{
				this._x = new float?(value);
			}
		}
		[Browsable(false), XmlIgnore]
		public bool xSpecified
		{
			get
			{
				return this._x != null;
			}
			set
			{
				bool flag = value == (this._x == null);
				if (flag)
				{
					this._x = (value ? new float?(this.x) : null);
				}
			}
		}
		private bool ShouldSerializex()
		{
			return this.xSpecified;
		}
		private void Resetx()
		{
			this.xSpecified = false;
		}
		private float? _y;
		[ProtoMember(4, IsRequired = false, Name="y", DataFormat = DataFormat.FixedSize)]
		public float y
		{
			get
			{
				float? y = this._y;
				return y.GetValueOrDefault();
			}
			set
			{
				this._y = new float?(value);
			}
		}
		[Browsable(false), XmlIgnore]
		public bool ySpecified
		{
			get
			{
				return this._y != null;
			}
			set
			{
				bool flag = value == (this._y == null);
				if (flag)
				{
					this._y = (value ? new float?(this.y) : null);
				}
			}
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
		/// Reads as 0f when absent, and callers cannot tell this from an explicit 0 without
		/// checking launch_sky_timeSpecified.
		/// </summary>
		private float? _launch_sky_time;
		[ProtoMember(5, IsRequired = false, Name="launch_sky_time", DataFormat = DataFormat.FixedSize)]
		public float launch_sky_time
		{
			get
			{
				float? launch_sky_time = this._launch_sky_time;
				return launch_sky_time.GetValueOrDefault();
			}
			set
			{
				this._launch_sky_time = new float?(value);
			}
		}
		[Browsable(false), XmlIgnore]
		public bool launch_sky_timeSpecified
		{
			get
			{
				return this._launch_sky_time != null;
			}
			set
			{
				// For example, with 1.5 stored, setting false makes flag true and nulls the field.
				// Setting true afterward stores 0f, not 1.5.
				bool flag = value == (this._launch_sky_time == null);
				if (flag)
				{
					this._launch_sky_time = (value ? new float?(this.launch_sky_time) : null);
				}
			}
		}
		private bool ShouldSerializelaunch_sky_time()
		{
			return this.launch_sky_timeSpecified;
		}
		/// <summary>
		/// Clears only presence through the Specified setter, so the next read returns 0f.
		/// </summary>
		private void Resetlaunch_sky_time()
		{
			this.launch_sky_timeSpecified = false;
		}
		/// <summary>
		/// Lets protobuf-net hold fields this class does not declare. The store is created lazily,
		/// only when createIfMissing is true.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
		private IExtension extensionObject;
	}
}
