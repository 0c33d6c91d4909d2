// Stands in for the vendor's reader library RFIDLIB (a wrapper of native DLLs) and its desktop USB
// IC-card reader (RL8000). It reports one loaded reader driver and one reader (ISO15693 + ISO14443A).
// Cards are given to it as lines of a text file: the path in RFID_CARDS_FILE, else ic_cards.txt in the
// program folder. Each line is one card UID in hex and counts once it ends with a newline; every line
// added after RDR_Open becomes one tag report in the next RDR_TagInventory. 8-byte UIDs are reported as
// ISO15693 tags, 4/7/10-byte UIDs as ISO14443A tags, other lines are skipped. Return codes: 0 = ok.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;

namespace RFIDLIB
{
    public static class rfidlib_reader
    {
        internal class Reader { public string CardsFile; public int Seen; public List<UIntPtr> Reports = new List<UIntPtr>(); public int Next; }
        internal class Report { public uint Aip; public byte[] Uid; }

        private static readonly Dictionary<UIntPtr, object> objs = new Dictionary<UIntPtr, object>(); // handle -> object
        private static uint lastHandle = 0;
        private static uint driverCount = 0;
        private static readonly uint[] protocols = { 1, 2 };   // ISO15693, ISO14443A

        internal static UIntPtr Add(object o) { lock (objs) { UIntPtr h = (UIntPtr)(++lastHandle); objs[h] = o; return h; } }
        internal static T Get<T>(UIntPtr h) where T : class { lock (objs) { object o; objs.TryGetValue(h, out o); return o as T; } }

        private static int Put(StringBuilder sb, string v, ref uint size)
        {
            if (v == null || v.Length >= size) return -1;
            sb.Length = 0;
            sb.Append(v);
            size = (uint)v.Length + 1;
            return 0;
        }

        private static string AipName(uint aip)
        {
            return aip == 1 ? "ISO15693" : aip == 2 ? "ISO14443A" : null;
        }

        /// <summary>Whole lines of the cards file (the text after the last newline is not one yet); null if it can't be read.</summary>
        private static string[] ReadLines(string file)
        {
            try
            {
                using (StreamReader r = new StreamReader(new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete)))
                {
                    string[] lines = r.ReadToEnd().Split('\n');
                    Array.Resize(ref lines, lines.Length - 1);
                    return lines;
                }
            }
            catch (IOException) { return null; }
        }

        private static byte[] Hex(string s)
        {
            s = s.Trim();
            if (s.Length == 0 || s.Length % 2 != 0) return null;
            byte[] b = new byte[s.Length / 2];
            for (int i = 0; i < b.Length; i++)
                if (!byte.TryParse(s.Substring(2 * i, 2), NumberStyles.AllowHexSpecifier, null, out b[i])) return null;
            return b;
        }

        internal static UIntPtr AddInvenParam(UIntPtr list, uint aip)
        {
            List<uint> l = Get<List<uint>>(list);
            if (l == null) return UIntPtr.Zero;
            lock (objs) l.Add(aip);
            return list;
        }

        /// <summary>Copies the report's UID into uid if it is of protocol aip; returns its length, or -1.</summary>
        internal static int Parse(UIntPtr hTagReport, uint aip, ref uint aip_id, ref uint tag_id, ref uint ant_id, byte[] uid)
        {
            Report r = Get<Report>(hTagReport);
            if (r == null || r.Aip != aip) return -1;
            aip_id = aip;
            tag_id = 1;
            ant_id = 1;
            Array.Copy(r.Uid, uid, r.Uid.Length);
            return r.Uid.Length;
        }

        public static int RDR_LoadReaderDrivers(string drvpath) { driverCount = 1; return 0; }
        public static uint RDR_GetLoadedReaderDriverCount() { return driverCount; }

