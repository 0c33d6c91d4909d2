/*
 * Keeps one TCP connection to the conference host alive on a background thread and cuts its byte
 * stream into frames. SocketConnect starts a loop that connects with a 3-second timeout and
 * retries every 2 seconds. On each connection the loop sends the startup commands on a pool
 * thread, then reads until the stream ends, then reconnects. Every frame goes to DataListener and
 * the forwarded PC sockets, then to its specific event, and finally to ReceiveEvent, except for
 * the batch frames and the gated vote frames. A generation counter bumped by SocketClose retires
 * older loops, and all events fire on these worker threads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Excel.EventClass;

namespace NetCommunicate
{
    /// <summary>
    /// 连接会议主机（TCP 10166）的客户端。命令以十六进制文本发送；接收流切成主机帧：
    /// FE c1 c2 c3 FC 五字节帧，00 LL 带长度的帧（其后LL字节，以FCFC结尾），
    /// 00 70 配置应答（共123字节），每帧以大写十六进制文本交给各事件。
    /// </summary>
    public class MyNetClient : IDisposable
    {
        public string Ip;
        public int Port = 10166;

        /// <summary>
        /// 最近一次连接的状态，各客户端共用
        /// </summary>
        public static bool isConnected2 = false;

        /// <summary>
        /// 收到的每一帧原始字节都交给它（菜单控制界面）
        /// </summary>
        public static IDataListener DataListener;

        /// <summary>
        /// 为true时不再连接和重连
        /// </summary>
        public bool CancelConnect = false;

        /// <summary>
        /// 断线后自动重连上时为true，手动连接时为false
        /// </summary>
        public bool IsReConnect = false;

        /// <summary>
        /// 每次连上置true，收到主机当前模式(FE0000xx)后由会议清除
        /// </summary>
        public bool CurrentMode = false;

        /// <summary>
        /// 每次连上置true，第一条在线应答刷新全部页面后由会议清除
        /// </summary>
        public bool CanRefresh = false;

        /// <summary>
        /// 主机配置命令，连上后下发
        /// </summary>
        public List<string> HostConfigureList;

        /// <summary>
        /// 有姓名和职位的单元机，连上后下发到桌牌
        /// </summary>
        public List<ShowData> UnitDestopList;

        /// <summary>
        /// 申请茶水的单元机ID（十进制文本）
        /// </summary>
        public List<string> WaterMsgLisg = new List<string>();

        public List<int> TotalMikeID = new List<int>();

        public event EventHandler<TEventArgs> ConnectionEvent;
        public event EventHandler<TEventArgs> FirstMessageEvent;
        public event EventHandler<TEventArgs> HostSetDialogEvent;
        public event EventHandler<TEventArgs> MessageEvent;
        public event EventHandler<REventArgs> ReceiveEvent;
        public event EventHandler<EventArgs> WaterEvent;
        public event EventHandler<EventArgs> CancelWaterEvent;
        public event EventHandler<EventArgs> ShortMsgEvent;
        public event EventHandler<MsgEventArgs> SetBreakdownCount_Event;
        public event EventHandler<MsgEventArgs> SetBreakDownCountLongMsg_Event;
        public event EventHandler<MsgEventArgs> SignalBatch_Event;
        public event EventHandler<MsgEventArgs> NotTouchICCard_Event;
        public event EventHandler<MsgEventArgs> CancelICCard_Event;
        public event EventHandler<MsgEventArgs> FirstConnectionParam_Event;
        public event EventHandler<MsgEventArgs> Log_Event;

        private TcpClient client;
        /// <summary>
        /// SocketClose bumps this counter. Each ConnectLoop keeps the value it started with and
        /// stops once the two differ, so a new SocketConnect retires every older loop.
        /// </summary>
        private int generation = 0;
        /// <summary>
        /// Serializes stream writes so that commands sent by SendFirst and by other threads don't
        /// interleave their bytes.
        /// </summary>
        private readonly object sendLock = new object();

        /// <summary>
        /// 当前连接，未连接时为null
        /// </summary>
        public TcpClient Client
        {
            get { return client; }
        }

        /// <summary>
        /// 后台连接Ip:Port，连不上每2秒重试，断线后自动重连
        /// </summary>
        public void SocketConnect()
        {
            SocketClose();
            int gen = generation;
            CancelConnect = false;
            IsReConnect = false;
            Thread th = new Thread(() => ConnectLoop(gen));
            th.IsBackground = true;
            th.Start();
        }

        public void SocketClose()
        {
            Interlocked.Increment(ref generation);
            TcpClient c = client;
            if (c != null)
                Drop(c);
        }

        public void Dispose()
        {
            SocketClose();
        }

        /// <summary>
        /// 发送十六进制文本，可以是几帧连在一起
        /// </summary>
        public void SendData(string data)
        {
            // Spaces are allowed and a trailing odd digit is dropped. A non-hex character throws
            // here, before anything is sent.
            SendByteData(ConverHex.StrToHexByte(data));
        }

        public void SendByteData(byte[] data)
        {
            // The local copy keeps the null check and the write on the same connection. With no
            // connection the data is dropped silently, and a failed write is only logged and never
            // retried.
            TcpClient c = client;
            if (c == null)
                return;
            try
            {
                lock (sendLock)
                    c.GetStream().Write(data, 0, data.Length);
            }
            catch (Exception ex)
            {
                Raise(Log_Event, new MsgEventArgs(ex.Message));
            }
        }

        public string byteToHexStr(byte[] bytes)
        {
            return ConverHex.byteToHexStr(bytes);
        }

        private void ConnectLoop(int gen)
        {
            // CancelConnect and the generation are checked only here, so neither of them cuts
            // short a connect attempt already waiting.
            while (gen == generation && !CancelConnect)
            {
                Raise(HostSetDialogEvent, new TEventArgs("Connecting"));
                TcpClient c = new TcpClient();
                try
                {
                    IAsyncResult ar = c.BeginConnect(Ip, Port, null, null);
                    // Waits at most 3 seconds. A timeout is turned into a SocketException so it
                    // takes the same path as any other failure: close, report, then sleep 2
                    // seconds.
                    if (!ar.AsyncWaitHandle.WaitOne(3000))
                        throw new SocketException((int)SocketError.TimedOut);
                    c.EndConnect(ar);
                }
                catch (Exception ex)
                {
                    c.Close();
                    Raise(HostSetDialogEvent, new TEventArgs("DisConnect"));
                    Raise(ConnectionEvent, new TEventArgs("Connection failed " + Ip + ": " + ex.Message));
                    Thread.Sleep(2000);
                    continue;
                }
                // SocketClose or SocketConnect may have run during the connect. In that case the
                // new socket is closed without being published and this loop ends.
                if (gen != generation)
                {
                    c.Close();
                    return;
                }
                client = c;
                isConnected2 = true;
                CurrentMode = true;
                CanRefresh = true;
                Raise(HostSetDialogEvent, new TEventArgs("IsConnect"));
                Raise(ConnectionEvent, new TEventArgs("Successful connection " + Ip));
                Task.Factory.StartNew(SendFirst);
                Receive(c);
                // Reached when the host closes the stream, a read fails, or SocketClose closed the
                // socket. Unless the generation changed, the loop then reconnects at once, without
                // the 2-second pause.
                Drop(c);
                IsReConnect = true;
            }
        }

        private void Drop(TcpClient c)
        {
            c.Close();
            // Only the caller that swaps client from c to null reports the disconnect. A
            // connection closed both by SocketClose and at the end of Receive is therefore
            // reported once.
            if (Interlocked.CompareExchange(ref client, null, c) != c)
                return;
            isConnected2 = false;
            Raise(HostSetDialogEvent, new TEventArgs("DisConnect"));
            Raise(ConnectionEvent, new TEventArgs("Disconnected " + Ip));
        }

        // 连上后先取单元机地址，再下发主机配置和桌牌姓名职位（DrawHost在发起连接约200ms后才交来这两个列表）
        private void SendFirst()
        {
            SendData(ProtocolAssembly.FirstSend);
            // Only UnitDestopList is waited for, and for at most 2 seconds. HostConfigureList is
            // read right after, so it is sent only if it was set by then.
            SpinWait.SpinUntil(() => UnitDestopList != null, 2000);
            if (HostConfigureList != null)
            {
                foreach (string cmd in HostConfigureList.ToArray())
                {
                    SendData(cmd);
                    Thread.Sleep(10);
                }
            }
            if (UnitDestopList != null)
            {
                foreach (ShowData d in UnitDestopList.ToArray())
                {
                    // The ID is sent as 4 hex digits (300 gives 012C), and the name and position
                    // as 32 hex digits each.
                    SendData(ProtocolAssembly.UpdateNameOffice(ConverHex.ConverToHex(4, d.ID), ConverHex.ConverToGBK(d.Name), ConverHex.ConverToGBK(d.Position)));
                }
            }
        }

        // 从TCP流中切出完整帧：一次收到半帧时留到下次，几帧连在一起时逐帧处理
        private void Receive(TcpClient c)
        {
            byte[] buf = new byte[4096];
            List<byte> cache = new List<byte>();
            bool first = true;
            try
            {
                NetworkStream ns = c.GetStream();
                int n;
                // Read returns 0 when the host closes the connection, which ends this method
                // normally. A closed or broken socket throws instead, and the error is logged.
                while ((n = ns.Read(buf, 0, buf.Length)) > 0)
                {
                    cache.AddRange(buf.Take(n));
                    int len;
                    // Cuts as many frames as the cache holds. A result of 0 keeps the rest for the
                    // next read; -1 drops one byte to resynchronise on the next header.
                    while (cache.Count > 0 && (len = FrameLength(cache)) != 0)
                    {
                        if (len < 0)
                        {
                            cache.RemoveAt(0);
                            continue;
                        }
                        byte[] frame = cache.GetRange(0, len).ToArray();
                        cache.RemoveRange(0, len);
                        OnFrame(frame, first);
                        first = false;
                    }
                }
            }
            catch (Exception ex)
            {
                Raise(Log_Event, new MsgEventArgs(ex.Message));
            }
        }

        /// <summary>
        /// 缓存开头一帧的长度；0表示还没收全，-1表示开头不是帧头，丢掉一个字节
        /// </summary>
        private static int FrameLength(List<byte> buf)
        {
            if (buf[0] == 0xFE)
                return buf.Count < 5 ? 0 : (buf[4] == 0xFC ? 5 : -1);
            if (buf[0] != 0x00)
                return -1;
            if (buf.Count < 2)
                return 0;
            if (buf[1] == 0x02)
            {
                // 0002开头的首帧状态不带长度，到第一个FCFC为止
                for (int i = 4; i <= buf.Count; i++)
                {
                    if (buf[i - 2] == 0xFC && buf[i - 1] == 0xFC)
                        return i;
                }
                // If no FC FC has arrived within 65 cached bytes, the 00 02 start is treated as
                // noise.
                return buf.Count > 64 ? -1 : 0;
            }
            // Byte 1 counts the bytes after the two-byte header, except 00 70, which is always 123
            // bytes long. For example, 00 06 01 02 03 04 FC FC gives 8, and the last two bytes
            // must be FC FC.
            int len = buf[1] == 0x70 ? 123 : buf[1] + 2;
            if (buf.Count < len)
                return 0;
            return buf[len - 2] == 0xFC && buf[len - 1] == 0xFC ? len : -1;
        }

        private void OnFrame(byte[] frame, bool first)
        {
            string hex = ConverHex.byteToHexStr(frame);
            if (DataListener != null)
                DataListener.OnReceive(frame, frame.Length);
            // 转发给签到/对话系统
            try
            {
                // Every complete frame is forwarded before any filtering, so PC clients also get
                // FE12 frames while voting is off. Send errors are ignored.
                foreach (Socket s in ByteBuffer.PC_ClientList.ToArray())
                    s.Send(frame);
            }
            catch { }
            if (first)
                Raise(FirstMessageEvent, new TEventArgs(hex));

            if (frame[0] == 0xFE)
            {
                // Outside a vote, vote key frames stop here. This happens after the listener, the
                // forwarding and the first-frame event, so they never reach ReceiveEvent.
                if (frame[1] == 0x12 && !ByteBuffer.ProcessVotingData)
                    return;
                // The low nibble of byte 2 is the action, and its high nibble is the high part of
                // the unit ID. FE 0F 10 2C FC gives action 0 and ID 1*256+44 = 300, which is a tea
                // request.
                int action = frame[2] & 0x0F;
                string id = ((frame[2] >> 4) * 256 + frame[3]).ToString();
                if (action == 6)
                {
                    Raise(SetBreakdownCount_Event, new MsgEventArgs(hex));
                }
                else if (frame[1] == 0x0F && action == 0)
                {
                    if (!WaterMsgLisg.Contains(id))
                        WaterMsgLisg.Add(id);
                    // 先给已打开的茶水窗口加一行，再打开窗口（新开的窗口载入时已列出WaterMsgLisg）
                    Raise(MessageEvent, new TEventArgs(id));
                    Raise(WaterEvent, EventArgs.Empty);
                }
                else if (frame[1] == 0x0F && action == 1)
                {
                    WaterMsgLisg.Remove(id);
                    Raise(CancelWaterEvent, EventArgs.Empty);
                }
            }
            else if (hex.StartsWith("001611"))
            {
                Raise(SetBreakDownCountLongMsg_Event, new MsgEventArgs(hex));
                return;     // 会议的ReceiveEvent把0016开头的帧当作音量，批量在线和信号帧不交给它
            }
            else if (hex.StartsWith("001612") || hex.StartsWith("001613"))
            {
                Raise(SignalBatch_Event, new MsgEventArgs(hex));
                return;
            }
            else if (hex.StartsWith("000A0300"))
                Raise(NotTouchICCard_Event, new MsgEventArgs(hex));
            else if (hex.StartsWith("000A0400"))
                Raise(CancelICCard_Event, new MsgEventArgs(hex));
            else if (hex.StartsWith("0024"))
                Raise(FirstConnectionParam_Event, new MsgEventArgs(hex));
            else if (hex.Substring(4, 4) == "0100" && frame[1] != 0x02 && frame[1] != 0x70)
                Raise(ShortMsgEvent, EventArgs.Empty);

            // FE frames and every 00 frame except the 001611, 001612 and 001613 batches reach this
            // line, including those that already raised a specific event.
            Raise(ReceiveEvent, new REventArgs(hex));
        }

        // 事件处理出错不中断接收线程
        private void Raise<T>(EventHandler<T> handler, T e)
        {
            // Handlers run on the connect/receive thread or on the sender's thread, not the UI
            // thread. Their exceptions go to the console so that receiving and reconnecting go on.
            try
            {
                if (handler != null)
                    handler(this, e);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
        }
    }

    /// <summary>
    /// 主机回传的一帧（大写十六进制文本）或日志文本
    /// </summary>
    public class MsgEventArgs : EventArgs
    {
        public MsgEventArgs(string msg)
        {
            Msg = msg;
        }

        public string Msg { get; private set; }
    }
}
