/*
 * Builds a request that reports a list of challenge events together with an optional role id. Each
 * entry is a nested ChallengeEvent holding one optional event type. The list goes out under tag 1
 * as length-delimited nested messages, and the role id goes out under tag 2 only when set.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace pb
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="ReachChallengeReq")]
	public class ReachChallengeReq : global::ProtoBuf.IExtensible
	{
		private int? _roleid;
		private global::ProtoBuf.IExtension extensionObject;

		/// <summary>
		/// The list is readonly and never null. Merging data into an existing instance adds to the
		/// entries already there, so clear it before reuse.
		/// </summary>
		private readonly List<global::pb.ReachChallengeReq.ChallengeEvent> _challenge_event_list = new List<global::pb.ReachChallengeReq.ChallengeEvent>();
		[global::ProtoBuf.ProtoMember(1, Name="challenge_event_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<global::pb.ReachChallengeReq.ChallengeEvent> challenge_event_list
		{
			get { return this._challenge_event_list; }
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="roleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int roleid
		{
			// An unset role id reads as 0; roleidSpecified says whether it will be written.
			get { return this._roleid ?? default(int); }
			set { this._roleid = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool roleidSpecified
		{
			get { return this._roleid != null; }
			set
			{
				if (value == (this._roleid == null))
					this._roleid = value ? this.roleid : (int?)null;
			}
		}
		private bool ShouldSerializeroleid() { return this.roleidSpecified; }
		private void Resetroleid() { this.roleidSpecified = false; }

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }

		/// <summary>
		/// Its single field uses tag 10. An entry whose type is unset is still sent, as an empty
		/// nested message.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="ChallengeEvent")]
		public class ChallengeEvent : global::ProtoBuf.IExtensible
		{
			private int? _challenge_event_type;
			private global::ProtoBuf.IExtension extensionObject;

			[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name="challenge_event_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int challenge_event_type
			{
				get { return this._challenge_event_type ?? default(int); }
				set { this._challenge_event_type = value; }
			}
			[global::System.Xml.Serialization.XmlIgnore]
			[global::System.ComponentModel.Browsable(false)]
			public bool challenge_event_typeSpecified
			{
				get { return this._challenge_event_type != null; }
				set
				{
					// Setting true while the type is unset stores 0 as a present type, and setting
					// false clears it; setting the current state again does nothing.
					if (value == (this._challenge_event_type == null))
						this._challenge_event_type = value ? this.challenge_event_type : (int?)null;
				}
			}
			private bool ShouldSerializechallenge_event_type() { return this.challenge_event_typeSpecified; }
			private void Resetchallenge_event_type() { this.challenge_event_typeSpecified = false; }

			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
		}

	}

}
