/*
 * Describes the GetRiverGod reply that protobuf-net reads off the wire. Each of the four optional
 * scalars sits in a nullable field and reads back as a default when absent. The Specified,
 * ShouldSerialize and Reset members expose that absence, and a field is written only while it is
 * set. Two repeated fields hold nested StepPrice and News entries. Fields this contract does not
 * know are kept in an extension object, so a read followed by a rewrite does not lose them.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;

namespace pb
{
    // 财神活动: 活动编号, 玩家已参加的次数, 每一次参加的价格, 别的玩家的获奖喜讯, 活动剩余时间(秒)
    [global::System.Serializable, ProtoContract(Name=@"GetRiverGodRes")]
    public partial class GetRiverGodRes : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Null means field 1 never arrived. The property below hides that by returning E_SUCCESS,
        /// so only status_codeSpecified tells a missing code from a real success.
        /// </summary>
        private STATUSCODE? _status_code;
        private string _activity_id;
        private int? _join_count;
        private int? _activity_left_time;
        /// <summary>
        /// The repeated fields are created once and never replaced, because the properties have no
        /// setter. Deserialization appends to these lists, and callers edit them in place.
        /// </summary>
        private readonly global::System.Collections.Generic.List<GetRiverGodRes.StepPrice> _step_price = new global::System.Collections.Generic.List<GetRiverGodRes.StepPrice>();
        private readonly global::System.Collections.Generic.List<GetRiverGodRes.News> _news = new global::System.Collections.Generic.List<GetRiverGodRes.News>();
        private global::ProtoBuf.IExtension extensionObject;

        public GetRiverGodRes() {}

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public STATUSCODE status_code
        {
            get { return _status_code ?? STATUSCODE.E_SUCCESS; }
            set { _status_code = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        [XmlIgnore]
        public bool status_codeSpecified
        {
            get { return _status_code != null; }
            // Only a change of state has an effect. Setting true while unset stores the getter's
            // current value (E_SUCCESS), setting false clears the field to null, and setting the
            // state it already has does nothing.
            set { if (value == (_status_code == null))_status_code = value ? status_code : (STATUSCODE?)null; }
        }
        /// <summary>
        /// protobuf-net finds these methods by name: ShouldSerialize decides whether field 1 is
        /// written, and Reset returns it to unset.
        /// </summary>
        private bool ShouldSerializestatus_code() { return status_codeSpecified; }
        private void Resetstatus_code() { status_codeSpecified = false; }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"activity_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string activity_id
        {
            // An absent id reads as an empty string, so through this property an empty id and a
            // missing one look the same.
            get { return _activity_id ?? ""; }
            set { _activity_id = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        [XmlIgnore]
        public bool activity_idSpecified
        {
            get { return _activity_id != null; }
            // Turning this on while unset stores an empty string, which is then written as a
            // present but empty field.
            set { if (value == (_activity_id == null))_activity_id = value ? activity_id : (string)null; }
        }
        private bool ShouldSerializeactivity_id() { return activity_idSpecified; }
        private void Resetactivity_id() { activity_idSpecified = false; }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"join_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int join_count
        {
            // Example: when field 3 is absent this returns 0 and join_countSpecified is false.
            // After join_count = 0 it still returns 0, but Specified becomes true and 0 is then
            // written.
            get { return _join_count ?? default(int); }
            set { _join_count = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        [XmlIgnore]
        public bool join_countSpecified
        {
            get { return _join_count != null; }
            set { if (value == (_join_count == null))_join_count = value ? join_count : (int?)null; }
        }
        private bool ShouldSerializejoin_count() { return join_countSpecified; }
        private void Resetjoin_count() { join_countSpecified = false; }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"activity_left_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int activity_left_time
        {
            get { return _activity_left_time ?? default(int); }
            set { _activity_left_time = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        [XmlIgnore]
        public bool activity_left_timeSpecified
        {
            get { return _activity_left_time != null; }
            set { if (value == (_activity_left_time == null))_activity_left_time = value ? activity_left_time : (int?)null; }
        }
        private bool ShouldSerializeactivity_left_time() { return activity_left_timeSpecified; }
        private void Resetactivity_left_time() { activity_left_timeSpecified = false; }

        /// <summary>
        /// Entries keep the order in which they arrive on the wire, and that position is their only
        /// index.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name=@"step_price", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GetRiverGodRes.StepPrice> step_price
        {
            get { return _step_price; }
        }

        [global::ProtoBuf.ProtoMember(6, Name=@"news", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GetRiverGodRes.News> news
        {
            get { return _news; }
        }

        /// <summary>
        /// Creates the store for unknown fields on demand when createIfMissing is true; otherwise
        /// it returns the existing store, which may be null.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }

        // 第几次参加的价格(冷笑话)
        [global::System.Serializable, ProtoContract(Name=@"StepPrice")]
        public partial class StepPrice : global::ProtoBuf.IExtensible
        {
            private int _price;
            private global::ProtoBuf.IExtension extensionObject;

            public StepPrice() {}

            /// <summary>
            /// IsRequired makes price always written, even when it is 0, unlike the optional fields
            /// of the outer message.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int price
            {
                get { return _price; }
                set { _price = value; }
            }
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
                {
                return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
                }
        }

        // 喜讯: 哪个玩家获得了多少冷笑话
        [global::System.Serializable, ProtoContract(Name=@"News")]
        public partial class News : global::ProtoBuf.IExtensible
        {
            private string _nickname;
            private int _token;
            private global::ProtoBuf.IExtension extensionObject;

            public News() {}

            /// <summary>
            /// There is no fallback here, so a nickname that was never set reads as null rather
            /// than an empty string.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nickname", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string nickname
            {
                get { return _nickname; }
                set { _nickname = value; }
            }

            /// <summary>
            /// Sent as a varint; because the field is required, a token of 0 is still written.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"token", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int token
            {
                get { return _token; }
                set { _token = value; }
            }
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
                {
                return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
                }
        }
    }
    
}
