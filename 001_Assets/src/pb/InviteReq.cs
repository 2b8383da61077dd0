/*
 * Request holding a repeated list of nested Player entries, each with one optional userid under
 * tag 11.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
namespace pb
{
    [Serializable, ProtoContract(Name=@"InviteReq")]
    public partial class InviteReq : IExtensible
    {
      /// <summary>
      /// The list is created once and has no setter. Callers add to it, and protobuf-net appends
      /// decoded entries to it. An empty list writes nothing, and duplicate entries are sent as
      /// they are.
      /// </summary>
      private readonly List<InviteReq.Player> _player = new List<InviteReq.Player>();
      [ProtoMember(1, Name=@"player", DataFormat = DataFormat.Default)]
      public List<InviteReq.Player> player
      {
        get { return _player; }
      }
  
      [Serializable, ProtoContract(Name=@"Player")]
      public partial class Player : IExtensible
      {
        /// <summary>
        /// A Player with no userid set is still written as an empty entry. Reading it back gives
        /// userid 0 with useridSpecified false.
        /// </summary>
        private int? _userid;
        [ProtoMember(11, IsRequired = false, Name=@"userid", DataFormat = DataFormat.TwosComplement)]
        public int userid
        {
          get { return _userid ?? default(int); }
          set { _userid = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool useridSpecified
        {
          get { return _userid != null; }
          set { if (value == (_userid == null)) _userid = value ? this.userid : (int?)null; }
        }
        private bool ShouldSerializeuserid() { return useridSpecified; }
        private void Resetuserid() { useridSpecified = false; }
        
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
      
      /// <summary>
      /// The outer message and each Player keep their own extension store for unknown fields.
      /// </summary>
      private IExtension extensionObject;
      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
}
