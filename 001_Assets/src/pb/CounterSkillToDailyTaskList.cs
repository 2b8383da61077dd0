/*
 * Defines protobuf-net message contracts for a counter-skill request and reply, and for a daily
 * task list request and reply that carries nested task entries. Each optional scalar is kept in a
 * nullable backing field, where null means "never assigned". The public property hides that null
 * behind a default value. The matching Specified flag, together with the ShouldSerialize and Reset
 * methods, lets the serializer write only the fields that were actually set. Each class also
 * implements IExtensible, so protobuf-net can store fields on the wire that the contract does not
 * declare in a lazily created extension object.
 */
using scg = global::System.Collections.Generic;
namespace pb {
  #region Messages
  /// <summary>
  /// Nine optional fields use wire tags 1 to 9. The int fields use TwosComplement, which is plain
  /// varint encoding, and the float fields use FixedSize, which writes four bytes each, so a
  /// value's size on the wire does not depend on its magnitude.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CounterSkillReq")]
  public class CounterSkillReq : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Keeping these fields nullable separates "sent as zero" from "not sent", a difference the
    /// public properties alone cannot show.
    /// </summary>
    private int? _userid;
    private int? _circle;
    private float? _x;
    private float? _y;
    private int? _skillid;
    private int? _from_userid;
    private float? _max_laydown_time;
    private float? _speed;
    private string _skilluid;
    /// <summary>
    /// Stays null until GetExtensionObject is called with createIfMissing true, so a message with
    /// no undeclared fields allocates nothing extra.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool useridSpecified
		{
			get
			{
				return _userid != null;
			}
			set
			{
				// The branch runs only on a real state change. Take _userid as null: setting true
				// gives true == true, so the field becomes the getter's value, 0. Setting false on
				// a field holding 5 gives false == false, so the field becomes null. Setting true
				// on 5 changes nothing.
				if (value == (_userid == null))
				{
					_userid = value ? (int?)userid : null;
				}
			}
		}

		/// <summary>
		/// The serializer finds this method by the ShouldSerialize plus member name convention.
		/// Returning false means field 1 is left out of the output.
		/// </summary>
		private bool ShouldSerializeuserid()
		{
			return useridSpecified;
		}