        public static int RDR_GetLoadedReaderDriverOpt(uint idx, string option, StringBuilder valueBuffer, ref uint nSize)
        {
            if (idx >= driverCount) return -1;
            string v = option == "CATALOG" ? "Reader" : option == "NAME" || option == "ID" ? "RL8000"
                : option == "COMM_TYPE_SUPPORTED" ? "2" /* USB */ : null;
            return Put(valueBuffer, v, ref nSize);
        }

        public static int RDR_Open(string connStr, ref UIntPtr hrOut)
        {
            if (driverCount == 0 || !connStr.Contains("RDType=RL8000") || !connStr.Contains("CommType=USB")) return -1;
            string file = Environment.GetEnvironmentVariable("RFID_CARDS_FILE");
            if (string.IsNullOrEmpty(file)) file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ic_cards.txt");
            string[] lines = ReadLines(file);
            hrOut = Add(new Reader { CardsFile = file, Seen = lines == null ? 0 : lines.Length });
            return 0;
        }

        public static int RDR_Close(UIntPtr hr)
        {
            Reader rd = Get<Reader>(hr);
            if (rd == null) return -1;
            lock (objs)
            {
                foreach (UIntPtr r in rd.Reports) objs.Remove(r);
                objs.Remove(hr);
            }
            return 0;
        }

        public static int RDR_GetSupportedAirInterfaceProtocol(UIntPtr hr, uint index, ref uint AIPType)
        {
            if (Get<Reader>(hr) == null || index >= protocols.Length) return -1;
            AIPType = protocols[index];
            return 0;
        }

        public static int RDR_GetAirInterfaceProtName(UIntPtr hr, uint AIPType, StringBuilder namebuf, uint nSize)
        {
            return Put(namebuf, AipName(AIPType), ref nSize);
        }

        public static int RDR_GetAIPTypeName(UIntPtr hr, uint aipId, StringBuilder sbuf, ref uint nSize)
        {
            return Put(sbuf, AipName(aipId), ref nSize);
        }

        public static int RDR_GetTagTypeName(UIntPtr hr, uint aipId, uint tagTypeId, StringBuilder sbuf, ref uint nSize)
        {
            string a = AipName(aipId);
            return Put(sbuf, a == null || tagTypeId != 1 ? null : a + " Tag", ref nSize);
        }

        public static int RDR_GetReaderInfor(UIntPtr hr, byte Type, StringBuilder buffer, ref uint nSize)
        {
            return Get<Reader>(hr) == null ? -1 : Put(buffer, "RL8000", ref nSize);
        }

        public static UIntPtr RDR_CreateSetOutputOperations() { return Add(new List<uint[]>()); }

        public static int RDR_AddOneOutputOperation(UIntPtr hOperas, byte outNo, byte outMode, uint outFrequency, uint outActiveDuration, uint outInactiveDuration)
        {
            List<uint[]> l = Get<List<uint[]>>(hOperas);
            if (l == null) return -1;
            lock (objs) l.Add(new uint[] { outNo, outMode, outFrequency, outActiveDuration, outInactiveDuration });
            return 0;
        }

        /// <summary>There is no buzzer or output line here: the operations are only checked.</summary>
        public static int RDR_SetOutput(UIntPtr hr, UIntPtr outputOpers)
        {
            return Get<Reader>(hr) != null && Get<List<uint[]>>(outputOpers) != null ? 0 : -1;
        }

        public static void DNODE_Destroy(UIntPtr dn) { lock (objs) objs.Remove(dn); }

        public static int RDR_ResetCommuImmeTimeout(UIntPtr hr) { return Get<Reader>(hr) != null ? 0 : -1; }

        public static UIntPtr RDR_CreateInvenParamSpecList() { return Add(new List<uint>()); }

