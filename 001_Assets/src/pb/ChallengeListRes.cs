/*
 * Carries a response with a status code at tag 1 and a repeated list of Challenge entries at tag
 * 2. The list is created once and exposed without a setter, so callers and the deserializer add to
 * the same instance. The status uses the nullable-backed optional pattern and defaults to
 * E_SUCCESS, while each Challenge holds four required integers that are written every time. Both
 * the outer message and each entry keep unknown tags in their own extension objects.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace pb
{
    [Serializable, ProtoContract(Name="ChallengeListRes")]
    public class ChallengeListRes : IExtensible
    {
        private IExtension extensionObject;
        /// <summary>
        /// Readonly and initialized here, so challenge_list is never null; an empty list writes no
        /// tag-2 entries.
        /// </summary>
        private readonly List<Challenge> _challenge_list = new List<Challenge>();
        private STATUSCODE? _status_code;
        /// <summary>
        /// With no setter, protobuf-net fills this existing list when reading rather than replacing
        /// it.
        /// </summary>
        [ProtoMember(2, Name="challenge_list", DataFormat=DataFormat.Default)]
        public List<Challenge> challenge_list
        {
            get
            {
                return this._challenge_list;
            }
        }

        [ProtoMember(1, IsRequired=false, Name="status_code", DataFormat=DataFormat.TwosComplement)]
        public STATUSCODE status_code
        {
            get
            {
                // A response without tag 1 reads as E_SUCCESS; status_codeSpecified tells the two
                // cases apart.
                return (this._status_code ?? STATUSCODE.E_SUCCESS);
            }
            set
            {
                this._status_code = new STATUSCODE?(value);
            }
        }

        [Browsable(false)]
        [XmlIgnore]
        public bool status_codeSpecified
        {
            get
            {
                return this._status_code.HasValue;
            }
            set
            {
                if (value == (this._status_code == null))
                {
                    this._status_code = value ? new STATUSCODE?(this.status_code) : null;
                }
            }
        }

        private bool ShouldSerializestatus_code()
        {
            return this.status_codeSpecified;
        }

        private void Resetstatus_code()
        {
            this.status_codeSpecified = false;
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// Each entry is one element of challenge_list, encoded as a nested message.
        /// </summary>
        [Serializable, ProtoContract(Name="Challenge")]
        public class Challenge : IExtensible
        {
            /// <summary>
            /// Plain ints rather than nullables: these fields have no unset state and start at 0.
            /// </summary>
            private int _roleid;
            private int _event_type;
            private int _event_count;
            private int _step;
            private IExtension extensionObject;

            /// <summary>
            /// IsRequired=true makes protobuf-net write step every time, even when it is 0; fields
            /// are identified by their tag numbers 10 to 13, not by declaration order.
            /// </summary>
            [ProtoMember(13, IsRequired=true, Name="step", DataFormat=DataFormat.TwosComplement)]
            public int step
            {
                get
                {
                    return this._step;
                }
                set
                {
                    this._step = value;
                }
            }

            [ProtoMember(10, IsRequired=true, Name="roleid", DataFormat=DataFormat.TwosComplement)]
            public int roleid
            {
                get
                {
                    return this._roleid;
                }
                set
                {
                    this._roleid = value;
                }
            }

            [ProtoMember(11, IsRequired=true, Name="event_type", DataFormat=DataFormat.TwosComplement)]
            public int event_type
            {
                get
                {
                    return this._event_type;
                }
                set
                {
                    this._event_type = value;
                }
            }

            [ProtoMember(12, IsRequired=true, Name="event_count", DataFormat=DataFormat.TwosComplement)]
            public int event_count
            {
                get
                {
                    return this._event_count;
                }
                set
                {
                    this._event_count = value;
                }
            }

            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
            }
        }
    }
}
