/*
 * Request message that carries one required careerid, written under field tag 11 rather than 1.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;
namespace pb
{
    [Serializable, ProtoContract(Name=@"GetSingleCareerRewardReq")]
    public partial class GetSingleCareerRewardReq : IExtensible
    {
      /// <summary>
      /// Because the member is required, it has no Specified flag and is always written, 0
      /// included.
      /// </summary>
      private int _careerid;
      [ProtoMember(11, IsRequired = true, Name=@"careerid", DataFormat = DataFormat.TwosComplement)]
      public int careerid
      {
        get { return _careerid; }
        set { _careerid = value; }
      }
      private IExtension extensionObject;
      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
}