        /// <summary>One inventory round: the reports of the last round are dropped, and every new line of the
        /// cards file of a protocol in the parameter list (all with no list) becomes a report.</summary>
        public static int RDR_TagInventory(UIntPtr hr, byte AIType, byte AntennaSelCount, byte[] AntennaSel, UIntPtr InvenParamSpecList)
        {
            Reader rd = Get<Reader>(hr);
            if (rd == null) return -1;
            Thread.Sleep(100);   // the radio round of a real reader
            List<uint> wanted = Get<List<uint>>(InvenParamSpecList);
            lock (objs)
            {
                foreach (UIntPtr r in rd.Reports) objs.Remove(r);
                rd.Reports.Clear();
                rd.Next = 0;
            }
            string[] lines = ReadLines(rd.CardsFile);
            if (lines == null) return 0;
            if (lines.Length < rd.Seen) rd.Seen = 0;   // the file was replaced
            for (; rd.Seen < lines.Length; rd.Seen++)
            {
                byte[] uid = Hex(lines[rd.Seen]);
                uint aip = uid == null ? 0 : uid.Length == 8 ? 1u : uid.Length == 4 || uid.Length == 7 || uid.Length == 10 ? 2u : 0;
                if (aip != 0 && (wanted == null || wanted.Contains(aip)))
                    rd.Reports.Add(Add(new Report { Aip = aip, Uid = uid }));
            }
            return 0;
        }

        public static uint RDR_GetTagDataReportCount(UIntPtr hr)
        {
            Reader rd = Get<Reader>(hr);
            return rd == null ? 0 : (uint)(rd.Reports.Count - rd.Next);
        }

        /// <summary>seek 1 gives the first report of the round, 2 the next; zero when there are no more.</summary>
        public static UIntPtr RDR_GetTagDataReport(UIntPtr hr, byte seek)
        {
            Reader rd = Get<Reader>(hr);
            if (rd == null) return UIntPtr.Zero;
            if (seek == 1) rd.Next = 0;
            return rd.Next < rd.Reports.Count ? rd.Reports[rd.Next++] : UIntPtr.Zero;
        }
    }

    public static class rfidlib_aip_iso15693
    {
        public static UIntPtr ISO15693_CreateInvenParam(UIntPtr hInvenParamSpecList, byte AntennaID, byte en_afi, byte afi, byte slot_type)
        {
            return rfidlib_reader.AddInvenParam(hInvenParamSpecList, 1);
        }

        public static int ISO15693_ParseTagDataReport(UIntPtr hTagReport, ref uint aip_id, ref uint tag_id, ref uint ant_id, ref byte dsfid, byte[] uid)
        {
            if (rfidlib_reader.Parse(hTagReport, 1, ref aip_id, ref tag_id, ref ant_id, uid) < 0) return -1;
            dsfid = 0;
            return 0;
        }
    }

    public static class rfidlib_aip_iso14443A
    {
        public static UIntPtr ISO14443A_CreateInvenParam(UIntPtr hInvenParamSpecList, byte AntennaID)
        {
            return rfidlib_reader.AddInvenParam(hInvenParamSpecList, 2);
        }

        public static int ISO14443A_ParseTagDataReport(UIntPtr hTagReport, ref uint aip_id, ref uint tag_id, ref uint ant_id, byte[] uid, ref byte uidlen)
        {
            int n = rfidlib_reader.Parse(hTagReport, 2, ref aip_id, ref tag_id, ref ant_id, uid);
            if (n < 0) return -1;
            uidlen = (byte)n;
            return 0;
        }
    }

    /// <summary>The stand-in reader is HF only: it never reports ISO18000-3 Mode 3 tags.</summary>
    public static class rfidlib_aip_iso18000p3m3
    {
        public static UIntPtr ISO18000p3m3_CreateInvenParam(UIntPtr hInvenParamSpecList, byte AntennaID, byte sel, byte session, byte target)
        {
            return rfidlib_reader.AddInvenParam(hInvenParamSpecList, 5);
        }

        public static int ISO18000p3m3_ParseTagDataReport(UIntPtr hTagReport, ref uint aip_id, ref uint tag_id, ref uint ant_id, ref uint metaFlags, byte[] tagData, ref uint tagDataLen)
        {
            return -1;
        }
    }
}
