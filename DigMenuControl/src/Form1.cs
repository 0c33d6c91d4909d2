/*
 * Holds the main window's control logic for a host reached over the network: menu, button and
 * radio-button handlers fill a few bytes of shared command arrays and pass them to
 * TcpClient_SendCmd, which sends them as hex text to every client of the current meeting. Incoming
 * bytes are split by threadReceiveData into 5-byte frames, which go into the ReceiveFrame ring at
 * BufInIdx. 123-byte host status blocks go instead to HostPara and to ReInit_Para on the UI
 * thread. The background loop threadDeal_ReceiveData drains the ring at BufOutIdx and collects
 * four unit-scan counts while isWaitForComplete is set by the scan dialog handler. Settings
 * dialogs open modally, centred on this window, and their events write results back into the
 * Host/Local fields and the saved settings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;
using NetCommunicate;
using Code;
namespace DigMenuControl
{
    public partial class Form1 : Form, IDataListener
    {
        #region "全局方法"
        // 重新加载MapListView中的数据
        private void Reload_MapListView(bool flg)
        {
            // Rows are inserted at index i; i starts at the current item count, so without a reset
            // the 16 new rows go after the existing ones.
            int i = listMapInfo.Items.Count;
            string[] item = new string[4];

            // When flg is true the list is emptied first, and insertion starts at the top.
            if (flg)
            {
                i = 0;
                listMapInfo.Items.Clear();
            }

            // Each row is inserted at the same index i, counting down from 15, so every later
            // insert pushes the earlier ones down. Row 16 goes in first and row 1 goes in last,
            // which leaves the rows in ascending order 0001 to 0016, starting at i.
            for (int x = 15; x >= 0; x--)
            {
                // Left-pads the 1-based row number to four characters: 3 becomes "0003" and 12
                // becomes "0012".
                item[0] = (x + 1) < 10 ? "000" + (x + 1) : "00" + (x + 1);
                // Pads to three digits: 7 becomes "007", 42 becomes "042", and values of 100 or
                // more are shown as they are. The channel column below uses the same rule.
                item[1] = CameraAddr[x] < 10 ? "00" + CameraAddr[x] : CameraAddr[x] < 100 ? "0" + CameraAddr[x] : CameraAddr[x].ToString();
                item[2] = MatrixChannel[x] < 10 ? "00" + MatrixChannel[x] : MatrixChannel[x] < 100 ? "0" + MatrixChannel[x] : MatrixChannel[x].ToString();

                // A mapping counts as OFF when either its address or its channel is zero, and ON
                // only when both are set.
                if (CameraAddr[x] == 0 || MatrixChannel[x] == 0)
                {
                    item[3] = "OFF";
                }
                else
                {
                    item[3] = "ON";
                }

                listMapInfo.Items.Insert(i, new ListViewItem(item));
            }
        }

        // 发送单片机命令
        private bool TcpClient_SendCmd(byte[] Cmd, int Size)
        {
            // With no current meeting nothing is sent and the method returns at once.
            Code.DataInfo.MeetNode Default = RootNodeSingle.GetInstance().CurMeet;

            if (null == Default)
                return false;

            List<MyNetClient> list = Default.ClientList;

            // The same command goes to each client of the current meeting in list order, and
            // entries with no client object are skipped.
            foreach (MyNetClient data in list)
            {
                if (null == data || null == data.Client)
                    continue;

                // The raw command bytes are turned into a hex string by the client's byteToHexStr,
                // and that text is what SendData sends.
                data.SendData(data.byteToHexStr(Cmd));
                // Pauses 4 ms after each client, so a meeting with n clients holds the calling
                // thread for about 4·n ms.
                System.Threading.Thread.Sleep(4);
            }

            return false;
        }

        // 扫描IP菜单
        private void tsmiAutoDectIP_Click(object sender, EventArgs e)
        {
            // Asks for confirmation first, with "No" as the default button, in the language chosen
            // by isEnglish.
            if (isEnglish)
            {
                if (MessageBox.Show("Maybe take up to 15 minutes to complete the operation！\nContinue?",
                 "Digital Conference Menu", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    return;
            }
            else
            {
                if (MessageBox.Show("可能需要15分钟才能完成检测!\n是否继续？",
                 "全数字会议菜单控制", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    return;
            }

            // Only one detection dialog exists at a time; if one is still open it is brought to
            // the front instead of being created again.
            if (DetectForm == null || DetectForm.IsDisposed)
            {
                DetectForm = new AutoDetectIp(LocalIp, isEnglish);
                int w = this.Location.X;
                int h = this.Location.Y;
                int x_size = this.Size.Width;
                int y_size = this.Size.Height;
                int _x_size = DetectForm.Size.Width;
                int _y_size = DetectForm.Size.Height;
                // Centres the dialog on this window. With this window at X=100 and 800 wide and a
                // dialog 300 wide, _x = 100 + (800-300)/2 = 350.
                int _x = w + (x_size - _x_size) / 2;
                int _y = h + (y_size - _y_size) / 2;
                DetectForm.Location = new Point(_x, _y);
                DetectForm.DetectIPEvent += new AutoDetectIp.DetectIPDelegate(DetectIPForm_Event);
                // ShowDialog blocks until the dialog closes, and DetectIPEvent may fire during
                // that time. The dialog is disposed straight after, so the next click builds a new
                // one.
                DetectForm.ShowDialog();
                DetectForm.Dispose();
            }
            else
            {
                DetectForm.Activate();
            }
        }

        // 扫描IP菜单
        private void DetectIPForm_Event(string IP)
        {
            // The detected address replaces LocalIp and is saved to the application settings right
            // away, so it survives a restart.
            LocalIp = IP;
            DigMenuControl.Properties.Settings.Default._LocalIP = LocalIp;
            DigMenuControl.Properties.Settings.Default.Save();
        }


        // Connect工具按钮
        private void tsbtnConnect_Click(object sender, EventArgs e)
        {
            // 已连接窗口：重连、断开
            if (MyNetClient.isConnected2)
            {
                // Once connected, the control tab and the host menus and buttons are unlocked, and
                // IP auto-detection is locked. Any exception while doing so is ignored.
                try
                {
                    tbcAllControl.Enabled = true;
                    tsmiLoadDefault.Enabled = true;
                    tsmiMacSetting.Enabled = true;
                    tsmiNetworkSetup.Enabled = true;
                    tsmibtnTempSetup.Enabled = true;
                    tsbtnIDSetup.Enabled = true;
                    tsbtnScanUnit.Enabled = true;
                    tsbtnReadHost.Enabled = true;
                    tsmiAutoDectIP.Enabled = false;
                }
                catch (Exception)
                {

                }

                // 连接成功后，启动处理数据线程
                if (threadDeal == null || !threadDeal.IsAlive)
                {
                    // Starts the frame-consuming loop at most once; a new background thread is
                    // made only if none exists or the old one has ended, so it won't keep the
                    // process alive on exit.
                    threadDeal = new Thread(new ThreadStart(threadDeal_ReceiveData));
                    threadDeal.IsBackground = true;
                    threadDeal.Start();
                }

                // 已连接
                tsbtnConnect.Image = imgIco.Images[6];
                // Resets both counters on each connected click; TimeConnect is also reset by every
                // heartbeat frame in threadReceiveData.
                TimeConnect = 0;
                PingTimes = 0;
            }
        }

        // 连接定时器
        private void tmrConnect_Tick(object sender, EventArgs e)
        {
        }

        // 单片机心跳应答
        private void threadReceiveData(byte[] getCache, int len)
        {
            try
            {
                int size = len;
                byte[] buffer = getCache;

                // A zero length leaves all state untouched, including the RX flag.
                if (size != 0)
                {
                    // Raises the RX flag that tmrChangeICO_Tick shows on the connect button and
                    // then clears.
                    isRxActive = true;

                    int offset = 0;
                    // dataSize starts as the number of whole 5-byte frames in the buffer, and it
                    // is recomputed below whenever a step consumes something other than 5 bytes.
                    int dataSize = size / 5;

                    for (int i = 0; i < dataSize; i++)
                    {
                        // A normal frame is 5 bytes that start with 0xFE and end with 0xFC.
                        if (buffer[offset] == 0xFE && buffer[offset + 4] == 0xFC)
                        {
                            // 丢心跳包
                            if (buffer[offset + 1] == 0x00 && buffer[offset + 2] == 0x0E && buffer[offset + 3] == 0x00)
                            {
                                // The heartbeat frame FE 00 0E 00 FC is consumed here and not
                                // queued: it only marks the link alive and resets TimeConnect.
                                offset += 5;
                                ConnectFlg = true;
                                TimeConnect = 0;
                            }
                            else
                            {
                                // Any other valid frame is copied into the ReceiveFrame row at
                                // BufInIdx for threadDeal_ReceiveData to read.
                                for (int x = 0; x < 5; x++)
                                {
                                    ReceiveFrame[BufInIdx, x] = buffer[offset + x];
                                }

                                BufInIdx++;
                                // BufInIdx wraps to 0 at FrameSize, so ReceiveFrame is used as a
                                // ring buffer. Nothing here checks BufOutIdx, so a full ring
                                // overwrites rows that have not been read yet.
                                if (BufInIdx >= FrameSize)
                                {
                                    BufInIdx = 0;
                                }

                                offset += 5;
                            }
                        }
                        else if (buffer[offset] == 0x00 && buffer[offset + 1] == 0x70 && buffer[offset + 121] == 0xFC && buffer[offset + 122] == 0xFC)
                        {
                            // Host状态查询
                            for (int x = 0; x < 119; x++)
                            {
                                // A host status block is 123 bytes: 00 70 at the start, 119
                                // parameter bytes copied to HostPara[0..118], then FC FC at
                                // positions 121 and 122.
                                HostPara[x] = buffer[offset + x + 2];
                            }

                            // 初始化参数
                            tbcAllControl.BeginInvoke(new InvokeDelegate(ReInit_Para));

                            // ReInit_Para is queued on the UI thread through BeginInvoke because
                            // this code may run on another thread.
                            offset += 123;
                            // Recounts the loop bound from the bytes that are left. With size=133
                            // and a status block at the start: offset=123 and dataSize =
                            // 0+1+(133-123)/5 = 3, so passes i=1 and i=2 read the two 5-byte
                            // frames that follow.
                            dataSize = i + 1 + (size - offset) / 5;
                        }
                        else
                        {
                            // On an unknown byte, moves on by one byte to find the next frame
                            // start. With size=11 and one stray leading byte, dataSize goes from 2
                            // to 1+10/5 = 3, so frames at offsets 1 and 6 are still read.
                            offset += 1;
                            dataSize = i + 1 + (size - offset) / 5;
                        }
                    }
                }
            }
            catch
            {

            }
        }
        // 处理读单片机的数据
        private void threadDeal_ReceiveData()
        {
            // num counts how many scan values have been collected so far in ScanUnitValue[0..3].
            bool isDataUpdate = false;
            int num = 0;

            while (true)
            {
                // 判断接收缓冲是否为空，非空则执行解析数据操作
                if (BufOutIdx != BufInIdx)
                {
                    // 判断获得的单片机数据属性
                    if (ReceiveFrame[BufOutIdx, 1] == 0x05)
                    {
                        // Frames whose command byte (index 1) is 0x05 carry one scan value in
                        // bytes 2 and 3. Other frames are taken off the ring and ignored.
                        byte b_H = ReceiveFrame[BufOutIdx, 2];
                        byte b_L = ReceiveFrame[BufOutIdx, 3];

                        // Only the high nibble of b_H is used, as the top 4 bits of a 12-bit
                        // value: b_H=0x30 and b_L=0x2A give 3*256+42 = 810. SetIDSetup puts its
                        // high part in the same nibble.
                        int val = Convert.ToInt32(b_H >> 4) * 256 + Convert.ToInt32(b_L);

                        // Values go in arrival order: total, chairman, slaver and interp counts,
                        // in that order.
                        ScanUnitValue[num] = val;
                        num += 1;

                        isDataUpdate = true;
                    }
                    else
                    {
                        isDataUpdate = false;
                    }

                    // 读数据偏移
                    BufOutIdx++;
                    // BufOutIdx wraps at FrameSize the same way BufInIdx does, so the two indexes
                    // chase each other around ReceiveFrame.
                    if (BufOutIdx >= FrameSize)
                    {
                        BufOutIdx = 0;
                    }

                    // 判断是否数据已更新，否则轮询标志
                    if (isDataUpdate)
                    {
                        // 完成扫描并处理数据
                        if ((num == 4) && isWaitForComplete)
                        {
                            // A full set of four values is taken only while the scan dialog
                            // handler is waiting for it.
                            TotalNum = ScanUnitValue[0];
                            ChairmanNum = ScanUnitValue[1];
                            SlaverNum = ScanUnitValue[2];
                            InterpNum = ScanUnitValue[3];

                            // ScanStatus 2 marks the scan as finished; clearing isWaitForComplete
                            // stops later values from overwriting the counts.
                            ScanStatus = 2;
                            isWaitForComplete = false;

                            num = 0;
                            isDataUpdate = false;
                        }
                        else if (num >= 4)
                        {
                            // If four values arrive while no scan is waiting, they are dropped and
                            // collection starts again at index 0.
                            num = 0;
                        }
                    }
                }
                // Join with a timeout on the loop's own thread returns only after 20 ms, so this
                // is the pause between polls of the ring.
                threadDeal.Join(20);
            }
        }

        // 更新扫描数值
        private void UpdateUnitScanValue()
        {
            // Sends the scan-stop command only.
            TcpClient_SendCmd(this.UnitScanStop, 8);
        }

        // 扫描Unit工具按钮
        private void tsmbtnScanUnit_Click(object sender, EventArgs e)
        {
            // The scan-start command is sent before the dialog exists, so the host begins scanning
            // even when an open dialog is only re-activated.
            TcpClient_SendCmd(this.UnitScanStart, 8);

            if (ScForm == null || ScForm.IsDisposed)
            {
                if (isEnglish)
                    ScForm = new ScanUnit(isEnglish, "ScanUnit", "Scanning Unit,please Wait...");
                else
                    ScForm = new ScanUnit(isEnglish, "扫描单元", "正在扫描单元中，请稍等...");

                int w = this.Location.X;
                int h = this.Location.Y;
                int x_size = this.Size.Width;
                int y_size = this.Size.Height;
                int _x_size = ScForm.Size.Width;
                int _y_size = ScForm.Size.Height;
                int _x = w + (x_size - _x_size) / 2;
                int _y = h + (y_size - _y_size) / 2;
                ScForm.Location = new Point(_x, _y);
                ScForm.ScanEvent += new ScanDelegate(SendScanUnitStart_Cmd);
                // Both flags are reset before the modal dialog opens, so threadDeal_ReceiveData
                // can store the four counts and set ScanStatus to 2 while the dialog is up.
                ScanStatus = 0;
                isWaitForComplete = true;
                ScForm.ShowDialog();

                // When the dialog is disposed with ScanStatus still 1, waiting stops, the stop
                // command is sent and the user is told scanning ended.
                if ((ScForm.IsDisposed) && (ScanStatus == 1))
                {
                    isWaitForComplete = false;
                    TcpClient_SendCmd(UnitScanStop, 8);

                    if (isEnglish)
                        MessageBox.Show("Scanning is terminated", "ScanUnit", MessageBoxButtons.OK);
                    else
                        MessageBox.Show("扫描已停止", "扫描", MessageBoxButtons.OK);
                    return;
                }
            }
            else
            {
                ScForm.Activate();
            }
        }

        // 扫描菜单事件
        public void SendScanUnitStart_Cmd()
        {
            // Handler for the dialog's ScanEvent; it sends the same start command again.
            TcpClient_SendCmd(UnitScanStart, 8);
        }


        // ID设置工具按钮
        private void tsbtnIDSetup_Click(object sender, EventArgs e)
        {
            // Opens the ID dialog modally and single-instance. Its start, stop and set events map
            // to SetIDStart, SetIDStop and SetStartID below.
            if (idForm == null || idForm.IsDisposed)
            {
                if (isEnglish)
                    idForm = new IDSetup(isEnglish, "Unit ID Setup");
                else
                    idForm = new IDSetup(isEnglish, "单元ID设置");

                int w = this.Location.X;
                int h = this.Location.Y;
                int x_size = this.Size.Width;
                int y_size = this.Size.Height;
                int _x_size = idForm.Size.Width;
                int _y_size = idForm.Size.Height;
                int _x = w + (x_size - _x_size) / 2;
                int _y = h + (y_size - _y_size) / 2;
                idForm.Location = new Point(_x, _y);
                // Subscribed before ShowDialog, because these handlers run only while the dialog
                // is open.
                idForm.StartEvent += new StartDelegate(StartIDSetup);
                idForm.StopEvent += new StopDelegate(StopIDSetup);
                idForm.SetIDEvent += new SetIDDelegate(SetIDSetup);
                idForm.ShowDialog();
                idForm.Dispose();
            }
            else
            {
                idForm.Activate();
            }
        }

        // ID设置工具按钮向下事件
        private void StopIDSetup()
        {
            TcpClient_SendCmd(SetIDStop, 8);
        }
        // ID设置工具按钮向上事件
        private void StartIDSetup()
        {
            TcpClient_SendCmd(SetIDStart, 8);
        }

        // ID设置设置菜单
        private void SetIDSetup(int ID)
        {
            byte[] _ID = new byte[2];

            // On a little-endian machine _ID[0] is the low byte of ID and _ID[1] the next byte.
            // The byte shift then keeps only the low 4 bits of _ID[1], so IDs up to 0x0FFF go
            // through whole.
            _ID = BitConverter.GetBytes(ID);     // 转换为字节码  
            _ID[1] <<= 4;       // 高位左移4位
            _ID[1] |= 0x01;     // 低高位或运算

            // For ID=300 (0x012C): _ID[1]=0x01 becomes 0x10|0x01 = 0x11, so bytes 4 and 5 are 0x11
            // and 0x2C. This matches the high-nibble layout that threadDeal_ReceiveData decodes.
            SetStartID[4] = _ID[1];
            SetStartID[5] = _ID[0];

            TcpClient_SendCmd(SetStartID, 8);
        }

        // 话权模式选择面板
        private void SelMicMode(byte ID)
        {
            // ID 1 to 4 picks FIFO, Normal, Free or Apply; that button gets red underlined text
            // and the rest black. Any other ID leaves all four unchanged.
            switch (ID)
            {
                case 1:
                    rdoFifo.Font = new Font("华文宋体", 12, FontStyle.Bold | FontStyle.Underline);
                    rdoFifo.ForeColor = Color.Red;
                    rdoNormal.Font = new Font("华文宋体", 12, FontStyle.Bold);
                    rdoNormal.ForeColor = Color.Black;
                    rdoFree.Font = new Font("华文宋体", 12, FontStyle.Bold);
                    rdoFree.ForeColor = Color.Black;
                    rdoApply.Font = new Font("华文宋体", 12, FontStyle.Bold);
                    rdoApply.ForeColor = Color.Black;
                    break;
                case 2:
                    rdoFifo.Font = new Font("华文宋体", 12, FontStyle.Bold);
                    rdoFifo.ForeColor = Color.Black;
                    rdoNormal.Font = new Font("华文宋体", 12, FontStyle.Bold | FontStyle.Underline);
                    rdoNormal.ForeColor = Color.Red;
                    rdoFree.Font = new Font("华文宋体", 12, FontStyle.Bold);
                    rdoFree.ForeColor = Color.Black;
                    rdoApply.Font = new Font("华文宋体", 12, FontStyle.Bold);
                    rdoApply.ForeColor = Color.Black;
                    break;
                case 3:
                    rdoFifo.Font = new Font("华文宋体", 12, FontStyle.Bold);
                    rdoFifo.ForeColor = Color.Black;
                    rdoNormal.Font = new Font("华文宋体", 12, FontStyle.Bold);
                    rdoNormal.ForeColor = Color.Black;
                    rdoFree.Font = new Font("华文宋体", 12, FontStyle.Bold | FontStyle.Underline);
                    rdoFree.ForeColor = Color.Red;
                    rdoApply.Font = new Font("华文宋体", 12, FontStyle.Bold);
                    rdoApply.ForeColor = Color.Black;
                    break;
                case 4:
                    rdoFifo.Font = new Font("华文宋体", 12, FontStyle.Bold);
                    rdoFifo.ForeColor = Color.Black;
                    rdoNormal.Font = new Font("华文宋体", 12, FontStyle.Bold);
                    rdoNormal.ForeColor = Color.Black;
                    rdoFree.Font = new Font("华文宋体", 12, FontStyle.Bold);
                    rdoFree.ForeColor = Color.Black;
                    rdoApply.Font = new Font("华文宋体", 12, FontStyle.Bold | FontStyle.Underline);
                    rdoApply.ForeColor = Color.Red;
                    break;
                default: break;
            }
        }

        // 话权数面板
        private void SelMicNum(byte ID)
        {
            // ID 1 to 4 picks the 1, 2, 4 or 6 button; it gets blue underlined text and the rest
            // black. Other IDs change nothing.
            switch (ID)
            {
                case 1:
                    rdoMic1.Font = new Font("华文宋体", 12, FontStyle.Bold | FontStyle.Underline);
                    rdoMic1.ForeColor = Color.Blue;
                    rdoMic2.Font = new Font("华文宋体", 12, FontStyle.Bold);
                    rdoMic2.ForeColor = Color.Black;
                    rdoMic4.Font = new Font("华文宋体", 12, FontStyle.Bold);
                    rdoMic4.ForeColor = Color.Black;
                    rdoMic6.Font = new Font("华文宋体", 12, FontStyle.Bold);
                    rdoMic6.ForeColor = Color.Black;
                    break;
                case 2:
                    rdoMic1.Font = new Font("华文宋体", 12, FontStyle.Bold);
                    rdoMic1.ForeColor = Color.Black;
                    rdoMic2.Font = new Font("华文宋体", 12, FontStyle.Bold | FontStyle.Underline);
                    rdoMic2.ForeColor = Color.Blue;
                    rdoMic4.Font = new Font("华文宋体", 12, FontStyle.Bold);
                    rdoMic4.ForeColor = Color.Black;
                    rdoMic6.Font = new Font("华文宋体", 12, FontStyle.Bold);
                    rdoMic6.ForeColor = Color.Black;
                    break;
                case 3:
                    rdoMic1.Font = new Font("华文宋体", 12, FontStyle.Bold);
                    rdoMic1.ForeColor = Color.Black;
                    rdoMic2.Font = new Font("华文宋体", 12, FontStyle.Bold);
                    rdoMic2.ForeColor = Color.Black;
                    rdoMic4.Font = new Font("华文宋体", 12, FontStyle.Bold | FontStyle.Underline);
                    rdoMic4.ForeColor = Color.Blue;
                    rdoMic6.Font = new Font("华文宋体", 12, FontStyle.Bold);
                    rdoMic6.ForeColor = Color.Black;
                    break;
                case 4:
                    rdoMic1.Font = new Font("华文宋体", 12, FontStyle.Bold);
                    rdoMic1.ForeColor = Color.Black;
                    rdoMic2.Font = new Font("华文宋体", 12, FontStyle.Bold);
                    rdoMic2.ForeColor = Color.Black;
                    rdoMic4.Font = new Font("华文宋体", 12, FontStyle.Bold);
                    rdoMic4.ForeColor = Color.Black;
                    rdoMic6.Font = new Font("华文宋体", 12, FontStyle.Bold | FontStyle.Underline);
                    rdoMic6.ForeColor = Color.Blue;
                    break;

                default: break;
            }
        }

        // 获取话权模式索引
        private byte SelMicModeValue()
        {
            // Mode codes sit in the high nibble (0x00 to 0x30) so they can be OR-ed with the count
            // code; 0xFF means no mode button is checked.
            if (rdoFifo.Checked)
            {
                return 0x00;
            }
            else if (rdoNormal.Checked)
            {
                return 0x10;
            }
            else if (rdoFree.Checked)
            {
                return 0x20;
            }
            else if (rdoApply.Checked)
            {
                return 0x30;
            }

            return 0xFF;
        }

        // 获取话权数索引
        private byte SelMicNumValue()
        {
            // Count codes 0x00 to 0x03 fill the low nibble of the same command byte; 0xFF means
            // none is checked.
            if (rdoMic1.Checked)
            {
                return 0x00;
            }
            else if (rdoMic2.Checked)
            {
                return 0x01;
            }
            else if (rdoMic4.Checked)
            {
                return 0x02;
            }
            else if (rdoMic6.Checked)
            {
                return 0x03;
            }

            return 0xFF;
        }

        // 话权面板控制
        private void MicControl_CheckedChanged(object sender, EventArgs e)
        {
            // Skipped while isInit is set, so radio buttons set during initialisation send no
            // commands.
            if (isInit)
                return;

            RadioButton rdo = (RadioButton)sender;

            // A radio group raises CheckedChanged for the button going off as well as the one
            // going on; only the newly checked button goes on.
            if (false == rdo.Checked)
                return;

            byte _Mode = 0x00, _Num = 0x00, _ModeValue = 0xFF, _NumValue = 0xFF;

            // _Mode/_Num are the display indexes for SelMicMode/SelMicNum, and
            // _ModeValue/_NumValue are the protocol nibbles. The clicked button fills one pair and
            // leaves the other at its "not set" value.
            switch (rdo.Name)
            {
                case "rdoFifo": _Mode = 0x01; _ModeValue = 0x00; break;
                case "rdoNormal": _Mode = 0x02; _ModeValue = 0x10; break;
                case "rdoFree": _Mode = 0x03; _ModeValue = 0x20; break;
                case "rdoApply": _Mode = 0x04; _ModeValue = 0x30; break;
                case "rdoMic1": _Num = 0x01; _NumValue = 0x00; break;
                case "rdoMic2": _Num = 0x02; _NumValue = 0x01; break;
                case "rdoMic4": _Num = 0x03; _NumValue = 0x02; break;
                case "rdoMic6": _Num = 0x04; _NumValue = 0x03; break;
                default: return;
            }

            // The group that was not clicked supplies its nibble from whichever of its buttons is
            // checked right now.
            if (_ModeValue == 0xFF)
                _ModeValue = SelMicModeValue();

            if (_NumValue == 0xFF)
                _NumValue = SelMicNumValue();

            // Example: clicking Free while the 4 button is checked gives 0x20 | 0x02 = 0x22 in
            // byte 5. If either group has nothing checked, 0xFF takes over the whole byte.
            MicControl[5] = (byte)(_ModeValue | _NumValue);

            TcpClient_SendCmd(MicControl, 8);

            // Only the group that was clicked is restyled; the other keeps its current look.
            if (_Mode != 0x00)
                SelMicMode(_Mode);

            if (_Num != 0x00)
                SelMicNum(_Num);
        }

        // 语言索引
        private void SelLanguage(byte ID)
        {
            // 0x01 highlights Chinese and 0x02 English; these are display indexes and not the
            // values sent to the host.
            switch (ID)
            {
                case 0x01:
                    rdoCn.Font = new Font("宋体", 9.75F, FontStyle.Bold | FontStyle.Underline);
                    rdoCn.ForeColor = Color.Purple;
                    rdoEn.Font = new Font("宋体", 9.75F, FontStyle.Bold);
                    rdoEn.ForeColor = Color.Violet;
                    break;
                case 0x02:
                    rdoCn.Font = new Font("宋体", 9.75F, FontStyle.Bold);
                    rdoCn.ForeColor = Color.Violet;
                    rdoEn.Font = new Font("宋体", 9.75F, FontStyle.Bold | FontStyle.Underline);
                    rdoEn.ForeColor = Color.Purple;
                    break;
                default: break;
            }
        }

        // 语言控制
        private void Language_CheckedChanged(object sender, EventArgs e)
        {
            // Like the mic handler, it acts only on the button that became checked.
            RadioButton rdo = (RadioButton)sender;

            if (false == rdo.Checked)
                return;

            byte _Data = 0x00;

            // Byte 5 of SysLanguage is 0x00 for Chinese and 0x01 for English; _Data carries the
            // matching display index for SelLanguage.
            switch (rdo.Name)
            {
                case "rdoCn":
                    {
                        SysLanguage[5] = 0x00;
                        _Data = 0x01;
                        break;
                    }
                case "rdoEn":
                    {
                        SysLanguage[5] = 0x01;
                        _Data = 0x02;
                        break;
                    }
                default: return;
            }

            // The command is sent before the buttons are restyled.
            TcpClient_SendCmd(SysLanguage, 8);

            if (_Data != 0x00)
                SelLanguage(_Data);
        }

        // 跟随模式切换
        private void SelFollowMode(byte ID)
        {
            // 0x01 highlights Preset and 0x02 Auto, in maroon, and dims the other button to light
            // coral.
            switch (ID)
            {
                case 0x01:
                    rdoFollowPreset.Font = new Font("宋体", 9.75F, FontStyle.Bold | FontStyle.Underline);
                    rdoFollowPreset.ForeColor = Color.Maroon;
                    rdoFollowAuto.Font = new Font("宋体", 9.75F, FontStyle.Bold);
                    rdoFollowAuto.ForeColor = Color.LightCoral;
                    break;
                case 0x02:
                    rdoFollowPreset.Font = new Font("宋体", 9.75F, FontStyle.Bold);
                    rdoFollowPreset.ForeColor = Color.LightCoral;
                    rdoFollowAuto.Font = new Font("宋体", 9.75F, FontStyle.Bold | FontStyle.Underline);
                    rdoFollowAuto.ForeColor = Color.Maroon;
                    break;
                default: break;
            }
        }

        // 跟随模式选择
        private void FollowMode_CheckedChanged(object sender, EventArgs e)
        {
            // Only the button that became checked goes on.
            RadioButton rdo = (RadioButton)sender;

            if (false == rdo.Checked)
                return;

            byte _Data = 0x00;

            switch (rdo.Name)
            {
                case "rdoFollowAuto":
                    {
                        // Byte 5 is 0x01 for auto and 0x00 for preset.
                        FollowMode[5] = 0x01;
                        // _Data is the display index for SelFollowMode, which is not the same as
                        // the wire byte set above.
                        _Data = 0x02;
                        break;
                    }
                case "rdoFollowPreset":
                    {
                        FollowMode[5] = 0x00;
                        _Data = 0x01;
                        break;
                    }
                default: return;
            }

            // Sends the whole FollowMode array with byte 5 updated, then updates the buttons.
            TcpClient_SendCmd(FollowMode, 8);

            if (_Data != 0x00)
                SelFollowMode(_Data);
        }

        // IP设置菜单
        private void tsmiNetworkSetup_Click(object sender, EventArgs e)
        {
            // Opens the host network dialog modally, filled with the current HostIp, HostSubmask
            // and HostGateway; NetForm_Event gets the result.
            if (NetForm == null || NetForm.IsDisposed)
            {
                //以下是打开子窗体  
                NetForm = new NetworkSetup(HostIp, HostSubmask, HostGateway, isEnglish);
                int w = this.Location.X;
                int h = this.Location.Y;
                int x_size = this.Size.Width;
                int y_size = this.Size.Height;
                int _x_size = NetForm.Size.Width;
                int _y_size = NetForm.Size.Height;
                int _x = 0;
                int _y = 0;
                _x = (int)(w + (x_size - _x_size) / 2);
                _y = (int)(h + (y_size - _y_size) / 2);
                NetForm.Location = new Point(_x, _y);
                NetForm.NsEvent += new NsDelegate(NetForm_Event);
                NetForm.ShowDialog();
                NetForm.Dispose();
            }
            else
            {
                NetForm.Activate();
            }
        }

        // 转换String型到字节码
        private void ConvertString2Byte(string Str, byte[] ByteValue, char SplitChar)
        {
            // Splits on SplitChar and parses each part as a decimal byte, so a part of 200 becomes
            // 0xC8. ByteValue must hold as many entries as there are parts.
            string[] set = Str.Split(new char[] { SplitChar });

            int x = 0;
            foreach (string _Ip in set)
            {
                // Convert.ToByte throws for text that is not a number or is outside 0 to 255, and
                // the exception goes up to the caller.
                ByteValue[x++] = Convert.ToByte(_Ip);
            }
        }

        // ip mac Submask Gateway设置菜单事件
        private void NetForm_Event(string _Ip, string _Submask, string _Gateway)
        {
            // All three values are kept in memory, but only the address is encoded and sent below.
            HostIp = _Ip;
            HostSubmask = _Submask;
            HostGateway = _Gateway;

            byte[] IpAddr = new byte[4];
            byte[] SetIp = new byte[32];

            // Mac holds the values 1 to 4 that go into byte 4 of each command to pick which octet
            // it carries.
            byte[] Mac = { 1, 2, 3, 4 };


            ConvertString2Byte(HostIp, IpAddr, '.');

            // Builds four 8-byte commands one after another in SetIp. Each is a copy of the shared
            // IpMacAddr template with byte 4 = 1 to 4 and byte 5 = that address octet.
            for (int i = 0; i < 4; i++)
            {
                // IpMacAddr itself is changed, so after the loop its bytes 4 and 5 still hold the
                // last octet's values.
                IpMacAddr[4] = Mac[i];
                IpMacAddr[5] = IpAddr[i];

                for (int j = 0; j < 8; j++)
                {
                    SetIp[(i * 8) + j] = IpMacAddr[j];
                }
            }

            // All 32 bytes go out in one send, as four commands back to back.
            this.TcpClient_SendCmd(SetIp, 32);
        }

        // Mac设置菜单
        private void tsmiMacSetting_Click(object sender, EventArgs e)
        {
            // Opens the MAC dialog modally, filled with HostMac; MacForm_Event handles the result.
            if (MacForm == null || MacForm.IsDisposed)
            {
                //以下是打开子窗体  
                MacForm = new MacSetup(HostMac, isEnglish);
                int w = this.Location.X;
                int h = this.Location.Y;
                int x_size = this.Size.Width;
                int y_size = this.Size.Height;
                int _x_size = MacForm.Size.Width;
                int _y_size = MacForm.Size.Height;
                int _x = 0;
                int _y = 0;
                _x = (int)(w + (x_size - _x_size) / 2);
                _y = (int)(h + (y_size - _y_size) / 2);
                MacForm.Location = new Point(_x, _y);
                MacForm.MsEvent += new MsDelegate(MacForm_Event);
                MacForm.ShowDialog();
                MacForm.Dispose();
            }
            else
            {
                MacForm.Activate();
            }
        }

        // 执行cmd命令
        private void ExecuteCmd_arp_d()
        {
            // Runs "arp -d" through cmd.exe with no visible window.
            Process p = new Process();
            p.StartInfo.FileName = "cmd.exe";
            p.StartInfo.Arguments = "/c arp -d";
            p.StartInfo.CreateNoWindow = true;
            p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            // Close releases this Process object without waiting for the command to finish.
            p.Start();
            p.Close();
        }

        // 转换String型到Hex
        private void ConvertString2Hex(string Str, byte[] HexValue, char SplitChar)
        {
            // Splits on SplitChar and parses each part as base 16, so "1A" becomes 0x1A. HexValue
            // must have room for every part.
            string[] set = Str.Split(new char[] { SplitChar });

            int x = 0;
            foreach (string _Ip in set)
            {
                // A part that is not valid hex, or is over 0xFF, throws through Convert.
                int v = Convert.ToInt32(_Ip, 16);

                HexValue[x++] = Convert.ToByte(v);
            }
        }

        // Mac设置菜单
        private void MacForm_Event(string _Mac)
        {
            // SetMac takes six 8-byte commands, one per MAC byte.
            byte[] Mac = new byte[6];
            byte[] SetMac = new byte[48];
            // MacAddr gives the selector bytes 8 to 13 for the six MAC bytes, after the 1 to 4
            // used for the address in NetForm_Event.
            byte[] MacAddr = { 8, 9, 10, 11, 12, 13 };
            HostMac = _Mac;

            // HostMac is updated before parsing, so a parse error leaves the new text stored but
            // sends nothing.
            ConvertString2Hex(HostMac, Mac, ':');

            // Same layout as NetForm_Event: each block is IpMacAddr with byte 4 = selector and
            // byte 5 = one MAC byte, copied into SetMac at i*8.
            for (int i = 0; i < 6; i++)
            {
                IpMacAddr[4] = MacAddr[i];
                IpMacAddr[5] = Mac[i];

                for (int j = 0; j < 8; j++)
                {
                    SetMac[(i * 8) + j] = IpMacAddr[j];
                }
            }

            TcpClient_SendCmd(SetMac, 48);

            // 更改Mac地址后，需要执行该命令，清除主机Arp表（管理员身份运行），cmd.exe 只在 Windows 上有
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                ExecuteCmd_arp_d();
        }

        // 本机网络设置菜单
        private void tsmiLocalNetworkSetup_Click(object sender, EventArgs e)
        {
            // Opens the local connection dialog modally with the current LocalIp and LocalPort.
            if (ConnForm == null || ConnForm.IsDisposed)
            {
                //以下是打开子窗体  
                ConnForm = new ConnectSetUp(LocalIp, LocalPort, isEnglish);
                int w = this.Location.X;
                int h = this.Location.Y;
                int x_size = this.Size.Width;
                int y_size = this.Size.Height;
                int _x_size = ConnForm.Size.Width;
                int _y_size = ConnForm.Size.Height;
                int _x = 0;
                int _y = 0;
                _x = (int)(w + (x_size - _x_size) / 2);
                _y = (int)(h + (y_size - _y_size) / 2);
                ConnForm.Location = new Point(_x, _y);
                ConnForm.CsEvent += new ConnectSetUp.CsDelegate(ConnForm_Event);
                ConnForm.ShowDialog();
                ConnForm.Dispose();
            }
            else
            {
                ConnForm.Activate();
            }
        }

        // 本机网络设置菜单
        private void ConnForm_Event(string Ip, int Port)
        {
            // Updates the in-memory values and the status bar only; nothing is saved here, unlike
            // DetectIPForm_Event.
            LocalIp = Ip;
            LocalPort = Port;
            tsslblHostIP.Text = LocalIp;
        }

        // Temp Control菜单
        private void TempCtrl_Click(object sender, EventArgs e)
        {
            if (TempForm == null || TempForm.IsDisposed)
            {
                // Single-instance modal dialog; its TempEvent sends the chosen value.
                TempForm = new TempCtrl(isEnglish);
                int w = this.Location.X;
                int h = this.Location.Y;
                int x_size = this.Size.Width;
                int y_size = this.Size.Height;
                int _x_size = TempForm.Size.Width;
                int _y_size = TempForm.Size.Height;
                int _x = 0;
                int _y = 0;
                _x = (int)(w + (x_size - _x_size) / 2);
                _y = (int)(h + (y_size - _y_size) / 2);
                TempForm.Location = new Point(_x, _y);
                TempForm.TempEvent += new TempDelegate(TempEvent);
                TempForm.ShowDialog();
                TempForm.Dispose();
            }
            else
            {
                TempForm.Activate();
            }
        }

        // Temp Control菜单事件
        private void TempEvent(int Value)
        {
            // Byte 3 is set to 0x07 and byte 5 carries the value. Convert.ToByte throws for values
            // outside 0 to 255, and then nothing is sent.
            this.TempCtrl[3] = 0x07;
            this.TempCtrl[5] = Convert.ToByte(Value);
            this.TcpClient_SendCmd(TempCtrl, 8);
        }
        // 关于
        private void tsmiAbout_Click(object sender, EventArgs e)
        {
            // Shows Website and Version in a modal box in the current language, centred the same
            // way as the other dialogs.
            MsgBox About = null;

            if (isEnglish)
            {
                About = new MsgBox("Digital Conference Menu", Website, "Version " + Version, "OK");
            }
            else
            {
                About = new MsgBox("全数字会议菜单控制", Website, "版本 " + Version, "确定");
            }

            int _x = this.Location.X;
            int _y = this.Location.Y;
            int x_size = this.Size.Width;
            int y_size = this.Size.Height;

            int _x_size = About.Size.Width;
            int _y_size = About.Size.Height;
            int __x = 0;
            int __y = 0;
            __x = (int)(_x + (x_size - _x_size) / 2);
            __y = (int)(_y + (y_size - _y_size) / 2);
            About.Location = new Point(__x, __y);
            About.ShowDialog();
        }

        // 加载默认菜单
        private void tsmiLoadDefault_Click(object sender, EventArgs e)
        {
            // Confirmation defaults to "No"; declining sends nothing and changes nothing.
            if (isEnglish)
            {
                if (MessageBox.Show("Restore Default Settings?",
                 "Digital Conference Menu", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    return;
            }
            else
            {
                if (MessageBox.Show("恢复默认设置？",
                 "全数字会议菜单控制", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    return;

            }

            // 发送加载默认命令
            TcpClient_SendCmd(LoadDefault, 8);

            // After the load-default command is sent, the host and local fields are reset to fixed
            // defaults so this window matches the host's factory settings.
            HostIp = "192.168.10.100";
            HostSubmask = "255.255.255.0";
            HostGateway = "192.168.10.1";
            HostPort = 10166;

            LocalIp = "192.168.10.100";
            LocalPort = 10166;
            tsslblHostIP.Text = HostIp;

            // Saves every setting, including the unchanged HostMac and isEnglish, so the restored
            // values are loaded on the next start.
            DigMenuControl.Properties.Settings.Default._LocalIP = LocalIp;
            DigMenuControl.Properties.Settings.Default._LocalPort = LocalPort;
            DigMenuControl.Properties.Settings.Default._HostIp = HostIp;
            DigMenuControl.Properties.Settings.Default._HostSubmask = HostSubmask;
            DigMenuControl.Properties.Settings.Default._HostGateway = HostGateway;
            DigMenuControl.Properties.Settings.Default._HostMac = HostMac;
            DigMenuControl.Properties.Settings.Default._isEnglish = isEnglish;
            DigMenuControl.Properties.Settings.Default.Save();
        }

        // 定时改变处理单片机RX TX数据图标
        private void tmrChangeICO_Tick(object sender, EventArgs e)
        {
            // isConnect false means connected. The icon shows TX and RX together, TX only, RX only, or
            // idle, and each flag is cleared once it has been shown.
            if (isConnect == false)      // 已连接
            {
                // Both flags were raised since the last tick; both are cleared so the next tick
                // shows only new traffic.
                if (isTxActive && isRxActive)
                {
                    isTxActive = false;
                    isRxActive = false;
                    tsbtnConnect.Image = imgIco.Images[8];
                }
                else if (isTxActive)
                {
                    isTxActive = false;
                    tsbtnConnect.Image = imgIco.Images[6];
                }
                else if (isRxActive)
                {
                    isRxActive = false;
                    tsbtnConnect.Image = imgIco.Images[7];
                }
                else
                {
                    // No traffic since the last tick, so the idle image is shown.
                    tsbtnConnect.Image = imgIco.Images[5];
                }
            }
        }
        #endregion
    }

}
