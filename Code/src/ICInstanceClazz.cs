/*
 * Wraps the RFIDLIB reader API. load() lists the loaded reader drivers, and connect() opens an
 * RL8000 over USB and records every air-interface protocol it reports. start() runs DoInventory on
 * a background thread until stop() sets _shouldStop. Each round calls tag_inventory, which builds
 * per-protocol parameters, runs RDR_TagInventory, reads the tag reports and hands each UID,
 * through the form's Invoke, to dele_tag_report_handler. That handler raises CallBackId_Event with
 * the UID as a hex string. The shared state is hreader, airInterfaceProtList, the antenna
 * selection and _shouldStop, so connect must succeed before start, buzzer or getConnectInfo are
 * used.
 */
using System;
using System.Collections;
using System.Threading;
using RFIDLIB;
using static RFIDLIB.rfidlib_reader;
using static RFIDLIB.rfidlib_aip_iso15693;
using static RFIDLIB.rfidlib_aip_iso14443A;
using static RFIDLIB.rfidlib_aip_iso18000p3m3;
using System.Text;

namespace Code
{
    public class ICInstanceClazz
    {// InstanceClazz正在成为一个Reader对象
        /// <summary>
        /// Reader handle written by RDR_Open in connect and passed to every RDR_ call; reset to
        /// zero only after RDR_Close succeeds.
        /// </summary>
        public UIntPtr hreader = (UIntPtr)0u;
        /// <summary>
        /// close() refuses to close the reader while this is non-zero.
        /// </summary>
        public UIntPtr hTag = (UIntPtr)0u;       //Find出的Tag的标签

