// Stand-in for the game's gate server and game server.
// One listener on 127.0.0.1 takes both connections of the client: the gate (zone list) and then the game
// server that the zone list names (this same address). Every request is answered with its response message:
// status E_SUCCESS, the request's own fields where the response has them, and the fields given for that
// PROTOCOL in the JSON data file. After the requests that a race waits on, it pushes the notifications that
// let the race go on (NOTIFY_MATCHING_OK, NOTIFY_READY_GO, and NOTIFY_SETTLE from the client's own player's finish
// on); after any request, the notifications that the data file's "after" gives for it, a moment after the response,
// in order, with their fields as given.
// No game rules.
//
// Frames and messages are the client's own: NetFrame (length, PROTOCOL, request/response, protobuf body) and
// NetManager's PROTOCOL <-> message table.
//
// usage: GameServer [port] [data.json]
//   port: 0 picks a free port; default: the port of OBVIVIA_SERVER (host:port), else 8000.
//   data.json: { "CMD_MAIL_LIST": { "mail": [ ... ] }, "NOTIFY_MATCHING_OK": { "mapid": 1 }, ... }
//              keys are PROTOCOL member names, values are fields of that PROTOCOL's response
//              (of the notification, for the ones the race waits on: NOTIFY_MATCHING_OK's "player" come after the
//              client's own, NOTIFY_SETTLE's "person" after the finished racers', or set on the finished racer's
//              entry of the same userid).
//              "after": { "CMD_INVITE": [ { "NOTIFY_ENTER_TEAM": { "userid": 10002, ... } }, { "NOTIFY_READY": { ... } } ],
//                         "CMD_LOGIN": [ { "NOTIFY_NEW_AD": { "ad": [ ... ] } } ] }
//              the notifications pushed after each such request, in order, with those fields.
// It prints "listening on 127.0.0.1:<port>" once it accepts connections.

using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text.Json;
using System.Threading;
using ObviVia;
using pb;

namespace GameServer
{
    public static class Program
    {
        static ValueMap s_data = new ValueMap();
        static int s_port;

        public static int Main(string[] args)
        {
            int port = 8000;
            string address = Environment.GetEnvironmentVariable("OBVIVIA_SERVER");
            if (!string.IsNullOrEmpty(address) && address.Contains(":"))
            {
                port = int.Parse(address.Substring(address.LastIndexOf(':') + 1));
            }
            if (args.Length > 0)
            {
                port = int.Parse(args[0]);
            }
            if (args.Length > 1)
            {
                s_data = LoadData(args[1]);
            }

            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            s_port = ((IPEndPoint)listener.LocalEndpoint).Port;
            Console.WriteLine("listening on 127.0.0.1:" + s_port);
            Console.Out.Flush();

            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                Thread thread = new Thread(() => new Session(client).Run());
                thread.IsBackground = true;
                thread.Start();
            }
        }

        #region JSON data

        static ValueMap LoadData(string path)
        {
            using (JsonDocument doc = JsonDocument.Parse(File.ReadAllText(path)))
            {
                return FromJson(doc.RootElement).AsValueMap();
            }
        }

        static Value FromJson(JsonElement element)
        {
            switch (element.ValueKind)
            {
                case JsonValueKind.Object:
                    ValueMap map = new ValueMap();
                    foreach (JsonProperty property in element.EnumerateObject())
                    {
                        map[property.Name] = FromJson(property.Value);
                    }
                    return new Value(map);
                case JsonValueKind.Array:
                    ValueVector vector = new ValueVector();
                    foreach (JsonElement item in element.EnumerateArray())
                    {
                        vector.Add(FromJson(item));
                    }
                    return new Value(vector);
                case JsonValueKind.Number:
                    int i;
                    if (element.TryGetInt32(out i))
                    {
                        return new Value(i);
                    }
                    long l;
                    if (element.TryGetInt64(out l))
                    {
                        return new Value((object)l);
                    }
                    return new Value((float)element.GetDouble());
                case JsonValueKind.True:
                    return new Value(true);
                case JsonValueKind.False:
                    return new Value(false);
                case JsonValueKind.String:
                    return new Value(element.GetString());
                default:
                    return new Value((object)null);
            }
        }

        // the fields that the data file gives for this PROTOCOL (a copy)
        public static ValueMap DataFor(PROTOCOL protocol)
        {
            Value value;
            if (s_data.TryGetValue(protocol.ToString(), out value) && value.AsValueMap() != null)
            {
                return Copy(value.AsValueMap());
            }
            return new ValueMap();
        }

        // the notifications that the data file gives after this request: { "NOTIFY_X": { fields } } each (a copy)
        public static ValueVector After(PROTOCOL protocol)
        {
            Value after, list;
            if (s_data.TryGetValue("after", out after) && after.AsValueMap() != null
                && after.AsValueMap().TryGetValue(protocol.ToString(), out list) && list.AsValueVector() != null)
            {
                return Copy(list).AsValueVector();
            }
            return new ValueVector();
        }

