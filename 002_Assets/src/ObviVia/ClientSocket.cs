/*
 * Owns one TCP connection at a time and hands received frames to the main thread. TryStart closes
 * any current connection, then a background thread retries the connect. On success it starts a
 * receive thread that feeds bytes to a NetFrame.Reader and queues each frame the reader returns.
 * All shared state changes under m_lock. Each thread carries the generation it was started with,
 * so work from a connection that CloseSocket has replaced is dropped instead of touching the new
 * one. Callers poll IsSocketStart, isConnect and IsBroken rather than receiving events.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;

namespace ObviVia
{
    // 客户端 Socket: 先连网关服务器 (取服务器列表), 再连网关指定的游戏服务器.
    // 连接和接收在子线程里进行, 收到的数据切成完整的包 (NetFrame) 放进队列, 由 NetManager 在主线程取走.
    public class ClientSocket : Singleton<ClientSocket>
    {
        // 服务器地址 "ip:port". 没有设置时读环境变量 OBVIVIA_SERVER, 再没有就是本机 127.0.0.1:SocketModel.GATE_PORT
        public static string ServerAddress = null;

        /// <summary>
        /// Milliseconds that each connect attempt may take before it counts as failed.
        /// </summary>
        const int CONNECT_TIMEOUT = 3000;
        /// <summary>
        /// Bytes asked for per Read call. TCP keeps no message borders, so one read may hold part
        /// of a frame or several frames.
        /// </summary>
        const int RECEIVE_BUFFER_SIZE = 8192;

        /// <summary>
        /// Guards the client, stream, queue and generation together. Send also writes while holding
        /// it, so two sends never interleave their bytes.
        /// </summary>
        readonly object m_lock = new object();
        readonly Queue<NetFrame> m_receiveQueue = new Queue<NetFrame>();

        TcpClient m_client = null;
        NetworkStream m_stream = null;

        // 每次 CloseSocket 加一, 旧线程的结果作废
        volatile int m_generation = 0;
        /// <summary>
        /// Volatile so the main thread can read flags written by the worker threads without taking
        /// the lock.
        /// </summary>
        volatile bool m_isSocketStart = false;
        volatile bool m_isConnect = false;
        volatile bool m_isBroken = false;
        volatile bool m_threadActive = true;

        public ClientSocket()
        {
            string host;
            int port;
            GetServerAddress(out host, out port);
            // 游戏服务器默认和网关在同一处, 收到服务器列表后由 SetGameServer 改掉
            SocketModel.Ip = host;
            SocketModel.Port = port;
        }

        static void GetServerAddress(out string host, out int port)
        {
            host = "127.0.0.1";
            port = SocketModel.GATE_PORT;
            string address = ServerAddress;
            if (string.IsNullOrEmpty(address))
            {
                address = Environment.GetEnvironmentVariable("OBVIVIA_SERVER");
            }
            if (string.IsNullOrEmpty(address))
            {
                return;
            }
            // LastIndexOf splits at the final colon. Examples: "host" gives that host with
            // GATE_PORT, ":9000" keeps the default host with port 9000, and "host:9000" gives both
            // parts.
            int colon = address.LastIndexOf(':');
            if (colon < 0)
            {
                host = address;
                return;
            }
            if (colon > 0)
            {
                host = address.Substring(0, colon);
            }
            // int.Parse throws on a non-numeric port, and this runs both in the constructor and in
            // TryStartGateServer.
            port = int.Parse(address.Substring(colon + 1));
        }

        /// <summary>
        /// Socket 已经连上, 接收线程已经开始
        /// </summary>
        public bool IsSocketStart
        {
            get { return m_isSocketStart; }
        }

        public bool isConnect()
        {
            return m_isConnect;
        }

        /// <summary>
        /// 连上过的连接断开了 (对方关闭, 收发出错)
        /// </summary>
        public bool IsBroken
        {
            get { return m_isBroken; }
        }

        public bool TryStartGateServer()
        {
            string host;
            int port;
            GetServerAddress(out host, out port);
            return TryStart(host, port);
        }

        public bool TryStartGameServer()
        {
            return TryStart(SocketModel.Ip, SocketModel.Port);
        }

        public void SetGameServer(string ip, int port)
        {
            SocketModel.Ip = ip;
            SocketModel.Port = port;
        }

        /// <summary>
        /// 程序进入后台时暂停收包, 回到前台继续
        /// </summary>
        public void SetOThreadActive(bool active)
        {
            m_threadActive = active;
        }

        bool TryStart(string host, int port)
        {
            // The address is checked before the current socket is closed, so a bad address leaves
            // an existing connection untouched.
            if (string.IsNullOrEmpty(host) || port <= 0)
            {
                Debug.LogError("ClientSocket: invalid server address " + host + ":" + port);
                return false;
            }
            // Closing first bumps the generation, so the previous connection's threads stop
            // counting as current.
            CloseSocket();
            int generation;
            lock (m_lock)
            {
                // The captured number ties the new threads to this attempt; a later CloseSocket or
                // TryStart makes them stale.
                generation = m_generation;
            }
            Debug.Log("ClientSocket: connect to " + host + ":" + port);
            Thread connectThread = new Thread(() => ConnectThread(host, port, generation));
            connectThread.IsBackground = true;
            connectThread.Start();
            return true;
        }

        void ConnectThread(string host, int port, int generation)
        {
            // There is at least one attempt even when ConnectCount is 0 or negative. For example,
            // ConnectCount 3 gives up to three tries of up to 3000 ms each.
            int tryCount = Math.Max(1, SocketModel.ConnectCount);
            for (int i = 0; i < tryCount; i++)
            {
                TcpClient client = new TcpClient();
                try
                {
                    // Wait returns false on timeout without cancelling the connect; throwing sends
                    // that case into the same catch as a refused connection.
                    if (!client.ConnectAsync(host, port).Wait(CONNECT_TIMEOUT))
                    {
                        throw new TimeoutException("connect timeout");
                    }
                    client.NoDelay = true;
                }
                catch (Exception e)
                {
                    client.Close();
                    Debug.Log("ClientSocket: connect " + host + ":" + port + " failed (" + (i + 1) + "/" + tryCount + "): " + e.Message);
                    continue;
                }

                lock (m_lock)
                {
                    // A CloseSocket that ran during the connect makes this attempt stale, so the
                    // new client is closed instead of replacing the current state.
                    if (generation != m_generation)
                    {
                        client.Close();
                        return;
                    }
                    m_client = client;
                    m_stream = client.GetStream();
                    m_isBroken = false;
                    m_isConnect = true;
                    // Client, stream, flags and receive thread are set up in one locked step, so
                    // CloseSocket sees either none of them or all of them.
                    Thread receiveThread = new Thread(() => ReceiveThread(client, generation));
                    receiveThread.IsBackground = true;
                    receiveThread.Start();
                    m_isSocketStart = true;
                }
                return;
            }
            // 最后一次也没连上: 和断线一样, 由 NetManager.CheckClientSocket 弹出重连框
            lock (m_lock)
            {
                // Only a still-current attempt reports failure; a stale one ends silently.
                if (generation == m_generation)
                {
                    m_isBroken = true;
                }
            }
        }

        void ReceiveThread(TcpClient client, int generation)
        {
            NetFrame.Reader reader = new NetFrame.Reader();
            byte[] buffer = new byte[RECEIVE_BUFFER_SIZE];
            try
            {
                NetworkStream stream = client.GetStream();
                while (true)
                {
                    // While paused, the loop sleeps in 10 ms steps without reading, so incoming
                    // data waits in the socket's buffer.
                    if (!m_threadActive)
                    {
                        Thread.Sleep(10);
                        continue;
                    }
                    // Read blocks until data arrives. A return of 0 means the peer closed the
                    // stream, and a CloseSocket from another thread ends the Read with an
                    // exception.
                    int count = stream.Read(buffer, 0, buffer.Length);
                    if (count <= 0)
                    {
                        break;
                    }
                    // Frames are parsed outside the lock; only the queue update is locked.
                    List<NetFrame> frames = reader.Feed(buffer, 0, count);
                    lock (m_lock)
                    {
                        // A stale thread drops its frames and exits without touching the newer
                        // connection's flags.
                        if (generation != m_generation)
                        {
                            return;
                        }
                        foreach (NetFrame frame in frames)
                        {
                            m_receiveQueue.Enqueue(frame);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Exceptions from a stale connection follow a CloseSocket and are not logged.
                if (generation == m_generation)
                {
                    Debug.Log("ClientSocket: receive stopped: " + e.Message);
                }
            }
            lock (m_lock)
            {
                // Both a clean end of stream and an error arrive here, and either marks a current
                // connection broken.
                if (generation == m_generation)
                {
                    m_isConnect = false;
                    m_isBroken = true;
                }
            }
        }

        public bool Send(NetFrame frame)
        {
            lock (m_lock)
            {
                if (!m_isConnect || m_stream == null)
                {
                    return false;
                }
                try
                {
                    // Packing and writing both run under the lock, so ReceiveFrames and the
                    // receive thread's enqueue wait until the write returns.
                    byte[] data = frame.Pack();
                    m_stream.Write(data, 0, data.Length);
                    return true;
                }
                catch (Exception e)
                {
                    Debug.Log("ClientSocket: send failed: " + e.Message);
                    // A failed write marks the link broken, the same as a failed read.
                    m_isConnect = false;
                    m_isBroken = true;
                    return false;
                }
            }
        }

        /// <summary>
        /// 取走收到的完整包
        /// </summary>
        public List<NetFrame> ReceiveFrames()
        {
            List<NetFrame> frames = new List<NetFrame>();
            // Drains the whole queue in one locked pass and returns an empty list, never null,
            // when nothing has arrived.
            lock (m_lock)
            {
                while (m_receiveQueue.Count > 0)
                {
                    frames.Add(m_receiveQueue.Dequeue());
                }
            }
            return frames;
        }

        public void CloseSocket()
        {
            TcpClient client;
            lock (m_lock)
            {
                // Incrementing first makes every thread of the old connection stale before its
                // client is closed.
                m_generation++;
                client = m_client;
                m_client = null;
                m_stream = null;
                m_isSocketStart = false;
                m_isConnect = false;
                m_isBroken = false;
                // Frames not yet taken from the old connection are discarded. IsBroken is cleared
                // so that a deliberate close is not reported as a break.
                m_receiveQueue.Clear();
            }
            if (client != null)
            {
                // Close runs outside the lock, so the receive thread leaving its blocked Read can
                // take the lock for its final check.
                client.Close();
            }
        }
    }
}
