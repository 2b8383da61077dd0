/*
 * Holds a ranking reply: a status, a group id, a rank, a time value and a repeated list of nested
 * Player entries, each with its own id, rank, nickname and score. Every scalar lives in a nullable
 * field whose getter falls back to a default. The Specified flag and ShouldSerialize method report
 * whether the field was present, so protobuf-net writes only set fields. Player entries go out as
 * nested length-delimited messages under tag 4, and decoding fills the list in place.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace pb
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="RankingRes")]
	public class RankingRes : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Null means no status came over the wire. status_code then reads as E_SUCCESS, so a reply
		/// without this field looks like success unless status_codeSpecified is checked.
		/// </summary>
		private STATUSCODE? _status_code;
		private int? _groupid;
		private int? _rank;
		private int? _time;
		private global::ProtoBuf.IExtension extensionObject;

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="status_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public STATUSCODE status_code
		{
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
				// For example, on a fresh object, setting status_codeSpecified to true stores
				// E_SUCCESS and marks it present, while setting it to false clears it back to
				// absent.
				if (value == (this._status_code == null))
					this._status_code = value ? this.status_code : (STATUSCODE?)null;
			}
		}
		private bool ShouldSerializestatus_code() { return this.status_codeSpecified; }
		private void Resetstatus_code() { this.status_codeSpecified = false; }

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="groupid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int groupid
		{
			get { return this._groupid ?? default(int); }
			set { this._groupid = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool groupidSpecified
		{
			get { return this._groupid != null; }
			set
			{
				if (value == (this._groupid == null))
					this._groupid = value ? this.groupid : (int?)null;
			}
		}
		private bool ShouldSerializegroupid() { return this.groupidSpecified; }
		private void Resetgroupid() { this.groupidSpecified = false; }

		/// <summary>
		/// This rank is field 3 of the outer message. Player.rank is a separate field with tag 11
		/// inside each entry.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int rank
		{
			get { return this._rank ?? default(int); }
			set { this._rank = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool rankSpecified
		{
			get { return this._rank != null; }
			set
			{
				if (value == (this._rank == null))
					this._rank = value ? this.rank : (int?)null;
			}
		}
		private bool ShouldSerializerank() { return this.rankSpecified; }
		private void Resetrank() { this.rankSpecified = false; }

		/// <summary>
		/// The list is readonly with no setter: protobuf-net adds decoded entries to this instance,
		/// so callers fill or clear it in place. An empty list writes nothing under tag 4.
		/// </summary>
		private readonly List<global::pb.RankingRes.Player> _player_list = new List<global::pb.RankingRes.Player>();
		/// <summary>
		/// DataFormat.Default on a message type gives one length-delimited nested message per
		/// entry, all repeated under the same tag.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, Name="player_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<global::pb.RankingRes.Player> player_list
		{
			get { return this._player_list; }
		}

		/// <summary>
		/// Tag 5 follows the list's tag 4. Field order on the wire follows tag numbers, not the
		/// order of declaration here.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int time
		{
			get { return this._time ?? default(int); }
			set { this._time = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool timeSpecified
		{
			get { return this._time != null; }
			set
			{
				if (value == (this._time == null))
					this._time = value ? this.time : (int?)null;
			}
		}
		private bool ShouldSerializetime() { return this.timeSpecified; }
		private void Resettime() { this.timeSpecified = false; }

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }

		/// <summary>
		/// Each Player entry is encoded as its own message with tags 10 to 13. These tags are
		/// scoped to Player and do not clash with the outer message's tags 1 to 5.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="Player")]
		public class Player : global::ProtoBuf.IExtensible
		{
			private int? _userid;
			private int? _rank;
			/// <summary>
			/// Unlike the int fields, the string needs no Nullable wrapper, because null itself
			/// marks the nickname as absent.
			/// </summary>
			private string _nickname;
			private int? _score;
			private global::ProtoBuf.IExtension extensionObject;

			[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name="userid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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

			[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name="rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int rank
			{
				get { return this._rank ?? default(int); }
				set { this._rank = value; }
			}
			[global::System.Xml.Serialization.XmlIgnore]
			[global::System.ComponentModel.Browsable(false)]
			public bool rankSpecified
			{
				get { return this._rank != null; }
				set
				{
					if (value == (this._rank == null))
						this._rank = value ? this.rank : (int?)null;
				}
			}
			private bool ShouldSerializerank() { return this.rankSpecified; }
			private void Resetrank() { this.rankSpecified = false; }

			[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name="nickname", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string nickname
			{
				// An absent nickname reads as an empty string, never null, so callers need no null
				// check. Assigning null through the setter makes the field absent again.
				get { return this._nickname ?? ""; }
				set { this._nickname = value; }
			}
			[global::System.Xml.Serialization.XmlIgnore]
			[global::System.ComponentModel.Browsable(false)]
			public bool nicknameSpecified
			{
				get { return this._nickname != null; }
				set
				{
					// Setting true on an absent nickname stores the empty string, so an empty
					// nickname is then written to the wire. Setting false drops it.
					if (value == (this._nickname == null))
						this._nickname = value ? this.nickname : (string)null;
				}
			}
			private bool ShouldSerializenickname() { return this.nicknameSpecified; }
			private void Resetnickname() { this.nicknameSpecified = false; }

			[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name="score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int score
			{
				// An absent score reads as 0, the same as a written zero; scoreSpecified tells the
				// two apart.
				get { return this._score ?? default(int); }
				set { this._score = value; }
			}
			[global::System.Xml.Serialization.XmlIgnore]
			[global::System.ComponentModel.Browsable(false)]
			public bool scoreSpecified
			{
				get { return this._score != null; }
				set
				{
					if (value == (this._score == null))
						this._score = value ? this.score : (int?)null;
				}
			}
			private bool ShouldSerializescore() { return this.scoreSpecified; }
			private void Resetscore() { this.scoreSpecified = false; }

			/// <summary>
			/// The store for unknown fields is created only when createIfMissing is true, so
			/// entries without unknown data allocate nothing.
			/// </summary>
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
		}

	}

}
