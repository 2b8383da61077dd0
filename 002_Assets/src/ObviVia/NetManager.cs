/*
 * Frames decoded by ClientSocket are drained into m_messages only when a query method runs, so
 * messages reach the game as scripts ask for them. Outgoing maps and incoming bodies are converted
 * through the request and message type lookups of this partial class. Periodic calls to
 * HeartRepeat, UpdateHeartResponse and CheckClientSocket share the heartbeat fields and together
 * decide when the connection counts as lost and the socket is closed. A zone table filled from the
 * server list is kept alongside.
 */
using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using pb;
using UnityEngine;

namespace ObviVia
{
    // 网络消息管理: 把 ValueMap 按协议号编成消息发出去, 收到的消息转成 ValueMap 按到达顺序排队, 等脚本来取.
    // 心跳: 登录后定时发 CMD_HEART, 超时收不到回复就当作断线.
    public partial class NetManager : Singleton<NetManager>
    {
        // 心跳间隔 (秒)
        public const float HEART_INTERVAL = 5.0f;
        // 心跳超时 (秒): 发出心跳后这么久没有回复就是断线
        public const float HEART_TIMEOUT = 15.0f;

        /// <summary>
        /// Queue entry: the protocol number plus its decoded fields.
        /// </summary>
        class NetMessage
        {
            public PROTOCOL protocol;
            public ValueMap data;
        }

        // 收到的消息, 按到达顺序
        List<NetMessage> m_messages = new List<NetMessage>();

        /// <summary>
        /// Zones keyed by their Number.
        /// </summary>
        Dictionary<string, GameZoneInfo> m_zoneInfos = new Dictionary<string, GameZoneInfo>();

        /// <summary>
        /// Starting at minus the interval makes the first HeartRepeat send at once, since any clock
        /// reading from 0 up is already 5 seconds past it.
        /// </summary>
        float m_lastHeartSendTime = -HEART_INTERVAL;
        // 有没有回复的心跳, 和其中最早一个的发送时间
        bool m_heartWaiting = false;
        /// <summary>
        /// Set only when a wait starts, so the timeout counts from the oldest unanswered heartbeat,
        /// not the latest one.
        /// </summary>
        float m_heartWaitingTime = 0;

        /// <summary>
        /// 服务器时间 (秒)
        /// </summary>
        public int serverTime = 0;

        /// <summary>
        /// 没有等待中的请求 (脚本发请求时置 false, 收到回复后置 true)
        /// </summary>
        public bool NetStateNormal = true;

        /// <summary>
        /// 心跳超时
        /// </summary>
        public bool IsHeartLost
        {
            // E.g. heartbeats at 0, 5 and 10 s with no reply keep the wait starting at 0, so this
            // turns true once more than 15 s have passed since then.
            get { return m_heartWaiting && (Time.realtimeSinceStartup - m_heartWaitingTime) > HEART_TIMEOUT; }
        }

        /// <summary>
        /// Socket 连上后调用, 连接可用时返回 true
        /// </summary>
        public bool ConnectSocket()
        {
            // Fails while the socket is not connected; on success clears any pending heart wait,
            // so stale timing from an old connection cannot make IsHeartLost true, and marks no
            // request as outstanding.
            if (!Singleton<ClientSocket>.getInstance().isConnect())
            {
                return false;
            }
            ResetLastHeartResponseTime();
            NetStateNormal = true;
            return true;
        }

        public void sendMessage(PROTOCOL protocol, ValueMap vm)
        {
            // Protocols without a request type are logged and dropped; a send on a closed socket
            // only logs a warning, and the method returns nothing either way.
            Type type = GetRequestType(protocol);
            if (type == null)
            {
                Debug.LogError("NetManager: no message for " + protocol);
                return;
            }
            byte[] body = SerializeMessage(ValueMapToMessage(vm, type));
            if (!Singleton<ClientSocket>.getInstance().Send(new NetFrame((int)protocol, false, body)))
            {
                Debug.LogWarning("NetManager: not connected, " + protocol + " not sent");
            }
        }

        // 把 Socket 收到的包转成 ValueMap 放进队列
        void ReceiveFrames()
        {
            foreach (NetFrame frame in Singleton<ClientSocket>.getInstance().ReceiveFrames())
            {
                NetMessage message = new NetMessage();
                message.protocol = (PROTOCOL)frame.Protocol;
                // The type is chosen by protocol and by the frame's Req/Res flag.
                Type type = GetMessageType(message.protocol, frame.IsResponse);
                if (type == null)
                {
                    Debug.LogWarning("NetManager: no message for " + message.protocol + (frame.IsResponse ? " response" : " request"));
                    // An unknown type still queues the message with empty data, so receiveMessage
                    // for that protocol returns a map; a body that fails to decode is logged and
                    // skipped entirely.
                    message.data = new ValueMap();
                }
                else
                {
                    try
                    {
                        message.data = MessageToValueMap(DeserializeMessage(type, frame.Body));
                    }
                    catch (Exception e)
                    {
                        Debug.LogError("NetManager: bad " + message.protocol + " message: " + e.Message);
                        continue;
                    }
                }
                m_messages.Add(message);
            }
        }

        /// <summary>
        /// 队列中的消息数
        /// </summary>
        public int MessageSize()
        {
            ReceiveFrames();
            return m_messages.Count;
        }

