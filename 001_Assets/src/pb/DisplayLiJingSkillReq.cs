/*
 * Packs a user id, a circle number, an x/y position, a range type and a skill uid into six
 * optional protobuf fields (tags 1 to 6). Each value sits in a nullable backing field or a
 * nullable string. A value that was never set is left out when serializing, while its getter still
 * returns 0, 0f or an empty string. Unknown fields met while decoding are stored in the extension
 * object.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;


namespace pb
{
	[Serializable, ProtoContract(Name = @"DisplayLiJingSkillReq")]
	public class DisplayLiJingSkillReq : IExtensible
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
				// Example: with userid unset, setting useridSpecified to true stores 0 and marks
				// the field present. Setting it to false on a present field clears it to null, and
				// any other call does nothing.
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
		/// <summary>
		/// Floats use FixedSize, so x and y each take four bytes on the wire instead of a varint.
		/// </summary>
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
				// Turning xSpecified on for an unset x stores 0f, so a zero coordinate is sent
				// rather than left out.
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

		private int? _range_type;
		[ProtoMember(5, IsRequired = false, Name = @"range_type", DataFormat = DataFormat.TwosComplement)]
		public int range_type
		{
			get { return _range_type ?? default(int); }
			set { _range_type = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool range_typeSpecified
		{
			get { return _range_type != null; }
			set
			{
				if (value == (_range_type == null)) _range_type = value ? range_type : (int?)null;
			}
		}
		private bool ShouldSerializerange_type() { return range_typeSpecified; }
		private void Resetrange_type() { range_typeSpecified = false; }

		private string _skilluid;
		[ProtoMember(6, IsRequired = false, Name = @"skilluid", DataFormat = DataFormat.Default)]
		public string skilluid
		{
			// An unset uid reads as string.Empty, but assigning any non-null string, including an
			// empty one, marks the field present. Callers must check skilluidSpecified to tell
			// absent from empty.
			get { return _skilluid ?? string.Empty; }
			set { _skilluid = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool skilluidSpecified
		{
			get { return _skilluid != null; }
			set
			{
				// Turning presence off nulls the string; turning it on while absent stores
				// string.Empty taken from the getter.
				if (value == (_skilluid == null)) _skilluid = value ? skilluid : (string)null;
			}
		}
		private bool ShouldSerializeskilluid() { return skilluidSpecified; }
		private void Resetskilluid() { skilluidSpecified = false; }

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