        static ValueMap Copy(ValueMap map)
        {
            ValueMap copy = new ValueMap();
            foreach (KeyValuePair<string, Value> pair in map)
            {
                copy[pair.Key] = Copy(pair.Value);
            }
            return copy;
        }

        static Value Copy(Value value)
        {
            if (value.AsValueMap() != null)
            {
                return new Value(Copy(value.AsValueMap()));
            }
            if (value.AsValueVector() != null)
            {
                ValueVector vector = new ValueVector();
                foreach (Value item in value.AsValueVector())
                {
                    vector.Add(Copy(item));
                }
                return new Value(vector);
            }
            return value;
        }

        #endregion

        public static int Port
        {
            get { return s_port; }
        }
    }

    // one client connection (the gate or the game server)
    class Session
    {
        readonly TcpClient m_client;
        readonly NetworkStream m_stream;

        // what the client told about itself
        int m_userid = 0;
        string m_nickname = string.Empty;
        int m_roleid = 0;
        DateTime m_raceStart = DateTime.Now;
        readonly ValueVector m_finished = new ValueVector();

        public Session(TcpClient client)
        {
            m_client = client;
            m_client.NoDelay = true;
            m_stream = client.GetStream();
        }

        public void Run()
        {
            Console.WriteLine("connection from " + m_client.Client.RemoteEndPoint);
            NetFrame.Reader reader = new NetFrame.Reader();
            byte[] buffer = new byte[8192];
            try
            {
                while (true)
                {
                    int count = m_stream.Read(buffer, 0, buffer.Length);
                    if (count <= 0)
                    {
                        break;
                    }
                    foreach (NetFrame frame in reader.Feed(buffer, 0, count))
                    {
                        Handle(frame);
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("connection error: " + e.Message);
            }
            Console.WriteLine("connection closed");
            m_client.Close();
        }

        void Handle(NetFrame frame)
        {
            PROTOCOL protocol = (PROTOCOL)frame.Protocol;
            if (frame.IsResponse)
            {
                // the client's answer to a notification
                return;
            }
            ValueMap request = new ValueMap();
            Type requestType = NetManager.GetRequestType(protocol);
            if (requestType != null)
            {
                try
                {
                    request = NetManager.MessageToValueMap(NetManager.DeserializeMessage(requestType, frame.Body));
                }
                catch (Exception e)
                {
                    Console.WriteLine("bad " + protocol + " request: " + e.Message);
                }
            }
            Console.WriteLine("<- " + protocol);
            Remember(protocol, request);

            ValueMap response = new ValueMap();
            Merge(response, request);
            response["status_code"] = new Value((int)STATUSCODE.E_SUCCESS);
            Fill(protocol, response);
            Merge(response, Program.DataFor(protocol));
            Send(protocol, true, response);

            Push(protocol, request);
            ValueVector after = Program.After(protocol);
            if (after.Count > 0)
            {
                Thread thread = new Thread(() => PushAfter(after));
                thread.IsBackground = true;
                thread.Start();
            }
        }

        // the data file's notifications after a request: a moment after its response, as another player's move or
        // the server's own comes after the request that led to it, not with it; in order, with their fields
        void PushAfter(ValueVector notifications)
        {
            Thread.Sleep(500);
            try
            {
                foreach (Value notification in notifications)
                {
                    foreach (KeyValuePair<string, Value> pair in notification.AsValueMap())
                    {
                        Send((PROTOCOL)Enum.Parse(typeof(PROTOCOL), pair.Key), false, pair.Value.AsValueMap());
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("push error: " + e.Message);
            }
        }

        // who the client is: kept to name it in the notifications
        void Remember(PROTOCOL protocol, ValueMap request)
        {
            switch (protocol)
            {
                case PROTOCOL.CMD_LOGIN:
                    m_userid = Int(request, "userid");
                    break;
                case PROTOCOL.CMD_REGISTER:
                    m_nickname = Str(request, "nickname");
                    break;
                case PROTOCOL.CMD_CHOOSE_ROLE:
                    m_roleid = Int(request, "roleid");
                    break;
            }
        }

        // the fields of a response that come from the server itself
        void Fill(PROTOCOL protocol, ValueMap response)
        {
            switch (protocol)
            {
                case PROTOCOL.CMD_GATE_GAME_ZONE_LIST:
                    {
                        // one zone: this server
                        ValueMap zone = new ValueMap();
                        zone["number"] = new Value("1");
                        zone["name"] = new Value("local");
                        zone["status"] = new Value((int)SERVER_STATUS.EMPTY);
                        zone["ip"] = new Value("127.0.0.1");
                        zone["port"] = new Value(Program.Port);
                        zone["serverid"] = new Value("1");
                        ValueVector zones = new ValueVector();
                        zones.Add(new Value(zone));
                        response["game_zone"] = new Value(zones);
                    }
                    break;
                case PROTOCOL.CMD_SERVER_TIME:
                    response["time"] = new Value((int)DateTimeOffset.UtcNow.ToUnixTimeSeconds());
                    break;
            }
        }

        // notifications pushed after a request, so that a race goes on
        void Push(PROTOCOL protocol, ValueMap request)
        {
            switch (protocol)
            {
                case PROTOCOL.CMD_MATCHING_COMPETE:
                case PROTOCOL.CMD_TEAM_MATCHING:
                    {
                        ValueMap self = new ValueMap();
                        self["userid"] = new Value(m_userid);
                        self["nickname"] = new Value(m_nickname);
                        self["role"] = new Value(m_roleid);
                        self["role_level"] = new Value(1);
                        self["host_userid"] = new Value(m_userid);
                        self["matching_num"] = new Value(Int(request, "matching_num"));
                        ValueMap notify = Program.DataFor(PROTOCOL.NOTIFY_MATCHING_OK);
                        ValueVector players = new ValueVector();
                        players.Add(new Value(self));
                        Value others;
                        if (notify.TryGetValue("player", out others) && others.AsValueVector() != null)
                        {
                            players.AddRange(others.AsValueVector());
                        }
                        notify["player"] = new Value(players);
                        if (!notify.ContainsKey("mapid"))
                        {
                            notify["mapid"] = new Value(1);
                        }
                        m_finished.Clear();
                        Send(PROTOCOL.NOTIFY_MATCHING_OK, false, notify);
                    }
                    break;
                case PROTOCOL.CMD_LOADING_OK:
                case PROTOCOL.CMD_WAIT_TIMEOUT:
                    m_raceStart = DateTime.Now;
                    Send(PROTOCOL.NOTIFY_READY_GO, false, Program.DataFor(PROTOCOL.NOTIFY_READY_GO));
                    break;
                case PROTOCOL.CMD_REACH_FINISH_LINE:
                    {
                        ValueMap person = new ValueMap();
                        person["userid"] = new Value(Int(request, "userid") != 0 ? Int(request, "userid") : m_userid);
                        person["time"] = new Value((int)(DateTime.Now - m_raceStart).TotalSeconds);
                        person["gold"] = new Value(Int(request, "gold"));
                        person["hit_count"] = new Value(Int(request, "hit_count"));
                        person["rank"] = new Value(m_finished.Count + 1);
                        m_finished.Add(new Value(person));
                        if (!m_finished.Exists(v => Int(v.AsValueMap(), "userid") == m_userid))
                        {
                            // the client's result layer, which reads the settle, opens at its own player's finish
                            break;
                        }
                        ValueMap notify = Program.DataFor(PROTOCOL.NOTIFY_SETTLE);
                        ValueVector persons = new ValueVector();
                        persons.AddRange(m_finished);
                        Value others;
                        if (notify.TryGetValue("person", out others) && others.AsValueVector() != null)
                        {
                            // the data file's entry of a finished racer fills in that racer's entry
                            foreach (Value other in others.AsValueVector())
                            {
                                Value racer = m_finished.Find(v => Int(v.AsValueMap(), "userid") == Int(other.AsValueMap(), "userid"));
                                if (racer != null)
                                {
                                    Merge(racer.AsValueMap(), other.AsValueMap());
                                }
                                else
                                {
                                    persons.Add(other);
                                }
                            }
                        }
                        notify["person"] = new Value(persons);
                        Send(PROTOCOL.NOTIFY_SETTLE, false, notify);
                    }
                    break;
            }
        }

        void Send(PROTOCOL protocol, bool isResponse, ValueMap fields)
        {
            byte[] body = new byte[0];
            Type type = NetManager.GetMessageType(protocol, isResponse);
            if (type != null)
            {
                object message;
                try
                {
                    message = NetManager.ValueMapToMessage(fields, type);
                }
                catch (Exception)
                {
                    // a request field of the same name but another type: leave the request's fields out
                    ValueMap data = isResponse ? Program.DataFor(protocol) : fields;
                    data["status_code"] = new Value((int)STATUSCODE.E_SUCCESS);
                    Fill(protocol, data);
                    message = NetManager.ValueMapToMessage(data, type);
                }
                body = NetManager.SerializeMessage(message);
            }
            byte[] frame = new NetFrame((int)protocol, isResponse, body).Pack();
            lock (m_stream)
            {
                m_stream.Write(frame, 0, frame.Length);
            }
            Console.WriteLine("-> " + protocol + (isResponse ? string.Empty : " (notify)"));
        }

        static void Merge(ValueMap target, ValueMap source)
        {
            foreach (KeyValuePair<string, Value> pair in source)
            {
                target[pair.Key] = pair.Value;
            }
        }

        static int Int(ValueMap map, string key)
        {
            Value value;
            return map.TryGetValue(key, out value) && value.AsObject() != null ? value.AsInt() : 0;
        }

        static string Str(ValueMap map, string key)
        {
            Value value;
            return map.TryGetValue(key, out value) && value.AsObject() != null ? value.AsString() : string.Empty;
        }
    }
}
