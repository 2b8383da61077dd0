/*
 * Defines a protobuf-net message that carries a list of per-person entries, each holding a user
 * id, time, score, gold, exp, rank and hit count. Unlike the optional-field messages, Person keeps
 * plain ints with IsRequired set, so every member is written even when it is 0 and there is no
 * presence flag. The outer message exposes only the list and the extension holder.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.Xml.Serialization;
namespace pb
{
    [Serializable, ProtoContract(Name = @"NotifySettleReq")]
    public class NotifySettleReq : IExtensible
    {
        private IExtension extensionObject;
        /// <summary>
        /// Readonly and created with the object, so the list is never null. Decoded entries must go
        /// into this same instance, since the property has no setter.
        /// </summary>
        private readonly List<pb.NotifySettleReq.Person> _person = new List<pb.NotifySettleReq.Person>();

        public NotifySettleReq() {}

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// Wire tag 7 is the only field of the outer message; an empty list writes nothing.
        /// </summary>
        [ProtoMember(7, Name=@"person", DataFormat = DataFormat.Default)]
        public List<pb.NotifySettleReq.Person> person
        {
            get {return _person; }
        }

        [global::System.Serializable, ProtoContract(Name=@"Person")]
        public class Person : IExtensible
        {
            private int _userid;
            private int _time;
            private int _score;
            private int _gold;
            private int _exp;
            private int _rank;
            private int _hit_count;
            private IExtension extensionObject;

            public Person() {}

            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }

            /// <summary>
            /// IsRequired means this is written even when 0, so each encoded person carries all
            /// seven values.
            /// </summary>
            [ProtoMember(1, IsRequired = true, Name=@"userid", DataFormat = DataFormat.TwosComplement)]
            public int userid
            {
                get { return _userid; }
                set { _userid = value; }
            }

            [ProtoMember(2, IsRequired = true, Name=@"time", DataFormat = DataFormat.TwosComplement)]
            public int time
            {
                get { return _time; }
                set { _time = value; }
            }

            [ProtoMember(3, IsRequired = true, Name=@"score", DataFormat = DataFormat.TwosComplement)]
            public int score
            {
                get { return _score; }
                set { _score = value; }
            }

            [ProtoMember(4, IsRequired = true, Name=@"gold", DataFormat = DataFormat.TwosComplement)]
            public int gold
            {
                get { return _gold; }
                set { _gold = value; }
            }

            [ProtoMember(5, IsRequired = true, Name=@"exp", DataFormat = DataFormat.TwosComplement)]
            public int exp
            {
                get { return _exp; }
                set { _exp = value; }
            }

            [ProtoMember(6, IsRequired = true, Name=@"rank", DataFormat = DataFormat.TwosComplement)]
            public int rank
            {
                get { return _rank; }
                set { _rank = value; }
            }

            [ProtoMember(7, IsRequired = true, Name=@"hit_count", DataFormat = DataFormat.TwosComplement)]
            public int hit_count
            {
                get { return _hit_count; }
                set { _hit_count = value; }
            }

        }
    }
}
