/*
 * Carries an end-of-run report as one required nested message. Person bundles three required ints,
 * userid, time and hit_count, as fields 1 to 3. The outer message writes Person as a
 * length-delimited field 1. Each level keeps its own extensionObject for unrecognised fields.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace pb
{
  [global::ProtoBuf.ProtoContract(Name=@"RunOverReq")]
  [global::System.Serializable]
  public class RunOverReq : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Starts null, and nothing here allocates a Person, so the caller creates one and assigns it.
    /// </summary>
    private RunOverReq.Person _person;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"person", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public RunOverReq.Person person
    {
      get { return _person; }
      set { _person = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    [global::ProtoBuf.ProtoContract(Name=@"Person")]
    [global::System.Serializable]
    public class Person : global::ProtoBuf.IExtensible
    {
      private int _userid;
      /// <summary>
      /// Required int fields have no Specified flag. Zero is still written, so the receiver cannot
      /// tell an unset 0 from a real one.
      /// </summary>
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"userid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int userid
      {
        get { return _userid; }
        set { _userid = value; }
      }
      private int _time;
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int time
      {
        get { return _time; }
        set { _time = value; }
      }
      private int _hit_count;
      [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"hit_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int hit_count
      {
        get { return _hit_count; }
        set { _hit_count = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

  }
}

#pragma warning restore CS1591, CS0612, CS3021
