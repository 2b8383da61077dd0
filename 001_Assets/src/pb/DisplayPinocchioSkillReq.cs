/*
 * Sends a user id, a circle number, an x/y position and a launch_sky_time value as five optional
 * protobuf fields numbered 1 to 5. The ints are varint-encoded and the three floats are fixed
 * four-byte values. Every field lives in a nullable backing field, so an unset one is skipped on
 * output yet reads as zero. The extension storage keeps unknown fields for re-encoding.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;


namespace pb
{
	[Serializable, ProtoContract(Name = @"DisplayPinocchioSkillReq")]
	public class DisplayPinocchioSkillReq : IExtensible
	{
		private int? _userid;
		[ProtoMember(1, IsRequired = false, Name = @"userid", DataFormat = DataFormat.TwosComplement)]
		public int userid
		{
			get { return _userid ?? default(int); }
			set { _userid = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool useridSpecified
		{
			get { return _userid != null; }
			set
			{
				// Setting useridSpecified to true when no id is held writes 0 into the field, so a
				// zero user id is then sent; setting it to false discards the id.
				if (value == (_userid == null)) _userid = value ? userid : (int?)null;
			}
		}
		private bool ShouldSerializeuserid() { return useridSpecified; }
		private void Resetuserid() { useridSpecified = false; }

		private int? _circle;
		[ProtoMember(2, IsRequired = false, Name = @"circle", DataFormat = DataFormat.TwosComplement)]
		public int circle
		{
			get { return _circle ?? default(int); }
			set { _circle = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool circleSpecified
		{
			get { return _circle != null; }
			set
			{
				if (value == (_circle == null)) _circle = value ? circle : (int?)null;
			}
		}
		private bool ShouldSerializecircle() { return circleSpecified; }
		private void Resetcircle() { circleSpecified = false; }

		private float? _x;
		[ProtoMember(3, IsRequired = false, Name = @"x", DataFormat = DataFormat.FixedSize)]
		public float x
		{
			get { return _x ?? default(float); }
			set { _x = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool xSpecified
		{
			get { return _x != null; }
			set
			{
				if (value == (_x == null)) _x = value ? x : (float?)null;
			}
		}
		private bool ShouldSerializex() { return xSpecified; }
		private void Resetx() { xSpecified = false; }

		private float? _y;
		[ProtoMember(4, IsRequired = false, Name = @"y", DataFormat = DataFormat.FixedSize)]
		public float y
		{
			get { return _y ?? default(float); }
			set { _y = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool ySpecified
		{
			get { return _y != null; }
			set
			{
				if (value == (_y == null)) _y = value ? y : (float?)null;
			}
		}
		private bool ShouldSerializey() { return ySpecified; }
		private void Resety() { ySpecified = false; }

		private float? _launch_sky_time;
		/// <summary>
		/// With the fixed-size format, this value always costs four bytes plus its tag when
		/// present, whatever its magnitude.
		/// </summary>
		[ProtoMember(5, IsRequired = false, Name = @"launch_sky_time", DataFormat = DataFormat.FixedSize)]
		public float launch_sky_time
		{
			get { return _launch_sky_time ?? default(float); }
			set { _launch_sky_time = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool launch_sky_timeSpecified
		{
			get { return _launch_sky_time != null; }
			set
			{
				// Example: setting launch_sky_timeSpecified to false while 1.5f is stored nulls
				// the field, and launch_sky_time then reads 0f. Setting the flag to true again
				// yields 0f, not 1.5f.
				if (value == (_launch_sky_time == null)) _launch_sky_time = value ? launch_sky_time : (float?)null;
			}
		}
		private bool ShouldSerializelaunch_sky_time() { return launch_sky_timeSpecified; }
		/// <summary>
		/// Reset only clears presence through the Specified setter, so the stored value is lost.
		/// </summary>
		private void Resetlaunch_sky_time() { launch_sky_timeSpecified = false; }

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