		/// <summary>
		/// Puts the field back to the unset state, so a later read of userid gives 0 and the field
		/// is no longer written.
		/// </summary>
		private void Resetuserid()
		{
			useridSpecified = false;
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool circleSpecified
		{
			get
			{
				return _circle != null;
			}
			set
			{
				if (value == (_circle == null))
				{
					_circle = value ? (int?)circle : null;
				}
			}
		}

		private bool ShouldSerializecircle()
		{
			return circleSpecified;
		}

		private void Resetcircle()
		{
			circleSpecified = false;
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool xSpecified
		{
			get
			{
				return _x != null;
			}
			set
			{
				if (value == (_x == null))
				{
					_x = value ? (float?)x : null;
				}
			}
		}

		private bool ShouldSerializex()
		{
			return xSpecified;
		}

		private void Resetx()
		{
			xSpecified = false;
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool ySpecified
		{
			get
			{
				return _y != null;
			}
			set
			{
				if (value == (_y == null))
				{
					_y = value ? (float?)y : null;
				}
			}
		}

		private bool ShouldSerializey()
		{
			return ySpecified;
		}

		private void Resety()
		{
			ySpecified = false;
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool skillidSpecified
		{
			get
			{
				return _skillid != null;
			}
			set
			{
				if (value == (_skillid == null))
				{
					_skillid = value ? (int?)skillid : null;
				}
			}
		}

		private bool ShouldSerializeskillid()
		{
			return skillidSpecified;
		}

		private void Resetskillid()
		{
			skillidSpecified = false;
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool from_useridSpecified
		{
			get
			{
				return _from_userid != null;
			}
			set
			{
				if (value == (_from_userid == null))
				{
					_from_userid = value ? (int?)from_userid : null;
				}
			}
		}

		private bool ShouldSerializefrom_userid()
		{
			return from_useridSpecified;
		}

		private void Resetfrom_userid()
		{
			from_useridSpecified = false;
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool max_laydown_timeSpecified
		{
			get
			{
				return _max_laydown_time != null;
			}
			set
			{
				if (value == (_max_laydown_time == null))
				{
					_max_laydown_time = value ? (float?)max_laydown_time : null;
				}
			}
		}

		private bool ShouldSerializemax_laydown_time()
		{
			return max_laydown_timeSpecified;
		}

		private void Resetmax_laydown_time()
		{
			max_laydown_timeSpecified = false;
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool speedSpecified
		{
			get
			{
				return _speed != null;
			}
			set
			{
				if (value == (_speed == null))
				{
					_speed = value ? (float?)speed : null;
				}
			}
		}

		private bool ShouldSerializespeed()
		{
			return speedSpecified;
		}

		private void Resetspeed()
		{
			speedSpecified = false;
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool skilluidSpecified
		{
			get
			{
				return _skilluid != null;
			}
			set
			{
				if (value == (_skilluid == null))
				{
					// For the string field, turning the flag on when it is unset stores the
					// getter's fallback, which is an empty string, not null.
					_skilluid = value ? (string)skilluid : null;
				}
			}
		}

		private bool ShouldSerializeskilluid()
		{
			return skilluidSpecified;
		}

		private void Resetskilluid()
		{
			skilluidSpecified = false;
		}

	/// <summary>
	/// The getter returns 0 when the field is unset, so reading alone cannot tell a missing value
	/// from a real zero. Any assignment, including 0, marks the field as specified.
	/// </summary>
	[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"userid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int userid
		{
			get { return _userid ?? default(int); }
			set { _userid = value; }
		}

	[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"circle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int circle
		{
			get { return _circle ?? default(int); }
			set { _circle = value; }
		}

	/// <summary>
	/// The x and y coordinates are encoded as fixed-width floats on tag 3 and tag 4.
	/// </summary>
	[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float x
		{
			get { return _x ?? default(float); }
			set { _x = value; }
		}

	[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float y
		{
			get { return _y ?? default(float); }
			set { _y = value; }
		}

	[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"skillid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int skillid
		{
			get { return _skillid ?? default(int); }
			set { _skillid = value; }
		}

	[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"from_userid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int from_userid
		{
			get { return _from_userid ?? default(int); }
			set { _from_userid = value; }
		}

	/// <summary>
	/// An unset value reads as 0.0, the same as an explicit zero. Use max_laydown_timeSpecified to
	/// tell the two apart.
	/// </summary>
	[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"max_laydown_time", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float max_laydown_time
		{
			get { return _max_laydown_time ?? default(float); }
			set { _max_laydown_time = value; }
		}

	[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"speed", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float speed
		{
			get { return _speed ?? default(float); }
			set { _speed = value; }
		}

	/// <summary>
	/// Assigning null sends the field back to the unset state, because the backing field and the
	/// Specified flag share the same null test.
	/// </summary>
	[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"skilluid", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string skilluid
		{
			get { return _skilluid ?? ""; }
			set { _skilluid = value; }
		}
	#region IExtensible
		ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	#endregion
  }

  /// <summary>
  /// The reply carries only a status code on tag 1, with no payload.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CounterSkillRes")]
  public class CounterSkillRes : global::ProtoBuf.IExtensible {
    private STATUSCODE? _status_code;
    private global::ProtoBuf.IExtension extensionObject;

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool status_codeSpecified
		{
			get
			{
				return _status_code != null;
			}
			set
			{
				if (value == (_status_code == null))
				{
					_status_code = value ? (STATUSCODE?)status_code : null;
				}
			}
		}

		private bool ShouldSerializestatus_code()
		{
			return status_codeSpecified;
		}

		private void Resetstatus_code()
		{
			status_codeSpecified = false;
		}

	[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public STATUSCODE status_code
		{
			// A reply that never received field 1 still reads as E_SUCCESS. A caller that must
			// tell a missing status from an explicit success has to check status_codeSpecified.
			get { return _status_code ?? STATUSCODE.E_SUCCESS; }
			set { _status_code = value; }
		}
	#region IExtensible
		ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	#endregion
  }

  /// <summary>
  /// The request declares no members. It serializes to an empty body unless extension data has been
  /// attached.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DailyTaskListReq")]
  public class DailyTaskListReq : global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension extensionObject;
	#region IExtensible
		ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	#endregion
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DailyTaskListRes")]
  public class DailyTaskListRes : global::ProtoBuf.IExtensible {
    private STATUSCODE? _status_code;
    /// <summary>
    /// The list is created once and is readonly, so it is never null. Deserialization and callers
    /// fill this same instance instead of replacing it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<DailyTask> _task_list = new global::System.Collections.Generic.List<DailyTask>();
    private global::ProtoBuf.IExtension extensionObject;

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool status_codeSpecified
		{
			get
			{
				return _status_code != null;
			}
			set
			{
				if (value == (_status_code == null))
				{
					_status_code = value ? (STATUSCODE?)status_code : null;
				}
			}
		}

		private bool ShouldSerializestatus_code()
		{
			return status_codeSpecified;
		}

		private void Resetstatus_code()
		{
			status_codeSpecified = false;
		}

	[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public STATUSCODE status_code
		{
			// Like CounterSkillRes, an absent status code defaults to E_SUCCESS here.
			get { return _status_code ?? STATUSCODE.E_SUCCESS; }
			set { _status_code = value; }
		}

	/// <summary>
	/// Repeated field on tag 2, with each element written as an embedded DailyTask message. The
	/// property has no setter, so entries are added with task_list.Add. An empty list writes
	/// nothing.
	/// </summary>
	[global::ProtoBuf.ProtoMember(2, Name=@"task_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
	public global::System.Collections.Generic.List<DailyTask> task_list
	{
		get { return _task_list; }
	}

  
	#region IExtensible
		ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	#endregion
  #region Nested types
    /// <summary>
    /// A nested message for one task entry. Its fields use tags 11 to 14, which are independent of
    /// the tag numbers in the outer message.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DailyTask")]
    public class DailyTask : global::ProtoBuf.IExtensible {
      private int? _event_type;
      private int? _event_step;
      private int? _step;
      private bool? _get_reward;
      private global::ProtoBuf.IExtension extensionObject;

			[global::System.Xml.Serialization.XmlIgnore]
			[global::System.ComponentModel.Browsable(false)]
			public bool event_typeSpecified
			{
				get
				{
					return _event_type != null;
				}
				set
				{
					if (value == (_event_type == null))
					{
						// As with the other flags, turning this on when it is unset stores the
						// getter's default of 0.
						_event_type = value ? (int?)event_type : null;
					}
				}
			}

			private bool ShouldSerializeevent_type()
			{
				return event_typeSpecified;
			}

			private void Resetevent_type()
			{
				event_typeSpecified = false;
			}

			[global::System.Xml.Serialization.XmlIgnore]
			[global::System.ComponentModel.Browsable(false)]
			public bool event_stepSpecified
			{
				get
				{
					return _event_step != null;
				}
				set
				{
					if (value == (_event_step == null))
					{
						_event_step = value ? (int?)event_step : null;
					}
				}
			}

			private bool ShouldSerializeevent_step()
			{
				return event_stepSpecified;
			}

			private void Resetevent_step()
			{
				event_stepSpecified = false;
			}

			[global::System.Xml.Serialization.XmlIgnore]
			[global::System.ComponentModel.Browsable(false)]
			public bool stepSpecified
			{
				get
				{
					return _step != null;
				}
				set
				{
					if (value == (_step == null))
					{
						_step = value ? (int?)step : null;
					}
				}
			}

			private bool ShouldSerializestep()
			{
				return stepSpecified;
			}

			private void Resetstep()
			{
				stepSpecified = false;
			}

			[global::System.Xml.Serialization.XmlIgnore]
			[global::System.ComponentModel.Browsable(false)]
			public bool get_rewardSpecified
			{
				get
				{
					return _get_reward != null;
				}
				set
				{
					if (value == (_get_reward == null))
					{
						// Turning the flag on when the field is unset stores false, which is the
						// getter's fallback.
						_get_reward = value ? (bool?)get_reward : null;
					}
				}
			}

			private bool ShouldSerializeget_reward()
			{
				return get_rewardSpecified;
			}

			private void Resetget_reward()
			{
				get_rewardSpecified = false;
			}

		/// <summary>
		/// All three int fields of a task read as 0 when absent, so zero values and missing values
		/// look the same except through their Specified flags.
		/// </summary>
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"event_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int event_type
			{
				get { return _event_type ?? default(int); }
				set { _event_type = value; }
			}

		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"event_step", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int event_step
			{
				get { return _event_step ?? default(int); }
				set { _event_step = value; }
			}

		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"step", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int step
			{
				get { return _step ?? default(int); }
				set { _step = value; }
			}

		/// <summary>
		/// A bool with Default format is encoded as a varint 0 or 1. Unset reads as false.
		/// </summary>
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"get_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public bool get_reward
			{
				get { return _get_reward ?? default(bool); }
				set { _get_reward = value; }
			}
		#region IExtensible
			/// <summary>
			/// Same lazy extension storage as in the outer classes, kept separately for each
			/// DailyTask instance.
			/// </summary>
			ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
    }
  
  #endregion
  }

  #endregion
}
