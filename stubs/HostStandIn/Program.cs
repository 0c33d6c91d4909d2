// Stand-in for two devices the program talks to, which can't be had here:
// - the conference host (会议主机): a TCP server on port 10166 that the PC connects to (DrawHost ->
//   MyNetClient). It reads the PC's frames `00 LL ... FC FC` (mostly 8 bytes: 00 06 G C P1 P2 FC FC,
//   sent as hex by MyNetClient.SendData), prints each one with its meaning, keeps what they set (the
//   host's configuration, its units' microphones, water requests) and answers from that state:
//   heartbeat FE 00 0E 00 FC, the connection state `00 24 ...` and current mode FE 00 00 mm FC, the
//   123-byte configuration `00 70` + 119 bytes + `FC FC` (layout: DigMenuControl Form1.ReInit_Para),
//   unit scan counts FE 05 H L FC, per-unit online replies FE S X6 YY FC, batch online `00 16 11`,
//   signal `00 16 12/13` and volume `00 16 20` replies, microphone events FE 11 Xa YY FC.
//   Every line typed on standard input is a hex frame sent to the connected PCs as a unit would send
//   it (e.g. `FE 0F 00 05 FC`: unit 5 asks for water; `FE 11 00 05 FC`: unit 5 opens its microphone);
//   `online N` / `offline N` switch a unit.
// - with --led, the LED title board: a UDP listener on 127.0.0.1:8889 that prints each datagram (a
//   48x48 module of TitleDialog's upload is drawn as text) and answers uploads FE AA 00 i LL LL ...
//   FC with FE AA 00 i LL LL s FC, s = 1 when the module arrived whole, 0 otherwise.
// Usage: mono HostStandIn.exe [--ip 127.0.0.1] [--units 1-8] [--chairman 1] [--offline 7,8] [--led] [--no-host]
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace HostStandIn
{
    class Program
    {
        static readonly object Gate = new object();
        static readonly List<NetworkStream> Pcs = new List<NetworkStream>();

        // 单元机：ID，是否在线，是否主席机
        static readonly SortedSet<int> Units = new SortedSet<int>();
        static readonly HashSet<int> Online = new HashSet<int>();
        static readonly HashSet<int> Chairmen = new HashSet<int>();
        static readonly List<int> OpenMics = new List<int>();
        static readonly List<int> WaitMics = new List<int>();
        static readonly HashSet<int> Water = new HashSet<int>();

        // 配置应答 00 70 之后的119字节，按 Form1.ReInit_Para 的顺序
        static readonly byte[] Para = new byte[119];
        const int PMode = 0, PMicCount = 1, PLanguage = 2, PLineIn = 3, PLineOut = 4, PUnitLineOut = 5, PVideoLineIn = 6,
            PAlt = 7, PBass = 8, PVoiceSel = 9, PEq = 10, PCameraProtocol = 17, PCameraMap = 18, PTotalChannel = 50,
            PBoothNum = 51, PChannelLanguage = 52, PLock = 83, PDsp = 84, PRoute = 85, PZoneEnd = 86, PZoneGain = 94,
            PFollow = 110, PFilter1 = 111, PFilter2 = 112, PMac = 113;
        static readonly byte[] MicCounts = { 1, 2, 4, 6 };
        static int hostMode = 1;        // FE 00 00 mm：1 会议，2 表决，3 签到
        static int infra = 6;           // 红外（DrawHost 的通道5），只在 00 24 里报
        static int cameraIndex = 0;

        static void Main(string[] args)
        {
            string ip = "127.0.0.1";
            bool led = false, host = true;
            for (int i = 0; i < args.Length; i++)
            {
                switch (args[i])
                {
                    case "--ip": ip = args[++i]; break;
                    case "--units": foreach (int id in Ids(args[++i])) Units.Add(id); break;
                    case "--chairman": Chairmen.UnionWith(Ids(args[++i])); break;
                    case "--offline": Online.UnionWith(Ids(args[++i])); break;   // 先记下，下面取反
                    case "--led": led = true; break;
                    case "--no-host": host = false; break;
                    default: Console.WriteLine("unknown option " + args[i]); return;
                }
            }
            if (!IPAddress.IsLoopback(IPAddress.Parse(ip)))
            {
                Console.WriteLine("only a loopback address (127.x.x.x) may be used");
                return;
            }
            if (Units.Count == 0)
                Units.UnionWith(Enumerable.Range(1, 8));
            List<int> offline = Online.ToList();
            Online.Clear();
            Online.UnionWith(Units.Where(u => !offline.Contains(u)));
            Chairmen.IntersectWith(Units);
            LoadDefault();

            if (host)
            {
                TcpListener listener = new TcpListener(IPAddress.Parse(ip), 10166);
                listener.Start();
                Console.WriteLine("host on {0}:10166, units {1}, online {2}, chairman {3}", ip, string.Join(",", Units),
                    string.Join(",", Online.OrderBy(u => u)), string.Join(",", Chairmen));
                new Thread(() => { while (true) { TcpClient c = listener.AcceptTcpClient(); new Thread(() => Serve(c)) { IsBackground = true }.Start(); } }) { IsBackground = true }.Start();
                new Thread(() => { while (true) { Thread.Sleep(5000); Broadcast(Hex("FE000E00FC"), false); } }) { IsBackground = true }.Start();
            }
            if (led)
            {
                UdpClient board = new UdpClient(new IPEndPoint(IPAddress.Parse(ip), 8889));
                Console.WriteLine("LED board on {0}:8889", ip);
                new Thread(() => Board(board)) { IsBackground = true }.Start();
            }

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                line = line.Trim();
                if (line.Length == 0 || line.StartsWith("#"))
                    continue;
                string[] words = line.Split(' ');
                if ((words[0] == "online" || words[0] == "offline") && words.Length == 2)
                {
                    lock (Gate)
                        foreach (int id in Ids(words[1]))
                            if (words[0] == "online") Online.Add(id); else Online.Remove(id);
                    Console.WriteLine("online: " + string.Join(",", Online.OrderBy(u => u)));
                    continue;
                }
                byte[] frame;
                try { frame = Hex(line); }
                catch (FormatException) { Console.WriteLine("not hex: " + line); continue; }
                lock (Gate)
                    UnitFrame(frame);
                Broadcast(frame, true);
            }
            // 标准输入结束（例如在后台运行）时继续服务
            Thread.Sleep(Timeout.Infinite);
        }

        static IEnumerable<int> Ids(string list)
        {
            foreach (string part in list.Split(','))
            {
                string[] r = part.Split('-');
                int a = int.Parse(r[0]), b = int.Parse(r[r.Length - 1]);
                for (int id = a; id <= b; id++)
                    yield return id;
            }
        }

        static byte[] Hex(string s)
        {
            s = s.Replace(" ", "");
            if (s.Length % 2 != 0)
                throw new FormatException();
            byte[] b = new byte[s.Length / 2];
            for (int i = 0; i < b.Length; i++)
                b[i] = byte.Parse(s.Substring(i * 2, 2), NumberStyles.HexNumber);
            return b;
        }

        static string Hex(byte[] b)
        {
            return BitConverter.ToString(b).Replace("-", "");
        }

        // 单元机的5字节帧：FE c1 Xa YY FC，ID = X*256+YY
        static byte[] UnitFrame(int c1, int action, int id)
        {
            return new byte[] { 0xFE, (byte)c1, (byte)((id >> 8) << 4 | action), (byte)id, 0xFC };
        }

        // 从标准输入发出的单元机帧也改变替身的状态
        static void UnitFrame(byte[] f)
        {
            if (f.Length != 5 || f[0] != 0xFE)
                return;
            int action = f[2] & 0x0F, id = (f[2] >> 4) * 256 + f[3];
            if (f[1] == 0x11)
                Mic(id, action);
            else if (f[1] == 0x0F && action == 0)
                Water.Add(id);
            else if (f[1] == 0x0F && action == 1)
                Water.Remove(id);
        }

        static void Mic(int id, int action)
        {
            switch (action)
            {
                case 0: WaitMics.Remove(id); if (!OpenMics.Contains(id)) OpenMics.Add(id); break;
                case 1: OpenMics.Remove(id); break;
                case 2: if (!WaitMics.Contains(id)) WaitMics.Add(id); break;
                case 3: WaitMics.Remove(id); break;
            }
        }

        static void LoadDefault()
        {
            Array.Clear(Para, 0, Para.Length);
            Para[PMode] = 1;
            Para[PMicCount] = 2;
            for (int i = PLineIn; i <= PVideoLineIn; i++) Para[i] = 10;
            Para[PAlt] = Para[PBass] = 12;
            for (int i = 0; i < 7; i++) Para[PEq + i] = 0x14;
            Para[PCameraProtocol] = 1;
            for (int i = 0; i < 16; i++) { Para[PCameraMap + 2 * i] = (byte)(i + 1); Para[PCameraMap + 2 * i + 1] = (byte)(i + 1); }
            Para[PTotalChannel] = 4;
            Para[PBoothNum] = 2;
            for (int i = 0; i < 31; i++) Para[PChannelLanguage + i] = 1;
            Para[PLock] = 5;
            Para[PDsp] = 0x01;
            for (int z = 0; z < 4; z++) { Para[PZoneEnd + 2 * z] = 0xA0; Para[PZoneEnd + 2 * z + 1] = 0x0F; }
            Para[PFollow] = 0;
            new byte[] { 0x00, 0x1A, 0x2B, 0x3C, 0x4D, 0x5E }.CopyTo(Para, PMac);
            infra = 6;
        }

        static void Serve(TcpClient c)
        {
            NetworkStream ns = c.GetStream();
            Console.WriteLine("PC connected from " + c.Client.RemoteEndPoint);
            lock (Gate)
                Pcs.Add(ns);
            List<byte> cache = new List<byte>();
            byte[] buf = new byte[4096];
            try
            {
                int n;
                while ((n = ns.Read(buf, 0, buf.Length)) > 0)
                {
                    cache.AddRange(buf.Take(n));
                    // 帧：两字节长度（其后的字节数），以 FC FC 结尾；不成帧的字节丢掉
                    while (cache.Count >= 2)
                    {
                        int len = (cache[0] << 8 | cache[1]) + 2;
                        if (len < 6 || len > 4096) { cache.RemoveAt(0); continue; }
                        if (cache.Count < len) break;
                        if (cache[len - 2] != 0xFC || cache[len - 1] != 0xFC) { cache.RemoveAt(0); continue; }
                        byte[] frame = cache.GetRange(0, len).ToArray();
                        cache.RemoveRange(0, len);
                        List<byte[]> toPc = new List<byte[]>(), toAll = new List<byte[]>();
                        string meaning;
                        lock (Gate)
                            meaning = Answer(frame, toPc, toAll);
                        if (meaning != null)
                            Console.WriteLine("<- {0}  {1}", Hex(frame), meaning);
                        foreach (byte[] r in toPc)
                            Send(ns, r, meaning != null);
                        foreach (byte[] r in toAll)
                            Broadcast(r, true);
                    }
                }
            }
            catch (IOException) { }
            lock (Gate)
                Pcs.Remove(ns);
            Console.WriteLine("PC disconnected");
        }

        static void Send(NetworkStream ns, byte[] frame, bool print)
        {
            try
            {
                lock (ns)
                    ns.Write(frame, 0, frame.Length);
                if (print)
                    Console.WriteLine("-> " + Hex(frame));
            }
            catch (IOException) { }
        }

        static void Broadcast(byte[] frame, bool print)
        {
            NetworkStream[] all;
            lock (Gate)
                all = Pcs.ToArray();
            foreach (NetworkStream ns in all)
                Send(ns, frame, false);
            if (print && all.Length > 0)
                Console.WriteLine("-> " + Hex(frame) + (all.Length > 1 ? "  (to " + all.Length + " PCs)" : ""));
            else if (print)
                Console.WriteLine("no PC connected");
        }

        /// <summary>
        /// 处理PC的一帧：改状态，答复放进 toPc（只给发来的PC）或 toAll（所有PC，如话筒状态）。
        /// 返回要打印的说明；音量轮询返回null，不打印。
        /// </summary>
        static string Answer(byte[] f, List<byte[]> toPc, List<byte[]> toAll)
        {
            if (f.Length != 8)
                return Long(f, toPc);
            int g = f[2], c = f[3], p1 = f[4], p2 = f[5];
            int id = (p1 >> 4) * 256 + p2, action = p1 & 0x0F;
            string who = id == 0xFFF ? "all units" : "unit " + id;
            if (g != 0)
                return "unknown group";
            switch (c)
            {
                case 0x00:
                    switch (p1)
                    {
                        case 0x00:
                            hostMode = p2;
                            toAll.Add(new byte[] { 0xFE, 0x00, 0x00, (byte)p2, 0xFC });
                            return "mode " + p2;
                        case 0x03:
                            toPc.Add(ConnectionState());
                            toPc.Add(new byte[] { 0xFE, 0x00, 0x00, (byte)hostMode, 0xFC });
                            return "first contact: connection state and current mode";
                        case 0x0E:
                            toPc.Add(Hex("FE000E00FC"));
                            return "heartbeat";
                        case 0x0F:
                            LoadDefault();
                            return "load default configuration";
                        case 0x70:
                            byte[] reply = new byte[123];
                            reply[1] = 0x70;
                            Para.CopyTo(reply, 2);
                            reply[121] = reply[122] = 0xFC;
                            toPc.Add(reply);
                            return "read configuration";
                        case 0x07: return p2 == 1 ? "IC card update on" : "IC card server";
                        case 0x08: return new[] { "show name and office", "show name", "show office" }[p2 % 3];
                        case 0x09: return p2 == 1 ? "water service on" : "water service off";
                        case 0x0B: return p2 == 1 ? "show unit version" : "hide unit version";
                        case 0x0C: return p2 == 1 ? "units may not close their mic" : "units may close their mic";
                        case 0x0D: return p2 == 1 ? "speaker on" : "speaker off";
                    }
                    break;
                case 0x01:
                    if (p1 == 0x00)
                    {
                        Para[PMode] = (byte)Math.Min(p2 >> 4, 3);
                        Para[PMicCount] = MicCounts[Math.Min(p2 & 0x0F, 3)];
                        return "mic mode " + Para[PMode] + ", " + Para[PMicCount] + " mics";
                    }
                    if ((p1 == 0x61 || p1 == 0x01) && p2 >= 1 && p2 <= 6)
                    {
                        int at = p1 == 0x61 ? PFilter1 : PFilter2;
                        int bit = p2 <= 2 ? 4 : p2 <= 4 ? 2 : 1;        // AGC 1/2, ANC 3/4, AFC 5/6（开/关）
                        Para[at] = (byte)(p2 % 2 == 1 ? Para[at] | bit : Para[at] & ~bit);
                        return (p1 == 0x61 ? "DSP1 " : "DSP2 ") + new[] { "AGC", "ANC", "AFC" }[(p2 - 1) / 2] + (p2 % 2 == 1 ? " on" : " off");
                    }
                    if (action == 1)
                    {
                        int item = p1 >> 4;
                        if (item == 5) { infra = p2; return "infrared " + p2; }
                        if (item == 6) return p2 == 8 ? "save names and offices" : p2 == 9 ? "clear names and offices" : "DSP1 filter " + p2;
                        if (item == 0) return "DSP2 filter " + p2;
                        int at = item == 1 ? PLineIn : item == 2 ? PAlt : item == 3 ? PBass : item == 4 ? PLineOut
                            : item == 7 ? PVoiceSel : item == 0xF ? PUnitLineOut : PEq + item - 8;
                        Para[at] = Level(at, p2);
                        return new[] { "", "line in", "treble", "bass", "line out", "", "", "sound field", "eq 1", "eq 2", "eq 3", "eq 4", "eq 5", "eq 6", "eq 7", "unit line out" }[item] + " " + Para[at];
                    }
                    break;
                case 0x02:
                    if (p1 == 0x03)
                        return "vote setting " + p2.ToString("X2");
                    toAll.Add(new byte[] { 0xFE, 0x02, (byte)p1, (byte)p2, 0xFC });
                    return "vote command " + p1.ToString("X2") + p2.ToString("X2");
                case 0x03:
                    if (action == 5)
                    {
                        toAll.Add(UnitFrame(0x03, 3, id));
                        return "sign in for " + who;
                    }
                    toAll.Add(new byte[] { 0xFE, 0x03, (byte)p1, (byte)p2, 0xFC });
                    return action == 2 ? "start sign-in of " + id : "end sign-in";
                case 0x05:
                    if (p1 == 0x00 && p2 == 0x01)
                    {
                        int total = Online.Count, chairmen = Online.Count(Chairmen.Contains);
                        foreach (int n in new[] { total, chairmen, total - chairmen, 0 })
                            toPc.Add(new byte[] { 0xFE, 0x05, (byte)((n >> 8) << 4), (byte)n, 0xFC });
                        return "scan units: " + total + " online, " + chairmen + " chairman";
                    }
                    return "stop unit scan";
                case 0x09:
                    if (action <= 3)
                    {
                        int end = (p1 >> 4) * 256 + p2;
                        Para[PZoneEnd + 2 * action] = (byte)end;
                        Para[PZoneEnd + 2 * action + 1] = (byte)(end >> 8);
                        return "zone " + (action + 1) + " ends at " + end;
                    }
                    if (action <= 7)
                    {
                        Para[PZoneGain + (p1 >> 4) * 4 + action - 4] = Level(PLineIn, p2);
                        return "out " + ((p1 >> 4) + 1) + " zone " + (action - 3) + " gain " + Level(PLineIn, p2);
                    }
                    switch (p1)
                    {
                        case 0x08: Para[PDsp] = (byte)(Para[PDsp] & 0xF0 | p2 & 0x0F); Para[PRoute] = (byte)(Para[PRoute] & 0x0F | p2 & 0x10); return "DSP1 " + (p2 & 0x0F) + ", zones " + ((p2 & 0x10) != 0 ? "on" : "off");
                        case 0x18: Para[PRoute] = (byte)(Para[PRoute] & 0x10 | p2 & 0x0F); return "video outputs " + (p2 & 0x0F);
                        case 0x28: Para[PVideoLineIn] = Level(PLineIn, p2); return "video line in " + Para[PVideoLineIn];
                        case 0x38: Para[PDsp] = (byte)(Para[PDsp] & 0x0F | (p2 & 0x0F) << 4); return "DSP2 " + (p2 & 0x0F);
                    }
                    break;
                case 0x0A:
                    switch (p1)
                    {
                        case 0x01: Para[PCameraProtocol] = (byte)Math.Max(1, Math.Min(p2, 3)); return "camera protocol " + p2;
                        case 0x04: cameraIndex = Math.Max(1, Math.Min(p2, 16)) - 1; return "camera " + p2;
                        case 0x14: Para[PCameraMap + 2 * cameraIndex] = (byte)p2; return "camera address " + p2;
                        case 0x24: Para[PCameraMap + 2 * cameraIndex + 1] = (byte)p2; return "camera matrix channel " + p2;
                        case 0x05: Para[PFollow] = (byte)p2; return "camera follow " + (p2 == 1 ? "auto" : "preset");
                    }
                    return "camera command " + p1.ToString("X2") + p2.ToString("X2");
                case 0x0B:
                    if (action >= 1 && action <= 4)
                        return "host IP part " + action + " = " + p2;
                    if (action >= 8 && action <= 0xD)
                    {
                        Para[PMac + action - 8] = (byte)p2;
                        return "host MAC byte " + (action - 7) + " = " + p2.ToString("X2");
                    }
                    switch (action)
                    {
                        case 5: Para[PTotalChannel] = (byte)Math.Max(1, Math.Min(p2, 31)); return "total channels " + p2;
                        case 6: Para[PBoothNum] = (byte)Math.Max(2, Math.Min(p2, 31)); return "booths " + p2;
                        case 7:
                        case 0xE:
                            int ch = (action == 7 ? 0 : 16) + (p1 >> 4);
                            if (ch >= 1)
                                Para[PChannelLanguage + ch - 1] = (byte)Math.Max(1, Math.Min(p2, 16));
                            return "channel " + ch + " language " + p2;
                        case 0xF:
                            if (p2 == 4 || p2 == 5) Para[PLock] = (byte)p2;
                            return new[] { "auto floor on", "auto floor off", "booth setup start", "booth setup end", "lock channels", "unlock channels" }[Math.Min(p2, 5)];
                    }
                    break;
                case 0x0C:
                    return who + " right " + new Dictionary<int, string> { { 0, "forbidden" }, { 2, "may speak" }, { 4, "may sign in" }, { 6, "may vote" },
                        { 8, "vote forbidden" }, { 9, "vote allowed" }, { 0xA, "sign-in forbidden" }, { 0xB, "sign-in allowed" } }.FirstOrDefault(r => r.Key == action).Value;
                case 0x0D:
                    if (p1 == 0x0F)
                    {
                        Para[PLanguage] = (byte)(p2 == 1 ? 1 : 0);
                        return p2 == 1 ? "English" : "Chinese";
                    }
                    break;
                case 0x0F:
                    if (action == 0 || action == 2)
                        Water.Remove(id);
                    return "water for " + who + (action == 0 ? ": served" : action == 1 ? ": accepted" : ": cancelled");
                case 0x11:
                    return MicCommand(id, action, toAll);
                case 0x18:
                    return action == 1 ? "start ID " + id : "set ID " + (p2 == 1 ? "start" : "stop");
                case 0x20:
                    if (id == 4002)
                    {
                        byte[] v = new byte[24];
                        v[1] = 0x16; v[2] = 0x20; v[4] = 0x0F; v[5] = 0xA2;
                        for (int k = 0; k < 16; k++)
                            v[6 + k] = (byte)(Meter(2 * k) << 4 | Meter(2 * k + 1));
                        v[22] = v[23] = 0xFC;
                        toPc.Add(v);
                        return null;
                    }
                    if (Online.Contains(id))
                        toPc.Add(UnitFrame(State(id), 6, id));
                    return "is " + who + " online: " + (Online.Contains(id) ? "yes" : "no answer");
                case 0x2A:
                    toPc.Add(Batch(0x11, id, u => Online.Contains(u) ? 1 : 0, true));
                    return "online scan from " + id;
                case 0x2B:
                    toPc.Add(Batch(0x12, id, u => Online.Contains(u) ? 0x8A : 0, false));
                    toPc.Add(Batch(0x13, id, u => Online.Contains(u) ? 0x50 : 0, false));
                    return "signal scan from " + id;
                case 0x17: return action == 3 ? "IC card server present" : action == 4 ? "IC card server needed" : "IC card updated for " + who;
                case 0x19: return "IC authorised " + who;
                case 0x21: return "IC authorisation withdrawn " + who;
            }
            if (c >= 0x22 && c <= 0x27)
                return who + " light: " + new[] { "off", "restore", "red", "green", "red flashing", "green flashing" }[c - 0x22];
            return "unknown command";
        }

        // 单元机状态字节：bit0 主席机，bit1 有话筒，bit2 可表决
        static int State(int id)
        {
            return 0x06 | (Chairmen.Contains(id) ? 1 : 0);
        }

        // 音量表：每个开着的话筒占一个通道（主机通道0-15，从机通道16-31）
        static int Meter(int channel)
        {
            return channel % 16 < OpenMics.Count ? 0xC : 0x1;
        }

        static byte Level(int at, int p2)
        {
            if (at == PLineIn || at == PLineOut || at == PUnitLineOut || at == PVideoLineIn)
                return (byte)(p2 == 0xFF ? 41 : Math.Min(p2, 41));      // 衰减 0..41，FF 静音
            if (at == PVoiceSel)
                return (byte)Math.Min(p2, 7);
            return (byte)Math.Min(p2, 40);
        }

        // 00 16 kk 00 0X YY + 16字节 + FC FC：从 X*256+YY 起每个ID一位（kk=11）或一字节（kk=12/13）
        static byte[] Batch(int kind, int start, Func<int, int> value, bool bits)
        {
            byte[] r = new byte[24];
            r[1] = 0x16; r[2] = (byte)kind; r[4] = (byte)(start >> 8); r[5] = (byte)start;
            for (int k = 0; k < (bits ? 128 : 16); k++)
            {
                if (bits)
                    r[6 + k / 8] |= (byte)(value(start + k) << (k % 8));
                else
                    r[6 + k] = (byte)value(start + k);
            }
            r[22] = r[23] = 0xFC;
            return r;
        }

        static string MicCommand(int id, int action, List<byte[]> toAll)
        {
            List<int> ids = id == 0xFFF ? Units.ToList() : new List<int> { id };
            switch (action)
            {
                case 0:
                    if (!Online.Contains(id))
                        return "open mic of unit " + id + ": not online";
                    if (!OpenMics.Contains(id))
                    {
                        // 开着的话筒已到上限时，先关最早开的
                        if (OpenMics.Count >= Para[PMicCount])
                            CloseMic(OpenMics[0], toAll);
                        Mic(id, 0);
                        toAll.Add(UnitFrame(0x11, 0, id));
                    }
                    return "open mic of unit " + id;
                case 1:
                    CloseMic(id, toAll);
                    return "close mic of unit " + id;
                case 0xB:
                    foreach (int open in OpenMics.ToList())
                        CloseMic(open, toAll);
                    return "close all mics";
                case 2:
                case 3:
                    foreach (int u in ids.Where(Online.Contains))
                    {
                        Mic(u, action);
                        toAll.Add(UnitFrame(0x11, action, u));
                    }
                    return (action == 2 ? "queue " : "unqueue ") + (id == 0xFFF ? "all units" : "unit " + id);
                case 9:
                case 0xA:
                    return (action == 9 ? "mute " : "unmute ") + (id == 0xFFF ? "all units" : "unit " + id);
            }
            return "mic command " + action.ToString("X") + " for unit " + id;
        }

        static void CloseMic(int id, List<byte[]> toAll)
        {
            if (!OpenMics.Contains(id))
                return;
            Mic(id, 1);
            toAll.Add(UnitFrame(0x11, 1, id));
        }

        // 00 24 + 模式/话筒数、输入、高音、低音、输出、红外 + 20个开着的话筒 + 8个等待的话筒（各一字节ID）+ FC FC
        static byte[] ConnectionState()
        {
            byte[] r = new byte[38];
            r[1] = 0x24;
            r[2] = (byte)(Para[PMode] << 4 | Array.IndexOf(MicCounts, Para[PMicCount]));
            r[3] = Para[PLineIn];
            r[4] = (byte)Math.Min((int)Para[PAlt], 24);
            r[5] = (byte)Math.Min((int)Para[PBass], 24);
            r[6] = Para[PLineOut];
            r[7] = (byte)infra;
            int i = 8;
            foreach (int id in OpenMics.Where(u => u < 256).Take(20)) r[i++] = (byte)id;
            i = 28;
            foreach (int id in WaitMics.Where(u => u < 256).Take(8)) r[i++] = (byte)id;
            r[36] = r[37] = 0xFC;
            return r;
        }

        // 长帧：短消息 00 LL 01 00 id id GBK文字 FC FC，姓名职位 00 26 03 00，触摸屏 LL LL 06 00，点阵长消息 LL LL 11 00
        static string Long(byte[] f, List<byte[]> toPc)
        {
            Encoding gbk = Encoding.GetEncoding(936);
            int id = f[4] << 8 | f[5];
            if (f[2] == 0x01 && f[3] == 0x00)
            {
                toPc.Add(new byte[] { 0x00, 0x06, 0x01, 0x00, f[4], f[5], 0xFC, 0xFC });
                return "short message to unit " + id + ": " + gbk.GetString(f, 6, f.Length - 8).TrimEnd(' ');
            }
            if (f[2] == 0x03 && f[3] == 0x00 && f.Length == 40)
                return "unit " + id + " name \"" + gbk.GetString(f, 6, 16).TrimEnd('\0') + "\" office \"" + gbk.GetString(f, 22, 16).TrimEnd('\0') + "\"";
            if (f[2] == 0x06 && f[3] == 0x00 && f.Length >= 12)
            {
                int n = f.Length - 10;
                while (n > 0 && (f[7 + n] == 0xFF || f[7 + n] == 0))
                    n--;
                string name = f[8] == 0xFF && f[9] == 0xFF ? "(kept)" : "\"" + gbk.GetString(f, 8, n) + "\"";
                return "touch screen of " + (id == 0xFFF ? "all units" : "unit " + id) + ": avatar " + f[6] + ", flag " + f[7] + ", name " + name;
            }
            if (f[2] == 0x11 && f[3] == 0x00)
                return "long message to unit " + id + ": " + (f.Length - 8) + " bytes of dot matrix";
            return "unknown long frame";
        }

        static void Board(UdpClient board)
        {
            while (true)
            {
                IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                byte[] d = board.Receive(ref from);
                string head = Hex(d.Take(8).ToArray());
                if (d.Length >= 7 && d[0] == 0xFE && d[1] == 0xAA)
                {
                    int module = d[3], len = d[4] << 8 | d[5];
                    bool whole = d.Length == 7 + len && d[d.Length - 1] == 0xFC;
                    Console.WriteLine("LED <- {0}... module {1}, {2} bytes{3}", head, module, d.Length - 7, whole ? "" : " (incomplete)");
                    if (whole && len == 288)
                    {
                        // 48行，每行6字节48点，高位在前；两行并一行打印
                        for (int y = 0; y < 48; y += 2)
                        {
                            StringBuilder row = new StringBuilder("    ");
                            for (int x = 0; x < 48; x++)
                                row.Append(((d[6 + y * 6 + x / 8] | d[6 + (y + 1) * 6 + x / 8]) & (0x80 >> x % 8)) != 0 ? '#' : '.');
                            Console.WriteLine(row);
                        }
                    }
                    byte[] reply = { 0xFE, 0xAA, 0x00, (byte)module, d[4], d[5], (byte)(whole ? 1 : 0), 0xFC };
                    board.Send(reply, reply.Length, from);
                    Console.WriteLine("LED -> " + Hex(reply));
                }
                else if (d.Length >= 2 && d[0] == 0xFE && (d[1] == 0xAC || d[1] == 0xAD))
                    Console.WriteLine("LED <- {0}  board {1}", Hex(d), d[1] == 0xAC ? "on" : "off");
                else
                    Console.WriteLine("LED <- {0}  unknown", Hex(d));
            }
        }
    }
}
