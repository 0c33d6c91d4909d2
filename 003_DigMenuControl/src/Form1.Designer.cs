using System.Drawing;
using System.Windows.Forms;
using NetCommunicate;

namespace DigMenuControl
{
    partial class Form1 : Form, IDataListener
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.SuspendLayout();

            // 图标：3 当前语言，4 未连接，5 已连接，6 发送，7 接收，8 收发（占位图，代码生成）
            this.imgIco = new ImageList(this.components);
            this.imgIco.ColorDepth = ColorDepth.Depth32Bit;
            this.imgIco.ImageSize = new Size(16, 16);
            foreach (Color c in new[] { Color.Transparent, Color.Transparent, Color.Transparent, Color.DimGray, Color.Red, Color.SeaGreen, Color.LimeGreen, Color.Gold, Color.Orange })
            {
                Bitmap bmp = new Bitmap(16, 16);
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    using (Brush b = new SolidBrush(c))
                        g.FillEllipse(b, 3, 3, 10, 10);
                }
                this.imgIco.Images.Add(bmp);
            }

            this.tmrChangeICO = new Timer(this.components);
            this.tmrChangeICO.Interval = 200;
            this.tmrChangeICO.Tick += new System.EventHandler(this.tmrChangeICO_Tick);
            this.tmrChangeICO.Enabled = true;
            this.tmrConnect = new Timer(this.components);
            this.tmrConnect.Interval = 1000;
            this.tmrConnect.Tick += new System.EventHandler(this.tmrConnect_Tick);

            // 菜单
            this.tsmiConnectSetup = MenuEntry("tsmiConnectSetup", this.tsmiLocalNetworkSetup_Click);
            this.tsmiAutoDectIP = MenuEntry("tsmiAutoDectIP", this.tsmiAutoDectIP_Click);
            this.tsmiConnect = MenuEntry("tsmiConnect", null, this.tsmiConnectSetup, this.tsmiAutoDectIP);
            this.tsmiNetworkSetup = MenuEntry("tsmiNetworkSetup", this.tsmiNetworkSetup_Click);
            this.tsmiMacSetting = MenuEntry("tsmiMacSetting", this.tsmiMacSetting_Click);
            this.tsmibtnTempSetup = MenuEntry("tsmibtnTempSetup", this.TempCtrl_Click);
            this.tsmiLoadDefault = MenuEntry("tsmiLoadDefault", this.tsmiLoadDefault_Click);
            this.tsmiSetting = MenuEntry("tsmiSetting", null, this.tsmiNetworkSetup, this.tsmiMacSetting, this.tsmibtnTempSetup, this.tsmiLoadDefault);
            this.tsbtnScanUnit = MenuEntry("tsbtnScanUnit", this.tsmbtnScanUnit_Click);
            this.tsbtnIDSetup = MenuEntry("tsbtnIDSetup", this.tsbtnIDSetup_Click);
            this.tsmibtnUnitManage = MenuEntry("tsmibtnUnitManage", null, this.tsbtnScanUnit, this.tsbtnIDSetup);
            this.tsmiCn = MenuEntry("tsmiCn", this.tsmiCn_Click);
            this.tsmiCn.Text = "中文";
            this.tsmiEn = MenuEntry("tsmiEn", this.tsmiEn_Click);
            this.tsmiEn.Text = "English";
            this.tsmiLanguage = MenuEntry("tsmiLanguage", null, this.tsmiCn, this.tsmiEn);
            this.tsmiAbout = MenuEntry("tsmiAbout", this.tsmiAbout_Click);
            this.tsmiHelp = MenuEntry("tsmiHelp", null, this.tsmiAbout);
            this.msMain = new MenuStrip();
            this.msMain.Name = "msMain";
            this.msMain.Items.AddRange(new ToolStripItem[] { this.tsmiConnect, this.tsmiSetting, this.tsmibtnUnitManage, this.tsmiLanguage, this.tsmiHelp });
            // 未连接时只能设置连接和检测IP
            this.tsmiNetworkSetup.Enabled = false;
            this.tsmiMacSetting.Enabled = false;
            this.tsmibtnTempSetup.Enabled = false;
            this.tsmiLoadDefault.Enabled = false;
            this.tsbtnScanUnit.Enabled = false;
            this.tsbtnIDSetup.Enabled = false;

            // 工具栏
            this.tsbtnConnect = new ToolStripButton();
            this.tsbtnConnect.Name = "tsbtnConnect";
            this.tsbtnConnect.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            this.tsbtnConnect.Image = this.imgIco.Images[4];
            this.tsbtnConnect.Click += new System.EventHandler(this.tsbtnConnect_Click);
            this.tsbtnReadHost = new ToolStripButton();
            this.tsbtnReadHost.Name = "tsbtnReadHost";
            this.tsbtnReadHost.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.tsbtnReadHost.Enabled = false;
            this.tsbtnReadHost.Click += new System.EventHandler(this.tsbtnReadHost_Click);
            this.tsMain = new ToolStrip();
            this.tsMain.Name = "tsMain";
            this.tsMain.Items.AddRange(new ToolStripItem[] { this.tsbtnConnect, new ToolStripSeparator(), this.tsbtnReadHost });

            // 状态栏
            this.tsslblName = new ToolStripStatusLabel { Name = "tsslblName" };
            this.tsslblHostIP = new ToolStripStatusLabel { Name = "tsslblHostIP" };
            this.tsslblConnectState = new ToolStripStatusLabel { Name = "tsslblConnectState", Spring = true, TextAlign = ContentAlignment.MiddleRight };
            this.ssMain = new StatusStrip();
            this.ssMain.Name = "ssMain";
            this.ssMain.Items.AddRange(new ToolStripItem[] { this.tsslblName, this.tsslblHostIP, this.tsslblConnectState });

            // 选项卡：音频、球机、翻译、分区
            this.tbcAllControl = new TabControl();
            this.tbcAllControl.Name = "tbcAllControl";
            this.tbcAllControl.Dock = DockStyle.Fill;
            this.tbcAllControl.Enabled = false;
            this.tbpAudio = new TabPage { Name = "tbpAudio" };
            this.tbpCamera = new TabPage { Name = "tbpCamera" };
            this.tbpInterpret = new TabPage { Name = "tbpInterpret" };
            this.tbpZone = new TabPage { Name = "tbpZone" };
            this.tbcAllControl.TabPages.AddRange(new TabPage[] { this.tbpAudio, this.tbpCamera, this.tbpInterpret, this.tbpZone });
            this.tbcAllControl.SelectedIndexChanged += new System.EventHandler(this.tbcAllControl_SelectedIndexChanged);

            #region 音频
            Font micFont = new Font("华文宋体", 12F, FontStyle.Bold);
            Font langFont = new Font("宋体", 9.75F, FontStyle.Bold);
            this.grpMicMode = Group(this.tbpAudio, "grpMicMode", 4, 4, 130, 126);
            this.rdoFifo = Radio(this.grpMicMode, "rdoFifo", "FIFO", 10, 18, 112, this.MicControl_CheckedChanged, micFont);
            this.rdoNormal = Radio(this.grpMicMode, "rdoNormal", "NORMAL", 10, 44, 112, this.MicControl_CheckedChanged, micFont);
            this.rdoFree = Radio(this.grpMicMode, "rdoFree", "FREE", 10, 70, 112, this.MicControl_CheckedChanged, micFont);
            this.rdoApply = Radio(this.grpMicMode, "rdoApply", "APPLY", 10, 96, 112, this.MicControl_CheckedChanged, micFont);
            this.grpMicNumber = Group(this.tbpAudio, "grpMicNumber", 138, 4, 70, 126);
            this.rdoMic1 = Radio(this.grpMicNumber, "rdoMic1", "1", 10, 18, 50, this.MicControl_CheckedChanged, micFont);
            this.rdoMic2 = Radio(this.grpMicNumber, "rdoMic2", "2", 10, 44, 50, this.MicControl_CheckedChanged, micFont);
            this.rdoMic4 = Radio(this.grpMicNumber, "rdoMic4", "4", 10, 70, 50, this.MicControl_CheckedChanged, micFont);
            this.rdoMic6 = Radio(this.grpMicNumber, "rdoMic6", "6", 10, 96, 50, this.MicControl_CheckedChanged, micFont);
            this.grpSysLanguage = Group(this.tbpAudio, "grpSysLanguage", 212, 4, 118, 60);
            this.rdoCn = Radio(this.grpSysLanguage, "rdoCn", "中文", 8, 16, 104, this.Language_CheckedChanged, langFont);
            this.rdoEn = Radio(this.grpSysLanguage, "rdoEn", "English", 8, 37, 104, this.Language_CheckedChanged, langFont);
            this.grpFollowMode = Group(this.tbpAudio, "grpFollowMode", 212, 68, 118, 62);
            this.rdoFollowAuto = Radio(this.grpFollowMode, "rdoFollowAuto", null, 8, 16, 104, this.FollowMode_CheckedChanged, langFont);
            this.rdoFollowPreset = Radio(this.grpFollowMode, "rdoFollowPreset", null, 8, 38, 104, this.FollowMode_CheckedChanged, langFont);
            this.grpDspCH1 = Group(this.tbpAudio, "grpDspCH1", 334, 4, 132, 76);
            this.chkAGC1 = Check(this.grpDspCH1, "chkAGC1", "AGC", 10, 15, 110, this.AudioBoard_CheckedChanged);
            this.chkANC1 = Check(this.grpDspCH1, "chkANC1", "ANC", 10, 34, 110, this.AudioBoard_CheckedChanged);
            this.chkAFC1 = Check(this.grpDspCH1, "chkAFC1", "AFC", 10, 53, 110, this.AudioBoard_CheckedChanged);
            this.grpDspCH2 = Group(this.tbpAudio, "grpDspCH2", 470, 4, 130, 76);
            this.chkAGC2 = Check(this.grpDspCH2, "chkAGC2", "AGC", 10, 15, 110, this.AudioBoard_CheckedChanged);
            this.chkANC2 = Check(this.grpDspCH2, "chkANC2", "ANC", 10, 34, 110, this.AudioBoard_CheckedChanged);
            this.chkAFC2 = Check(this.grpDspCH2, "chkAFC2", "AFC", 10, 53, 110, this.AudioBoard_CheckedChanged);
            this.grpSpeaker = Group(this.tbpAudio, "grpSpeaker", 334, 82, 132, 48);
            this.btnSpeakerOpen = Btn(this.grpSpeaker, "btnSpeakerOpen", 6, 16, 58, 26, this.Speaker_Click);
            this.btnSpeakerClose = Btn(this.grpSpeaker, "btnSpeakerClose", 68, 16, 58, 26, this.Speaker_Click);
            this.grpUnitUseDsp = Group(this.tbpAudio, "grpUnitUseDsp", 470, 82, 130, 48);
            this.btnUnitDspOpen = Btn(this.grpUnitUseDsp, "btnUnitDspOpen", 6, 16, 58, 26, this.UnitUseDsp_Click);
            this.btnUnitDspClose = Btn(this.grpUnitUseDsp, "btnUnitDspClose", 66, 16, 58, 26, this.UnitUseDsp_Click);

            // 声场与均衡器：均衡器0..40，0x14为0dB
            this.grpVoiceSet = Group(this.tbpAudio, "grpVoiceSet", 4, 134, 276, 226);
            this.lblVoiceSel = Lbl(this.grpVoiceSet, "lblVoiceSel", 6, 18, 70);
            this.cmbVoiceSel = Combo(this.grpVoiceSet, "cmbVoiceSel", 76, 16, 100, this.cmbVoiceSel_SelectedIndexChanged);
            this.btnResetCustom = Btn(this.grpVoiceSet, "btnResetCustom", 180, 15, 90, 23, this.tsbtnResetCustom_Click);
            this.btnResetCustom.Enabled = false;
            this.grpCustom = Group(this.grpVoiceSet, "grpCustom", 6, 42, 264, 178);
            this.grpCustom.Enabled = false;
            TrackBar[] eq = new TrackBar[7];
            Label[] eqLbl = new Label[7];
            for (int i = 0; i < 7; i++)
            {
                eq[i] = Track(this.grpCustom, "tbrCh" + (i + 1), 8 + i * 36, 16, 132, 40, this.Equalizer_Scroll, this.Equalizer_KeyUp, this.Equalizer_MouseUp);
                eq[i].Value = 0x14;
                eqLbl[i] = Lbl(this.grpCustom, "lblCh" + (i + 1), 2 + i * 36, 152, 38);
                eqLbl[i].Text = StrEq[0x14];
            }
            this.tbrCh1 = eq[0]; this.tbrCh2 = eq[1]; this.tbrCh3 = eq[2]; this.tbrCh4 = eq[3];
            this.tbrCh5 = eq[4]; this.tbrCh6 = eq[5]; this.tbrCh7 = eq[6];
            this.lblCh1 = eqLbl[0]; this.lblCh2 = eqLbl[1]; this.lblCh3 = eqLbl[2]; this.lblCh4 = eqLbl[3];
            this.lblCh5 = eqLbl[4]; this.lblCh6 = eqLbl[5]; this.lblCh7 = eqLbl[6];

            // 音量：0..ValumeMax，最大为0dB，0为静音；高低音与均衡器同刻度
            this.grpVolume = Group(this.tbpAudio, "grpVolume", 284, 134, 176, 226);
            this.lblLineIn = Lbl(this.grpVolume, "lblLineIn", 6, 14, 42);
            this.tbrLineIn = Track(this.grpVolume, "tbrLineIn", 12, 32, 160, ValumeMax, this.LineVolume_Scroll, this.LineVolume_KeyUp, this.LineVolume_MouseUp);
            this.lblLineInValue = Lbl(this.grpVolume, "lblLineInValue", 4, 196, 44);
            this.lblLineOut = Lbl(this.grpVolume, "lblLineOut", 48, 14, 42);
            this.tbrLineOut = Track(this.grpVolume, "tbrLineOut", 54, 32, 160, ValumeMax, this.LineVolume_Scroll, this.LineVolume_KeyUp, this.LineVolume_MouseUp);
            this.lblLineOutValue = Lbl(this.grpVolume, "lblLineOutValue", 46, 196, 44);
            this.lblAtl = Lbl(this.grpVolume, "lblAtl", 90, 14, 42);
            this.tbrAlt = Track(this.grpVolume, "tbrAlt", 96, 32, 160, StrAltBass.Length - 1, this.AltBass_Scroll, this.AltBass_KeyUp, this.AltBass_MouseUp);
            this.lblAltValue = Lbl(this.grpVolume, "lblAltValue", 88, 196, 44);
            this.lblBass = Lbl(this.grpVolume, "lblBass", 132, 14, 42);
            this.tbrBass = Track(this.grpVolume, "tbrBass", 138, 32, 160, StrAltBass.Length - 1, this.AltBass_Scroll, this.AltBass_KeyUp, this.AltBass_MouseUp);
            this.lblBassValue = Lbl(this.grpVolume, "lblBassValue", 130, 196, 44);
            this.grpUnitLineOut = Group(this.tbpAudio, "grpUnitLineOut", 464, 134, 66, 226);
            this.lblUnitLineOut = Lbl(this.grpUnitLineOut, "lblUnitLineOut", 6, 14, 54);
            this.trbUnitLineOut = Track(this.grpUnitLineOut, "trbUnitLineOut", 18, 32, 160, ValumeMax, this.LineVolume_Scroll, this.LineVolume_KeyUp, this.LineVolume_MouseUp);
            this.lblUnitLineOutValue = Lbl(this.grpUnitLineOut, "lblUnitLineOutValue", 4, 196, 58);
            this.grpVideoMe = Group(this.tbpAudio, "grpVideoMe", 534, 134, 66, 226);
            this.lblVideoMeLineIn = Lbl(this.grpVideoMe, "lblVideoMeLineIn", 6, 14, 54);
            this.trbVideoMeLineIn = Track(this.grpVideoMe, "trbVideoMeLineIn", 18, 32, 160, ValumeMax, this.LineVolume_Scroll, this.LineVolume_KeyUp, this.LineVolume_MouseUp);
            this.lblVideoMeLineInValue = Lbl(this.grpVideoMe, "lblVideoMeLineInValue", 4, 196, 58);
            #endregion

            #region 球机
            this.lblCameraProtocol = Lbl(this.tbpCamera, "lblCameraProtocol", 8, 10, 80);
            this.cmbCameraProtocol = Combo(this.tbpCamera, "cmbCameraProtocol", 92, 8, 120, this.cmbCameraProtocol_SelectedIndexChanged);
            this.grpCameraSet = Group(this.tbpCamera, "grpCameraSet", 4, 34, 220, 80);
            this.btnCameraSetStart = Btn(this.grpCameraSet, "btnCameraSetStart", 8, 18, 96, 24, this.CameraSet_Click);
            this.btnCameraSetStop = Btn(this.grpCameraSet, "btnCameraSetStop", 112, 18, 96, 24, this.CameraSet_Click);
            this.btnCameraSetStop.Enabled = false;
            this.lblCameraSetID = Lbl(this.grpCameraSet, "lblCameraSetID", 8, 50, 80);
            this.cmbSetCameraID = Combo(this.grpCameraSet, "cmbSetCameraID", 92, 48, 80, this.cmbSetCameraID_SelectedIndexChanged);
            this.cmbSetCameraID.Enabled = false;
            this.grpAutoChannel = Group(this.tbpCamera, "grpAutoChannel", 4, 116, 220, 50);
            this.btnAutoChOpen = Btn(this.grpAutoChannel, "btnAutoChOpen", 8, 18, 96, 24, this.AutoFloor_Click);
            this.btnAutoChClose = Btn(this.grpAutoChannel, "btnAutoChClose", 112, 18, 96, 24, this.AutoFloor_Click);
            this.grpCameraMap = Group(this.tbpCamera, "grpCameraMap", 4, 168, 220, 104);
            this.lblMapCameraID = Lbl(this.grpCameraMap, "lblMapCameraID", 8, 20, 64);
            this.cmbMapCameraID = Combo(this.grpCameraMap, "cmbMapCameraID", 76, 18, 70, this.cmbMapCameraID_SelectedIndexChanged);
            this.lblMapCameraAddr = Lbl(this.grpCameraMap, "lblMapCameraAddr", 8, 46, 64);
            this.txtMapCameraAddr = Txt(this.grpCameraMap, "txtMapCameraAddr", 76, 44, 70, 3);
            this.txtMapCameraAddr.KeyPress += new KeyPressEventHandler(this.MapSetup_KeyPress);
            this.lblMapMatrix = Lbl(this.grpCameraMap, "lblMapMatrix", 8, 72, 64);
            this.txtMapMatrixChannel = Txt(this.grpCameraMap, "txtMapMatrixChannel", 76, 70, 70, 3);
            this.txtMapMatrixChannel.KeyPress += new KeyPressEventHandler(this.MapSetup_KeyPress);
            this.btnMapSetSave = Btn(this.grpCameraMap, "btnMapSetSave", 152, 68, 60, 24, this.btnMapSetSave_Click);
            this.grpCameraMapInfo = Group(this.tbpCamera, "grpCameraMapInfo", 228, 4, 350, 268);
            this.chdCameraNo = new ColumnHeader { Width = 80 };
            this.chdCameraAddr = new ColumnHeader { Width = 80 };
            this.chdMatrix = new ColumnHeader { Width = 80 };
            this.chdStatus = new ColumnHeader { Width = 80 };
            this.listMapInfo = new ListView();
            this.listMapInfo.Name = "listMapInfo";
            this.listMapInfo.Dock = DockStyle.Fill;
            this.listMapInfo.View = View.Details;
            this.listMapInfo.FullRowSelect = true;
            this.listMapInfo.GridLines = true;
            this.listMapInfo.MultiSelect = false;
            this.listMapInfo.HideSelection = false;
            this.listMapInfo.Columns.AddRange(new ColumnHeader[] { this.chdCameraNo, this.chdCameraAddr, this.chdMatrix, this.chdStatus });
            this.listMapInfo.ColumnWidthChanging += new ColumnWidthChangingEventHandler(this.listMapInfo_ColumnWidthChanging);
            this.listMapInfo.SelectedIndexChanged += new System.EventHandler(this.listMapInfo_SelectedIndexChanged);
            this.listMapInfo.MouseDown += new MouseEventHandler(this.listMapInfo_MouseDown);
            this.listMapInfo.MouseUp += new MouseEventHandler(this.listMapInfo_MouseUp);
            this.grpCameraMapInfo.Controls.Add(this.listMapInfo);
            #endregion

            #region 翻译
            this.grpChannelNum = Group(this.tbpInterpret, "grpChannelNum", 4, 4, 290, 52);
            this.lblChannelNum = Lbl(this.grpChannelNum, "lblChannelNum", 8, 20, 196);
            this.comboBox3 = Combo(this.grpChannelNum, "comboBox3", 206, 18, 70, this.comboBox3_SelectedIndexChanged);
            this.grpInterpretSet = Group(this.tbpInterpret, "grpInterpretSet", 4, 60, 290, 110);
            this.lblInterpretNum = Lbl(this.grpInterpretSet, "lblInterpretNum", 8, 20, 196);
            this.comboBox2 = Combo(this.grpInterpretSet, "comboBox2", 206, 18, 70, this.comboBox2_SelectedIndexChanged);
            this.btnInterSetStart = Btn(this.grpInterpretSet, "btnInterSetStart", 8, 48, 96, 24, this.InterSet_Click);
            this.btnInterSetStop = Btn(this.grpInterpretSet, "btnInterSetStop", 112, 48, 96, 24, this.InterSet_Click);
            this.chkLockChannel = Check(this.grpInterpretSet, "chkLockChannel", null, 8, 80, 200, this.chkLockChannel_CheckedChanged);
            // 31个通道语言，三列
            this.grpChannelLanguage = Group(this.tbpInterpret, "grpChannelLanguage", 298, 4, 528, 338);
            this.cmbLangChannel = new ComboBox[31];
            for (int i = 0; i < 31; i++)
            {
                int x = 8 + (i / 11) * 172, y = 18 + (i % 11) * 28;
                Lbl(this.grpChannelLanguage, null, x, y + 2, 44).Text = "CH" + (i + 1);
                this.cmbLangChannel[i] = Combo(this.grpChannelLanguage, "cmbLangCh" + (i + 1), x + 44, y, 112, this.InterpretLanguage_SelectedIndexChanged);
            }
            #endregion

            #region 分区
            this.grpZoneFunc = Group(this.tbpZone, "grpZoneFunc", 4, 4, 200, 66);
            this.rdoZoneEnable = Radio(this.grpZoneFunc, "rdoZoneEnable", null, 10, 18, 180, this.rdoZoneEnable_CheckedChanged, null);
            this.rdoZoneDisable = Radio(this.grpZoneFunc, "rdoZoneDisable", null, 10, 40, 180, this.rdoZoneEnable_CheckedChanged, null);
            this.grpZoneDefine = Group(this.tbpZone, "grpZoneDefine", 4, 74, 200, 196);
            this.ckbSetZone = Check(this.grpZoneDefine, "ckbSetZone", null, 10, 18, 180, this.ckbSetZone_CheckedChanged);
            this.plSetZone = new Panel { Name = "plSetZone", Location = new Point(6, 42), Size = new Size(188, 148), Enabled = false };
            this.grpZoneDefine.Controls.Add(this.plSetZone);
            // 区域起止ID：起始ID由上一区域的结束ID推出，只能改结束ID
            Label[] zoneLbl = new Label[4];
            TextBox[] zoneSid = new TextBox[4], zoneEid = new TextBox[4];
            for (int i = 0; i < 4; i++)
            {
                int y = 6 + i * 28;
                zoneLbl[i] = Lbl(this.plSetZone, "lblZoom" + (i + 1), 4, y + 2, 48);
                zoneSid[i] = Txt(this.plSetZone, "txtZone" + (i + 1) + "Sid", 54, y, 56, 4);
                zoneSid[i].ReadOnly = true;
                zoneSid[i].Text = (i * 1000 + 1).ToString();
                Lbl(this.plSetZone, null, 112, y + 2, 12).Text = "-";
                zoneEid[i] = Txt(this.plSetZone, "txtZone" + (i + 1) + "Eid", 124, y, 56, 4);
                zoneEid[i].Text = ((i + 1) * 1000).ToString();
                zoneEid[i].KeyPress += new KeyPressEventHandler(this.txtZoneEndID_KeyPress);
                zoneEid[i].Leave += new System.EventHandler(this.txtZoneEid_Leave);
            }
            this.lblZoom1 = zoneLbl[0]; this.lblZoom2 = zoneLbl[1]; this.lblZoom3 = zoneLbl[2]; this.lblZoom4 = zoneLbl[3];
            this.txtZone1Sid = zoneSid[0]; this.txtZone2Sid = zoneSid[1]; this.txtZone3Sid = zoneSid[2]; this.txtZone4Sid = zoneSid[3];
            this.txtZone1Eid = zoneEid[0]; this.txtZone2Eid = zoneEid[1]; this.txtZone3Eid = zoneEid[2]; this.txtZone4Eid = zoneEid[3];
            this.btnZoneSetID = Btn(this.plSetZone, "btnZoneSetID", 54, 118, 80, 24, this.btnZoneSetID_Click);

            // 四路输出：视频会议输出、DSP通道选择和四个区域增益（0..ValumeMax）
            GroupBox[] grpOut = new GroupBox[4];
            CheckBox[] video = new CheckBox[4], dsp1 = new CheckBox[4], dsp2 = new CheckBox[4];
            Label[,] zoneName = new Label[4, 4], zoneDb = new Label[4, 4];
            TrackBar[,] zoneGain = new TrackBar[4, 4];
            for (int o = 0; o < 4; o++)
            {
                string n = (o + 1).ToString();
                grpOut[o] = Group(this.tbpZone, "grpGainOut" + n, 208 + (o % 2) * 304, 4 + (o / 2) * 204, 300, 200);
                video[o] = Check(grpOut[o], "ckbVideoOut" + n, null, 8, 16, 200, this.RemoteVideo_CheckedChanged);
                dsp1[o] = Check(grpOut[o], "ckbDsp1Out" + n, null, 8, 38, 94, this.chkZoomEn_CheckedChanged);
                dsp2[o] = Check(grpOut[o], "ckbDsp2Out" + n, null, 104, 38, 94, this.chkZoomEn_CheckedChanged);
                for (int z = 0; z < 4; z++)
                {
                    string name = "Out" + n + "Zone" + (z + 1);
                    zoneName[o, z] = Lbl(grpOut[o], "lbl" + name + "Name", 8 + z * 72, 60, 64);
                    zoneGain[o, z] = Track(grpOut[o], "trb" + name, 22 + z * 72, 78, 96, ValumeMax, this.ZoneGain_Scroll, this.ZoneGain_KeyUp, this.ZoneGain_MouseUp);
                    zoneDb[o, z] = Lbl(grpOut[o], "lbl" + name + "dB", 8 + z * 72, 176, 64);
                }
            }
            this.grpGainOut1 = grpOut[0]; this.grpGainOut2 = grpOut[1]; this.grpGainOut3 = grpOut[2]; this.grpGainOut4 = grpOut[3];
            this.ckbVideoOut1 = video[0]; this.ckbVideoOut2 = video[1]; this.ckbVideoOut3 = video[2]; this.ckbVideoOut4 = video[3];
            this.ckbDsp1Out1 = dsp1[0]; this.ckbDsp1Out2 = dsp1[1]; this.ckbDsp1Out3 = dsp1[2]; this.ckbDsp1Out4 = dsp1[3];
            this.ckbDsp2Out1 = dsp2[0]; this.ckbDsp2Out2 = dsp2[1]; this.ckbDsp2Out3 = dsp2[2]; this.ckbDsp2Out4 = dsp2[3];
            this.lblOut1Zone1Name = zoneName[0, 0]; this.lblOut1Zone2Name = zoneName[0, 1]; this.lblOut1Zone3Name = zoneName[0, 2]; this.lblOut1Zone4Name = zoneName[0, 3];
            this.lblOut2Zone1Name = zoneName[1, 0]; this.lblOut2Zone2Name = zoneName[1, 1]; this.lblOut2Zone3Name = zoneName[1, 2]; this.lblOut2Zone4Name = zoneName[1, 3];
            this.lblOut3Zone1Name = zoneName[2, 0]; this.lblOut3Zone2Name = zoneName[2, 1]; this.lblOut3Zone3Name = zoneName[2, 2]; this.lblOut3Zone4Name = zoneName[2, 3];
            this.lblOut4Zone1Name = zoneName[3, 0]; this.lblOut4Zone2Name = zoneName[3, 1]; this.lblOut4Zone3Name = zoneName[3, 2]; this.lblOut4Zone4Name = zoneName[3, 3];
            this.trbOut1Zone1 = zoneGain[0, 0]; this.trbOut1Zone2 = zoneGain[0, 1]; this.trbOut1Zone3 = zoneGain[0, 2]; this.trbOut1Zone4 = zoneGain[0, 3];
            this.trbOut2Zone1 = zoneGain[1, 0]; this.trbOut2Zone2 = zoneGain[1, 1]; this.trbOut2Zone3 = zoneGain[1, 2]; this.trbOut2Zone4 = zoneGain[1, 3];
            this.trbOut3Zone1 = zoneGain[2, 0]; this.trbOut3Zone2 = zoneGain[2, 1]; this.trbOut3Zone3 = zoneGain[2, 2]; this.trbOut3Zone4 = zoneGain[2, 3];
            this.trbOut4Zone1 = zoneGain[3, 0]; this.trbOut4Zone2 = zoneGain[3, 1]; this.trbOut4Zone3 = zoneGain[3, 2]; this.trbOut4Zone4 = zoneGain[3, 3];
            this.lblOut1Zone1dB = zoneDb[0, 0]; this.lblOut1Zone2dB = zoneDb[0, 1]; this.lblOut1Zone3dB = zoneDb[0, 2]; this.lblOut1Zone4dB = zoneDb[0, 3];
            this.lblOut2Zone1dB = zoneDb[1, 0]; this.lblOut2Zone2dB = zoneDb[1, 1]; this.lblOut2Zone3dB = zoneDb[1, 2]; this.lblOut2Zone4dB = zoneDb[1, 3];
            this.lblOut3Zone1dB = zoneDb[2, 0]; this.lblOut3Zone2dB = zoneDb[2, 1]; this.lblOut3Zone3dB = zoneDb[2, 2]; this.lblOut3Zone4dB = zoneDb[2, 3];
            this.lblOut4Zone1dB = zoneDb[3, 0]; this.lblOut4Zone2dB = zoneDb[3, 1]; this.lblOut4Zone3dB = zoneDb[3, 2]; this.lblOut4Zone4dB = zoneDb[3, 3];
            #endregion

            // Form1：大小随选项卡改变（tbcAllControl_SelectedIndexChanged）
            this.AutoScaleMode = AutoScaleMode.None;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Size = new Size(628, 502);
            this.MinimumSize = new Size(628, 502);
            this.MaximumSize = new Size(628, 502);
            this.Name = "Form1";
            this.Controls.Add(this.tbcAllControl);
            this.Controls.Add(this.ssMain);
            this.Controls.Add(this.tsMain);
            this.Controls.Add(this.msMain);
            this.MainMenuStrip = this.msMain;
            this.FormClosed += new FormClosedEventHandler(this.Form1_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #region 建控件的辅助方法
        private static ToolStripMenuItem MenuEntry(string name, System.EventHandler click, params ToolStripItem[] items)
        {
            ToolStripMenuItem m = new ToolStripMenuItem { Name = name };
            if (click != null) m.Click += click;
            m.DropDownItems.AddRange(items);
            return m;
        }

        private static T Place<T>(Control parent, T c, string name, int x, int y, int w, int h) where T : Control
        {
            if (name != null) c.Name = name;
            c.SetBounds(x, y, w, h);
            parent.Controls.Add(c);
            return c;
        }

        private static GroupBox Group(Control parent, string name, int x, int y, int w, int h)
        {
            return Place(parent, new GroupBox(), name, x, y, w, h);
        }

        private static Label Lbl(Control parent, string name, int x, int y, int w)
        {
            return Place(parent, new Label { AutoSize = false }, name, x, y, w, 18);
        }

        private static RadioButton Radio(Control parent, string name, string text, int x, int y, int w, System.EventHandler checkedChanged, Font font)
        {
            RadioButton r = Place(parent, new RadioButton { Text = text }, name, x, y, w, font != null && font.Size >= 12F ? 24 : 20);
            if (font != null) r.Font = font;
            r.CheckedChanged += checkedChanged;
            return r;
        }

        private static CheckBox Check(Control parent, string name, string text, int x, int y, int w, System.EventHandler checkedChanged)
        {
            CheckBox c = Place(parent, new CheckBox { Text = text }, name, x, y, w, 20);
            c.CheckedChanged += checkedChanged;
            return c;
        }

        private static Button Btn(Control parent, string name, int x, int y, int w, int h, System.EventHandler click)
        {
            Button b = Place(parent, new Button { UseVisualStyleBackColor = true }, name, x, y, w, h);
            b.Click += click;
            return b;
        }

        private static ComboBox Combo(Control parent, string name, int x, int y, int w, System.EventHandler selectedIndexChanged)
        {
            ComboBox c = Place(parent, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, name, x, y, w, 20);
            c.SelectedIndexChanged += selectedIndexChanged;
            return c;
        }

        private static TextBox Txt(Control parent, string name, int x, int y, int w, int maxLength)
        {
            return Place(parent, new TextBox { MaxLength = maxLength, TextAlign = HorizontalAlignment.Right }, name, x, y, w, 21);
        }

        // 竖直滑块，范围0..max
        private static TrackBar Track(Control parent, string name, int x, int y, int h, int max, System.EventHandler scroll, KeyEventHandler keyUp, MouseEventHandler mouseUp)
        {
            TrackBar t = new TrackBar { Orientation = Orientation.Vertical, AutoSize = false, TickStyle = TickStyle.None, Minimum = 0, Maximum = max };
            Place(parent, t, name, x, y, 30, h);
            t.Scroll += scroll;
            t.KeyUp += keyUp;
            t.MouseUp += mouseUp;
            return t;
        }
        #endregion

        private ImageList imgIco;
        private Timer tmrChangeICO;
        private Timer tmrConnect;
        private MenuStrip msMain;
        private ToolStripMenuItem tsmiConnect;
        private ToolStripMenuItem tsmiConnectSetup;
        private ToolStripMenuItem tsmiAutoDectIP;
        private ToolStripMenuItem tsmiSetting;
        private ToolStripMenuItem tsmiNetworkSetup;
        private ToolStripMenuItem tsmiMacSetting;
        private ToolStripMenuItem tsmibtnTempSetup;
        private ToolStripMenuItem tsmiLoadDefault;
        private ToolStripMenuItem tsmibtnUnitManage;
        private ToolStripMenuItem tsbtnScanUnit;
        private ToolStripMenuItem tsbtnIDSetup;
        private ToolStripMenuItem tsmiLanguage;
        private ToolStripMenuItem tsmiCn;
        private ToolStripMenuItem tsmiEn;
        private ToolStripMenuItem tsmiHelp;
        private ToolStripMenuItem tsmiAbout;
        private ToolStrip tsMain;
        private ToolStripButton tsbtnConnect;
        private ToolStripButton tsbtnReadHost;
        private StatusStrip ssMain;
        private ToolStripStatusLabel tsslblName;
        private ToolStripStatusLabel tsslblHostIP;
        private ToolStripStatusLabel tsslblConnectState;
        private TabControl tbcAllControl;
        private TabPage tbpAudio;
        private TabPage tbpCamera;
        private TabPage tbpInterpret;
        private TabPage tbpZone;

        private GroupBox grpMicMode;
        private RadioButton rdoFifo;
        private RadioButton rdoNormal;
        private RadioButton rdoFree;
        private RadioButton rdoApply;
        private GroupBox grpMicNumber;
        private RadioButton rdoMic1;
        private RadioButton rdoMic2;
        private RadioButton rdoMic4;
        private RadioButton rdoMic6;
        private GroupBox grpSysLanguage;
        private RadioButton rdoCn;
        private RadioButton rdoEn;
        private GroupBox grpFollowMode;
        private RadioButton rdoFollowAuto;
        private RadioButton rdoFollowPreset;
        private GroupBox grpDspCH1;
        private CheckBox chkAGC1;
        private CheckBox chkANC1;
        private CheckBox chkAFC1;
        private GroupBox grpDspCH2;
        private CheckBox chkAGC2;
        private CheckBox chkANC2;
        private CheckBox chkAFC2;
        private GroupBox grpSpeaker;
        private Button btnSpeakerOpen;
        private Button btnSpeakerClose;
        private GroupBox grpUnitUseDsp;
        private Button btnUnitDspOpen;
        private Button btnUnitDspClose;
        private GroupBox grpVoiceSet;
        private Label lblVoiceSel;
        private ComboBox cmbVoiceSel;
        private Button btnResetCustom;
        private GroupBox grpCustom;
        private TrackBar tbrCh1, tbrCh2, tbrCh3, tbrCh4, tbrCh5, tbrCh6, tbrCh7;
        private Label lblCh1, lblCh2, lblCh3, lblCh4, lblCh5, lblCh6, lblCh7;
        private GroupBox grpVolume;
        private Label lblLineIn;
        private TrackBar tbrLineIn;
        private Label lblLineInValue;
        private Label lblLineOut;
        private TrackBar tbrLineOut;
        private Label lblLineOutValue;
        private Label lblAtl;
        private TrackBar tbrAlt;
        private Label lblAltValue;
        private Label lblBass;
        private TrackBar tbrBass;
        private Label lblBassValue;
        private GroupBox grpUnitLineOut;
        private Label lblUnitLineOut;
        private TrackBar trbUnitLineOut;
        private Label lblUnitLineOutValue;
        private GroupBox grpVideoMe;
        private Label lblVideoMeLineIn;
        private TrackBar trbVideoMeLineIn;
        private Label lblVideoMeLineInValue;

        private Label lblCameraProtocol;
        private ComboBox cmbCameraProtocol;
        private GroupBox grpCameraSet;
        private Button btnCameraSetStart;
        private Button btnCameraSetStop;
        private Label lblCameraSetID;
        private ComboBox cmbSetCameraID;
        private GroupBox grpAutoChannel;
        private Button btnAutoChOpen;
        private Button btnAutoChClose;
        private GroupBox grpCameraMap;
        private Label lblMapCameraID;
        private ComboBox cmbMapCameraID;
        private Label lblMapCameraAddr;
        private TextBox txtMapCameraAddr;
        private Label lblMapMatrix;
        private TextBox txtMapMatrixChannel;
        private Button btnMapSetSave;
        private GroupBox grpCameraMapInfo;
        private ListView listMapInfo;
        private ColumnHeader chdCameraNo;
        private ColumnHeader chdCameraAddr;
        private ColumnHeader chdMatrix;
        private ColumnHeader chdStatus;

        private GroupBox grpChannelNum;
        private Label lblChannelNum;
        private ComboBox comboBox3;
        private GroupBox grpInterpretSet;
        private Label lblInterpretNum;
        private ComboBox comboBox2;
        private Button btnInterSetStart;
        private Button btnInterSetStop;
        private CheckBox chkLockChannel;
        private GroupBox grpChannelLanguage;
        // cmbLangCh1..cmbLangCh31
        private ComboBox[] cmbLangChannel;

        private GroupBox grpZoneFunc;
        private CheckBox ckbSetZone;
        private Panel plSetZone;
        private Label lblZoom1, lblZoom2, lblZoom3, lblZoom4;
        private TextBox txtZone1Sid, txtZone2Sid, txtZone3Sid, txtZone4Sid;
        private TextBox txtZone1Eid, txtZone2Eid, txtZone3Eid, txtZone4Eid;
        private Button btnZoneSetID;
        private CheckBox ckbVideoOut1, ckbVideoOut2, ckbVideoOut3, ckbVideoOut4;
        private CheckBox ckbDsp1Out1, ckbDsp1Out2, ckbDsp1Out3, ckbDsp1Out4;
        private CheckBox ckbDsp2Out1, ckbDsp2Out2, ckbDsp2Out3, ckbDsp2Out4;
        private Label lblOut1Zone1Name, lblOut1Zone2Name, lblOut1Zone3Name, lblOut1Zone4Name;
        private Label lblOut2Zone1Name, lblOut2Zone2Name, lblOut2Zone3Name, lblOut2Zone4Name;
        private Label lblOut3Zone1Name, lblOut3Zone2Name, lblOut3Zone3Name, lblOut3Zone4Name;
        private Label lblOut4Zone1Name, lblOut4Zone2Name, lblOut4Zone3Name, lblOut4Zone4Name;
    }
}