        private BMainFrm frm;
        private byte usbOpenType = 0;
        private byte enableAFI = 0;
        public byte[] AntennaSel = new byte[16];       //16个天线都有可能
        public byte AntennaSelCount = 0;               //目前使用的天线数量
        private byte readerType = 6;                  //读写器类型默认6，好比设备型号
        /// <summary>
        /// When 1, every RDR_TagInventory call uses AIType 2 instead of 1.
        /// </summary>
        public byte onlyNewTag = 0;
        private int iret = 0;
        private uint antennaCount = 0;
        public byte AFI = 0;
        /// <summary>
        /// Starts true, so isStaring() is false before start(); written by the caller of start/stop
        /// and polled by the inventory thread between rounds.
        /// </summary>
        public bool _shouldStop = true;
        private delegate void delegateInventoryFinishCallback();
        /// <summary>
        /// Filled by connect(); DoInventory reads the m_en flags of IDs 1, 2 and 5 to choose which
        /// protocols to inventory.
        /// </summary>
        public ArrayList airInterfaceProtList = new ArrayList();   //协议     list 可以看成一个object数组，ArrayList相当于一个动态数组，但是好处也显而易见，他允许多种类型object，只需要add就好，非常方便
        public ArrayList readerDriverInfoList = new ArrayList();   //读写器驱动列表
        private string connstr = "";
        public bool isConn = false;
        /// <summary>
        /// Sender is the tag UID as an uppercase hex string, or null after a completed inventory in
        /// which no ISO14443A tag was reported; the EventArgs are always empty.
        /// </summary>
        public event EventHandler CallBackId_Event = null;
        public ICInstanceClazz(BMainFrm frm)
        {
            this.frm = frm;
        }
        /// <summary>
        /// Loads the drivers under "\Drivers" and, for each driver whose CATALOG option is exactly
        /// "Reader", reads NAME, ID and COMM_TYPE_SUPPORTED into readerDriverInfoList; the list is
        /// appended to, not cleared.
        /// </summary>
        public void load()
        {
            uint loadedDriverCount;
            uint dwValLen;
            CReaderDriverInf readerDriver;

            RDR_LoadReaderDrivers("\\Drivers");
            loadedDriverCount = RDR_GetLoadedReaderDriverCount();

            for (uint i = 0; i < loadedDriverCount; ++i)
            {
                readerDriver = new CReaderDriverInf();

                StringBuilder sb_catalog = new StringBuilder();
                // Filling the builder with 64 nulls gives it a capacity of at least 64, and
                // dwValLen tells the native call that buffer size.
                sb_catalog.Append('\0', 64);
                dwValLen = (uint)sb_catalog.Capacity;
                RDR_GetLoadedReaderDriverOpt(i, "CATALOG", sb_catalog, ref dwValLen);
                readerDriver.m_catalog = sb_catalog.ToString();

                if (readerDriver.m_catalog == "Reader")
                {
                    StringBuilder sb_name = new StringBuilder();
                    sb_name.Append('\0', 64);
                    dwValLen = (uint)sb_name.Capacity;
                    RDR_GetLoadedReaderDriverOpt(i, "NAME", sb_name, ref dwValLen);
                    readerDriver.m_name = sb_name.ToString();

                    StringBuilder sb_id = new StringBuilder();
                    sb_id.Append('\0', 64);
                    dwValLen = (uint)sb_id.Capacity;
                    RDR_GetLoadedReaderDriverOpt(i, "ID", sb_id, ref dwValLen);
                    readerDriver.m_productType = sb_id.ToString();

                    StringBuilder sb_comm_type_supported = new StringBuilder();
                    sb_comm_type_supported.Append('\0', 64);
                    dwValLen = (uint)sb_comm_type_supported.Capacity;
                    RDR_GetLoadedReaderDriverOpt(i, "COMM_TYPE_SUPPORTED", sb_comm_type_supported, ref dwValLen);
                    // Parsed as int and then cast, so a negative text wraps, e.g. "-1" becomes
                    // 4294967295; non-numeric text throws FormatException and ends load before any
                    // later driver is added.
                    readerDriver.m_commTypeSupported = (uint)int.Parse(sb_comm_type_supported.ToString());

                    readerDriverInfoList.Add(readerDriver);
                }
            }
        }
        ///
        /// 连接设备，通过usb
        /// 读写器类型的申请
        public bool connect()
        {
            string RL8000 = "RL8000";

            // With usbOpenType 0 this yields "RDType=RL8000;CommType=USB;AddrMode=0;SerNum=".
            connstr = "RDType=" + RL8000 + ";CommType=USB;AddrMode=" + usbOpenType.ToString() + ";SerNum=";
            iret = RDR_Open(connstr, ref hreader);

            // On a failed open the protocol list is left untouched and isConn stays false.
            if (iret != 0)
            {
                isConn = false;
                return false;
            }
            uint id;
            uint i = 0;
            // Protocol indexes 0, 1, 2… are queried until the call returns non-zero, which ends
            // the list; entries are appended without clearing earlier ones, each enabled.
            while (true)//遍历所有协议驱动并且把协议ID给ID号放到cSupportedAirProtocol里面，并且把开启状态打开
            {
                id = 0;
                iret = RDR_GetSupportedAirInterfaceProtocol(hreader, i, ref id);
                if (iret != 0)
                {
                    break;
                }

                StringBuilder sbProtName = new StringBuilder();
                sbProtName.Append('\0', 128);
                // The protocol name is read into a buffer of at least 128 characters.
                RDR_GetAirInterfaceProtName(hreader, id, sbProtName, (uint)sbProtName.Capacity);

                CSupportedAirProtocol sp = new CSupportedAirProtocol();
                sp.m_ID = id;
                sp.m_name = sbProtName.ToString();
                sp.m_en = true;
                Console.WriteLine(sp.ToString());
                airInterfaceProtList.Add(sp);
                i += 1;
            }

            isConn = true;
            return true;
        }
        /// <summary>
        /// isConn is cleared first, even on the false returns; hreader is zeroed only when
        /// RDR_Close returns 0.
        /// </summary>
        public bool close()
        {
            isConn = false;
            int iret = 0;
            if (hTag != UIntPtr.Zero)
            {
                return false;
            }
            iret = RDR_Close(hreader);
            if (0 == iret)
            {
                hreader = (UIntPtr)0u;
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Sends a single output operation to the reader and destroys the operation list whether or
        /// not RDR_SetOutput succeeded.
        /// </summary>
        public void buzzer() //蜂鸣器发声
        {
            byte T = 1;             //同时响 Tx 和 Ty 的时间值无意义。
            byte x = 1;           //实际蜂鸣时间=T * x
            byte y = 1;           //实际蜂鸣之间的间隔=T * y，在  x 不为 0 时才有意义。
          UIntPtr pOut;

            pOut = RDR_CreateSetOutputOperations();
            // With T, x and y all 1, the call receives x = 1 and the two scaled times 100 and 100.
            RDR_AddOneOutputOperation(pOut, 1, 3, x, T * 100u, y * 100u);
            iret = RDR_SetOutput(hreader, pOut);
            DNODE_Destroy(pOut);

            if (iret == 0)
            {
                Console.WriteLine("Buzzer Success");
            }
            else
            {
                Console.WriteLine("Buzzer Failed");
            }
        }
        /// <summary>
        /// Reads reader information of type 0 into a buffer of at least 128 characters, returning
        /// the literal "failure" on a non-zero result.
        /// </summary>
        public string getConnectInfo()
        {
            StringBuilder sbInfo = new StringBuilder();

            sbInfo.Append('\0', 128);
            uint len = (uint)sbInfo.Capacity;
            int iret = RDR_GetReaderInfor(hreader, 0, sbInfo, ref len);

            if (iret == 0)
                return sbInfo.ToString();
            else
                return "failure";
        }

        /// <summary>
        /// Turns false as soon as stop() is called, while the thread may still be finishing its
        /// current round.
        /// </summary>
        public bool isStaring()
        {
            return !_shouldStop;
        }

        private Thread InvenThread = null;
        private int inventoryState = 0;
        /// <summary>
        /// Re-enables every protocol before the thread starts, so any m_en cleared earlier is
        /// reset; inventoryState is set to 1 after the thread is started.
        /// </summary>
        public void start()
        {
            _shouldStop = false;
            for(int i =0;i< airInterfaceProtList.Count;i++)
            {
                CSupportedAirProtocol cp =(CSupportedAirProtocol) airInterfaceProtList[i];
                cp.m_en = true;
            }
            InvenThread = new Thread(DoInventory);
            // A background thread, so that a running reader does not keep the program alive once the main window is closed.
            InvenThread.IsBackground = true;
            InvenThread.Start();

            inventoryState = 1;
        }

        /// <summary>
        /// Only raises the flag; the loop checks it between rounds, so the current tag_inventory
        /// call runs to completion first.
        /// </summary>
        public void stop()
        {
            _shouldStop = true;
        }

        /// <summary>
        /// Parameter order matches the object arrays built in tag_inventory: antenna, AIP type, tag
        /// type, UID bytes, UID length.
        /// </summary>
        public delegate void delegate_tag_report_handle(uint AIPType, uint tagType, uint antID, byte[] uid, int uidlen);

        /// <summary>
        /// The enabled protocols are read once at thread start, so m_en changes made while it runs
        /// are not seen until the next start().
        /// </summary>
        public void DoInventory()
        {
            bool en15693, en14443, en18000p3m3;
            en18000p3m3 = en14443 = en15693 = false;
            for (int i = 0; i < airInterfaceProtList.Count; i++)
            {
                CSupportedAirProtocol cp = (CSupportedAirProtocol)airInterfaceProtList[i];
                if (cp.m_en)
                {
                    if (cp.m_ID == 1)  //15693协议的启动状态
                    {
                        en15693 = true;
                    }
                    else if (cp.m_ID == 2)  //14443
                    {
                        en14443 = true;
                    }
                    else if (cp.m_ID == 5)
                    {
                        en18000p3m3 = true;                          //18000
                    }
                }
            }

            // AIType 1 normally, 2 when onlyNewTag is 1.
            byte aiType = 1;
            if (onlyNewTag == 1)
                aiType = 2;
            delegate_tag_report_handle tag_handler = new delegate_tag_report_handle(dele_tag_report_handler);

            while (!_shouldStop)
            {
                uint tagfound_count = 0;

                // The loop continues whatever the return value is; tagfound_count is rebuilt on
                // each call.
                int iret = tag_inventory(aiType, AntennaSelCount, AntennaSel, en15693, en14443,
                   en18000p3m3, enableAFI, AFI, tag_handler, ref tagfound_count);

                // Re-reading onlyNewTag after each round lets a change to it take effect on the
                // next round; tag_inventory's own switch to 2 does not carry over because AIType
                // is passed by value.
                aiType = 1;
                if (onlyNewTag == 1)
                { aiType = 2; }
            }

            object[] pList = new object[] { };
            // After the loop ends, InventoryFinishCallback goes through the form's Invoke to set
            // inventoryState back to 0, and then the reader's immediate communication timeout is
            // reset.
            Invoke(new delegateInventoryFinishCallback(InventoryFinishCallback), pList);
            RDR_ResetCommuImmeTimeout(hreader);

        }

        public void InventoryFinishCallback()
        {
            inventoryState = 0;
        }

        /// <summary>
        /// Looks up the AIP and tag type names, using "Unknown" on failure, then raises
        /// CallBackId_Event with the first uidlen bytes as hex without dashes; e.g. bytes E0 04 01
        /// with uidlen 3 give "E00401".
        /// </summary>
        public void dele_tag_report_handler(uint AIPType, uint tagType, uint antID, byte[] uid, int uidlen)
        {
            string uidstrTemp;
            int iret;
            StringBuilder sbAIPType = new StringBuilder();
            string strAIPType;
            StringBuilder sbTagType = new StringBuilder();
            string strTagType;

            sbAIPType.Append('\0', 128);
            uint len = (uint)sbAIPType.Capacity;
            iret = RDR_GetAIPTypeName(hreader, AIPType, sbAIPType, ref len);
            if (iret != 0)
            {
                strAIPType = "Unknown";
            }
            else
            {
                strAIPType = sbAIPType.ToString();
            }
            sbTagType.Append('\0', 128);
            len = (uint)sbTagType.Capacity;
            iret = RDR_GetTagTypeName(hreader, AIPType, tagType, sbTagType, ref len);
            if (iret != 0)
            {
                strTagType = "Unknown";
            }
            else
            {
                strTagType = sbTagType.ToString();
            }
                uidstrTemp = BitConverter.ToString(uid, 0, uidlen).Replace("-", string.Empty);

            CallBackId_Event?.Invoke(uidstrTemp, EventArgs.Empty);
        }

        /// <summary>
        /// Calls RDR_TagInventory, and while it returns -21 reads the reports and repeats with
        /// AIType 2; it returns 0 after a pass ending with 0, or the first other error code. The
        /// parameter list is destroyed on both paths, and nTagCount adds up the report counts
        /// across passes.
        /// </summary>
        public int tag_inventory(byte AIType, byte AntennaSelCount, byte[] AntennaSel, bool enable15693, bool enable14443A, bool enable18000p3m3, byte enableAFI, byte afiVal, delegate_tag_report_handle tagReportHandler, ref uint nTagCount)
        {
            int iret;
            UIntPtr invenParamList = UIntPtr.Zero;                                 //进行盘点需要的参数

            /* 创建好 ISO15693、ISO14443A 和 ISO18000-3 M3 的协议参数 */
            /* 各协议实际支持的参数和含义,请参见 Developer Reference 文档中每个协议的参数说明 */
            invenParamList = RDR_CreateInvenParamSpecList();
            // If the list could not be created, no protocol parameters are added and inventory
            // still runs with a zero list.
            if (invenParamList.ToUInt64() != 0)
            {
                if (enable15693)
                {
                    //                  父节点      Afi        AfiVal =0 设定Afi为0标识通配     0用于不往添加默认参数；     得到结果：一个新的group集合参数
                    /* 创建好ISO15693 盘点参数 */
                    ISO15693_CreateInvenParam(invenParamList, (byte)0, (byte)enableAFI, (byte)AFI, (byte)0);
                }
                if (enable14443A)
                {
                    /* 创建好ISO14443A 盘点参数 */
                    ISO14443A_CreateInvenParam(invenParamList, (byte)0);
                }
                if (enable18000p3m3)
                {
                    /* 创建好ISO18000-3 M3 盘点参数 */
                    ISO18000p3m3_CreateInvenParam(invenParamList, (byte)0,
                        0, 0, (byte)255);
                }
            }

            nTagCount = 0;
            bool found_ct = false;

            /* 标签盘点 */
            while (true)
            {
                iret = RDR_TagInventory(hreader, AIType, AntennaSelCount, AntennaSel, invenParamList);
                int invenRet = iret;
                if (iret == 0 || iret == -21)
                {
                    //盘点完成、得到已盘点标签总数、 
                    nTagCount += RDR_GetTagDataReportCount(hreader);        //阅读器内已经有多少未取走的标签数据报告

                    UIntPtr pTagReport = (UIntPtr)0u;                                     //这是盘点到的标签的容器  
                    pTagReport = RDR_GetTagDataReport(hreader, 1);    //取得第一张标签数据报告
                    // found_ct is reset on every pass, so after -21 repeats only the last pass
                    // decides whether the null event is raised.
                    found_ct = false;
                    while (pTagReport.ToUInt64() != 0)
                    {
                        uint AntennaID = 0;
                        uint dwAIType = 0;
                        uint dwTagType = 0;
                        byte epc_len = 0;
                        byte tag_data_len = 0;
                        // Each report is offered to every enabled protocol's parser, and only a
                        // parser that returns 0 forwards it.
                        byte[] epc_data = new byte[16];
                        //按照高级标签种类进行处理。**************
                        if (enable15693)
                        {
                            iret = ISO15693_ParseTagDataReport(pTagReport, ref AntennaID, ref dwAIType, ref dwTagType, ref epc_len, epc_data);
                            if (iret == 0)      //等于0表示得到了标签的盘点报告单
                            {
                                // ISO15693 reports are always forwarded with a UID length of 8
                                // bytes from the 16-byte buffer.
                                tag_data_len = 8;
                                object[] pList = new object[] { AntennaID, dwAIType, dwTagType, epc_data, (int)tag_data_len };
                                Invoke(tagReportHandler, pList);
                            }
                        }
                        if (enable14443A)
                        {
                            iret = ISO14443A_ParseTagDataReport(pTagReport, ref AntennaID, ref dwAIType, ref dwTagType, epc_data, ref tag_data_len);
                            if (iret == 0)
                            {
                                object[] pList = new object[] { AntennaID, dwAIType, dwTagType, epc_data, (int)tag_data_len };
                                Invoke(tagReportHandler, pList);
                                // found_ct is set only by ISO14443A reports.
                                if (!found_ct)
                                    found_ct = true;
                            }
                        }

                        if (enable18000p3m3)
                        {
                            uint tag_handle = 0;
                            byte[] data = new byte[32];
                            // data_len goes in as the 32-byte buffer size and comes back as the
                            // UII length.
                            uint data_len = (uint)data.Length;
                            iret = ISO18000p3m3_ParseTagDataReport(pTagReport, ref AntennaID, ref dwAIType, ref dwTagType, ref tag_handle, // 输出参数：从pTagReport中分析得到的标签handle、UII长度、UII（参数传递方向）
                                                                      data, ref data_len);                                                // 输出参数：从pTagReport里面直接得到UII
                            if (iret == 0)
                            {
                                object[] pList = new object[] { AntennaID, dwAIType, dwTagType, data, (int)data_len };
                                Invoke(tagReportHandler, pList);
                            }
                        }
                        // Argument 1 fetched the first report; 2 fetches the next, and a zero
                        // handle ends the loop.
                        pTagReport = RDR_GetTagDataReport(hreader, 2);          //取得下一张标签数据报告

                    }

                    // Result 0 ends inventory; -21 repeats with AIType 2 for the following calls.
                    if (invenRet != -21)
                    {
                        break;
                    }
                    else
                    {
                        AIType = 2;
                    }
                }
                else
                {
                    // Any other result frees the parameter list and returns the code at once,
                    // without raising the null event.
                    if (invenParamList.ToUInt64() != 0)
                        DNODE_Destroy(invenParamList);
                    return iret;
                }
            }
            iret = 0;
            // Subscribers get a null sender when the last pass produced no ISO14443A tag.
            if (!found_ct)
            {
                CallBackId_Event?.Invoke(null, EventArgs.Empty);
            }
            if (invenParamList.ToUInt64() != 0)
                DNODE_Destroy(invenParamList);
            return iret;
        }

        /// <summary>
        /// Every tag report and the finish callback pass through this to frm.Invoke, with pList in
        /// the delegate's parameter order.
        /// </summary>
        private void Invoke(Delegate delege, object[] pList)
        {
            frm.Invoke(delege, pList);
        }
    }
}
