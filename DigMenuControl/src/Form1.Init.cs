/*
 * Sets up the main window's state for talking to a conference host: connection parameters loaded
 * from saved settings, a five-byte receive frame buffer, UI bookkeeping and eight-byte command
 * templates that the handlers fill in and send. The constructor goes in a fixed order. It builds
 * the designer controls and icons, groups the channel combos, loads settings, builds the
 * templates, fills the combo lists and applies the saved language. Only after all that does it
 * register the form as MyNetClient's data listener. Scan results live in static fields so the
 * ScanUnit window can read them through the type name. Closing the form unregisters the listener
 * and aborts the worker thread.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using NetCommunicate;

namespace DigMenuControl
{
    public partial class Form1 : Form, IDataListener
    {
        private delegate void InvokeDelegate();

        #region 连接和主机参数
        bool isEnglish;
        string LocalIp;                 // 自动检测IP的起点和状态栏显示的主机地址
        int LocalPort;
        string HostIp;
        string HostSubmask;
        string HostGateway;
        string HostMac;
        int HostPort = 10166;
        string Version = "1.0";
        string Website = "";

        // false（0）表示已连接：随主程序与会议主机的连接状态
        bool isConnect { get { return !MyNetClient.isConnected2; } }
        #endregion

        #region 接收数据
        const int FrameSize = 64;                           // 五字节帧环形缓冲的帧数
        /// <summary>
        /// ReceiveFrame has 64 rows of 5 columns, 320 bytes in all, and BufInIdx and BufOutIdx both
        /// start at 0.
        /// </summary>
        byte[,] ReceiveFrame = new byte[FrameSize, 5];
        int BufInIdx = 0;
        int BufOutIdx = 0;
        byte[] HostPara = new byte[119];                    // 配置应答 00 70 之后的119字节
        bool isReadHostPara = false;
        bool ConnectFlg = false;
        int TimeConnect = 0;
        int PingTimes = 0;
        bool isRxActive = false;
        bool isTxActive = false;
        Thread threadDeal;
        int[] ScanUnitValue = new int[4];

        // 扫描单元的状态和结果，ScanUnit窗口读取：ScanStatus 0 扫描中，1 已取消，2 已完成
        internal static bool isWaitForComplete = false;
        /// <summary>
        /// These are static, so one value is shared by every Form1 instance; ScanStatus starts at
        /// 0, the scanning state.
        /// </summary>
        internal static int ScanStatus = 0;
        /// <summary>
        /// The four unit counts are static and stay 0 until a scan result sets them.
        /// </summary>
        internal static int TotalNum, ChairmanNum, SlaverNum, InterpNum;
        #endregion

        #region 界面状态
        int[] CameraAddr = new int[16];
        int[] MatrixChannel = new int[16];
        int SelMapIdx = 0;
        int PreSelMapIdx = 0;
        bool listEventLock = false;
        bool cmbEventLock = false;
        bool isUnitDspEnable = false;
        /// <summary>
        /// There are seven entries, one per equalizer item, matching the P1 high nibbles 8, 9, A,
        /// B, C, D and E.
        /// </summary>
        bool[] EqualizerScroll = new bool[7];
        bool[] LineVolumeScroll = new bool[4];
        /// <summary>
        /// There are two entries, matching the two tone items in the audio command comment (2
        /// treble, 3 bass).
        /// </summary>
        bool[] AltBassScroll = new bool[2];
        /// <summary>
        /// These hold start and end unit IDs for four zones; the four end IDs line up with
        /// ZoomEndID's P1 low nibble 0..3.
        /// </summary>
        int Zone1Sid, Zone1Eid, Zone2Sid, Zone2Eid, Zone3Sid, Zone3Eid, Zone4Sid, Zone4Eid;

        AutoDetectIp DetectForm;
        ScanUnit ScForm;
        IDSetup idForm;
        NetworkSetup NetForm;
        MacSetup MacForm;
        ConnectSetUp ConnForm;
        TempCtrl TempForm;

        // 翻译页的31个通道语言下拉框 cmbLangCh1..cmbLangCh31，下标即通道号-1
        private ComboBox[] cmbLangChannel;

        // 声场预置，下标即发送的值，7为自定义
        string[] StrSoundSel_Cn = { "标准", "流行", "摇滚", "古典", "爵士", "乡村", "人声", "自定义" };
        /// <summary>
        /// The English list mirrors the Chinese one index for index, so both must keep the same
        /// order and length 8.
        /// </summary>
        string[] StrSoundSel_En = { "Standard", "Pop", "Rock", "Classic", "Jazz", "Country", "Vocal", "Custom" };
        // 均衡器和高低音刻度：0..40，0x14为0dB
        static readonly string[] DbScale = Enumerable.Range(0, 41).Select(i => (i - 20).ToString("+0;-0;0") + "dB").ToArray();
        /// <summary>
        /// DbScale has 41 entries: index 0 gives "-20dB", index 20 (0x14) gives "0dB" because the
        /// third format section prints zero without a sign, and index 40 gives "+20dB".
        /// </summary>
        string[] StrEq = DbScale;
        /// <summary>
        /// StrAltBass, StrEq and DbScale are the same array object, so changing an element through
        /// one changes all three.
        /// </summary>
        string[] StrAltBass = DbScale;
        // 球机协议，值为下标+1
        string[] StrCameraProtocol = { "PELCO-D", "PELCO-P", "VISCA" };
        // 通道语言，值为下标+1
        string[] StrLanguage = { "中文 Chinese", "英语 English", "法语 French", "德语 German", "俄语 Russian", "西班牙语 Spanish",
                                 "阿拉伯语 Arabic", "日语 Japanese", "韩语 Korean", "葡萄牙语 Portuguese", "意大利语 Italian",
                                 "泰语 Thai", "越南语 Vietnamese", "印尼语 Indonesian", "马来语 Malay", "印地语 Hindi" };
        #endregion

        // 命令模板：8字节帧 00 06 G C P1 P2 FC FC，处理函数填P1/P2（个别填C）后发送
        byte[] MicControl, AudioBoard, LineVolume, AltBass, VoiceSel, Equalizer, SpeakerControl, SysLanguage,
               FollowMode, CameraProtocol, CameraSet, CameraSetID, CameraMap, TotalChannel, BoothNum, ChannelLanguage,
               AutoFloor, BoothSet, LockChannel, ZoomEndID, RemoteVideo, IpMacAddr, TempCtrl, LoadDefault, ReadHostPara,
               UnitScanStart, UnitScanStop, SetIDStart, SetIDStop, SetStartID;

        public Form1()
        {
            InitializeComponent();
            // This runs after InitializeComponent because it adds images to imgIco and sets
            // tsbtnConnect's image, and both controls are created there.
            DrawIcons();
            // The array is built after InitializeComponent, since before that call the 31 combo
            // fields are still null; the array order is what maps a channel to its control.
            cmbLangChannel = new ComboBox[] {
                cmbLangCh1, cmbLangCh2, cmbLangCh3, cmbLangCh4, cmbLangCh5, cmbLangCh6, cmbLangCh7, cmbLangCh8,
                cmbLangCh9, cmbLangCh10, cmbLangCh11, cmbLangCh12, cmbLangCh13, cmbLangCh14, cmbLangCh15, cmbLangCh16,
                cmbLangCh17, cmbLangCh18, cmbLangCh19, cmbLangCh20, cmbLangCh21, cmbLangCh22, cmbLangCh23, cmbLangCh24,
                cmbLangCh25, cmbLangCh26, cmbLangCh27, cmbLangCh28, cmbLangCh29, cmbLangCh30, cmbLangCh31 };

            LocalIp = DigMenuControl.Properties.Settings.Default._LocalIP;
            LocalPort = DigMenuControl.Properties.Settings.Default._LocalPort;
            HostIp = DigMenuControl.Properties.Settings.Default._HostIp;
            HostSubmask = DigMenuControl.Properties.Settings.Default._HostSubmask;
            HostGateway = DigMenuControl.Properties.Settings.Default._HostGateway;
            HostMac = DigMenuControl.Properties.Settings.Default._HostMac;
            isEnglish = DigMenuControl.Properties.Settings.Default._isEnglish;
            tsslblHostIP.Text = LocalIp;

            // 音频（命令01）：P1=00话权模式；P1=61/01 DSP1/DSP2滤波；P1低4位为1时高4位选项目：
            // 1线入 2高音 3低音 4线出 7声场 8..E均衡器 F单元线出
            MicControl = StrToByte("000600010000FCFC");
            AudioBoard = StrToByte("000600016100FCFC");
            LineVolume = StrToByte("000600011100FCFC");     // 视频会议线入的C改为09
            AltBass = StrToByte("000600012100FCFC");
            // P1 71 has low nibble 1, so its high nibble 7 selects the sound field item; the value
            // sent is the StrSoundSel index, 0..7.
            VoiceSel = StrToByte("000600017100FCFC");
            // P1 81 selects item 8, the first of the seven equalizer items 8..E.
            Equalizer = StrToByte("000600018100FCFC");
            // 系统（命令00）：0D扬声器，0F恢复默认，70读取配置（应答 00 70 ...）
            SpeakerControl = StrToByte("000600000D00FCFC");
            LoadDefault = StrToByte("000600000F00FCFC");
            ReadHostPara = StrToByte("000600007000FCFC");
            SysLanguage = StrToByte("0006000D0F00FCFC");
            TempCtrl = StrToByte("000600070000FCFC");
            // 球机（命令0A）：P1 1协议 2设置开始/结束 3球机序号 4映射（高4位0序号 1地址 2矩阵通道） 5跟踪模式
            CameraProtocol = StrToByte("0006000A0100FCFC");
            CameraSet = StrToByte("0006000A0200FCFC");
            CameraSetID = StrToByte("0006000A0300FCFC");
            CameraMap = StrToByte("0006000A0400FCFC");
            FollowMode = StrToByte("0006000A0500FCFC");
            // 主机设置（命令0B）：P1低4位 1..4 IP各段，5总通道数，6翻译间数，7/E通道语言，8..D MAC各字节，
            // F 自动通道(0/1)、翻译间设置(2/3)、锁定通道(4/5)
            IpMacAddr = StrToByte("0006000B0000FCFC");
            TotalChannel = StrToByte("0006000B0500FCFC");
            BoothNum = StrToByte("0006000B0600FCFC");
            ChannelLanguage = StrToByte("0006000B0700FCFC");
            // AutoFloor, BoothSet and LockChannel start with identical bytes (C 0B, P1 0F); per
            // the host setting comment they differ only in the P2 pair each one uses (0/1, 2/3,
            // 4/5).
            AutoFloor = StrToByte("0006000B0F00FCFC");
            BoothSet = StrToByte("0006000B0F00FCFC");
            LockChannel = StrToByte("0006000B0F00FCFC");
            // 分区（命令09）：P1低4位 0..3区域结束ID，4..7区域增益（高4位为输出），
            // 8 路由（高4位 0 DSP1和分区使能，1 视频会议输出，2 视频会议线入，3 DSP2）
            ZoomEndID = StrToByte("000600090000FCFC");
            ZoneGain = StrToByte("000600090400FCFC");
            ZoneDsp = StrToByte("000600090800FCFC");
            // P1 18 has low nibble 8, which means routing, and high nibble 1, which selects the
            // video conference output.
            RemoteVideo = StrToByte("000600091800FCFC");
            // 单元（命令05扫描，主机以 FE 05 H L FC 回报数量；命令18编号，P1=X1起始ID）
            UnitScanStart = StrToByte("000600050001FCFC");
            UnitScanStop = StrToByte("000600050000FCFC");
            SetIDStart = StrToByte("000600180001FCFC");
            SetIDStop = StrToByte("000600180000FCFC");
            // SetStartID starts byte for byte equal to SetIDStop; only the values a handler writes
            // into it tell the two apart.
            SetStartID = StrToByte("000600180000FCFC");

            cmbCameraProtocol.Items.AddRange(StrCameraProtocol);
            // Index i-1 holds the text of i, so camera 1 sits at index 0 in both combos.
            for (int i = 1; i <= 16; i++)
            {
                cmbSetCameraID.Items.Add(i.ToString());
                cmbMapCameraID.Items.Add(i.ToString());
            }
            for (int i = 1; i <= 31; i++)
                comboBox3.Items.Add(i.ToString());
            // comboBox2 starts at 2, so its value is the index plus 2; for example, index 29 shows
            // "31". comboBox3 starts at 1, so its value is the index plus 1.
            for (int i = 2; i <= 31; i++)
                comboBox2.Items.Add(i.ToString());
            // All 31 language combos get the same 16 names, so index 0 is Chinese in every one of
            // them.
            foreach (ComboBox cmb in cmbLangChannel)
                cmb.Items.AddRange(StrLanguage);

            // 16行球机映射，选中第一行
            Reload_MapListView(false);
            // Index 0 selects camera "1" in the map list.
            cmbMapCameraID.SelectedIndex = 0;

            // This runs after every combo list is filled, so the chosen menu handler finds the
            // lists already in place.
            if (isEnglish)
                tsmiEn_Click(this, EventArgs.Empty);
            else
                tsmiCn_Click(this, EventArgs.Empty);

            // 接收会议主机发来的数据
            MyNetClient.DataListener = this;
        }

        // 图标：3 当前语言，4 未连接，5 已连接，6 发送，7 接收，8 收发（占位图，代码生成）
        private void DrawIcons()
        {
            // Nine colors give ImageList indexes 0..8. The three transparent images only pad the
            // list so that indexes 3..8 match the legend above. Each image is a 10-pixel circle
            // inset 3 pixels in a 16x16 bitmap.
            foreach (Color c in new[] { Color.Transparent, Color.Transparent, Color.Transparent, Color.DimGray, Color.Red, Color.SeaGreen, Color.LimeGreen, Color.Gold, Color.Orange })
            {
                Bitmap bmp = new Bitmap(16, 16);
                // The Graphics and the brush are disposed after each drawing, while the bitmap
                // itself stays in imgIco.
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    using (Brush b = new SolidBrush(c))
                        g.FillEllipse(b, 3, 3, 10, 10);
                }
                imgIco.Images.Add(bmp);
            }
            // At startup the button shows image 4, the not-connected state.
            tsbtnConnect.Image = imgIco.Images[4];
        }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The listener is cleared only if it is still this form, so a listener that another
            // object registered later is left in place.
            if (MyNetClient.DataListener == this)
                MyNetClient.DataListener = null;
            // threadDeal is null when the worker thread was never started.
            if (threadDeal != null)
                threadDeal.Abort();
        }
    }
}
