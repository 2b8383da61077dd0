/*
 * Builds a request that reports a list of career events, each a nested CareerEvent message
 * carrying an event type and a count. The outer message has only the repeated list under tag 1, so
 * an empty list encodes to nothing. Each entry's two ints are optional and tracked by nullable
 * fields with Specified flags.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace pb
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="ReachCareerReq")]
	public class ReachCareerReq : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;

		/// <summary>
		/// The list is readonly and created up front, so it is never null. Senders add entries to
		/// it, and decoding appends to the same instance.
		/// </summary>
		private readonly List<global::pb.ReachCareerReq.CareerEvent> _career_event_list = new List<global::pb.ReachCareerReq.CareerEvent>();
		[global::ProtoBuf.ProtoMember(1, Name="career_event_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<global::pb.ReachCareerReq.CareerEvent> career_event_list
		{
			get { return this._career_event_list; }
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }

		/// <summary>
		/// Tags 10 and 11 belong to CareerEvent alone. An entry with neither field set is still
		/// written as an empty nested message, so the entry count is kept.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="CareerEvent")]
		public class CareerEvent : global::ProtoBuf.IExtensible
		{
			private int? _career_event_type;
			private int? _career_event_num;
			private global::ProtoBuf.IExtension extensionObject;

			[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name="career_event_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int career_event_type
			{
				// An absent type or count reads as 0, so use the Specified flags to tell a missing
				// value from a real 0.
				get { return this._career_event_type ?? default(int); }
				set { this._career_event_type = value; }
			}
			[global::System.Xml.Serialization.XmlIgnore]
			[global::System.ComponentModel.Browsable(false)]
			public bool career_event_typeSpecified
			{
				get { return this._career_event_type != null; }
				set
				{
					if (value == (this._career_event_type == null))
						this._career_event_type = value ? this.career_event_type : (int?)null;
				}
			}
			private bool ShouldSerializecareer_event_type() { return this.career_event_typeSpecified; }
			private void Resetcareer_event_type() { this.career_event_typeSpecified = false; }

			[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name="career_event_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int career_event_num
			{
				get { return this._career_event_num ?? default(int); }
				set { this._career_event_num = value; }
			}
			[global::System.Xml.Serialization.XmlIgnore]
			[global::System.ComponentModel.Browsable(false)]
			public bool career_event_numSpecified
			{
				get { return this._career_event_num != null; }
				set
				{
					// Turning the flag on while the count is unset stores 0 as a present count,
					// and turning it off discards any stored count.
					if (value == (this._career_event_num == null))
						this._career_event_num = value ? this.career_event_num : (int?)null;
				}
			}
			private bool ShouldSerializecareer_event_num() { return this.career_event_numSpecified; }
			private void Resetcareer_event_num() { this.career_event_numSpecified = false; }

			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
		}

	}

}
