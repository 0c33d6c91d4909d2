using System;
using System.Net.Sockets;

namespace DigMenuControl
{
    /// <summary>
    /// 带超时的TCP连接：Connect()在超时内连上则返回TcpClient，连不上或超时抛出异常
    /// </summary>
    public class TcpClientWithTimeOut
    {
        private readonly string _hostname;
        private readonly int _port;
        private readonly int _timeout_milliseconds;

        public TcpClientWithTimeOut(string hostname, int port, int timeout_milliseconds)
        {
            _hostname = hostname;
            _port = port;
            _timeout_milliseconds = timeout_milliseconds;
        }

        public TcpClient Connect()
        {
            TcpClient client = new TcpClient();
            IAsyncResult ar = client.BeginConnect(_hostname, _port, null, null);
            if (!ar.AsyncWaitHandle.WaitOne(_timeout_milliseconds))
            {
                client.Close();
                throw new TimeoutException("Connect " + _hostname + ":" + _port + " timed out");
            }
            // 连接被拒绝等错误在这里抛出
            client.EndConnect(ar);
            return client;
        }
    }
}
