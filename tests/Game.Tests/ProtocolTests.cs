/*
 * Round-trips protobuf-net contract classes through a MemoryStream and checks what comes back. One
 * test finds every concrete class marked with ProtoContract in the assembly that holds
 * pb.LoginReq, and parses each default instance back to its own type. The other two check that set
 * fields return equal, that unset optional fields keep their Specified flags false, and that
 * repeated nested entries keep their order.
 */
using ProtoBuf;
using Xunit;

// Job 1: the protocol messages of 001_Assets serialize and parse with protobuf-net.
public class ProtocolTests
{
    /// <summary>
    /// Serializes into a fresh stream and parses a new object of the same type from it, so each
    /// test compares a separate copy with the original.
    /// </summary>
    static T RoundTrip<T>(T message)
    {
        using var stream = new MemoryStream();
        Serializer.Serialize(stream, message);
        // Serialize leaves the position at the end, so without the rewind the parse would read no
        // bytes at all.
        stream.Position = 0;
        return Serializer.Deserialize<T>(stream);
    }

    [Fact]
    public void EveryMessageSerializesAndParses()
    {
        var types = typeof(pb.LoginReq).Assembly.GetTypes()
            .Where(t => t.IsClass && !t.IsAbstract && t.IsDefined(typeof(ProtoContractAttribute), false)).ToList();
        // A floor rather than an exact count, so adding messages keeps the test passing; fewer
        // than 363 found types fails with the count in the message.
        Assert.True(types.Count >= 363, $"{types.Count} messages");
        foreach (var type in types)
        {
            using var stream = new MemoryStream();
            // Each type is created with its parameterless constructor, so only default values go
            // over the wire.
            Serializer.NonGeneric.Serialize(stream, Activator.CreateInstance(type));
            stream.Position = 0;
            Assert.IsType(type, Serializer.NonGeneric.Deserialize(type, stream));
        }
    }

    [Fact]
    public void LoginRequestComesBackEqual_AndUnsetFieldStaysUnset()
    {
        var back = RoundTrip(new pb.LoginReq { userid = 1001, password = "secret" });
        Assert.Equal(1001, back.userid);
        Assert.Equal("secret", back.password);
        // Fields never assigned are not written, so after parsing their Specified flags stay
        // false.
        Assert.False(back.client_typeSpecified);
        Assert.False(back.machine_codeSpecified);
    }

    [Fact]
    public void RepeatedNestedFieldComesBackInOrder()
    {
        var res = new pb.ActivityTaskListRes { status_code = pb.STATUSCODE.E_SUCCESS };
        res.activity_task_list.Add(new pb.ActivityTaskListRes.ActivityTask { task_id = 7, finish_num = 2, is_over = false });
        res.activity_task_list.Add(new pb.ActivityTaskListRes.ActivityTask { task_id = 9, finish_num = 5, is_over = true });
        var back = RoundTrip(res);
        // The assertion expects assigning status_code in the initializer to have marked it as
        // specified, so it was written and read back.
        Assert.True(back.status_codeSpecified);
        Assert.Equal(new[] { 7, 9 }, back.activity_task_list.Select(t => t.task_id));
        Assert.Equal(new[] { 2, 5 }, back.activity_task_list.Select(t => t.finish_num));
        Assert.True(back.activity_task_list[1].is_over);
    }
}
