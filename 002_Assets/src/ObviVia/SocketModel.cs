/*
 * Holds static connection settings: a read-only gate endpoint, plus a server endpoint and a
 * connection count that other code can change at run time.
 */
using UnityEngine;

namespace ObviVia
{
    public static class SocketModel
    {
        static string gate_ip = "203.0.113.10";
        static int gate_port = 8000;
        static string ip = "203.0.113.10";
        static int port = 8001;
        /// <summary>
        /// Defaults to 3; the setter takes any value without range checks.
        /// </summary>
        static int connectCount = 3;

        public static string GATE_IP
        {
            get { return gate_ip; }
        }

        public static int GATE_PORT
        {
            get { return gate_port; }
        }

        public static string Ip
        {
            get { return ip; }
            set { ip = value; }
        }

        public static int Port
        {
            get { return port; }
            set { port = value; }
        }

        public static int ConnectCount
        {
            get { return connectCount; }
            set { connectCount = value; }
        }
    }
}
