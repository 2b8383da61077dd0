/*
 * Request message with one optional step number as field 1; the nullable backing field lets an
 * explicit 0 be sent while an unassigned step is left out.
 */
namespace pb
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReachTutorialStepReq")]
  public class ReachTutorialStepReq : global::ProtoBuf.IExtensible
  {
    private int? _step;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"step", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int step
    {
      get { return _step ?? default(int); }
      set { _step = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool stepSpecified
    {
      get { return _step != null; }
      // Does nothing when the flag already matches; turning it on stores the current value, which
      // is 0 if none was set.
      set { if (value == (_step == null)) _step = value ? this.step : (int?)null; }
    }
    private bool ShouldSerializestep() { return stepSpecified; }
    private void Resetstep() { stepSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
