// 已经完成的新手引导步骤 (CMD_TUTORIAL_STEP_LIST)
namespace pb
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TutorialStepListRes")]
  public class TutorialStepListRes : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// An absent status reads as E_SUCCESS, and status_codeSpecified shows whether it was actually
    /// sent.
    /// </summary>
    private STATUSCODE? _status_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public STATUSCODE status_code
    {
      get => _status_code ?? STATUSCODE.E_SUCCESS;
      set => _status_code = value;
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool status_codeSpecified
    {
      get => _status_code != null;
      set { if (value == (_status_code == null)) _status_code = value ? this.status_code : (STATUSCODE?)null; }
    }
    private bool ShouldSerializestatus_code() => status_codeSpecified;
    private void Resetstatus_code() => status_codeSpecified = false;

    /// <summary>
    /// Readonly and created with the message, so it is never null. Decoded steps are appended to
    /// it, and an empty list writes nothing for field 2.
    /// </summary>
    private readonly global::System.Collections.Generic.List<TutorialStepListRes.Step> _step = new global::System.Collections.Generic.List<TutorialStepListRes.Step>();
    [global::ProtoBuf.ProtoMember(2, Name=@"step", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<TutorialStepListRes.Step> step => _step;

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);

    /// <summary>
    /// One entry carries only num, which reads as 0 when it is absent, so check numSpecified before
    /// treating 0 as a step.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Step")]
    public class Step : global::ProtoBuf.IExtensible
    {
      private int? _num;
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int num
      {
        get => _num ?? default(int);
        set => _num = value;
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool numSpecified
      {
        get => _num != null;
        // Setting true on a missing num stores 0, and false clears it to null.
        set { if (value == (_num == null)) _num = value ? this.num : (int?)null; }
      }
      private bool ShouldSerializenum() => numSpecified;
      private void Resetnum() => numSpecified = false;

      /// <summary>
      /// Each Step keeps its own unrecognised fields, so they survive a decode and re-encode.
      /// </summary>
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
