using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using ObviVia;
using pb;
using UnityEngine;
using Xunit;

// The network: NetManager and ClientSocket over a real socket, against the server stand-in or a plain listener.
public class NetworkTests
{
    [Fact]
    public void RequestGoesToTheServerStandInAndItsReplyComesBackAsAValueMap()
    {
        using (var server = new GameServerProcess(@"{ ""CMD_MAIL_LIST"": { ""mail"": [
            { ""mailid"": 7, ""title"": ""Hi"", ""attachment"": [ { ""type"": 1, ""num"": 100 } ] } ] } }"))
        {
            Scene.Start();
            NetManager net = Connect(server.Port);
            ValueMap check = new ValueMap();
            check["erating_account"] = new Value("racer");
            net.sendMessage(PROTOCOL.CMD_ERATING_CHECK, check);
            net.sendMessage(PROTOCOL.CMD_MAIL_LIST, null);
            // Both replies are awaited before either is read, so the order they arrive in does not
            // matter.
            Until(() => net.newMessage(PROTOCOL.CMD_ERATING_CHECK) && net.newMessage(PROTOCOL.CMD_MAIL_LIST));

            // taken by protocol, whatever came first, and only once
            ValueMap mail = net.receiveMessage(PROTOCOL.CMD_MAIL_LIST)["mail"].AsValueVector()[0].AsValueMap();
            Assert.Null(net.receiveMessage(PROTOCOL.CMD_MAIL_LIST));
            Assert.Equal("Hi", mail["title"].AsString());
            Assert.Equal(100, mail["attachment"].AsValueVector()[0].AsValueMap()["num"].AsInt());
            // the request's field went out in its message and came back in the reply
            Assert.Equal("racer", net.receiveMessage(PROTOCOL.CMD_ERATING_CHECK)["erating_account"].AsString());
            // Closes the shared singleton so the next test's Connect opens a new connection.
            Singleton<ClientSocket>.getInstance().CloseSocket();
        }
    }

    [Fact]
    public void FrameSplitAcrossTwoReadsIsCutOnlyWhenWhole()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            Scene.Start();
            NetManager net = Connect(((IPEndPoint)listener.LocalEndpoint).Port);
            using (TcpClient server = listener.AcceptTcpClient())
            {
                // With Nagle's delay off each write leaves at once, so the client sees the half
                // frame on its own before the rest is written.
                server.NoDelay = true;
                NetworkStream stream = server.GetStream();
                ValueMap time = new ValueMap();
                time["time"] = new Value(1234);
                ValueMap item = new ValueMap();
                item["mailid"] = new Value(7);
                item["title"] = new Value("Hi");
                ValueMap mails = new ValueMap();
                mails["mail"] = new Value(new ValueVector { new Value(item) });
                byte[] first = Reply(PROTOCOL.CMD_SERVER_TIME, time);
                byte[] second = Reply(PROTOCOL.CMD_MAIL_LIST, mails);
                // The split falls inside the second frame, so a 41-byte frame is sent as 20 + 21
                // and the first write ends mid-frame.
                int cut = second.Length / 2;

                // a whole frame and half of the next in one write
                stream.Write(first.Concat(second.Take(cut)).ToArray());
                Until(() => net.newMessage(PROTOCOL.CMD_SERVER_TIME));
                Assert.Equal(1234, net.receiveMessage(PROTOCOL.CMD_SERVER_TIME)["time"].AsInt());
                Thread.Sleep(100);
                // The 100 ms gives the socket thread time to read the half frame. An empty queue
                // afterwards shows that a partial frame is held back rather than handed out.
                Assert.Equal(0, net.MessageSize());

                stream.Write(second.Skip(cut).ToArray());
                Until(() => net.newMessage(PROTOCOL.CMD_MAIL_LIST));
                Assert.Equal("Hi", net.receiveMessage(PROTOCOL.CMD_MAIL_LIST)["mail"].AsValueVector()[0].AsValueMap()["title"].AsString());
                Assert.True(Singleton<ClientSocket>.getInstance().isConnect());
            }
        }
        finally
        {
            Singleton<ClientSocket>.getInstance().CloseSocket();
            listener.Stop();
        }
    }

    [Fact]
    public void UnansweredHeartbeatIsSeenAsABrokenConnection()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            FreshStart();
            // logged in: the prepare node keeps the heartbeat from here on
            PrepareNode node = MonoSingleton<PrepareNode>.Instance;
            Scene.Frames(1);
            node.State = PrepareLayerState.INTRO_LAYER_STATE_WAIT_MATCHING;
            ClientSocket socket = Singleton<ClientSocket>.getInstance();
            Connect(((IPEndPoint)listener.LocalEndpoint).Port);
            using (TcpClient server = listener.AcceptTcpClient())
            {
                NetworkStream stream = server.GetStream();
                // the server reads the heartbeat and never answers it
                for (int i = 0; !stream.DataAvailable; i++)
                {
                    Assert.True(i < 10000, "no heartbeat sent");
                    Scene.Frames(1);
                    Thread.Sleep(1);
                }
                float sent = Time.realtimeSinceStartup;
                byte[] buffer = new byte[256];
                // Feed returns only whole frames, and only the first one, the heartbeat, is
                // checked.
                List<NetFrame> frames = new NetFrame.Reader().Feed(buffer, 0, stream.Read(buffer, 0, buffer.Length));
                Assert.Equal((int)PROTOCOL.CMD_HEART, frames[0].Protocol);

                while (Time.realtimeSinceStartup - sent < NetManager.HEART_TIMEOUT - 0.5f) Scene.Frames(1);
                Assert.True(socket.isConnect());
                Scene.Frames(30);
                Assert.False(socket.isConnect());
                // the client has closed its side: the server reads the end of the stream (after any later heartbeats)
                server.ReceiveTimeout = 5000;
                while (stream.Read(buffer, 0, buffer.Length) > 0) { }
            }
        }
        finally
        {
            Singleton<ClientSocket>.getInstance().CloseSocket();
            listener.Stop();
        }
    }

    // the client pointed at 127.0.0.1:port and connected, as the login does, with no message left from before
    internal static NetManager Connect(int port)
    {
        ClientSocket.ServerAddress = "127.0.0.1:" + port;
        ClientSocket socket = Singleton<ClientSocket>.getInstance();
        Assert.True(socket.TryStartGateServer());
        Until(() => socket.IsSocketStart);
        NetManager net = Singleton<NetManager>.getInstance();
        Assert.True(net.ConnectSocket());
        while (net.MessageSize() > 0) net.receiveMessage(net.newMessage(0));
        return net;
    }

    // a reply frame as the server sends it
    static byte[] Reply(PROTOCOL protocol, ValueMap fields)
    {
        object message = NetManager.ValueMapToMessage(fields, NetManager.GetResponseType(protocol));
        return new NetFrame((int)protocol, true, NetManager.SerializeMessage(message)).Pack();
    }

    /// <summary>
    /// This polls without running frames, since replies are queued by the socket thread. It fails
    /// after 10 s.
    /// </summary>
    internal static void Until(Func<bool> done)
    {
        var watch = Stopwatch.StartNew();
        while (!done())
        {
            Assert.True(watch.ElapsedMilliseconds < 10000, "timed out");
            Thread.Sleep(2);
        }
    }

    // Scene.Start with new game singletons that the login and the heartbeat need running
    internal static void FreshStart()
    {
        Scene.Start();
        Scene.Add<PrepareNode>();
        Scene.Add<AssetBundleManager>();
        Scene.Add<IxleLiaManager>();
    }
}