        /// <summary>
        /// 有没有这个协议的消息
        /// </summary>
        public bool newMessage(PROTOCOL protocol)
        {
            ReceiveFrames();
            // Only checks; the message stays queued.
            return m_messages.Exists(message => message.protocol == protocol);
        }

        /// <summary>
        /// 队列中第 index 个消息的协议号
        /// </summary>
        public PROTOCOL newMessage(int index)
        {
            ReceiveFrames();
            // index must be below MessageSize, or the List indexer throws.
            return m_messages[index].protocol;
        }

        /// <summary>
        /// 取走这个协议最早到达的消息, 没有时返回 null
        /// </summary>
        public ValueMap receiveMessage(PROTOCOL protocol)
        {
            ReceiveFrames();
            // Removes just the earliest match, leaving the order of every other queued message
            // unchanged.
            int index = m_messages.FindIndex(message => message.protocol == protocol);
            if (index < 0)
            {
                return null;
            }
            ValueMap data = m_messages[index].data;
            m_messages.RemoveAt(index);
            return data;
        }

        #region 心跳

        /// <summary>
        /// 定时发心跳
        /// </summary>
        public void HeartRepeat()
        {
            float now = Time.realtimeSinceStartup;
            // Meant to be called often: it sends only once HEART_INTERVAL seconds have passed and
            // only on a connected socket, so no wait starts while offline.
            if (now - m_lastHeartSendTime < HEART_INTERVAL)
            {
                return;
            }
            if (!Singleton<ClientSocket>.getInstance().isConnect())
            {
                return;
            }
            m_lastHeartSendTime = now;
            sendMessage(PROTOCOL.CMD_HEART, null);
            // Keeps the earlier start time when a previous heartbeat is still unanswered.
            if (!m_heartWaiting)
            {
                m_heartWaiting = true;
                m_heartWaitingTime = now;
            }
        }

        /// <summary>
        /// 收到心跳回复: 不再等待
        /// </summary>
        public void UpdateHeartResponse()
        {
            // Drains every queued heart reply, so several late replies clear the wait once and do
            // not pile up in the queue.
            while (receiveMessage(PROTOCOL.CMD_HEART) != null)
            {
                m_heartWaiting = false;
            }
        }

        public void ResetLastHeartResponseTime()
        {
            // Clearing the flag is enough; the next HeartRepeat starts a new wait with its own
            // time.
            m_heartWaiting = false;
        }

        /// <summary>
        /// 连接断开或者心跳超时: 关掉 Socket, 弹出重连框
        /// </summary>
        public void CheckClientSocket()
        {
            ClientSocket socket = Singleton<ClientSocket>.getInstance();
            // Read once so the log line and the decision use the same value.
            bool heartLost = IsHeartLost;
            if (!socket.IsBroken && !heartLost)
            {
                return;
            }
            Debug.Log("NetManager: connection lost" + (heartLost ? " (heart timeout)" : string.Empty));
            socket.CloseSocket();
            // Clearing the wait stops IsHeartLost from staying true once the socket has been
            // closed.
            ResetLastHeartResponseTime();
            WaitConnectingDialog.ShowWaitConnectingDialog();
        }

        #endregion

        /// <summary>
        /// 账号在别处登录: 断开连接, 回到登录
        /// </summary>
        public void UpdateRepeatLoginNotify()
        {
            // Only the earliest queued notification is consumed per call.
            if (receiveMessage(PROTOCOL.NOTIFY_REPEATED_LOGIN) == null)
            {
                return;
            }
            Singleton<ClientSocket>.getInstance().CloseSocket();
            ResetLastHeartResponseTime();
            LoginDialog.ShowLoginDialog("您的账号已在其他设备登录\n请重新登录", true);
        }

        #region 服务器列表

        public void AddZoneInfo(GameZoneInfo info)
        {
            // A repeated Number overwrites in place; zones no longer listed stay until
            // ClearZoneInfos runs.
            m_zoneInfos[info.Number] = info;
        }

        public GameZoneInfo GetZoneInfo(string number)
        {
            GameZoneInfo info;
            // The null check comes first because Dictionary lookup throws on a null key.
            if (number != null && m_zoneInfos.TryGetValue(number, out info))
            {
                return info;
            }
            return null;
        }

        public Dictionary<string, GameZoneInfo> GetZoneInfos()
        {
            // Returns the live dictionary, so later adds and clears show through it.
            return m_zoneInfos;
        }

        public void ClearZoneInfos()
        {
            m_zoneInfos.Clear();
        }

        #endregion

        /// <summary>
        /// 本机网卡的物理地址, 作为机器码
        /// </summary>
        public static string GetPhysicalAddress()
        {
            try
            {
                foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
                {
                    // Loopback is skipped and the first adapter with a non-empty address wins, in
                    // the order the system lists adapters; the address text is hex digits without
                    // separators.
                    if (adapter.NetworkInterfaceType == NetworkInterfaceType.Loopback)
                    {
                        continue;
                    }
                    string address = adapter.GetPhysicalAddress().ToString();
                    if (!string.IsNullOrEmpty(address))
                    {
                        return address;
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure while listing adapters gives an empty string, the same result as
                // when no adapter has an address.
                Debug.Log("GetPhysicalAddress: " + e.Message);
            }
            return string.Empty;
        }
    }
}
