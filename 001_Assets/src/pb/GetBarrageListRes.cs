/*
 * Response message returning a status code and a repeated list of Barrage entries. Each entry
 * carries an optional user id, text, font colour, font size and its own repeated list of
 * FontEffect entries. protobuf-net fills the nested types during deserialization: optional scalars
 * land in nullable backing fields whose getters return defaults, and repeated fields are appended
 * into lists created with the object. Presence of each optional value is exposed through a
 * Specified property and honoured when writing through the ShouldSerialize methods. Each of the
 * three classes keeps its own extension object for unrecognized fields.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;

namespace pb
{
    [global::System.Serializable, ProtoContract(Name=@"GetBarrageListRes")]
    public partial class GetBarrageListRes : global::ProtoBuf.IExtensible
    {
        private STATUSCODE? _status_code;
        /// <summary>
        /// Created once, readonly and with no setter, so deserialization and callers both add to
        /// this same list. It is never null, and an empty list writes nothing for field 2.
        /// </summary>
        private readonly global::System.Collections.Generic.List<pb.GetBarrageListRes.Barrage> _barrage_list = new global::System.Collections.Generic.List<pb.GetBarrageListRes.Barrage>();
        private global::ProtoBuf.IExtension extensionObject;

        public GetBarrageListRes() {}

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public STATUSCODE status_code
        {
            // An absent status reads as E_SUCCESS; use status_codeSpecified to distinguish an
            // omitted code.
            get { return _status_code ?? STATUSCODE.E_SUCCESS; }
            set { _status_code = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        [XmlIgnore]
        public bool status_codeSpecified
        {
            get { return _status_code != null; }
            set { if (value == (_status_code == null))_status_code = value ? status_code : (STATUSCODE?)null; }
        }
        private bool ShouldSerializestatus_code() { return status_codeSpecified; }
        private void Resetstatus_code() { status_codeSpecified = false; }
    
        /// <summary>
        /// Repeated field: each Barrage arrives as a separate length-delimited entry with tag 2.
        /// Merging two payloads into one instance appends both sets of entries rather than
        /// replacing them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"barrage_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<pb.GetBarrageListRes.Barrage> barrage_list
        {
            get { return _barrage_list; }
        }

        [global::System.Serializable, ProtoContract(Name=@"Barrage")]
        public partial class Barrage : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Nested message for one list entry. Its field numbers 3 to 7 are scoped to Barrage,
            /// so they do not collide with the outer message's fields 1 and 2.
            /// </summary>
            private int? _userid;
            private string _barrage_content;
            private int? _font_color;
            private int? _font_size;
            /// <summary>
            /// Same pattern as the outer list: readonly, never null, and appended to as effect
            /// entries are read.
            /// </summary>
            private readonly global::System.Collections.Generic.List<pb.GetBarrageListRes.Barrage.FontEffect> _font_effect_list = new global::System.Collections.Generic.List<pb.GetBarrageListRes.Barrage.FontEffect>();
            private global::ProtoBuf.IExtension extensionObject;
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"userid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int userid
            {
                get { return _userid ?? default(int); }
                set { _userid = value; }
            }
            [global::System.ComponentModel.Browsable(false)]
            [XmlIgnore]
            public bool useridSpecified
            {
                get { return _userid != null; }
                set { if (value == (_userid == null))_userid = value ? userid : (int?)null; }
            }
            private bool ShouldSerializeuserid() { return useridSpecified; }
            private void Resetuserid() { useridSpecified = false; }
    
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"barrage_content", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string barrage_content
            {
                // Returns an empty string when no content was received, so callers need not
                // null-check; barrage_contentSpecified still reports the absence.
                get { return _barrage_content ?? ""; }
                // Assigning null here clears presence, unlike the int setters, which always mark
                // their field as present.
                set { _barrage_content = value; }
            }
            [global::System.ComponentModel.Browsable(false)]
            [XmlIgnore]
            public bool barrage_contentSpecified
            {
                get { return _barrage_content != null; }
                // Turning the flag on while content is null stores the empty string, which then
                // serializes as a present zero-length field 4.
                set { if (value == (_barrage_content == null))_barrage_content = value ? barrage_content : (string)null; }
            }
            private bool ShouldSerializebarrage_content() { return barrage_contentSpecified; }
            private void Resetbarrage_content() { barrage_contentSpecified = false; }

            [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"font_color", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int font_color
            {
                get { return _font_color ?? default(int); }
                set { _font_color = value; }
            }
            [global::System.ComponentModel.Browsable(false)]
            [XmlIgnore]
            public bool font_colorSpecified
            {
                get { return _font_color != null; }
                set { if (value == (_font_color == null))_font_color = value ? font_color : (int?)null; }
            }
            private bool ShouldSerializefont_color() { return font_colorSpecified; }
            private void Resetfont_color() { font_colorSpecified = false; }
    
            [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"font_size", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int font_size
            {
                get { return _font_size ?? default(int); }
                set { _font_size = value; }
            }
            [global::System.ComponentModel.Browsable(false)]
            [XmlIgnore]
            public bool font_sizeSpecified
            {
                get { return _font_size != null; }
                set { if (value == (_font_size == null))_font_size = value ? font_size : (int?)null; }
            }
            private bool ShouldSerializefont_size() { return font_sizeSpecified; }
            private void Resetfont_size() { font_sizeSpecified = false; }
    
            [global::ProtoBuf.ProtoMember(7, Name=@"font_effect_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::System.Collections.Generic.List<pb.GetBarrageListRes.Barrage.FontEffect> font_effect_list
            {
                // Each FontEffect wraps a single integer; a Barrage with no effects has an empty
                // list, not a null one.
                get { return _font_effect_list; }
            }

            [global::System.Serializable, ProtoContract(Name=@"FontEffect")]
            public partial class FontEffect : global::ProtoBuf.IExtensible
            {
                /// <summary>
                /// Nested message with one optional integer at field 8, numbered within FontEffect
                /// only; a null backing value records that the value was not sent.
                /// </summary>
                private int? _font_effect;
                private global::ProtoBuf.IExtension extensionObject;
                [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"font_effect", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int font_effect
                {
                    get { return _font_effect ?? default(int); }
                    set { _font_effect = value; }
                }
                [global::System.ComponentModel.Browsable(false)]
                [XmlIgnore]
                public bool font_effectSpecified
                {
                    get { return _font_effect != null; }
                    // Only a change of presence has an effect: true on an unset value stores 0,
                    // and false on a set value clears it.
                    set { if (value == (_font_effect == null))_font_effect = value ? font_effect : (int?)null; }
                }
                private bool ShouldSerializefont_effect() { return font_effectSpecified; }
                private void Resetfont_effect() { font_effectSpecified = false; }

                public FontEffect() {}
                IExtension IExtensible.GetExtensionObject(bool createIfMissing)
                {
                    return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
                }
            }
            /// <summary>
            /// The parameterless constructor lets protobuf-net create a Barrage for each list entry
            /// it reads.
            /// </summary>
            public Barrage() {}
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
                {
                return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
                }
        }
        /// <summary>
        /// Outer extension storage. Unknown fields at the response level are kept here, separately
        /// from those of Barrage and FontEffect instances.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
    }
    
}
