namespace DigMenuControl
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.imgIco = new System.Windows.Forms.ImageList(this.components);
            this.tmrChangeICO = new System.Windows.Forms.Timer(this.components);
            this.tmrConnect = new System.Windows.Forms.Timer(this.components);
            this.msMain = new System.Windows.Forms.MenuStrip();
            this.tsmiConnect = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiConnectSetup = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAutoDectIP = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiNetworkSetup = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMacSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmibtnTempSetup = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiLoadDefault = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmibtnUnitManage = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbtnScanUnit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbtnIDSetup = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiLanguage = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCn = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEn = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMain = new System.Windows.Forms.ToolStrip();
            this.tsbtnConnect = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnReadHost = new System.Windows.Forms.ToolStripButton();
            this.ssMain = new System.Windows.Forms.StatusStrip();
            this.tsslblName = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslblHostIP = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslblConnectState = new System.Windows.Forms.ToolStripStatusLabel();
            this.tbcAllControl = new System.Windows.Forms.TabControl();
            this.tbpAudio = new System.Windows.Forms.TabPage();
            this.tbpCamera = new System.Windows.Forms.TabPage();
            this.tbpInterpret = new System.Windows.Forms.TabPage();
            this.tbpZone = new System.Windows.Forms.TabPage();
            this.grpMicMode = new System.Windows.Forms.GroupBox();
            this.rdoFifo = new System.Windows.Forms.RadioButton();
            this.rdoNormal = new System.Windows.Forms.RadioButton();
            this.rdoFree = new System.Windows.Forms.RadioButton();
            this.rdoApply = new System.Windows.Forms.RadioButton();
            this.grpMicNumber = new System.Windows.Forms.GroupBox();
            this.rdoMic1 = new System.Windows.Forms.RadioButton();
            this.rdoMic2 = new System.Windows.Forms.RadioButton();
            this.rdoMic4 = new System.Windows.Forms.RadioButton();
            this.rdoMic6 = new System.Windows.Forms.RadioButton();
            this.grpSysLanguage = new System.Windows.Forms.GroupBox();
            this.rdoCn = new System.Windows.Forms.RadioButton();
            this.rdoEn = new System.Windows.Forms.RadioButton();
            this.grpFollowMode = new System.Windows.Forms.GroupBox();
            this.rdoFollowAuto = new System.Windows.Forms.RadioButton();
            this.rdoFollowPreset = new System.Windows.Forms.RadioButton();
            this.grpDspCH1 = new System.Windows.Forms.GroupBox();
            this.chkAGC1 = new System.Windows.Forms.CheckBox();
            this.chkANC1 = new System.Windows.Forms.CheckBox();
            this.chkAFC1 = new System.Windows.Forms.CheckBox();
            this.grpDspCH2 = new System.Windows.Forms.GroupBox();
            this.chkAGC2 = new System.Windows.Forms.CheckBox();
            this.chkANC2 = new System.Windows.Forms.CheckBox();
            this.chkAFC2 = new System.Windows.Forms.CheckBox();
            this.grpSpeaker = new System.Windows.Forms.GroupBox();
            this.btnSpeakerOpen = new System.Windows.Forms.Button();
            this.btnSpeakerClose = new System.Windows.Forms.Button();
            this.grpUnitUseDsp = new System.Windows.Forms.GroupBox();
            this.btnUnitDspOpen = new System.Windows.Forms.Button();
            this.btnUnitDspClose = new System.Windows.Forms.Button();
            this.grpVoiceSet = new System.Windows.Forms.GroupBox();
            this.lblVoiceSel = new System.Windows.Forms.Label();
            this.cmbVoiceSel = new System.Windows.Forms.ComboBox();
            this.btnResetCustom = new System.Windows.Forms.Button();
            this.grpCustom = new System.Windows.Forms.GroupBox();
            this.tbrCh1 = new System.Windows.Forms.TrackBar();
            this.lblCh1 = new System.Windows.Forms.Label();
            this.tbrCh2 = new System.Windows.Forms.TrackBar();
            this.lblCh2 = new System.Windows.Forms.Label();
            this.tbrCh3 = new System.Windows.Forms.TrackBar();
            this.lblCh3 = new System.Windows.Forms.Label();
            this.tbrCh4 = new System.Windows.Forms.TrackBar();
            this.lblCh4 = new System.Windows.Forms.Label();
            this.tbrCh5 = new System.Windows.Forms.TrackBar();
            this.lblCh5 = new System.Windows.Forms.Label();
            this.tbrCh6 = new System.Windows.Forms.TrackBar();
            this.lblCh6 = new System.Windows.Forms.Label();
            this.tbrCh7 = new System.Windows.Forms.TrackBar();
            this.lblCh7 = new System.Windows.Forms.Label();
            this.grpVolume = new System.Windows.Forms.GroupBox();
            this.lblLineIn = new System.Windows.Forms.Label();
            this.tbrLineIn = new System.Windows.Forms.TrackBar();
            this.lblLineInValue = new System.Windows.Forms.Label();
            this.lblLineOut = new System.Windows.Forms.Label();
            this.tbrLineOut = new System.Windows.Forms.TrackBar();
            this.lblLineOutValue = new System.Windows.Forms.Label();
            this.lblAtl = new System.Windows.Forms.Label();
            this.tbrAlt = new System.Windows.Forms.TrackBar();
            this.lblAltValue = new System.Windows.Forms.Label();
            this.lblBass = new System.Windows.Forms.Label();
            this.tbrBass = new System.Windows.Forms.TrackBar();
            this.lblBassValue = new System.Windows.Forms.Label();
            this.grpUnitLineOut = new System.Windows.Forms.GroupBox();
            this.lblUnitLineOut = new System.Windows.Forms.Label();
            this.trbUnitLineOut = new System.Windows.Forms.TrackBar();
            this.lblUnitLineOutValue = new System.Windows.Forms.Label();
            this.grpVideoMe = new System.Windows.Forms.GroupBox();
            this.lblVideoMeLineIn = new System.Windows.Forms.Label();
            this.trbVideoMeLineIn = new System.Windows.Forms.TrackBar();
            this.lblVideoMeLineInValue = new System.Windows.Forms.Label();
            this.lblCameraProtocol = new System.Windows.Forms.Label();
            this.cmbCameraProtocol = new System.Windows.Forms.ComboBox();
            this.grpCameraSet = new System.Windows.Forms.GroupBox();
            this.btnCameraSetStart = new System.Windows.Forms.Button();
            this.btnCameraSetStop = new System.Windows.Forms.Button();
            this.lblCameraSetID = new System.Windows.Forms.Label();
            this.cmbSetCameraID = new System.Windows.Forms.ComboBox();
            this.grpAutoChannel = new System.Windows.Forms.GroupBox();
            this.btnAutoChOpen = new System.Windows.Forms.Button();
            this.btnAutoChClose = new System.Windows.Forms.Button();
            this.grpCameraMap = new System.Windows.Forms.GroupBox();
            this.lblMapCameraID = new System.Windows.Forms.Label();
            this.cmbMapCameraID = new System.Windows.Forms.ComboBox();
            this.lblMapCameraAddr = new System.Windows.Forms.Label();
            this.txtMapCameraAddr = new System.Windows.Forms.TextBox();
            this.lblMapMatrix = new System.Windows.Forms.Label();
            this.txtMapMatrixChannel = new System.Windows.Forms.TextBox();
            this.btnMapSetSave = new System.Windows.Forms.Button();
            this.grpCameraMapInfo = new System.Windows.Forms.GroupBox();
            this.listMapInfo = new System.Windows.Forms.ListView();
            this.chdCameraNo = new System.Windows.Forms.ColumnHeader();
            this.chdCameraAddr = new System.Windows.Forms.ColumnHeader();
            this.chdMatrix = new System.Windows.Forms.ColumnHeader();
            this.chdStatus = new System.Windows.Forms.ColumnHeader();
            this.grpChannelNum = new System.Windows.Forms.GroupBox();
            this.lblChannelNum = new System.Windows.Forms.Label();
            this.comboBox3 = new System.Windows.Forms.ComboBox();
            this.grpInterpretSet = new System.Windows.Forms.GroupBox();
            this.lblInterpretNum = new System.Windows.Forms.Label();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.btnInterSetStart = new System.Windows.Forms.Button();
            this.btnInterSetStop = new System.Windows.Forms.Button();
            this.chkLockChannel = new System.Windows.Forms.CheckBox();
            this.grpChannelLanguage = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbLangCh1 = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbLangCh2 = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbLangCh3 = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbLangCh4 = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbLangCh5 = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbLangCh6 = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbLangCh7 = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbLangCh8 = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cmbLangCh9 = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cmbLangCh10 = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.cmbLangCh11 = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.cmbLangCh12 = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.cmbLangCh13 = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.cmbLangCh14 = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.cmbLangCh15 = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.cmbLangCh16 = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.cmbLangCh17 = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.cmbLangCh18 = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.cmbLangCh19 = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.cmbLangCh20 = new System.Windows.Forms.ComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.cmbLangCh21 = new System.Windows.Forms.ComboBox();
            this.label22 = new System.Windows.Forms.Label();
            this.cmbLangCh22 = new System.Windows.Forms.ComboBox();
            this.label23 = new System.Windows.Forms.Label();
            this.cmbLangCh23 = new System.Windows.Forms.ComboBox();
            this.label24 = new System.Windows.Forms.Label();
            this.cmbLangCh24 = new System.Windows.Forms.ComboBox();
            this.label25 = new System.Windows.Forms.Label();
            this.cmbLangCh25 = new System.Windows.Forms.ComboBox();
            this.label26 = new System.Windows.Forms.Label();
            this.cmbLangCh26 = new System.Windows.Forms.ComboBox();
            this.label27 = new System.Windows.Forms.Label();
            this.cmbLangCh27 = new System.Windows.Forms.ComboBox();
            this.label28 = new System.Windows.Forms.Label();
            this.cmbLangCh28 = new System.Windows.Forms.ComboBox();
            this.label29 = new System.Windows.Forms.Label();
            this.cmbLangCh29 = new System.Windows.Forms.ComboBox();
            this.label30 = new System.Windows.Forms.Label();
            this.cmbLangCh30 = new System.Windows.Forms.ComboBox();
            this.label31 = new System.Windows.Forms.Label();
            this.cmbLangCh31 = new System.Windows.Forms.ComboBox();
            this.grpZoneFunc = new System.Windows.Forms.GroupBox();
            this.rdoZoneEnable = new System.Windows.Forms.RadioButton();
            this.rdoZoneDisable = new System.Windows.Forms.RadioButton();
            this.grpZoneDefine = new System.Windows.Forms.GroupBox();
            this.ckbSetZone = new System.Windows.Forms.CheckBox();
            this.plSetZone = new System.Windows.Forms.Panel();
            this.lblZoom1 = new System.Windows.Forms.Label();
            this.txtZone1Sid = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.txtZone1Eid = new System.Windows.Forms.TextBox();
            this.lblZoom2 = new System.Windows.Forms.Label();
            this.txtZone2Sid = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.txtZone2Eid = new System.Windows.Forms.TextBox();
            this.lblZoom3 = new System.Windows.Forms.Label();
            this.txtZone3Sid = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.txtZone3Eid = new System.Windows.Forms.TextBox();
            this.lblZoom4 = new System.Windows.Forms.Label();
            this.txtZone4Sid = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.txtZone4Eid = new System.Windows.Forms.TextBox();
            this.btnZoneSetID = new System.Windows.Forms.Button();
            this.grpGainOut1 = new System.Windows.Forms.GroupBox();
            this.ckbVideoOut1 = new System.Windows.Forms.CheckBox();
            this.ckbDsp1Out1 = new System.Windows.Forms.CheckBox();
            this.ckbDsp2Out1 = new System.Windows.Forms.CheckBox();
            this.lblOut1Zone1Name = new System.Windows.Forms.Label();
            this.trbOut1Zone1 = new System.Windows.Forms.TrackBar();
            this.lblOut1Zone1dB = new System.Windows.Forms.Label();
            this.lblOut1Zone2Name = new System.Windows.Forms.Label();
            this.trbOut1Zone2 = new System.Windows.Forms.TrackBar();
            this.lblOut1Zone2dB = new System.Windows.Forms.Label();
            this.lblOut1Zone3Name = new System.Windows.Forms.Label();
            this.trbOut1Zone3 = new System.Windows.Forms.TrackBar();
            this.lblOut1Zone3dB = new System.Windows.Forms.Label();
            this.lblOut1Zone4Name = new System.Windows.Forms.Label();
            this.trbOut1Zone4 = new System.Windows.Forms.TrackBar();
            this.lblOut1Zone4dB = new System.Windows.Forms.Label();
            this.grpGainOut2 = new System.Windows.Forms.GroupBox();
            this.ckbVideoOut2 = new System.Windows.Forms.CheckBox();
            this.ckbDsp1Out2 = new System.Windows.Forms.CheckBox();
            this.ckbDsp2Out2 = new System.Windows.Forms.CheckBox();
            this.lblOut2Zone1Name = new System.Windows.Forms.Label();
            this.trbOut2Zone1 = new System.Windows.Forms.TrackBar();
            this.lblOut2Zone1dB = new System.Windows.Forms.Label();
            this.lblOut2Zone2Name = new System.Windows.Forms.Label();
            this.trbOut2Zone2 = new System.Windows.Forms.TrackBar();
            this.lblOut2Zone2dB = new System.Windows.Forms.Label();
            this.lblOut2Zone3Name = new System.Windows.Forms.Label();
            this.trbOut2Zone3 = new System.Windows.Forms.TrackBar();
            this.lblOut2Zone3dB = new System.Windows.Forms.Label();
            this.lblOut2Zone4Name = new System.Windows.Forms.Label();
            this.trbOut2Zone4 = new System.Windows.Forms.TrackBar();
            this.lblOut2Zone4dB = new System.Windows.Forms.Label();
            this.grpGainOut3 = new System.Windows.Forms.GroupBox();
            this.ckbVideoOut3 = new System.Windows.Forms.CheckBox();
            this.ckbDsp1Out3 = new System.Windows.Forms.CheckBox();
            this.ckbDsp2Out3 = new System.Windows.Forms.CheckBox();
            this.lblOut3Zone1Name = new System.Windows.Forms.Label();
            this.trbOut3Zone1 = new System.Windows.Forms.TrackBar();
            this.lblOut3Zone1dB = new System.Windows.Forms.Label();
            this.lblOut3Zone2Name = new System.Windows.Forms.Label();
            this.trbOut3Zone2 = new System.Windows.Forms.TrackBar();
            this.lblOut3Zone2dB = new System.Windows.Forms.Label();
            this.lblOut3Zone3Name = new System.Windows.Forms.Label();
            this.trbOut3Zone3 = new System.Windows.Forms.TrackBar();
            this.lblOut3Zone3dB = new System.Windows.Forms.Label();
            this.lblOut3Zone4Name = new System.Windows.Forms.Label();
            this.trbOut3Zone4 = new System.Windows.Forms.TrackBar();
            this.lblOut3Zone4dB = new System.Windows.Forms.Label();
            this.grpGainOut4 = new System.Windows.Forms.GroupBox();
            this.ckbVideoOut4 = new System.Windows.Forms.CheckBox();
            this.ckbDsp1Out4 = new System.Windows.Forms.CheckBox();
            this.ckbDsp2Out4 = new System.Windows.Forms.CheckBox();
            this.lblOut4Zone1Name = new System.Windows.Forms.Label();
            this.trbOut4Zone1 = new System.Windows.Forms.TrackBar();
            this.lblOut4Zone1dB = new System.Windows.Forms.Label();
            this.lblOut4Zone2Name = new System.Windows.Forms.Label();
            this.trbOut4Zone2 = new System.Windows.Forms.TrackBar();
            this.lblOut4Zone2dB = new System.Windows.Forms.Label();
            this.lblOut4Zone3Name = new System.Windows.Forms.Label();
            this.trbOut4Zone3 = new System.Windows.Forms.TrackBar();
            this.lblOut4Zone3dB = new System.Windows.Forms.Label();
            this.lblOut4Zone4Name = new System.Windows.Forms.Label();
            this.trbOut4Zone4 = new System.Windows.Forms.TrackBar();
            this.lblOut4Zone4dB = new System.Windows.Forms.Label();
            this.msMain.SuspendLayout();
            this.tsMain.SuspendLayout();
            this.ssMain.SuspendLayout();
            this.tbcAllControl.SuspendLayout();
            this.tbpAudio.SuspendLayout();
            this.tbpCamera.SuspendLayout();
            this.tbpInterpret.SuspendLayout();
            this.tbpZone.SuspendLayout();
            this.grpMicMode.SuspendLayout();
            this.grpMicNumber.SuspendLayout();
            this.grpSysLanguage.SuspendLayout();
            this.grpFollowMode.SuspendLayout();
            this.grpDspCH1.SuspendLayout();
            this.grpDspCH2.SuspendLayout();
            this.grpSpeaker.SuspendLayout();
            this.grpUnitUseDsp.SuspendLayout();
            this.grpVoiceSet.SuspendLayout();
            this.grpCustom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbrCh1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbrCh2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbrCh3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbrCh4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbrCh5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbrCh6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbrCh7)).BeginInit();
            this.grpVolume.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbrLineIn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbrLineOut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbrAlt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbrBass)).BeginInit();
            this.grpUnitLineOut.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trbUnitLineOut)).BeginInit();
            this.grpVideoMe.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trbVideoMeLineIn)).BeginInit();
            this.grpCameraSet.SuspendLayout();
            this.grpAutoChannel.SuspendLayout();
            this.grpCameraMap.SuspendLayout();
            this.grpCameraMapInfo.SuspendLayout();
            this.grpChannelNum.SuspendLayout();
            this.grpInterpretSet.SuspendLayout();
            this.grpChannelLanguage.SuspendLayout();
            this.grpZoneFunc.SuspendLayout();
            this.grpZoneDefine.SuspendLayout();
            this.plSetZone.SuspendLayout();
            this.grpGainOut1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trbOut1Zone1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trbOut1Zone2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trbOut1Zone3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trbOut1Zone4)).BeginInit();
            this.grpGainOut2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trbOut2Zone1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trbOut2Zone2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trbOut2Zone3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trbOut2Zone4)).BeginInit();
            this.grpGainOut3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trbOut3Zone1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trbOut3Zone2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trbOut3Zone3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trbOut3Zone4)).BeginInit();
            this.grpGainOut4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trbOut4Zone1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trbOut4Zone2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trbOut4Zone3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trbOut4Zone4)).BeginInit();
            this.SuspendLayout();
            // 
            // imgIco
            // 
            this.imgIco.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imgIco.ImageSize = new System.Drawing.Size(16, 16);
            // 
            // tmrChangeICO
            // 
            this.tmrChangeICO.Enabled = true;
            this.tmrChangeICO.Interval = 200;
            this.tmrChangeICO.Tick += new System.EventHandler(this.tmrChangeICO_Tick);
            // 
            // tmrConnect
            // 
            this.tmrConnect.Interval = 1000;
            this.tmrConnect.Tick += new System.EventHandler(this.tmrConnect_Tick);
            // 
            // msMain
            // 
            this.msMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiConnect,
            this.tsmiSetting,
            this.tsmibtnUnitManage,
            this.tsmiLanguage,
            this.tsmiHelp});
            this.msMain.Name = "msMain";
            // 
            // tsmiConnect
            // 
            this.tsmiConnect.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiConnectSetup,
            this.tsmiAutoDectIP});
            this.tsmiConnect.Name = "tsmiConnect";
            // 
            // tsmiConnectSetup
            // 
            this.tsmiConnectSetup.Name = "tsmiConnectSetup";
            this.tsmiConnectSetup.Click += new System.EventHandler(this.tsmiLocalNetworkSetup_Click);
            // 
            // tsmiAutoDectIP
            // 
            this.tsmiAutoDectIP.Name = "tsmiAutoDectIP";
            this.tsmiAutoDectIP.Click += new System.EventHandler(this.tsmiAutoDectIP_Click);
            // 
            // tsmiSetting
            // 
            this.tsmiSetting.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiNetworkSetup,
            this.tsmiMacSetting,
            this.tsmibtnTempSetup,
            this.tsmiLoadDefault});
            this.tsmiSetting.Name = "tsmiSetting";
            // 
            // tsmiNetworkSetup
            // 
            this.tsmiNetworkSetup.Enabled = false;
            this.tsmiNetworkSetup.Name = "tsmiNetworkSetup";
            this.tsmiNetworkSetup.Click += new System.EventHandler(this.tsmiNetworkSetup_Click);
            // 
            // tsmiMacSetting
            // 
            this.tsmiMacSetting.Enabled = false;
            this.tsmiMacSetting.Name = "tsmiMacSetting";
            this.tsmiMacSetting.Click += new System.EventHandler(this.tsmiMacSetting_Click);
            // 
            // tsmibtnTempSetup
            // 
            this.tsmibtnTempSetup.Enabled = false;
            this.tsmibtnTempSetup.Name = "tsmibtnTempSetup";
            this.tsmibtnTempSetup.Click += new System.EventHandler(this.TempCtrl_Click);
            // 
            // tsmiLoadDefault
            // 
            this.tsmiLoadDefault.Enabled = false;
            this.tsmiLoadDefault.Name = "tsmiLoadDefault";
            this.tsmiLoadDefault.Click += new System.EventHandler(this.tsmiLoadDefault_Click);
            // 
            // tsmibtnUnitManage
            // 
            this.tsmibtnUnitManage.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnScanUnit,
            this.tsbtnIDSetup});
            this.tsmibtnUnitManage.Name = "tsmibtnUnitManage";
            // 
            // tsbtnScanUnit
            // 
            this.tsbtnScanUnit.Enabled = false;
            this.tsbtnScanUnit.Name = "tsbtnScanUnit";
            this.tsbtnScanUnit.Click += new System.EventHandler(this.tsmbtnScanUnit_Click);
            // 
            // tsbtnIDSetup
            // 
            this.tsbtnIDSetup.Enabled = false;
            this.tsbtnIDSetup.Name = "tsbtnIDSetup";
            this.tsbtnIDSetup.Click += new System.EventHandler(this.tsbtnIDSetup_Click);
            // 
            // tsmiLanguage
            // 
            this.tsmiLanguage.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiCn,
            this.tsmiEn});
            this.tsmiLanguage.Name = "tsmiLanguage";
            // 
            // tsmiCn
            // 
            this.tsmiCn.Name = "tsmiCn";
            this.tsmiCn.Text = "中文";
            this.tsmiCn.Click += new System.EventHandler(this.tsmiCn_Click);
            // 
            // tsmiEn
            // 
            this.tsmiEn.Name = "tsmiEn";
            this.tsmiEn.Text = "English";
            this.tsmiEn.Click += new System.EventHandler(this.tsmiEn_Click);
            // 
            // tsmiHelp
            // 
            this.tsmiHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiAbout});
            this.tsmiHelp.Name = "tsmiHelp";
            // 
            // tsmiAbout
            // 
            this.tsmiAbout.Name = "tsmiAbout";
            this.tsmiAbout.Click += new System.EventHandler(this.tsmiAbout_Click);
            // 
            // tsMain
            // 
            this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnConnect,
            this.toolStripSeparator1,
            this.tsbtnReadHost});
            this.tsMain.Name = "tsMain";
            // 
            // tsbtnConnect
            // 
            this.tsbtnConnect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.tsbtnConnect.Name = "tsbtnConnect";
            this.tsbtnConnect.Click += new System.EventHandler(this.tsbtnConnect_Click);
            // 
            // tsbtnReadHost
            // 
            this.tsbtnReadHost.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnReadHost.Enabled = false;
            this.tsbtnReadHost.Name = "tsbtnReadHost";
            this.tsbtnReadHost.Click += new System.EventHandler(this.tsbtnReadHost_Click);
            // 
            // ssMain
            // 
            this.ssMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsslblName,
            this.tsslblHostIP,
            this.tsslblConnectState});
            this.ssMain.Name = "ssMain";
            // 
            // tsslblName
            // 
            this.tsslblName.Name = "tsslblName";
            // 
            // tsslblHostIP
            // 
            this.tsslblHostIP.Name = "tsslblHostIP";
            // 
            // tsslblConnectState
            // 
            this.tsslblConnectState.Name = "tsslblConnectState";
            this.tsslblConnectState.Spring = true;
            this.tsslblConnectState.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbcAllControl
            // 
            this.tbcAllControl.Controls.Add(this.tbpAudio);
            this.tbcAllControl.Controls.Add(this.tbpCamera);
            this.tbcAllControl.Controls.Add(this.tbpInterpret);
            this.tbcAllControl.Controls.Add(this.tbpZone);
            this.tbcAllControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbcAllControl.Enabled = false;
            this.tbcAllControl.Name = "tbcAllControl";
            this.tbcAllControl.SelectedIndexChanged += new System.EventHandler(this.tbcAllControl_SelectedIndexChanged);
            // 
            // tbpAudio
            // 
            this.tbpAudio.Controls.Add(this.grpMicMode);
            this.tbpAudio.Controls.Add(this.grpMicNumber);
            this.tbpAudio.Controls.Add(this.grpSysLanguage);
            this.tbpAudio.Controls.Add(this.grpFollowMode);
            this.tbpAudio.Controls.Add(this.grpDspCH1);
            this.tbpAudio.Controls.Add(this.grpDspCH2);
            this.tbpAudio.Controls.Add(this.grpSpeaker);
            this.tbpAudio.Controls.Add(this.grpUnitUseDsp);
            this.tbpAudio.Controls.Add(this.grpVoiceSet);
            this.tbpAudio.Controls.Add(this.grpVolume);
            this.tbpAudio.Controls.Add(this.grpUnitLineOut);
            this.tbpAudio.Controls.Add(this.grpVideoMe);
            this.tbpAudio.Name = "tbpAudio";
            // 
            // tbpCamera
            // 
            this.tbpCamera.Controls.Add(this.lblCameraProtocol);
            this.tbpCamera.Controls.Add(this.cmbCameraProtocol);
            this.tbpCamera.Controls.Add(this.grpCameraSet);
            this.tbpCamera.Controls.Add(this.grpAutoChannel);
            this.tbpCamera.Controls.Add(this.grpCameraMap);
            this.tbpCamera.Controls.Add(this.grpCameraMapInfo);
            this.tbpCamera.Name = "tbpCamera";
            // 
            // tbpInterpret
            // 
            this.tbpInterpret.Controls.Add(this.grpChannelNum);
            this.tbpInterpret.Controls.Add(this.grpInterpretSet);
            this.tbpInterpret.Controls.Add(this.grpChannelLanguage);
            this.tbpInterpret.Name = "tbpInterpret";
            // 
            // tbpZone
            // 
            this.tbpZone.Controls.Add(this.grpZoneFunc);
            this.tbpZone.Controls.Add(this.grpZoneDefine);
            this.tbpZone.Controls.Add(this.grpGainOut1);
            this.tbpZone.Controls.Add(this.grpGainOut2);
            this.tbpZone.Controls.Add(this.grpGainOut3);
            this.tbpZone.Controls.Add(this.grpGainOut4);
            this.tbpZone.Name = "tbpZone";
            // 
            // grpMicMode
            // 
            this.grpMicMode.Controls.Add(this.rdoFifo);
            this.grpMicMode.Controls.Add(this.rdoNormal);
            this.grpMicMode.Controls.Add(this.rdoFree);
            this.grpMicMode.Controls.Add(this.rdoApply);
            this.grpMicMode.Location = new System.Drawing.Point(4, 4);
            this.grpMicMode.Name = "grpMicMode";
            this.grpMicMode.Size = new System.Drawing.Size(130, 126);
            // 
            // rdoFifo
            // 
            this.rdoFifo.Font = new System.Drawing.Font("华文宋体", 12F, System.Drawing.FontStyle.Bold);
            this.rdoFifo.Location = new System.Drawing.Point(10, 18);
            this.rdoFifo.Name = "rdoFifo";
            this.rdoFifo.Size = new System.Drawing.Size(112, 24);
            this.rdoFifo.Text = "FIFO";
            this.rdoFifo.CheckedChanged += new System.EventHandler(this.MicControl_CheckedChanged);
            // 
            // rdoNormal
            // 
            this.rdoNormal.Font = new System.Drawing.Font("华文宋体", 12F, System.Drawing.FontStyle.Bold);
            this.rdoNormal.Location = new System.Drawing.Point(10, 44);
            this.rdoNormal.Name = "rdoNormal";
            this.rdoNormal.Size = new System.Drawing.Size(112, 24);
            this.rdoNormal.Text = "NORMAL";
            this.rdoNormal.CheckedChanged += new System.EventHandler(this.MicControl_CheckedChanged);
            // 
            // rdoFree
            // 
            this.rdoFree.Font = new System.Drawing.Font("华文宋体", 12F, System.Drawing.FontStyle.Bold);
            this.rdoFree.Location = new System.Drawing.Point(10, 70);
            this.rdoFree.Name = "rdoFree";
            this.rdoFree.Size = new System.Drawing.Size(112, 24);
            this.rdoFree.Text = "FREE";
            this.rdoFree.CheckedChanged += new System.EventHandler(this.MicControl_CheckedChanged);
            // 
            // rdoApply
            // 
            this.rdoApply.Font = new System.Drawing.Font("华文宋体", 12F, System.Drawing.FontStyle.Bold);
            this.rdoApply.Location = new System.Drawing.Point(10, 96);
            this.rdoApply.Name = "rdoApply";
            this.rdoApply.Size = new System.Drawing.Size(112, 24);
            this.rdoApply.Text = "APPLY";
            this.rdoApply.CheckedChanged += new System.EventHandler(this.MicControl_CheckedChanged);
            // 
            // grpMicNumber
            // 
            this.grpMicNumber.Controls.Add(this.rdoMic1);
            this.grpMicNumber.Controls.Add(this.rdoMic2);
            this.grpMicNumber.Controls.Add(this.rdoMic4);
            this.grpMicNumber.Controls.Add(this.rdoMic6);
            this.grpMicNumber.Location = new System.Drawing.Point(138, 4);
            this.grpMicNumber.Name = "grpMicNumber";
            this.grpMicNumber.Size = new System.Drawing.Size(70, 126);
            // 
            // rdoMic1
            // 
            this.rdoMic1.Font = new System.Drawing.Font("华文宋体", 12F, System.Drawing.FontStyle.Bold);
            this.rdoMic1.Location = new System.Drawing.Point(10, 18);
            this.rdoMic1.Name = "rdoMic1";
            this.rdoMic1.Size = new System.Drawing.Size(50, 24);
            this.rdoMic1.Text = "1";
            this.rdoMic1.CheckedChanged += new System.EventHandler(this.MicControl_CheckedChanged);
            // 
            // rdoMic2
            // 
            this.rdoMic2.Font = new System.Drawing.Font("华文宋体", 12F, System.Drawing.FontStyle.Bold);
            this.rdoMic2.Location = new System.Drawing.Point(10, 44);
            this.rdoMic2.Name = "rdoMic2";
            this.rdoMic2.Size = new System.Drawing.Size(50, 24);
            this.rdoMic2.Text = "2";
            this.rdoMic2.CheckedChanged += new System.EventHandler(this.MicControl_CheckedChanged);
            // 
            // rdoMic4
            // 
            this.rdoMic4.Font = new System.Drawing.Font("华文宋体", 12F, System.Drawing.FontStyle.Bold);
            this.rdoMic4.Location = new System.Drawing.Point(10, 70);
            this.rdoMic4.Name = "rdoMic4";
            this.rdoMic4.Size = new System.Drawing.Size(50, 24);
            this.rdoMic4.Text = "4";
            this.rdoMic4.CheckedChanged += new System.EventHandler(this.MicControl_CheckedChanged);
            // 
            // rdoMic6
            // 
            this.rdoMic6.Font = new System.Drawing.Font("华文宋体", 12F, System.Drawing.FontStyle.Bold);
            this.rdoMic6.Location = new System.Drawing.Point(10, 96);
            this.rdoMic6.Name = "rdoMic6";
            this.rdoMic6.Size = new System.Drawing.Size(50, 24);
            this.rdoMic6.Text = "6";
            this.rdoMic6.CheckedChanged += new System.EventHandler(this.MicControl_CheckedChanged);
            // 
            // grpSysLanguage
            // 
            this.grpSysLanguage.Controls.Add(this.rdoCn);
            this.grpSysLanguage.Controls.Add(this.rdoEn);
            this.grpSysLanguage.Location = new System.Drawing.Point(212, 4);
            this.grpSysLanguage.Name = "grpSysLanguage";
            this.grpSysLanguage.Size = new System.Drawing.Size(118, 60);
            // 
            // rdoCn
            // 
            this.rdoCn.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Bold);
            this.rdoCn.Location = new System.Drawing.Point(8, 16);
            this.rdoCn.Name = "rdoCn";
            this.rdoCn.Size = new System.Drawing.Size(104, 20);
            this.rdoCn.Text = "中文";
            this.rdoCn.CheckedChanged += new System.EventHandler(this.Language_CheckedChanged);
            // 
            // rdoEn
            // 
            this.rdoEn.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Bold);
            this.rdoEn.Location = new System.Drawing.Point(8, 37);
            this.rdoEn.Name = "rdoEn";
            this.rdoEn.Size = new System.Drawing.Size(104, 20);
            this.rdoEn.Text = "English";
            this.rdoEn.CheckedChanged += new System.EventHandler(this.Language_CheckedChanged);
            // 
            // grpFollowMode
            // 
            this.grpFollowMode.Controls.Add(this.rdoFollowAuto);
            this.grpFollowMode.Controls.Add(this.rdoFollowPreset);
            this.grpFollowMode.Location = new System.Drawing.Point(212, 68);
            this.grpFollowMode.Name = "grpFollowMode";
            this.grpFollowMode.Size = new System.Drawing.Size(118, 62);
            // 
            // rdoFollowAuto
            // 
            this.rdoFollowAuto.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Bold);
            this.rdoFollowAuto.Location = new System.Drawing.Point(8, 16);
            this.rdoFollowAuto.Name = "rdoFollowAuto";
            this.rdoFollowAuto.Size = new System.Drawing.Size(104, 20);
            this.rdoFollowAuto.CheckedChanged += new System.EventHandler(this.FollowMode_CheckedChanged);
            // 
            // rdoFollowPreset
            // 
            this.rdoFollowPreset.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Bold);
            this.rdoFollowPreset.Location = new System.Drawing.Point(8, 38);
            this.rdoFollowPreset.Name = "rdoFollowPreset";
            this.rdoFollowPreset.Size = new System.Drawing.Size(104, 20);
            this.rdoFollowPreset.CheckedChanged += new System.EventHandler(this.FollowMode_CheckedChanged);
            // 
            // grpDspCH1
            // 
            this.grpDspCH1.Controls.Add(this.chkAGC1);
            this.grpDspCH1.Controls.Add(this.chkANC1);
            this.grpDspCH1.Controls.Add(this.chkAFC1);
            this.grpDspCH1.Location = new System.Drawing.Point(334, 4);
            this.grpDspCH1.Name = "grpDspCH1";
            this.grpDspCH1.Size = new System.Drawing.Size(132, 76);
            // 
            // chkAGC1
            // 
            this.chkAGC1.Location = new System.Drawing.Point(10, 15);
            this.chkAGC1.Name = "chkAGC1";
            this.chkAGC1.Size = new System.Drawing.Size(110, 20);
            this.chkAGC1.Text = "AGC";
            this.chkAGC1.CheckedChanged += new System.EventHandler(this.AudioBoard_CheckedChanged);
            // 
            // chkANC1
            // 
            this.chkANC1.Location = new System.Drawing.Point(10, 34);
            this.chkANC1.Name = "chkANC1";
            this.chkANC1.Size = new System.Drawing.Size(110, 20);
            this.chkANC1.Text = "ANC";
            this.chkANC1.CheckedChanged += new System.EventHandler(this.AudioBoard_CheckedChanged);
            // 
            // chkAFC1
            // 
            this.chkAFC1.Location = new System.Drawing.Point(10, 53);
            this.chkAFC1.Name = "chkAFC1";
            this.chkAFC1.Size = new System.Drawing.Size(110, 20);
            this.chkAFC1.Text = "AFC";
            this.chkAFC1.CheckedChanged += new System.EventHandler(this.AudioBoard_CheckedChanged);
            // 
            // grpDspCH2
            // 
            this.grpDspCH2.Controls.Add(this.chkAGC2);
            this.grpDspCH2.Controls.Add(this.chkANC2);
            this.grpDspCH2.Controls.Add(this.chkAFC2);
            this.grpDspCH2.Location = new System.Drawing.Point(470, 4);
            this.grpDspCH2.Name = "grpDspCH2";
            this.grpDspCH2.Size = new System.Drawing.Size(130, 76);
            // 
            // chkAGC2
            // 
            this.chkAGC2.Location = new System.Drawing.Point(10, 15);
            this.chkAGC2.Name = "chkAGC2";
            this.chkAGC2.Size = new System.Drawing.Size(110, 20);
            this.chkAGC2.Text = "AGC";
            this.chkAGC2.CheckedChanged += new System.EventHandler(this.AudioBoard_CheckedChanged);
            // 
            // chkANC2
            // 
            this.chkANC2.Location = new System.Drawing.Point(10, 34);
            this.chkANC2.Name = "chkANC2";
            this.chkANC2.Size = new System.Drawing.Size(110, 20);
            this.chkANC2.Text = "ANC";
            this.chkANC2.CheckedChanged += new System.EventHandler(this.AudioBoard_CheckedChanged);
            // 
            // chkAFC2
            // 
            this.chkAFC2.Location = new System.Drawing.Point(10, 53);
            this.chkAFC2.Name = "chkAFC2";
            this.chkAFC2.Size = new System.Drawing.Size(110, 20);
            this.chkAFC2.Text = "AFC";
            this.chkAFC2.CheckedChanged += new System.EventHandler(this.AudioBoard_CheckedChanged);
            // 
            // grpSpeaker
            // 
            this.grpSpeaker.Controls.Add(this.btnSpeakerOpen);
            this.grpSpeaker.Controls.Add(this.btnSpeakerClose);
            this.grpSpeaker.Location = new System.Drawing.Point(334, 82);
            this.grpSpeaker.Name = "grpSpeaker";
            this.grpSpeaker.Size = new System.Drawing.Size(132, 48);
            // 
            // btnSpeakerOpen
            // 
            this.btnSpeakerOpen.Location = new System.Drawing.Point(6, 16);
            this.btnSpeakerOpen.Name = "btnSpeakerOpen";
            this.btnSpeakerOpen.Size = new System.Drawing.Size(58, 26);
            this.btnSpeakerOpen.UseVisualStyleBackColor = true;
            this.btnSpeakerOpen.Click += new System.EventHandler(this.Speaker_Click);
            // 
            // btnSpeakerClose
            // 
            this.btnSpeakerClose.Location = new System.Drawing.Point(68, 16);
            this.btnSpeakerClose.Name = "btnSpeakerClose";
            this.btnSpeakerClose.Size = new System.Drawing.Size(58, 26);
            this.btnSpeakerClose.UseVisualStyleBackColor = true;
            this.btnSpeakerClose.Click += new System.EventHandler(this.Speaker_Click);
            // 
            // grpUnitUseDsp
            // 
            this.grpUnitUseDsp.Controls.Add(this.btnUnitDspOpen);
            this.grpUnitUseDsp.Controls.Add(this.btnUnitDspClose);
            this.grpUnitUseDsp.Location = new System.Drawing.Point(470, 82);
            this.grpUnitUseDsp.Name = "grpUnitUseDsp";
            this.grpUnitUseDsp.Size = new System.Drawing.Size(130, 48);
            // 
            // btnUnitDspOpen
            // 
            this.btnUnitDspOpen.Location = new System.Drawing.Point(6, 16);
            this.btnUnitDspOpen.Name = "btnUnitDspOpen";
            this.btnUnitDspOpen.Size = new System.Drawing.Size(58, 26);
            this.btnUnitDspOpen.UseVisualStyleBackColor = true;
            this.btnUnitDspOpen.Click += new System.EventHandler(this.UnitUseDsp_Click);
            // 
            // btnUnitDspClose
            // 
            this.btnUnitDspClose.Location = new System.Drawing.Point(66, 16);
            this.btnUnitDspClose.Name = "btnUnitDspClose";
            this.btnUnitDspClose.Size = new System.Drawing.Size(58, 26);
            this.btnUnitDspClose.UseVisualStyleBackColor = true;
            this.btnUnitDspClose.Click += new System.EventHandler(this.UnitUseDsp_Click);
            // 
            // grpVoiceSet
            // 
            this.grpVoiceSet.Controls.Add(this.lblVoiceSel);
            this.grpVoiceSet.Controls.Add(this.cmbVoiceSel);
            this.grpVoiceSet.Controls.Add(this.btnResetCustom);
            this.grpVoiceSet.Controls.Add(this.grpCustom);
            this.grpVoiceSet.Location = new System.Drawing.Point(4, 134);
            this.grpVoiceSet.Name = "grpVoiceSet";
            this.grpVoiceSet.Size = new System.Drawing.Size(276, 226);
            // 
            // lblVoiceSel
            // 
            this.lblVoiceSel.Location = new System.Drawing.Point(6, 18);
            this.lblVoiceSel.Name = "lblVoiceSel";
            this.lblVoiceSel.Size = new System.Drawing.Size(70, 18);
            // 
            // cmbVoiceSel
            // 
            this.cmbVoiceSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVoiceSel.Location = new System.Drawing.Point(76, 16);
            this.cmbVoiceSel.Name = "cmbVoiceSel";
            this.cmbVoiceSel.Size = new System.Drawing.Size(100, 20);
            this.cmbVoiceSel.SelectedIndexChanged += new System.EventHandler(this.cmbVoiceSel_SelectedIndexChanged);
            // 
            // btnResetCustom
            // 
            this.btnResetCustom.Enabled = false;
            this.btnResetCustom.Location = new System.Drawing.Point(180, 15);
            this.btnResetCustom.Name = "btnResetCustom";
            this.btnResetCustom.Size = new System.Drawing.Size(90, 23);
            this.btnResetCustom.UseVisualStyleBackColor = true;
            this.btnResetCustom.Click += new System.EventHandler(this.tsbtnResetCustom_Click);
            // 
            // grpCustom
            // 
            this.grpCustom.Controls.Add(this.tbrCh1);
            this.grpCustom.Controls.Add(this.lblCh1);
            this.grpCustom.Controls.Add(this.tbrCh2);
            this.grpCustom.Controls.Add(this.lblCh2);
            this.grpCustom.Controls.Add(this.tbrCh3);
            this.grpCustom.Controls.Add(this.lblCh3);
            this.grpCustom.Controls.Add(this.tbrCh4);
            this.grpCustom.Controls.Add(this.lblCh4);
            this.grpCustom.Controls.Add(this.tbrCh5);
            this.grpCustom.Controls.Add(this.lblCh5);
            this.grpCustom.Controls.Add(this.tbrCh6);
            this.grpCustom.Controls.Add(this.lblCh6);
            this.grpCustom.Controls.Add(this.tbrCh7);
            this.grpCustom.Controls.Add(this.lblCh7);
            this.grpCustom.Enabled = false;
            this.grpCustom.Location = new System.Drawing.Point(6, 42);
            this.grpCustom.Name = "grpCustom";
            this.grpCustom.Size = new System.Drawing.Size(264, 178);
            // 
            // tbrCh1
            // 
            this.tbrCh1.AutoSize = false;
            this.tbrCh1.Location = new System.Drawing.Point(8, 16);
            this.tbrCh1.Maximum = 40;
            this.tbrCh1.Name = "tbrCh1";
            this.tbrCh1.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.tbrCh1.Size = new System.Drawing.Size(30, 132);
            this.tbrCh1.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tbrCh1.Value = 20;
            this.tbrCh1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Equalizer_KeyUp);
            this.tbrCh1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Equalizer_MouseUp);
            this.tbrCh1.Scroll += new System.EventHandler(this.Equalizer_Scroll);
            // 
            // lblCh1
            // 
            this.lblCh1.Location = new System.Drawing.Point(2, 152);
            this.lblCh1.Name = "lblCh1";
            this.lblCh1.Size = new System.Drawing.Size(38, 18);
            this.lblCh1.Text = "0dB";
            // 
            // tbrCh2
            // 
            this.tbrCh2.AutoSize = false;
            this.tbrCh2.Location = new System.Drawing.Point(44, 16);
            this.tbrCh2.Maximum = 40;
            this.tbrCh2.Name = "tbrCh2";
            this.tbrCh2.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.tbrCh2.Size = new System.Drawing.Size(30, 132);
            this.tbrCh2.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tbrCh2.Value = 20;
            this.tbrCh2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Equalizer_KeyUp);
            this.tbrCh2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Equalizer_MouseUp);
            this.tbrCh2.Scroll += new System.EventHandler(this.Equalizer_Scroll);
            // 
            // lblCh2
            // 
            this.lblCh2.Location = new System.Drawing.Point(38, 152);
            this.lblCh2.Name = "lblCh2";
            this.lblCh2.Size = new System.Drawing.Size(38, 18);
            this.lblCh2.Text = "0dB";
            // 
            // tbrCh3
            // 
            this.tbrCh3.AutoSize = false;
            this.tbrCh3.Location = new System.Drawing.Point(80, 16);
            this.tbrCh3.Maximum = 40;
            this.tbrCh3.Name = "tbrCh3";
            this.tbrCh3.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.tbrCh3.Size = new System.Drawing.Size(30, 132);
            this.tbrCh3.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tbrCh3.Value = 20;
            this.tbrCh3.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Equalizer_KeyUp);
            this.tbrCh3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Equalizer_MouseUp);
            this.tbrCh3.Scroll += new System.EventHandler(this.Equalizer_Scroll);
            // 
            // lblCh3
            // 
            this.lblCh3.Location = new System.Drawing.Point(74, 152);
            this.lblCh3.Name = "lblCh3";
            this.lblCh3.Size = new System.Drawing.Size(38, 18);
            this.lblCh3.Text = "0dB";
            // 
            // tbrCh4
            // 
            this.tbrCh4.AutoSize = false;
            this.tbrCh4.Location = new System.Drawing.Point(116, 16);
            this.tbrCh4.Maximum = 40;
            this.tbrCh4.Name = "tbrCh4";
            this.tbrCh4.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.tbrCh4.Size = new System.Drawing.Size(30, 132);
            this.tbrCh4.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tbrCh4.Value = 20;
            this.tbrCh4.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Equalizer_KeyUp);
            this.tbrCh4.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Equalizer_MouseUp);
            this.tbrCh4.Scroll += new System.EventHandler(this.Equalizer_Scroll);
            // 
            // lblCh4
            // 
            this.lblCh4.Location = new System.Drawing.Point(110, 152);
            this.lblCh4.Name = "lblCh4";
            this.lblCh4.Size = new System.Drawing.Size(38, 18);
            this.lblCh4.Text = "0dB";
            // 
            // tbrCh5
            // 
            this.tbrCh5.AutoSize = false;
            this.tbrCh5.Location = new System.Drawing.Point(152, 16);
            this.tbrCh5.Maximum = 40;
            this.tbrCh5.Name = "tbrCh5";
            this.tbrCh5.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.tbrCh5.Size = new System.Drawing.Size(30, 132);
            this.tbrCh5.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tbrCh5.Value = 20;
            this.tbrCh5.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Equalizer_KeyUp);
            this.tbrCh5.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Equalizer_MouseUp);
            this.tbrCh5.Scroll += new System.EventHandler(this.Equalizer_Scroll);
            // 
            // lblCh5
            // 
            this.lblCh5.Location = new System.Drawing.Point(146, 152);
            this.lblCh5.Name = "lblCh5";
            this.lblCh5.Size = new System.Drawing.Size(38, 18);
            this.lblCh5.Text = "0dB";
            // 
            // tbrCh6
            // 
            this.tbrCh6.AutoSize = false;
            this.tbrCh6.Location = new System.Drawing.Point(188, 16);
            this.tbrCh6.Maximum = 40;
            this.tbrCh6.Name = "tbrCh6";
            this.tbrCh6.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.tbrCh6.Size = new System.Drawing.Size(30, 132);
            this.tbrCh6.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tbrCh6.Value = 20;
            this.tbrCh6.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Equalizer_KeyUp);
            this.tbrCh6.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Equalizer_MouseUp);
            this.tbrCh6.Scroll += new System.EventHandler(this.Equalizer_Scroll);
            // 
            // lblCh6
            // 
            this.lblCh6.Location = new System.Drawing.Point(182, 152);
            this.lblCh6.Name = "lblCh6";
            this.lblCh6.Size = new System.Drawing.Size(38, 18);
            this.lblCh6.Text = "0dB";
            // 
            // tbrCh7
            // 
            this.tbrCh7.AutoSize = false;
            this.tbrCh7.Location = new System.Drawing.Point(224, 16);
            this.tbrCh7.Maximum = 40;
            this.tbrCh7.Name = "tbrCh7";
            this.tbrCh7.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.tbrCh7.Size = new System.Drawing.Size(30, 132);
            this.tbrCh7.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tbrCh7.Value = 20;
            this.tbrCh7.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Equalizer_KeyUp);
            this.tbrCh7.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Equalizer_MouseUp);
            this.tbrCh7.Scroll += new System.EventHandler(this.Equalizer_Scroll);
            // 
            // lblCh7
            // 
            this.lblCh7.Location = new System.Drawing.Point(218, 152);
            this.lblCh7.Name = "lblCh7";
            this.lblCh7.Size = new System.Drawing.Size(38, 18);
            this.lblCh7.Text = "0dB";
            // 
            // grpVolume
            // 
            this.grpVolume.Controls.Add(this.lblLineIn);
            this.grpVolume.Controls.Add(this.tbrLineIn);
            this.grpVolume.Controls.Add(this.lblLineInValue);
            this.grpVolume.Controls.Add(this.lblLineOut);
            this.grpVolume.Controls.Add(this.tbrLineOut);
            this.grpVolume.Controls.Add(this.lblLineOutValue);
            this.grpVolume.Controls.Add(this.lblAtl);
            this.grpVolume.Controls.Add(this.tbrAlt);
            this.grpVolume.Controls.Add(this.lblAltValue);
            this.grpVolume.Controls.Add(this.lblBass);
            this.grpVolume.Controls.Add(this.tbrBass);
            this.grpVolume.Controls.Add(this.lblBassValue);
            this.grpVolume.Location = new System.Drawing.Point(284, 134);
            this.grpVolume.Name = "grpVolume";
            this.grpVolume.Size = new System.Drawing.Size(176, 226);
            // 
            // lblLineIn
            // 
            this.lblLineIn.Location = new System.Drawing.Point(6, 14);
            this.lblLineIn.Name = "lblLineIn";
            this.lblLineIn.Size = new System.Drawing.Size(42, 18);
            // 
            // tbrLineIn
            // 
            this.tbrLineIn.AutoSize = false;
            this.tbrLineIn.Location = new System.Drawing.Point(12, 32);
            this.tbrLineIn.Maximum = 41;
            this.tbrLineIn.Name = "tbrLineIn";
            this.tbrLineIn.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.tbrLineIn.Size = new System.Drawing.Size(30, 160);
            this.tbrLineIn.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tbrLineIn.KeyUp += new System.Windows.Forms.KeyEventHandler(this.LineVolume_KeyUp);
            this.tbrLineIn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LineVolume_MouseUp);
            this.tbrLineIn.Scroll += new System.EventHandler(this.LineVolume_Scroll);
            // 
            // lblLineInValue
            // 
            this.lblLineInValue.Location = new System.Drawing.Point(4, 196);
            this.lblLineInValue.Name = "lblLineInValue";
            this.lblLineInValue.Size = new System.Drawing.Size(44, 18);
            // 
            // lblLineOut
            // 
            this.lblLineOut.Location = new System.Drawing.Point(48, 14);
            this.lblLineOut.Name = "lblLineOut";
            this.lblLineOut.Size = new System.Drawing.Size(42, 18);
            // 
            // tbrLineOut
            // 
            this.tbrLineOut.AutoSize = false;
            this.tbrLineOut.Location = new System.Drawing.Point(54, 32);
            this.tbrLineOut.Maximum = 41;
            this.tbrLineOut.Name = "tbrLineOut";
            this.tbrLineOut.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.tbrLineOut.Size = new System.Drawing.Size(30, 160);
            this.tbrLineOut.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tbrLineOut.KeyUp += new System.Windows.Forms.KeyEventHandler(this.LineVolume_KeyUp);
            this.tbrLineOut.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LineVolume_MouseUp);
            this.tbrLineOut.Scroll += new System.EventHandler(this.LineVolume_Scroll);
            // 
            // lblLineOutValue
            // 
            this.lblLineOutValue.Location = new System.Drawing.Point(46, 196);
            this.lblLineOutValue.Name = "lblLineOutValue";
            this.lblLineOutValue.Size = new System.Drawing.Size(44, 18);
            // 
            // lblAtl
            // 
            this.lblAtl.Location = new System.Drawing.Point(90, 14);
            this.lblAtl.Name = "lblAtl";
            this.lblAtl.Size = new System.Drawing.Size(42, 18);
            // 
            // tbrAlt
            // 
            this.tbrAlt.AutoSize = false;
            this.tbrAlt.Location = new System.Drawing.Point(96, 32);
            this.tbrAlt.Maximum = 40;
            this.tbrAlt.Name = "tbrAlt";
            this.tbrAlt.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.tbrAlt.Size = new System.Drawing.Size(30, 160);
            this.tbrAlt.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tbrAlt.KeyUp += new System.Windows.Forms.KeyEventHandler(this.AltBass_KeyUp);
            this.tbrAlt.MouseUp += new System.Windows.Forms.MouseEventHandler(this.AltBass_MouseUp);
            this.tbrAlt.Scroll += new System.EventHandler(this.AltBass_Scroll);
            // 
            // lblAltValue
            // 
            this.lblAltValue.Location = new System.Drawing.Point(88, 196);
            this.lblAltValue.Name = "lblAltValue";
            this.lblAltValue.Size = new System.Drawing.Size(44, 18);
            // 
            // lblBass
            // 
            this.lblBass.Location = new System.Drawing.Point(132, 14);
            this.lblBass.Name = "lblBass";
            this.lblBass.Size = new System.Drawing.Size(42, 18);
            // 
            // tbrBass
            // 
            this.tbrBass.AutoSize = false;
            this.tbrBass.Location = new System.Drawing.Point(138, 32);
            this.tbrBass.Maximum = 40;
            this.tbrBass.Name = "tbrBass";
            this.tbrBass.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.tbrBass.Size = new System.Drawing.Size(30, 160);
            this.tbrBass.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tbrBass.KeyUp += new System.Windows.Forms.KeyEventHandler(this.AltBass_KeyUp);
            this.tbrBass.MouseUp += new System.Windows.Forms.MouseEventHandler(this.AltBass_MouseUp);
            this.tbrBass.Scroll += new System.EventHandler(this.AltBass_Scroll);
            // 
            // lblBassValue
            // 
            this.lblBassValue.Location = new System.Drawing.Point(130, 196);
            this.lblBassValue.Name = "lblBassValue";
            this.lblBassValue.Size = new System.Drawing.Size(44, 18);
            // 
            // grpUnitLineOut
            // 
            this.grpUnitLineOut.Controls.Add(this.lblUnitLineOut);
            this.grpUnitLineOut.Controls.Add(this.trbUnitLineOut);
            this.grpUnitLineOut.Controls.Add(this.lblUnitLineOutValue);
            this.grpUnitLineOut.Location = new System.Drawing.Point(464, 134);
            this.grpUnitLineOut.Name = "grpUnitLineOut";
            this.grpUnitLineOut.Size = new System.Drawing.Size(66, 226);
            // 
            // lblUnitLineOut
            // 
            this.lblUnitLineOut.Location = new System.Drawing.Point(6, 14);
            this.lblUnitLineOut.Name = "lblUnitLineOut";
            this.lblUnitLineOut.Size = new System.Drawing.Size(54, 18);
            // 
            // trbUnitLineOut
            // 
            this.trbUnitLineOut.AutoSize = false;
            this.trbUnitLineOut.Location = new System.Drawing.Point(18, 32);
            this.trbUnitLineOut.Maximum = 41;
            this.trbUnitLineOut.Name = "trbUnitLineOut";
            this.trbUnitLineOut.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trbUnitLineOut.Size = new System.Drawing.Size(30, 160);
            this.trbUnitLineOut.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trbUnitLineOut.KeyUp += new System.Windows.Forms.KeyEventHandler(this.LineVolume_KeyUp);
            this.trbUnitLineOut.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LineVolume_MouseUp);
            this.trbUnitLineOut.Scroll += new System.EventHandler(this.LineVolume_Scroll);
            // 
            // lblUnitLineOutValue
            // 
            this.lblUnitLineOutValue.Location = new System.Drawing.Point(4, 196);
            this.lblUnitLineOutValue.Name = "lblUnitLineOutValue";
            this.lblUnitLineOutValue.Size = new System.Drawing.Size(58, 18);
            // 
            // grpVideoMe
            // 
            this.grpVideoMe.Controls.Add(this.lblVideoMeLineIn);
            this.grpVideoMe.Controls.Add(this.trbVideoMeLineIn);
            this.grpVideoMe.Controls.Add(this.lblVideoMeLineInValue);
            this.grpVideoMe.Location = new System.Drawing.Point(534, 134);
            this.grpVideoMe.Name = "grpVideoMe";
            this.grpVideoMe.Size = new System.Drawing.Size(66, 226);
            // 
            // lblVideoMeLineIn
            // 
            this.lblVideoMeLineIn.Location = new System.Drawing.Point(6, 14);
            this.lblVideoMeLineIn.Name = "lblVideoMeLineIn";
            this.lblVideoMeLineIn.Size = new System.Drawing.Size(54, 18);
            // 
            // trbVideoMeLineIn
            // 
            this.trbVideoMeLineIn.AutoSize = false;
            this.trbVideoMeLineIn.Location = new System.Drawing.Point(18, 32);
            this.trbVideoMeLineIn.Maximum = 41;
            this.trbVideoMeLineIn.Name = "trbVideoMeLineIn";
            this.trbVideoMeLineIn.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trbVideoMeLineIn.Size = new System.Drawing.Size(30, 160);
            this.trbVideoMeLineIn.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trbVideoMeLineIn.KeyUp += new System.Windows.Forms.KeyEventHandler(this.LineVolume_KeyUp);
            this.trbVideoMeLineIn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LineVolume_MouseUp);
            this.trbVideoMeLineIn.Scroll += new System.EventHandler(this.LineVolume_Scroll);
            // 
            // lblVideoMeLineInValue
            // 
            this.lblVideoMeLineInValue.Location = new System.Drawing.Point(4, 196);
            this.lblVideoMeLineInValue.Name = "lblVideoMeLineInValue";
            this.lblVideoMeLineInValue.Size = new System.Drawing.Size(58, 18);
            // 
            // lblCameraProtocol
            // 
            this.lblCameraProtocol.Location = new System.Drawing.Point(8, 10);
            this.lblCameraProtocol.Name = "lblCameraProtocol";
            this.lblCameraProtocol.Size = new System.Drawing.Size(80, 18);
            // 
            // cmbCameraProtocol
            // 
            this.cmbCameraProtocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCameraProtocol.Location = new System.Drawing.Point(92, 8);
            this.cmbCameraProtocol.Name = "cmbCameraProtocol";
            this.cmbCameraProtocol.Size = new System.Drawing.Size(120, 20);
            this.cmbCameraProtocol.SelectedIndexChanged += new System.EventHandler(this.cmbCameraProtocol_SelectedIndexChanged);
            // 
            // grpCameraSet
            // 
            this.grpCameraSet.Controls.Add(this.btnCameraSetStart);
            this.grpCameraSet.Controls.Add(this.btnCameraSetStop);
            this.grpCameraSet.Controls.Add(this.lblCameraSetID);
            this.grpCameraSet.Controls.Add(this.cmbSetCameraID);
            this.grpCameraSet.Location = new System.Drawing.Point(4, 34);
            this.grpCameraSet.Name = "grpCameraSet";
            this.grpCameraSet.Size = new System.Drawing.Size(220, 80);
            // 
            // btnCameraSetStart
            // 
            this.btnCameraSetStart.Location = new System.Drawing.Point(8, 18);
            this.btnCameraSetStart.Name = "btnCameraSetStart";
            this.btnCameraSetStart.Size = new System.Drawing.Size(96, 24);
            this.btnCameraSetStart.UseVisualStyleBackColor = true;
            this.btnCameraSetStart.Click += new System.EventHandler(this.CameraSet_Click);
            // 
            // btnCameraSetStop
            // 
            this.btnCameraSetStop.Enabled = false;
            this.btnCameraSetStop.Location = new System.Drawing.Point(112, 18);
            this.btnCameraSetStop.Name = "btnCameraSetStop";
            this.btnCameraSetStop.Size = new System.Drawing.Size(96, 24);
            this.btnCameraSetStop.UseVisualStyleBackColor = true;
            this.btnCameraSetStop.Click += new System.EventHandler(this.CameraSet_Click);
            // 
            // lblCameraSetID
            // 
            this.lblCameraSetID.Location = new System.Drawing.Point(8, 50);
            this.lblCameraSetID.Name = "lblCameraSetID";
            this.lblCameraSetID.Size = new System.Drawing.Size(80, 18);
            // 
            // cmbSetCameraID
            // 
            this.cmbSetCameraID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSetCameraID.Enabled = false;
            this.cmbSetCameraID.Location = new System.Drawing.Point(92, 48);
            this.cmbSetCameraID.Name = "cmbSetCameraID";
            this.cmbSetCameraID.Size = new System.Drawing.Size(80, 20);
            this.cmbSetCameraID.SelectedIndexChanged += new System.EventHandler(this.cmbSetCameraID_SelectedIndexChanged);
            // 
            // grpAutoChannel
            // 
            this.grpAutoChannel.Controls.Add(this.btnAutoChOpen);
            this.grpAutoChannel.Controls.Add(this.btnAutoChClose);
            this.grpAutoChannel.Location = new System.Drawing.Point(4, 116);
            this.grpAutoChannel.Name = "grpAutoChannel";
            this.grpAutoChannel.Size = new System.Drawing.Size(220, 50);
            // 
            // btnAutoChOpen
            // 
            this.btnAutoChOpen.Location = new System.Drawing.Point(8, 18);
            this.btnAutoChOpen.Name = "btnAutoChOpen";
            this.btnAutoChOpen.Size = new System.Drawing.Size(96, 24);
            this.btnAutoChOpen.UseVisualStyleBackColor = true;
            this.btnAutoChOpen.Click += new System.EventHandler(this.AutoFloor_Click);
            // 
            // btnAutoChClose
            // 
            this.btnAutoChClose.Location = new System.Drawing.Point(112, 18);
            this.btnAutoChClose.Name = "btnAutoChClose";
            this.btnAutoChClose.Size = new System.Drawing.Size(96, 24);
            this.btnAutoChClose.UseVisualStyleBackColor = true;
            this.btnAutoChClose.Click += new System.EventHandler(this.AutoFloor_Click);
            // 
            // grpCameraMap
            // 
            this.grpCameraMap.Controls.Add(this.lblMapCameraID);
            this.grpCameraMap.Controls.Add(this.cmbMapCameraID);
            this.grpCameraMap.Controls.Add(this.lblMapCameraAddr);
            this.grpCameraMap.Controls.Add(this.txtMapCameraAddr);
            this.grpCameraMap.Controls.Add(this.lblMapMatrix);
            this.grpCameraMap.Controls.Add(this.txtMapMatrixChannel);
            this.grpCameraMap.Controls.Add(this.btnMapSetSave);
            this.grpCameraMap.Location = new System.Drawing.Point(4, 168);
            this.grpCameraMap.Name = "grpCameraMap";
            this.grpCameraMap.Size = new System.Drawing.Size(220, 104);
            // 
            // lblMapCameraID
            // 
            this.lblMapCameraID.Location = new System.Drawing.Point(8, 20);
            this.lblMapCameraID.Name = "lblMapCameraID";
            this.lblMapCameraID.Size = new System.Drawing.Size(64, 18);
            // 
            // cmbMapCameraID
            // 
            this.cmbMapCameraID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMapCameraID.Location = new System.Drawing.Point(76, 18);
            this.cmbMapCameraID.Name = "cmbMapCameraID";
            this.cmbMapCameraID.Size = new System.Drawing.Size(70, 20);
            this.cmbMapCameraID.SelectedIndexChanged += new System.EventHandler(this.cmbMapCameraID_SelectedIndexChanged);
            // 
            // lblMapCameraAddr
            // 
            this.lblMapCameraAddr.Location = new System.Drawing.Point(8, 46);
            this.lblMapCameraAddr.Name = "lblMapCameraAddr";
            this.lblMapCameraAddr.Size = new System.Drawing.Size(64, 18);
            // 
            // txtMapCameraAddr
            // 
            this.txtMapCameraAddr.Location = new System.Drawing.Point(76, 44);
            this.txtMapCameraAddr.MaxLength = 3;
            this.txtMapCameraAddr.Name = "txtMapCameraAddr";
            this.txtMapCameraAddr.Size = new System.Drawing.Size(70, 21);
            this.txtMapCameraAddr.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMapCameraAddr.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MapSetup_KeyPress);
            // 
            // lblMapMatrix
            // 
            this.lblMapMatrix.Location = new System.Drawing.Point(8, 72);
            this.lblMapMatrix.Name = "lblMapMatrix";
            this.lblMapMatrix.Size = new System.Drawing.Size(64, 18);
            // 
            // txtMapMatrixChannel
            // 
            this.txtMapMatrixChannel.Location = new System.Drawing.Point(76, 70);
            this.txtMapMatrixChannel.MaxLength = 3;
            this.txtMapMatrixChannel.Name = "txtMapMatrixChannel";
            this.txtMapMatrixChannel.Size = new System.Drawing.Size(70, 21);
            this.txtMapMatrixChannel.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMapMatrixChannel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MapSetup_KeyPress);
            // 
            // btnMapSetSave
            // 
            this.btnMapSetSave.Location = new System.Drawing.Point(152, 68);
            this.btnMapSetSave.Name = "btnMapSetSave";
            this.btnMapSetSave.Size = new System.Drawing.Size(60, 24);
            this.btnMapSetSave.UseVisualStyleBackColor = true;
            this.btnMapSetSave.Click += new System.EventHandler(this.btnMapSetSave_Click);
            // 
            // grpCameraMapInfo
            // 
            this.grpCameraMapInfo.Controls.Add(this.listMapInfo);
            this.grpCameraMapInfo.Location = new System.Drawing.Point(228, 4);
            this.grpCameraMapInfo.Name = "grpCameraMapInfo";
            this.grpCameraMapInfo.Size = new System.Drawing.Size(350, 268);
            // 
            // listMapInfo
            // 
            this.listMapInfo.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chdCameraNo,
            this.chdCameraAddr,
            this.chdMatrix,
            this.chdStatus});
            this.listMapInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listMapInfo.FullRowSelect = true;
            this.listMapInfo.GridLines = true;
            this.listMapInfo.HideSelection = false;
            this.listMapInfo.MultiSelect = false;
            this.listMapInfo.Name = "listMapInfo";
            this.listMapInfo.View = System.Windows.Forms.View.Details;
            this.listMapInfo.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler(this.listMapInfo_ColumnWidthChanging);
            this.listMapInfo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listMapInfo_MouseDown);
            this.listMapInfo.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listMapInfo_MouseUp);
            this.listMapInfo.SelectedIndexChanged += new System.EventHandler(this.listMapInfo_SelectedIndexChanged);
            // 
            // chdCameraNo
            // 
            this.chdCameraNo.Width = 80;
            // 
            // chdCameraAddr
            // 
            this.chdCameraAddr.Width = 80;
            // 
            // chdMatrix
            // 
            this.chdMatrix.Width = 80;
            // 
            // chdStatus
            // 
            this.chdStatus.Width = 80;
            // 
            // grpChannelNum
            // 
            this.grpChannelNum.Controls.Add(this.lblChannelNum);
            this.grpChannelNum.Controls.Add(this.comboBox3);
            this.grpChannelNum.Location = new System.Drawing.Point(4, 4);
            this.grpChannelNum.Name = "grpChannelNum";
            this.grpChannelNum.Size = new System.Drawing.Size(290, 52);
            // 
            // lblChannelNum
            // 
            this.lblChannelNum.Location = new System.Drawing.Point(8, 20);
            this.lblChannelNum.Name = "lblChannelNum";
            this.lblChannelNum.Size = new System.Drawing.Size(196, 18);
            // 
            // comboBox3
            // 
            this.comboBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox3.Location = new System.Drawing.Point(206, 18);
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.Size = new System.Drawing.Size(70, 20);
            this.comboBox3.SelectedIndexChanged += new System.EventHandler(this.comboBox3_SelectedIndexChanged);
            // 
            // grpInterpretSet
            // 
            this.grpInterpretSet.Controls.Add(this.lblInterpretNum);
            this.grpInterpretSet.Controls.Add(this.comboBox2);
            this.grpInterpretSet.Controls.Add(this.btnInterSetStart);
            this.grpInterpretSet.Controls.Add(this.btnInterSetStop);
            this.grpInterpretSet.Controls.Add(this.chkLockChannel);
            this.grpInterpretSet.Location = new System.Drawing.Point(4, 60);
            this.grpInterpretSet.Name = "grpInterpretSet";
            this.grpInterpretSet.Size = new System.Drawing.Size(290, 110);
            // 
            // lblInterpretNum
            // 
            this.lblInterpretNum.Location = new System.Drawing.Point(8, 20);
            this.lblInterpretNum.Name = "lblInterpretNum";
            this.lblInterpretNum.Size = new System.Drawing.Size(196, 18);
            // 
            // comboBox2
            // 
            this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox2.Location = new System.Drawing.Point(206, 18);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(70, 20);
            this.comboBox2.SelectedIndexChanged += new System.EventHandler(this.comboBox2_SelectedIndexChanged);
            // 
            // btnInterSetStart
            // 
            this.btnInterSetStart.Location = new System.Drawing.Point(8, 48);
            this.btnInterSetStart.Name = "btnInterSetStart";
            this.btnInterSetStart.Size = new System.Drawing.Size(96, 24);
            this.btnInterSetStart.UseVisualStyleBackColor = true;
            this.btnInterSetStart.Click += new System.EventHandler(this.InterSet_Click);
            // 
            // btnInterSetStop
            // 
            this.btnInterSetStop.Location = new System.Drawing.Point(112, 48);
            this.btnInterSetStop.Name = "btnInterSetStop";
            this.btnInterSetStop.Size = new System.Drawing.Size(96, 24);
            this.btnInterSetStop.UseVisualStyleBackColor = true;
            this.btnInterSetStop.Click += new System.EventHandler(this.InterSet_Click);
            // 
            // chkLockChannel
            // 
            this.chkLockChannel.Location = new System.Drawing.Point(8, 80);
            this.chkLockChannel.Name = "chkLockChannel";
            this.chkLockChannel.Size = new System.Drawing.Size(200, 20);
            this.chkLockChannel.CheckedChanged += new System.EventHandler(this.chkLockChannel_CheckedChanged);
            // 
            // grpChannelLanguage
            // 
            this.grpChannelLanguage.Controls.Add(this.label1);
            this.grpChannelLanguage.Controls.Add(this.cmbLangCh1);
            this.grpChannelLanguage.Controls.Add(this.label2);
            this.grpChannelLanguage.Controls.Add(this.cmbLangCh2);
            this.grpChannelLanguage.Controls.Add(this.label3);
            this.grpChannelLanguage.Controls.Add(this.cmbLangCh3);
            this.grpChannelLanguage.Controls.Add(this.label4);
            this.grpChannelLanguage.Controls.Add(this.cmbLangCh4);
            this.grpChannelLanguage.Controls.Add(this.label5);
            this.grpChannelLanguage.Controls.Add(this.cmbLangCh5);
            this.grpChannelLanguage.Controls.Add(this.label6);
            this.grpChannelLanguage.Controls.Add(this.cmbLangCh6);
            this.grpChannelLanguage.Controls.Add(this.label7);
            this.grpChannelLanguage.Controls.Add(this.cmbLangCh7);
            this.grpChannelLanguage.Controls.Add(this.label8);
            this.grpChannelLanguage.Controls.Add(this.cmbLangCh8);
            this.grpChannelLanguage.Controls.Add(this.label9);
            this.grpChannelLanguage.Controls.Add(this.cmbLangCh9);
            this.grpChannelLanguage.Controls.Add(this.label10);
            this.grpChannelLanguage.Controls.Add(this.cmbLangCh10);
            this.grpChannelLanguage.Controls.Add(this.label11);
            this.grpChannelLanguage.Controls.Add(this.cmbLangCh11);
            this.grpChannelLanguage.Controls.Add(this.label12);
            this.grpChannelLanguage.Controls.Add(this.cmbLangCh12);
            this.grpChannelLanguage.Controls.Add(this.label13);
            this.grpChannelLanguage.Controls.Add(this.cmbLangCh13);
            this.grpChannelLanguage.Controls.Add(this.label14);
            this.grpChannelLanguage.Controls.Add(this.cmbLangCh14);
            this.grpChannelLanguage.Controls.Add(this.label15);
            this.grpChannelLanguage.Controls.Add(this.cmbLangCh15);
            this.grpChannelLanguage.Controls.Add(this.label16);
            this.grpChannelLanguage.Controls.Add(this.cmbLangCh16);
            this.grpChannelLanguage.Controls.Add(this.label17);
            this.grpChannelLanguage.Controls.Add(this.cmbLangCh17);
            this.grpChannelLanguage.Controls.Add(this.label18);
            this.grpChannelLanguage.Controls.Add(this.cmbLangCh18);
            this.grpChannelLanguage.Controls.Add(this.label19);
            this.grpChannelLanguage.Controls.Add(this.cmbLangCh19);
            this.grpChannelLanguage.Controls.Add(this.label20);
            this.grpChannelLanguage.Controls.Add(this.cmbLangCh20);
            this.grpChannelLanguage.Controls.Add(this.label21);
            this.grpChannelLanguage.Controls.Add(this.cmbLangCh21);
            this.grpChannelLanguage.Controls.Add(this.label22);
            this.grpChannelLanguage.Controls.Add(this.cmbLangCh22);
            this.grpChannelLanguage.Controls.Add(this.label23);
            this.grpChannelLanguage.Controls.Add(this.cmbLangCh23);
            this.grpChannelLanguage.Controls.Add(this.label24);
            this.grpChannelLanguage.Controls.Add(this.cmbLangCh24);
            this.grpChannelLanguage.Controls.Add(this.label25);
            this.grpChannelLanguage.Controls.Add(this.cmbLangCh25);
            this.grpChannelLanguage.Controls.Add(this.label26);
            this.grpChannelLanguage.Controls.Add(this.cmbLangCh26);
            this.grpChannelLanguage.Controls.Add(this.label27);
            this.grpChannelLanguage.Controls.Add(this.cmbLangCh27);
            this.grpChannelLanguage.Controls.Add(this.label28);
            this.grpChannelLanguage.Controls.Add(this.cmbLangCh28);
            this.grpChannelLanguage.Controls.Add(this.label29);
            this.grpChannelLanguage.Controls.Add(this.cmbLangCh29);
            this.grpChannelLanguage.Controls.Add(this.label30);
            this.grpChannelLanguage.Controls.Add(this.cmbLangCh30);
            this.grpChannelLanguage.Controls.Add(this.label31);
            this.grpChannelLanguage.Controls.Add(this.cmbLangCh31);
            this.grpChannelLanguage.Location = new System.Drawing.Point(298, 4);
            this.grpChannelLanguage.Name = "grpChannelLanguage";
            this.grpChannelLanguage.Size = new System.Drawing.Size(528, 338);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 20);
            this.label1.Size = new System.Drawing.Size(44, 18);
            this.label1.Text = "CH1";
            // 
            // cmbLangCh1
            // 
            this.cmbLangCh1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLangCh1.Location = new System.Drawing.Point(52, 18);
            this.cmbLangCh1.Name = "cmbLangCh1";
            this.cmbLangCh1.Size = new System.Drawing.Size(112, 20);
            this.cmbLangCh1.SelectedIndexChanged += new System.EventHandler(this.InterpretLanguage_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 48);
            this.label2.Size = new System.Drawing.Size(44, 18);
            this.label2.Text = "CH2";
            // 
            // cmbLangCh2
            // 
            this.cmbLangCh2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLangCh2.Location = new System.Drawing.Point(52, 46);
            this.cmbLangCh2.Name = "cmbLangCh2";
            this.cmbLangCh2.Size = new System.Drawing.Size(112, 20);
            this.cmbLangCh2.SelectedIndexChanged += new System.EventHandler(this.InterpretLanguage_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(8, 76);
            this.label3.Size = new System.Drawing.Size(44, 18);
            this.label3.Text = "CH3";
            // 
            // cmbLangCh3
            // 
            this.cmbLangCh3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLangCh3.Location = new System.Drawing.Point(52, 74);
            this.cmbLangCh3.Name = "cmbLangCh3";
            this.cmbLangCh3.Size = new System.Drawing.Size(112, 20);
            this.cmbLangCh3.SelectedIndexChanged += new System.EventHandler(this.InterpretLanguage_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(8, 104);
            this.label4.Size = new System.Drawing.Size(44, 18);
            this.label4.Text = "CH4";
            // 
            // cmbLangCh4
            // 
            this.cmbLangCh4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLangCh4.Location = new System.Drawing.Point(52, 102);
            this.cmbLangCh4.Name = "cmbLangCh4";
            this.cmbLangCh4.Size = new System.Drawing.Size(112, 20);
            this.cmbLangCh4.SelectedIndexChanged += new System.EventHandler(this.InterpretLanguage_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(8, 132);
            this.label5.Size = new System.Drawing.Size(44, 18);
            this.label5.Text = "CH5";
            // 
            // cmbLangCh5
            // 
            this.cmbLangCh5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLangCh5.Location = new System.Drawing.Point(52, 130);
            this.cmbLangCh5.Name = "cmbLangCh5";
            this.cmbLangCh5.Size = new System.Drawing.Size(112, 20);
            this.cmbLangCh5.SelectedIndexChanged += new System.EventHandler(this.InterpretLanguage_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(8, 160);
            this.label6.Size = new System.Drawing.Size(44, 18);
            this.label6.Text = "CH6";
            // 
            // cmbLangCh6
            // 
            this.cmbLangCh6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLangCh6.Location = new System.Drawing.Point(52, 158);
            this.cmbLangCh6.Name = "cmbLangCh6";
            this.cmbLangCh6.Size = new System.Drawing.Size(112, 20);
            this.cmbLangCh6.SelectedIndexChanged += new System.EventHandler(this.InterpretLanguage_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(8, 188);
            this.label7.Size = new System.Drawing.Size(44, 18);
            this.label7.Text = "CH7";
            // 
            // cmbLangCh7
            // 
            this.cmbLangCh7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLangCh7.Location = new System.Drawing.Point(52, 186);
            this.cmbLangCh7.Name = "cmbLangCh7";
            this.cmbLangCh7.Size = new System.Drawing.Size(112, 20);
            this.cmbLangCh7.SelectedIndexChanged += new System.EventHandler(this.InterpretLanguage_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(8, 216);
            this.label8.Size = new System.Drawing.Size(44, 18);
            this.label8.Text = "CH8";
            // 
            // cmbLangCh8
            // 
            this.cmbLangCh8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLangCh8.Location = new System.Drawing.Point(52, 214);
            this.cmbLangCh8.Name = "cmbLangCh8";
            this.cmbLangCh8.Size = new System.Drawing.Size(112, 20);
            this.cmbLangCh8.SelectedIndexChanged += new System.EventHandler(this.InterpretLanguage_SelectedIndexChanged);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(8, 244);
            this.label9.Size = new System.Drawing.Size(44, 18);
            this.label9.Text = "CH9";
            // 
            // cmbLangCh9
            // 
            this.cmbLangCh9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLangCh9.Location = new System.Drawing.Point(52, 242);
            this.cmbLangCh9.Name = "cmbLangCh9";
            this.cmbLangCh9.Size = new System.Drawing.Size(112, 20);
            this.cmbLangCh9.SelectedIndexChanged += new System.EventHandler(this.InterpretLanguage_SelectedIndexChanged);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(8, 272);
            this.label10.Size = new System.Drawing.Size(44, 18);
            this.label10.Text = "CH10";
            // 
            // cmbLangCh10
            // 
            this.cmbLangCh10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLangCh10.Location = new System.Drawing.Point(52, 270);
            this.cmbLangCh10.Name = "cmbLangCh10";
            this.cmbLangCh10.Size = new System.Drawing.Size(112, 20);
            this.cmbLangCh10.SelectedIndexChanged += new System.EventHandler(this.InterpretLanguage_SelectedIndexChanged);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(8, 300);
            this.label11.Size = new System.Drawing.Size(44, 18);
            this.label11.Text = "CH11";
            // 
            // cmbLangCh11
            // 
            this.cmbLangCh11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLangCh11.Location = new System.Drawing.Point(52, 298);
            this.cmbLangCh11.Name = "cmbLangCh11";
            this.cmbLangCh11.Size = new System.Drawing.Size(112, 20);
            this.cmbLangCh11.SelectedIndexChanged += new System.EventHandler(this.InterpretLanguage_SelectedIndexChanged);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(180, 20);
            this.label12.Size = new System.Drawing.Size(44, 18);
            this.label12.Text = "CH12";
            // 
            // cmbLangCh12
            // 
            this.cmbLangCh12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLangCh12.Location = new System.Drawing.Point(224, 18);
            this.cmbLangCh12.Name = "cmbLangCh12";
            this.cmbLangCh12.Size = new System.Drawing.Size(112, 20);
            this.cmbLangCh12.SelectedIndexChanged += new System.EventHandler(this.InterpretLanguage_SelectedIndexChanged);
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(180, 48);
            this.label13.Size = new System.Drawing.Size(44, 18);
            this.label13.Text = "CH13";
            // 
            // cmbLangCh13
            // 
            this.cmbLangCh13.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLangCh13.Location = new System.Drawing.Point(224, 46);
            this.cmbLangCh13.Name = "cmbLangCh13";
            this.cmbLangCh13.Size = new System.Drawing.Size(112, 20);
            this.cmbLangCh13.SelectedIndexChanged += new System.EventHandler(this.InterpretLanguage_SelectedIndexChanged);
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(180, 76);
            this.label14.Size = new System.Drawing.Size(44, 18);
            this.label14.Text = "CH14";
            // 
            // cmbLangCh14
            // 
            this.cmbLangCh14.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLangCh14.Location = new System.Drawing.Point(224, 74);
            this.cmbLangCh14.Name = "cmbLangCh14";
            this.cmbLangCh14.Size = new System.Drawing.Size(112, 20);
            this.cmbLangCh14.SelectedIndexChanged += new System.EventHandler(this.InterpretLanguage_SelectedIndexChanged);
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(180, 104);
            this.label15.Size = new System.Drawing.Size(44, 18);
            this.label15.Text = "CH15";
            // 
            // cmbLangCh15
            // 
            this.cmbLangCh15.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLangCh15.Location = new System.Drawing.Point(224, 102);
            this.cmbLangCh15.Name = "cmbLangCh15";
            this.cmbLangCh15.Size = new System.Drawing.Size(112, 20);
            this.cmbLangCh15.SelectedIndexChanged += new System.EventHandler(this.InterpretLanguage_SelectedIndexChanged);
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(180, 132);
            this.label16.Size = new System.Drawing.Size(44, 18);
            this.label16.Text = "CH16";
            // 
            // cmbLangCh16
            // 
            this.cmbLangCh16.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLangCh16.Location = new System.Drawing.Point(224, 130);
            this.cmbLangCh16.Name = "cmbLangCh16";
            this.cmbLangCh16.Size = new System.Drawing.Size(112, 20);
            this.cmbLangCh16.SelectedIndexChanged += new System.EventHandler(this.InterpretLanguage_SelectedIndexChanged);
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(180, 160);
            this.label17.Size = new System.Drawing.Size(44, 18);
            this.label17.Text = "CH17";
            // 
            // cmbLangCh17
            // 
            this.cmbLangCh17.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLangCh17.Location = new System.Drawing.Point(224, 158);
            this.cmbLangCh17.Name = "cmbLangCh17";
            this.cmbLangCh17.Size = new System.Drawing.Size(112, 20);
            this.cmbLangCh17.SelectedIndexChanged += new System.EventHandler(this.InterpretLanguage_SelectedIndexChanged);
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(180, 188);
            this.label18.Size = new System.Drawing.Size(44, 18);
            this.label18.Text = "CH18";
            // 
            // cmbLangCh18
            // 
            this.cmbLangCh18.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLangCh18.Location = new System.Drawing.Point(224, 186);
            this.cmbLangCh18.Name = "cmbLangCh18";
            this.cmbLangCh18.Size = new System.Drawing.Size(112, 20);
            this.cmbLangCh18.SelectedIndexChanged += new System.EventHandler(this.InterpretLanguage_SelectedIndexChanged);
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(180, 216);
            this.label19.Size = new System.Drawing.Size(44, 18);
            this.label19.Text = "CH19";
            // 
            // cmbLangCh19
            // 
            this.cmbLangCh19.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLangCh19.Location = new System.Drawing.Point(224, 214);
            this.cmbLangCh19.Name = "cmbLangCh19";
            this.cmbLangCh19.Size = new System.Drawing.Size(112, 20);
            this.cmbLangCh19.SelectedIndexChanged += new System.EventHandler(this.InterpretLanguage_SelectedIndexChanged);
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(180, 244);
            this.label20.Size = new System.Drawing.Size(44, 18);
            this.label20.Text = "CH20";
            // 
            // cmbLangCh20
            // 
            this.cmbLangCh20.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLangCh20.Location = new System.Drawing.Point(224, 242);
            this.cmbLangCh20.Name = "cmbLangCh20";
            this.cmbLangCh20.Size = new System.Drawing.Size(112, 20);
            this.cmbLangCh20.SelectedIndexChanged += new System.EventHandler(this.InterpretLanguage_SelectedIndexChanged);
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(180, 272);
            this.label21.Size = new System.Drawing.Size(44, 18);
            this.label21.Text = "CH21";
            // 
            // cmbLangCh21
            // 
            this.cmbLangCh21.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLangCh21.Location = new System.Drawing.Point(224, 270);
            this.cmbLangCh21.Name = "cmbLangCh21";
            this.cmbLangCh21.Size = new System.Drawing.Size(112, 20);
            this.cmbLangCh21.SelectedIndexChanged += new System.EventHandler(this.InterpretLanguage_SelectedIndexChanged);
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(180, 300);
            this.label22.Size = new System.Drawing.Size(44, 18);
            this.label22.Text = "CH22";
            // 
            // cmbLangCh22
            // 
            this.cmbLangCh22.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLangCh22.Location = new System.Drawing.Point(224, 298);
            this.cmbLangCh22.Name = "cmbLangCh22";
            this.cmbLangCh22.Size = new System.Drawing.Size(112, 20);
            this.cmbLangCh22.SelectedIndexChanged += new System.EventHandler(this.InterpretLanguage_SelectedIndexChanged);
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(352, 20);
            this.label23.Size = new System.Drawing.Size(44, 18);
            this.label23.Text = "CH23";
            // 
            // cmbLangCh23
            // 
            this.cmbLangCh23.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLangCh23.Location = new System.Drawing.Point(396, 18);
            this.cmbLangCh23.Name = "cmbLangCh23";
            this.cmbLangCh23.Size = new System.Drawing.Size(112, 20);
            this.cmbLangCh23.SelectedIndexChanged += new System.EventHandler(this.InterpretLanguage_SelectedIndexChanged);
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(352, 48);
            this.label24.Size = new System.Drawing.Size(44, 18);
            this.label24.Text = "CH24";
            // 
            // cmbLangCh24
            // 
            this.cmbLangCh24.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLangCh24.Location = new System.Drawing.Point(396, 46);
            this.cmbLangCh24.Name = "cmbLangCh24";
            this.cmbLangCh24.Size = new System.Drawing.Size(112, 20);
            this.cmbLangCh24.SelectedIndexChanged += new System.EventHandler(this.InterpretLanguage_SelectedIndexChanged);
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(352, 76);
            this.label25.Size = new System.Drawing.Size(44, 18);
            this.label25.Text = "CH25";
            // 
            // cmbLangCh25
            // 
            this.cmbLangCh25.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLangCh25.Location = new System.Drawing.Point(396, 74);
            this.cmbLangCh25.Name = "cmbLangCh25";
            this.cmbLangCh25.Size = new System.Drawing.Size(112, 20);
            this.cmbLangCh25.SelectedIndexChanged += new System.EventHandler(this.InterpretLanguage_SelectedIndexChanged);
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(352, 104);
            this.label26.Size = new System.Drawing.Size(44, 18);
            this.label26.Text = "CH26";
            // 
            // cmbLangCh26
            // 
            this.cmbLangCh26.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLangCh26.Location = new System.Drawing.Point(396, 102);
            this.cmbLangCh26.Name = "cmbLangCh26";
            this.cmbLangCh26.Size = new System.Drawing.Size(112, 20);
            this.cmbLangCh26.SelectedIndexChanged += new System.EventHandler(this.InterpretLanguage_SelectedIndexChanged);
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(352, 132);
            this.label27.Size = new System.Drawing.Size(44, 18);
            this.label27.Text = "CH27";
            // 
            // cmbLangCh27
            // 
            this.cmbLangCh27.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLangCh27.Location = new System.Drawing.Point(396, 130);
            this.cmbLangCh27.Name = "cmbLangCh27";
            this.cmbLangCh27.Size = new System.Drawing.Size(112, 20);
            this.cmbLangCh27.SelectedIndexChanged += new System.EventHandler(this.InterpretLanguage_SelectedIndexChanged);
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(352, 160);
            this.label28.Size = new System.Drawing.Size(44, 18);
            this.label28.Text = "CH28";
            // 
            // cmbLangCh28
            // 
            this.cmbLangCh28.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLangCh28.Location = new System.Drawing.Point(396, 158);
            this.cmbLangCh28.Name = "cmbLangCh28";
            this.cmbLangCh28.Size = new System.Drawing.Size(112, 20);
            this.cmbLangCh28.SelectedIndexChanged += new System.EventHandler(this.InterpretLanguage_SelectedIndexChanged);
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(352, 188);
            this.label29.Size = new System.Drawing.Size(44, 18);
            this.label29.Text = "CH29";
            // 
            // cmbLangCh29
            // 
            this.cmbLangCh29.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLangCh29.Location = new System.Drawing.Point(396, 186);
            this.cmbLangCh29.Name = "cmbLangCh29";
            this.cmbLangCh29.Size = new System.Drawing.Size(112, 20);
            this.cmbLangCh29.SelectedIndexChanged += new System.EventHandler(this.InterpretLanguage_SelectedIndexChanged);
            // 
            // label30
            // 
            this.label30.Location = new System.Drawing.Point(352, 216);
            this.label30.Size = new System.Drawing.Size(44, 18);
            this.label30.Text = "CH30";
            // 
            // cmbLangCh30
            // 
            this.cmbLangCh30.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLangCh30.Location = new System.Drawing.Point(396, 214);
            this.cmbLangCh30.Name = "cmbLangCh30";
            this.cmbLangCh30.Size = new System.Drawing.Size(112, 20);
            this.cmbLangCh30.SelectedIndexChanged += new System.EventHandler(this.InterpretLanguage_SelectedIndexChanged);
            // 
            // label31
            // 
            this.label31.Location = new System.Drawing.Point(352, 244);
            this.label31.Size = new System.Drawing.Size(44, 18);
            this.label31.Text = "CH31";
            // 
            // cmbLangCh31
            // 
            this.cmbLangCh31.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLangCh31.Location = new System.Drawing.Point(396, 242);
            this.cmbLangCh31.Name = "cmbLangCh31";
            this.cmbLangCh31.Size = new System.Drawing.Size(112, 20);
            this.cmbLangCh31.SelectedIndexChanged += new System.EventHandler(this.InterpretLanguage_SelectedIndexChanged);
            // 
            // grpZoneFunc
            // 
            this.grpZoneFunc.Controls.Add(this.rdoZoneEnable);
            this.grpZoneFunc.Controls.Add(this.rdoZoneDisable);
            this.grpZoneFunc.Location = new System.Drawing.Point(4, 4);
            this.grpZoneFunc.Name = "grpZoneFunc";
            this.grpZoneFunc.Size = new System.Drawing.Size(200, 66);
            // 
            // rdoZoneEnable
            // 
            this.rdoZoneEnable.Location = new System.Drawing.Point(10, 18);
            this.rdoZoneEnable.Name = "rdoZoneEnable";
            this.rdoZoneEnable.Size = new System.Drawing.Size(180, 20);
            this.rdoZoneEnable.CheckedChanged += new System.EventHandler(this.rdoZoneEnable_CheckedChanged);
            // 
            // rdoZoneDisable
            // 
            this.rdoZoneDisable.Location = new System.Drawing.Point(10, 40);
            this.rdoZoneDisable.Name = "rdoZoneDisable";
            this.rdoZoneDisable.Size = new System.Drawing.Size(180, 20);
            this.rdoZoneDisable.CheckedChanged += new System.EventHandler(this.rdoZoneEnable_CheckedChanged);
            // 
            // grpZoneDefine
            // 
            this.grpZoneDefine.Controls.Add(this.ckbSetZone);
            this.grpZoneDefine.Controls.Add(this.plSetZone);
            this.grpZoneDefine.Location = new System.Drawing.Point(4, 74);
            this.grpZoneDefine.Name = "grpZoneDefine";
            this.grpZoneDefine.Size = new System.Drawing.Size(200, 196);
            // 
            // ckbSetZone
            // 
            this.ckbSetZone.Location = new System.Drawing.Point(10, 18);
            this.ckbSetZone.Name = "ckbSetZone";
            this.ckbSetZone.Size = new System.Drawing.Size(180, 20);
            this.ckbSetZone.CheckedChanged += new System.EventHandler(this.ckbSetZone_CheckedChanged);
            // 
            // plSetZone
            // 
            this.plSetZone.Controls.Add(this.lblZoom1);
            this.plSetZone.Controls.Add(this.txtZone1Sid);
            this.plSetZone.Controls.Add(this.label32);
            this.plSetZone.Controls.Add(this.txtZone1Eid);
            this.plSetZone.Controls.Add(this.lblZoom2);
            this.plSetZone.Controls.Add(this.txtZone2Sid);
            this.plSetZone.Controls.Add(this.label33);
            this.plSetZone.Controls.Add(this.txtZone2Eid);
            this.plSetZone.Controls.Add(this.lblZoom3);
            this.plSetZone.Controls.Add(this.txtZone3Sid);
            this.plSetZone.Controls.Add(this.label34);
            this.plSetZone.Controls.Add(this.txtZone3Eid);
            this.plSetZone.Controls.Add(this.lblZoom4);
            this.plSetZone.Controls.Add(this.txtZone4Sid);
            this.plSetZone.Controls.Add(this.label35);
            this.plSetZone.Controls.Add(this.txtZone4Eid);
            this.plSetZone.Controls.Add(this.btnZoneSetID);
            this.plSetZone.Enabled = false;
            this.plSetZone.Location = new System.Drawing.Point(6, 42);
            this.plSetZone.Name = "plSetZone";
            this.plSetZone.Size = new System.Drawing.Size(188, 148);
            // 
            // lblZoom1
            // 
            this.lblZoom1.Location = new System.Drawing.Point(4, 8);
            this.lblZoom1.Name = "lblZoom1";
            this.lblZoom1.Size = new System.Drawing.Size(48, 18);
            // 
            // txtZone1Sid
            // 
            this.txtZone1Sid.Location = new System.Drawing.Point(54, 6);
            this.txtZone1Sid.MaxLength = 4;
            this.txtZone1Sid.Name = "txtZone1Sid";
            this.txtZone1Sid.ReadOnly = true;
            this.txtZone1Sid.Size = new System.Drawing.Size(56, 21);
            this.txtZone1Sid.Text = "1";
            this.txtZone1Sid.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label32
            // 
            this.label32.Location = new System.Drawing.Point(112, 8);
            this.label32.Size = new System.Drawing.Size(12, 18);
            this.label32.Text = "-";
            // 
            // txtZone1Eid
            // 
            this.txtZone1Eid.Location = new System.Drawing.Point(124, 6);
            this.txtZone1Eid.MaxLength = 4;
            this.txtZone1Eid.Name = "txtZone1Eid";
            this.txtZone1Eid.Size = new System.Drawing.Size(56, 21);
            this.txtZone1Eid.Text = "1000";
            this.txtZone1Eid.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtZone1Eid.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtZoneEndID_KeyPress);
            this.txtZone1Eid.Leave += new System.EventHandler(this.txtZoneEid_Leave);
            // 
            // lblZoom2
            // 
            this.lblZoom2.Location = new System.Drawing.Point(4, 36);
            this.lblZoom2.Name = "lblZoom2";
            this.lblZoom2.Size = new System.Drawing.Size(48, 18);
            // 
            // txtZone2Sid
            // 
            this.txtZone2Sid.Location = new System.Drawing.Point(54, 34);
            this.txtZone2Sid.MaxLength = 4;
            this.txtZone2Sid.Name = "txtZone2Sid";
            this.txtZone2Sid.ReadOnly = true;
            this.txtZone2Sid.Size = new System.Drawing.Size(56, 21);
            this.txtZone2Sid.Text = "1001";
            this.txtZone2Sid.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label33
            // 
            this.label33.Location = new System.Drawing.Point(112, 36);
            this.label33.Size = new System.Drawing.Size(12, 18);
            this.label33.Text = "-";
            // 
            // txtZone2Eid
            // 
            this.txtZone2Eid.Location = new System.Drawing.Point(124, 34);
            this.txtZone2Eid.MaxLength = 4;
            this.txtZone2Eid.Name = "txtZone2Eid";
            this.txtZone2Eid.Size = new System.Drawing.Size(56, 21);
            this.txtZone2Eid.Text = "2000";
            this.txtZone2Eid.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtZone2Eid.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtZoneEndID_KeyPress);
            this.txtZone2Eid.Leave += new System.EventHandler(this.txtZoneEid_Leave);
            // 
            // lblZoom3
            // 
            this.lblZoom3.Location = new System.Drawing.Point(4, 64);
            this.lblZoom3.Name = "lblZoom3";
            this.lblZoom3.Size = new System.Drawing.Size(48, 18);
            // 
            // txtZone3Sid
            // 
            this.txtZone3Sid.Location = new System.Drawing.Point(54, 62);
            this.txtZone3Sid.MaxLength = 4;
            this.txtZone3Sid.Name = "txtZone3Sid";
            this.txtZone3Sid.ReadOnly = true;
            this.txtZone3Sid.Size = new System.Drawing.Size(56, 21);
            this.txtZone3Sid.Text = "2001";
            this.txtZone3Sid.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label34
            // 
            this.label34.Location = new System.Drawing.Point(112, 64);
            this.label34.Size = new System.Drawing.Size(12, 18);
            this.label34.Text = "-";
            // 
            // txtZone3Eid
            // 
            this.txtZone3Eid.Location = new System.Drawing.Point(124, 62);
            this.txtZone3Eid.MaxLength = 4;
            this.txtZone3Eid.Name = "txtZone3Eid";
            this.txtZone3Eid.Size = new System.Drawing.Size(56, 21);
            this.txtZone3Eid.Text = "3000";
            this.txtZone3Eid.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtZone3Eid.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtZoneEndID_KeyPress);
            this.txtZone3Eid.Leave += new System.EventHandler(this.txtZoneEid_Leave);
            // 
            // lblZoom4
            // 
            this.lblZoom4.Location = new System.Drawing.Point(4, 92);
            this.lblZoom4.Name = "lblZoom4";
            this.lblZoom4.Size = new System.Drawing.Size(48, 18);
            // 
            // txtZone4Sid
            // 
            this.txtZone4Sid.Location = new System.Drawing.Point(54, 90);
            this.txtZone4Sid.MaxLength = 4;
            this.txtZone4Sid.Name = "txtZone4Sid";
            this.txtZone4Sid.ReadOnly = true;
            this.txtZone4Sid.Size = new System.Drawing.Size(56, 21);
            this.txtZone4Sid.Text = "3001";
            this.txtZone4Sid.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label35
            // 
            this.label35.Location = new System.Drawing.Point(112, 92);
            this.label35.Size = new System.Drawing.Size(12, 18);
            this.label35.Text = "-";
            // 
            // txtZone4Eid
            // 
            this.txtZone4Eid.Location = new System.Drawing.Point(124, 90);
            this.txtZone4Eid.MaxLength = 4;
            this.txtZone4Eid.Name = "txtZone4Eid";
            this.txtZone4Eid.Size = new System.Drawing.Size(56, 21);
            this.txtZone4Eid.Text = "4000";
            this.txtZone4Eid.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtZone4Eid.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtZoneEndID_KeyPress);
            this.txtZone4Eid.Leave += new System.EventHandler(this.txtZoneEid_Leave);
            // 
            // btnZoneSetID
            // 
            this.btnZoneSetID.Location = new System.Drawing.Point(54, 118);
            this.btnZoneSetID.Name = "btnZoneSetID";
            this.btnZoneSetID.Size = new System.Drawing.Size(80, 24);
            this.btnZoneSetID.UseVisualStyleBackColor = true;
            this.btnZoneSetID.Click += new System.EventHandler(this.btnZoneSetID_Click);
            // 
            // grpGainOut1
            // 
            this.grpGainOut1.Controls.Add(this.ckbVideoOut1);
            this.grpGainOut1.Controls.Add(this.ckbDsp1Out1);
            this.grpGainOut1.Controls.Add(this.ckbDsp2Out1);
            this.grpGainOut1.Controls.Add(this.lblOut1Zone1Name);
            this.grpGainOut1.Controls.Add(this.trbOut1Zone1);
            this.grpGainOut1.Controls.Add(this.lblOut1Zone1dB);
            this.grpGainOut1.Controls.Add(this.lblOut1Zone2Name);
            this.grpGainOut1.Controls.Add(this.trbOut1Zone2);
            this.grpGainOut1.Controls.Add(this.lblOut1Zone2dB);
            this.grpGainOut1.Controls.Add(this.lblOut1Zone3Name);
            this.grpGainOut1.Controls.Add(this.trbOut1Zone3);
            this.grpGainOut1.Controls.Add(this.lblOut1Zone3dB);
            this.grpGainOut1.Controls.Add(this.lblOut1Zone4Name);
            this.grpGainOut1.Controls.Add(this.trbOut1Zone4);
            this.grpGainOut1.Controls.Add(this.lblOut1Zone4dB);
            this.grpGainOut1.Location = new System.Drawing.Point(208, 4);
            this.grpGainOut1.Name = "grpGainOut1";
            this.grpGainOut1.Size = new System.Drawing.Size(300, 200);
            // 
            // ckbVideoOut1
            // 
            this.ckbVideoOut1.Location = new System.Drawing.Point(8, 16);
            this.ckbVideoOut1.Name = "ckbVideoOut1";
            this.ckbVideoOut1.Size = new System.Drawing.Size(200, 20);
            this.ckbVideoOut1.CheckedChanged += new System.EventHandler(this.RemoteVideo_CheckedChanged);
            // 
            // ckbDsp1Out1
            // 
            this.ckbDsp1Out1.Location = new System.Drawing.Point(8, 38);
            this.ckbDsp1Out1.Name = "ckbDsp1Out1";
            this.ckbDsp1Out1.Size = new System.Drawing.Size(94, 20);
            this.ckbDsp1Out1.CheckedChanged += new System.EventHandler(this.chkZoomEn_CheckedChanged);
            // 
            // ckbDsp2Out1
            // 
            this.ckbDsp2Out1.Location = new System.Drawing.Point(104, 38);
            this.ckbDsp2Out1.Name = "ckbDsp2Out1";
            this.ckbDsp2Out1.Size = new System.Drawing.Size(94, 20);
            this.ckbDsp2Out1.CheckedChanged += new System.EventHandler(this.chkZoomEn_CheckedChanged);
            // 
            // lblOut1Zone1Name
            // 
            this.lblOut1Zone1Name.Location = new System.Drawing.Point(8, 60);
            this.lblOut1Zone1Name.Name = "lblOut1Zone1Name";
            this.lblOut1Zone1Name.Size = new System.Drawing.Size(64, 18);
            // 
            // trbOut1Zone1
            // 
            this.trbOut1Zone1.AutoSize = false;
            this.trbOut1Zone1.Location = new System.Drawing.Point(22, 78);
            this.trbOut1Zone1.Maximum = 41;
            this.trbOut1Zone1.Name = "trbOut1Zone1";
            this.trbOut1Zone1.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trbOut1Zone1.Size = new System.Drawing.Size(30, 96);
            this.trbOut1Zone1.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trbOut1Zone1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ZoneGain_KeyUp);
            this.trbOut1Zone1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ZoneGain_MouseUp);
            this.trbOut1Zone1.Scroll += new System.EventHandler(this.ZoneGain_Scroll);
            // 
            // lblOut1Zone1dB
            // 
            this.lblOut1Zone1dB.Location = new System.Drawing.Point(8, 176);
            this.lblOut1Zone1dB.Name = "lblOut1Zone1dB";
            this.lblOut1Zone1dB.Size = new System.Drawing.Size(64, 18);
            // 
            // lblOut1Zone2Name
            // 
            this.lblOut1Zone2Name.Location = new System.Drawing.Point(80, 60);
            this.lblOut1Zone2Name.Name = "lblOut1Zone2Name";
            this.lblOut1Zone2Name.Size = new System.Drawing.Size(64, 18);
            // 
            // trbOut1Zone2
            // 
            this.trbOut1Zone2.AutoSize = false;
            this.trbOut1Zone2.Location = new System.Drawing.Point(94, 78);
            this.trbOut1Zone2.Maximum = 41;
            this.trbOut1Zone2.Name = "trbOut1Zone2";
            this.trbOut1Zone2.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trbOut1Zone2.Size = new System.Drawing.Size(30, 96);
            this.trbOut1Zone2.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trbOut1Zone2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ZoneGain_KeyUp);
            this.trbOut1Zone2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ZoneGain_MouseUp);
            this.trbOut1Zone2.Scroll += new System.EventHandler(this.ZoneGain_Scroll);
            // 
            // lblOut1Zone2dB
            // 
            this.lblOut1Zone2dB.Location = new System.Drawing.Point(80, 176);
            this.lblOut1Zone2dB.Name = "lblOut1Zone2dB";
            this.lblOut1Zone2dB.Size = new System.Drawing.Size(64, 18);
            // 
            // lblOut1Zone3Name
            // 
            this.lblOut1Zone3Name.Location = new System.Drawing.Point(152, 60);
            this.lblOut1Zone3Name.Name = "lblOut1Zone3Name";
            this.lblOut1Zone3Name.Size = new System.Drawing.Size(64, 18);
            // 
            // trbOut1Zone3
            // 
            this.trbOut1Zone3.AutoSize = false;
            this.trbOut1Zone3.Location = new System.Drawing.Point(166, 78);
            this.trbOut1Zone3.Maximum = 41;
            this.trbOut1Zone3.Name = "trbOut1Zone3";
            this.trbOut1Zone3.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trbOut1Zone3.Size = new System.Drawing.Size(30, 96);
            this.trbOut1Zone3.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trbOut1Zone3.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ZoneGain_KeyUp);
            this.trbOut1Zone3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ZoneGain_MouseUp);
            this.trbOut1Zone3.Scroll += new System.EventHandler(this.ZoneGain_Scroll);
            // 
            // lblOut1Zone3dB
            // 
            this.lblOut1Zone3dB.Location = new System.Drawing.Point(152, 176);
            this.lblOut1Zone3dB.Name = "lblOut1Zone3dB";
            this.lblOut1Zone3dB.Size = new System.Drawing.Size(64, 18);
            // 
            // lblOut1Zone4Name
            // 
            this.lblOut1Zone4Name.Location = new System.Drawing.Point(224, 60);
            this.lblOut1Zone4Name.Name = "lblOut1Zone4Name";
            this.lblOut1Zone4Name.Size = new System.Drawing.Size(64, 18);
            // 
            // trbOut1Zone4
            // 
            this.trbOut1Zone4.AutoSize = false;
            this.trbOut1Zone4.Location = new System.Drawing.Point(238, 78);
            this.trbOut1Zone4.Maximum = 41;
            this.trbOut1Zone4.Name = "trbOut1Zone4";
            this.trbOut1Zone4.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trbOut1Zone4.Size = new System.Drawing.Size(30, 96);
            this.trbOut1Zone4.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trbOut1Zone4.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ZoneGain_KeyUp);
            this.trbOut1Zone4.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ZoneGain_MouseUp);
            this.trbOut1Zone4.Scroll += new System.EventHandler(this.ZoneGain_Scroll);
            // 
            // lblOut1Zone4dB
            // 
            this.lblOut1Zone4dB.Location = new System.Drawing.Point(224, 176);
            this.lblOut1Zone4dB.Name = "lblOut1Zone4dB";
            this.lblOut1Zone4dB.Size = new System.Drawing.Size(64, 18);
            // 
            // grpGainOut2
            // 
            this.grpGainOut2.Controls.Add(this.ckbVideoOut2);
            this.grpGainOut2.Controls.Add(this.ckbDsp1Out2);
            this.grpGainOut2.Controls.Add(this.ckbDsp2Out2);
            this.grpGainOut2.Controls.Add(this.lblOut2Zone1Name);
            this.grpGainOut2.Controls.Add(this.trbOut2Zone1);
            this.grpGainOut2.Controls.Add(this.lblOut2Zone1dB);
            this.grpGainOut2.Controls.Add(this.lblOut2Zone2Name);
            this.grpGainOut2.Controls.Add(this.trbOut2Zone2);
            this.grpGainOut2.Controls.Add(this.lblOut2Zone2dB);
            this.grpGainOut2.Controls.Add(this.lblOut2Zone3Name);
            this.grpGainOut2.Controls.Add(this.trbOut2Zone3);
            this.grpGainOut2.Controls.Add(this.lblOut2Zone3dB);
            this.grpGainOut2.Controls.Add(this.lblOut2Zone4Name);
            this.grpGainOut2.Controls.Add(this.trbOut2Zone4);
            this.grpGainOut2.Controls.Add(this.lblOut2Zone4dB);
            this.grpGainOut2.Location = new System.Drawing.Point(512, 4);
            this.grpGainOut2.Name = "grpGainOut2";
            this.grpGainOut2.Size = new System.Drawing.Size(300, 200);
            // 
            // ckbVideoOut2
            // 
            this.ckbVideoOut2.Location = new System.Drawing.Point(8, 16);
            this.ckbVideoOut2.Name = "ckbVideoOut2";
            this.ckbVideoOut2.Size = new System.Drawing.Size(200, 20);
            this.ckbVideoOut2.CheckedChanged += new System.EventHandler(this.RemoteVideo_CheckedChanged);
            // 
            // ckbDsp1Out2
            // 
            this.ckbDsp1Out2.Location = new System.Drawing.Point(8, 38);
            this.ckbDsp1Out2.Name = "ckbDsp1Out2";
            this.ckbDsp1Out2.Size = new System.Drawing.Size(94, 20);
            this.ckbDsp1Out2.CheckedChanged += new System.EventHandler(this.chkZoomEn_CheckedChanged);
            // 
            // ckbDsp2Out2
            // 
            this.ckbDsp2Out2.Location = new System.Drawing.Point(104, 38);
            this.ckbDsp2Out2.Name = "ckbDsp2Out2";
            this.ckbDsp2Out2.Size = new System.Drawing.Size(94, 20);
            this.ckbDsp2Out2.CheckedChanged += new System.EventHandler(this.chkZoomEn_CheckedChanged);
            // 
            // lblOut2Zone1Name
            // 
            this.lblOut2Zone1Name.Location = new System.Drawing.Point(8, 60);
            this.lblOut2Zone1Name.Name = "lblOut2Zone1Name";
            this.lblOut2Zone1Name.Size = new System.Drawing.Size(64, 18);
            // 
            // trbOut2Zone1
            // 
            this.trbOut2Zone1.AutoSize = false;
            this.trbOut2Zone1.Location = new System.Drawing.Point(22, 78);
            this.trbOut2Zone1.Maximum = 41;
            this.trbOut2Zone1.Name = "trbOut2Zone1";
            this.trbOut2Zone1.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trbOut2Zone1.Size = new System.Drawing.Size(30, 96);
            this.trbOut2Zone1.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trbOut2Zone1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ZoneGain_KeyUp);
            this.trbOut2Zone1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ZoneGain_MouseUp);
            this.trbOut2Zone1.Scroll += new System.EventHandler(this.ZoneGain_Scroll);
            // 
            // lblOut2Zone1dB
            // 
            this.lblOut2Zone1dB.Location = new System.Drawing.Point(8, 176);
            this.lblOut2Zone1dB.Name = "lblOut2Zone1dB";
            this.lblOut2Zone1dB.Size = new System.Drawing.Size(64, 18);
            // 
            // lblOut2Zone2Name
            // 
            this.lblOut2Zone2Name.Location = new System.Drawing.Point(80, 60);
            this.lblOut2Zone2Name.Name = "lblOut2Zone2Name";
            this.lblOut2Zone2Name.Size = new System.Drawing.Size(64, 18);
            // 
            // trbOut2Zone2
            // 
            this.trbOut2Zone2.AutoSize = false;
            this.trbOut2Zone2.Location = new System.Drawing.Point(94, 78);
            this.trbOut2Zone2.Maximum = 41;
            this.trbOut2Zone2.Name = "trbOut2Zone2";
            this.trbOut2Zone2.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trbOut2Zone2.Size = new System.Drawing.Size(30, 96);
            this.trbOut2Zone2.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trbOut2Zone2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ZoneGain_KeyUp);
            this.trbOut2Zone2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ZoneGain_MouseUp);
            this.trbOut2Zone2.Scroll += new System.EventHandler(this.ZoneGain_Scroll);
            // 
            // lblOut2Zone2dB
            // 
            this.lblOut2Zone2dB.Location = new System.Drawing.Point(80, 176);
            this.lblOut2Zone2dB.Name = "lblOut2Zone2dB";
            this.lblOut2Zone2dB.Size = new System.Drawing.Size(64, 18);
            // 
            // lblOut2Zone3Name
            // 
            this.lblOut2Zone3Name.Location = new System.Drawing.Point(152, 60);
            this.lblOut2Zone3Name.Name = "lblOut2Zone3Name";
            this.lblOut2Zone3Name.Size = new System.Drawing.Size(64, 18);
            // 
            // trbOut2Zone3
            // 
            this.trbOut2Zone3.AutoSize = false;
            this.trbOut2Zone3.Location = new System.Drawing.Point(166, 78);
            this.trbOut2Zone3.Maximum = 41;
            this.trbOut2Zone3.Name = "trbOut2Zone3";
            this.trbOut2Zone3.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trbOut2Zone3.Size = new System.Drawing.Size(30, 96);
            this.trbOut2Zone3.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trbOut2Zone3.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ZoneGain_KeyUp);
            this.trbOut2Zone3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ZoneGain_MouseUp);
            this.trbOut2Zone3.Scroll += new System.EventHandler(this.ZoneGain_Scroll);
            // 
            // lblOut2Zone3dB
            // 
            this.lblOut2Zone3dB.Location = new System.Drawing.Point(152, 176);
            this.lblOut2Zone3dB.Name = "lblOut2Zone3dB";
            this.lblOut2Zone3dB.Size = new System.Drawing.Size(64, 18);
            // 
            // lblOut2Zone4Name
            // 
            this.lblOut2Zone4Name.Location = new System.Drawing.Point(224, 60);
            this.lblOut2Zone4Name.Name = "lblOut2Zone4Name";
            this.lblOut2Zone4Name.Size = new System.Drawing.Size(64, 18);
            // 
            // trbOut2Zone4
            // 
            this.trbOut2Zone4.AutoSize = false;
            this.trbOut2Zone4.Location = new System.Drawing.Point(238, 78);
            this.trbOut2Zone4.Maximum = 41;
            this.trbOut2Zone4.Name = "trbOut2Zone4";
            this.trbOut2Zone4.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trbOut2Zone4.Size = new System.Drawing.Size(30, 96);
            this.trbOut2Zone4.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trbOut2Zone4.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ZoneGain_KeyUp);
            this.trbOut2Zone4.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ZoneGain_MouseUp);
            this.trbOut2Zone4.Scroll += new System.EventHandler(this.ZoneGain_Scroll);
            // 
            // lblOut2Zone4dB
            // 
            this.lblOut2Zone4dB.Location = new System.Drawing.Point(224, 176);
            this.lblOut2Zone4dB.Name = "lblOut2Zone4dB";
            this.lblOut2Zone4dB.Size = new System.Drawing.Size(64, 18);
            // 
            // grpGainOut3
            // 
            this.grpGainOut3.Controls.Add(this.ckbVideoOut3);
            this.grpGainOut3.Controls.Add(this.ckbDsp1Out3);
            this.grpGainOut3.Controls.Add(this.ckbDsp2Out3);
            this.grpGainOut3.Controls.Add(this.lblOut3Zone1Name);
            this.grpGainOut3.Controls.Add(this.trbOut3Zone1);
            this.grpGainOut3.Controls.Add(this.lblOut3Zone1dB);
            this.grpGainOut3.Controls.Add(this.lblOut3Zone2Name);
            this.grpGainOut3.Controls.Add(this.trbOut3Zone2);
            this.grpGainOut3.Controls.Add(this.lblOut3Zone2dB);
            this.grpGainOut3.Controls.Add(this.lblOut3Zone3Name);
            this.grpGainOut3.Controls.Add(this.trbOut3Zone3);
            this.grpGainOut3.Controls.Add(this.lblOut3Zone3dB);
            this.grpGainOut3.Controls.Add(this.lblOut3Zone4Name);
            this.grpGainOut3.Controls.Add(this.trbOut3Zone4);
            this.grpGainOut3.Controls.Add(this.lblOut3Zone4dB);
            this.grpGainOut3.Location = new System.Drawing.Point(208, 208);
            this.grpGainOut3.Name = "grpGainOut3";
            this.grpGainOut3.Size = new System.Drawing.Size(300, 200);
            // 
            // ckbVideoOut3
            // 
            this.ckbVideoOut3.Location = new System.Drawing.Point(8, 16);
            this.ckbVideoOut3.Name = "ckbVideoOut3";
            this.ckbVideoOut3.Size = new System.Drawing.Size(200, 20);
            this.ckbVideoOut3.CheckedChanged += new System.EventHandler(this.RemoteVideo_CheckedChanged);
            // 
            // ckbDsp1Out3
            // 
            this.ckbDsp1Out3.Location = new System.Drawing.Point(8, 38);
            this.ckbDsp1Out3.Name = "ckbDsp1Out3";
            this.ckbDsp1Out3.Size = new System.Drawing.Size(94, 20);
            this.ckbDsp1Out3.CheckedChanged += new System.EventHandler(this.chkZoomEn_CheckedChanged);
            // 
            // ckbDsp2Out3
            // 
            this.ckbDsp2Out3.Location = new System.Drawing.Point(104, 38);
            this.ckbDsp2Out3.Name = "ckbDsp2Out3";
            this.ckbDsp2Out3.Size = new System.Drawing.Size(94, 20);
            this.ckbDsp2Out3.CheckedChanged += new System.EventHandler(this.chkZoomEn_CheckedChanged);
            // 
            // lblOut3Zone1Name
            // 
            this.lblOut3Zone1Name.Location = new System.Drawing.Point(8, 60);
            this.lblOut3Zone1Name.Name = "lblOut3Zone1Name";
            this.lblOut3Zone1Name.Size = new System.Drawing.Size(64, 18);
            // 
            // trbOut3Zone1
            // 
            this.trbOut3Zone1.AutoSize = false;
            this.trbOut3Zone1.Location = new System.Drawing.Point(22, 78);
            this.trbOut3Zone1.Maximum = 41;
            this.trbOut3Zone1.Name = "trbOut3Zone1";
            this.trbOut3Zone1.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trbOut3Zone1.Size = new System.Drawing.Size(30, 96);
            this.trbOut3Zone1.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trbOut3Zone1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ZoneGain_KeyUp);
            this.trbOut3Zone1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ZoneGain_MouseUp);
            this.trbOut3Zone1.Scroll += new System.EventHandler(this.ZoneGain_Scroll);
            // 
            // lblOut3Zone1dB
            // 
            this.lblOut3Zone1dB.Location = new System.Drawing.Point(8, 176);
            this.lblOut3Zone1dB.Name = "lblOut3Zone1dB";
            this.lblOut3Zone1dB.Size = new System.Drawing.Size(64, 18);
            // 
            // lblOut3Zone2Name
            // 
            this.lblOut3Zone2Name.Location = new System.Drawing.Point(80, 60);
            this.lblOut3Zone2Name.Name = "lblOut3Zone2Name";
            this.lblOut3Zone2Name.Size = new System.Drawing.Size(64, 18);
            // 
            // trbOut3Zone2
            // 
            this.trbOut3Zone2.AutoSize = false;
            this.trbOut3Zone2.Location = new System.Drawing.Point(94, 78);
            this.trbOut3Zone2.Maximum = 41;
            this.trbOut3Zone2.Name = "trbOut3Zone2";
            this.trbOut3Zone2.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trbOut3Zone2.Size = new System.Drawing.Size(30, 96);
            this.trbOut3Zone2.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trbOut3Zone2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ZoneGain_KeyUp);
            this.trbOut3Zone2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ZoneGain_MouseUp);
            this.trbOut3Zone2.Scroll += new System.EventHandler(this.ZoneGain_Scroll);
            // 
            // lblOut3Zone2dB
            // 
            this.lblOut3Zone2dB.Location = new System.Drawing.Point(80, 176);
            this.lblOut3Zone2dB.Name = "lblOut3Zone2dB";
            this.lblOut3Zone2dB.Size = new System.Drawing.Size(64, 18);
            // 
            // lblOut3Zone3Name
            // 
            this.lblOut3Zone3Name.Location = new System.Drawing.Point(152, 60);
            this.lblOut3Zone3Name.Name = "lblOut3Zone3Name";
            this.lblOut3Zone3Name.Size = new System.Drawing.Size(64, 18);
            // 
            // trbOut3Zone3
            // 
            this.trbOut3Zone3.AutoSize = false;
            this.trbOut3Zone3.Location = new System.Drawing.Point(166, 78);
            this.trbOut3Zone3.Maximum = 41;
            this.trbOut3Zone3.Name = "trbOut3Zone3";
            this.trbOut3Zone3.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trbOut3Zone3.Size = new System.Drawing.Size(30, 96);
            this.trbOut3Zone3.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trbOut3Zone3.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ZoneGain_KeyUp);
            this.trbOut3Zone3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ZoneGain_MouseUp);
            this.trbOut3Zone3.Scroll += new System.EventHandler(this.ZoneGain_Scroll);
            // 
            // lblOut3Zone3dB
            // 
            this.lblOut3Zone3dB.Location = new System.Drawing.Point(152, 176);
            this.lblOut3Zone3dB.Name = "lblOut3Zone3dB";
            this.lblOut3Zone3dB.Size = new System.Drawing.Size(64, 18);
            // 
            // lblOut3Zone4Name
            // 
            this.lblOut3Zone4Name.Location = new System.Drawing.Point(224, 60);
            this.lblOut3Zone4Name.Name = "lblOut3Zone4Name";
            this.lblOut3Zone4Name.Size = new System.Drawing.Size(64, 18);
            // 
            // trbOut3Zone4
            // 
            this.trbOut3Zone4.AutoSize = false;
            this.trbOut3Zone4.Location = new System.Drawing.Point(238, 78);
            this.trbOut3Zone4.Maximum = 41;
            this.trbOut3Zone4.Name = "trbOut3Zone4";
            this.trbOut3Zone4.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trbOut3Zone4.Size = new System.Drawing.Size(30, 96);
            this.trbOut3Zone4.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trbOut3Zone4.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ZoneGain_KeyUp);
            this.trbOut3Zone4.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ZoneGain_MouseUp);
            this.trbOut3Zone4.Scroll += new System.EventHandler(this.ZoneGain_Scroll);
            // 
            // lblOut3Zone4dB
            // 
            this.lblOut3Zone4dB.Location = new System.Drawing.Point(224, 176);
            this.lblOut3Zone4dB.Name = "lblOut3Zone4dB";
            this.lblOut3Zone4dB.Size = new System.Drawing.Size(64, 18);
            // 
            // grpGainOut4
            // 
            this.grpGainOut4.Controls.Add(this.ckbVideoOut4);
            this.grpGainOut4.Controls.Add(this.ckbDsp1Out4);
            this.grpGainOut4.Controls.Add(this.ckbDsp2Out4);
            this.grpGainOut4.Controls.Add(this.lblOut4Zone1Name);
            this.grpGainOut4.Controls.Add(this.trbOut4Zone1);
            this.grpGainOut4.Controls.Add(this.lblOut4Zone1dB);
            this.grpGainOut4.Controls.Add(this.lblOut4Zone2Name);
            this.grpGainOut4.Controls.Add(this.trbOut4Zone2);
            this.grpGainOut4.Controls.Add(this.lblOut4Zone2dB);
            this.grpGainOut4.Controls.Add(this.lblOut4Zone3Name);
            this.grpGainOut4.Controls.Add(this.trbOut4Zone3);
            this.grpGainOut4.Controls.Add(this.lblOut4Zone3dB);
            this.grpGainOut4.Controls.Add(this.lblOut4Zone4Name);
            this.grpGainOut4.Controls.Add(this.trbOut4Zone4);
            this.grpGainOut4.Controls.Add(this.lblOut4Zone4dB);
            this.grpGainOut4.Location = new System.Drawing.Point(512, 208);
            this.grpGainOut4.Name = "grpGainOut4";
            this.grpGainOut4.Size = new System.Drawing.Size(300, 200);
            // 
            // ckbVideoOut4
            // 
            this.ckbVideoOut4.Location = new System.Drawing.Point(8, 16);
            this.ckbVideoOut4.Name = "ckbVideoOut4";
            this.ckbVideoOut4.Size = new System.Drawing.Size(200, 20);
            this.ckbVideoOut4.CheckedChanged += new System.EventHandler(this.RemoteVideo_CheckedChanged);
            // 
            // ckbDsp1Out4
            // 
            this.ckbDsp1Out4.Location = new System.Drawing.Point(8, 38);
            this.ckbDsp1Out4.Name = "ckbDsp1Out4";
            this.ckbDsp1Out4.Size = new System.Drawing.Size(94, 20);
            this.ckbDsp1Out4.CheckedChanged += new System.EventHandler(this.chkZoomEn_CheckedChanged);
            // 
            // ckbDsp2Out4
            // 
            this.ckbDsp2Out4.Location = new System.Drawing.Point(104, 38);
            this.ckbDsp2Out4.Name = "ckbDsp2Out4";
            this.ckbDsp2Out4.Size = new System.Drawing.Size(94, 20);
            this.ckbDsp2Out4.CheckedChanged += new System.EventHandler(this.chkZoomEn_CheckedChanged);
            // 
            // lblOut4Zone1Name
            // 
            this.lblOut4Zone1Name.Location = new System.Drawing.Point(8, 60);
            this.lblOut4Zone1Name.Name = "lblOut4Zone1Name";
            this.lblOut4Zone1Name.Size = new System.Drawing.Size(64, 18);
            // 
            // trbOut4Zone1
            // 
            this.trbOut4Zone1.AutoSize = false;
            this.trbOut4Zone1.Location = new System.Drawing.Point(22, 78);
            this.trbOut4Zone1.Maximum = 41;
            this.trbOut4Zone1.Name = "trbOut4Zone1";
            this.trbOut4Zone1.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trbOut4Zone1.Size = new System.Drawing.Size(30, 96);
            this.trbOut4Zone1.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trbOut4Zone1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ZoneGain_KeyUp);
            this.trbOut4Zone1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ZoneGain_MouseUp);
            this.trbOut4Zone1.Scroll += new System.EventHandler(this.ZoneGain_Scroll);
            // 
            // lblOut4Zone1dB
            // 
            this.lblOut4Zone1dB.Location = new System.Drawing.Point(8, 176);
            this.lblOut4Zone1dB.Name = "lblOut4Zone1dB";
            this.lblOut4Zone1dB.Size = new System.Drawing.Size(64, 18);
            // 
            // lblOut4Zone2Name
            // 
            this.lblOut4Zone2Name.Location = new System.Drawing.Point(80, 60);
            this.lblOut4Zone2Name.Name = "lblOut4Zone2Name";
            this.lblOut4Zone2Name.Size = new System.Drawing.Size(64, 18);
            // 
            // trbOut4Zone2
            // 
            this.trbOut4Zone2.AutoSize = false;
            this.trbOut4Zone2.Location = new System.Drawing.Point(94, 78);
            this.trbOut4Zone2.Maximum = 41;
            this.trbOut4Zone2.Name = "trbOut4Zone2";
            this.trbOut4Zone2.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trbOut4Zone2.Size = new System.Drawing.Size(30, 96);
            this.trbOut4Zone2.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trbOut4Zone2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ZoneGain_KeyUp);
            this.trbOut4Zone2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ZoneGain_MouseUp);
            this.trbOut4Zone2.Scroll += new System.EventHandler(this.ZoneGain_Scroll);
            // 
            // lblOut4Zone2dB
            // 
            this.lblOut4Zone2dB.Location = new System.Drawing.Point(80, 176);
            this.lblOut4Zone2dB.Name = "lblOut4Zone2dB";
            this.lblOut4Zone2dB.Size = new System.Drawing.Size(64, 18);
            // 
            // lblOut4Zone3Name
            // 
            this.lblOut4Zone3Name.Location = new System.Drawing.Point(152, 60);
            this.lblOut4Zone3Name.Name = "lblOut4Zone3Name";
            this.lblOut4Zone3Name.Size = new System.Drawing.Size(64, 18);
            // 
            // trbOut4Zone3
            // 
            this.trbOut4Zone3.AutoSize = false;
            this.trbOut4Zone3.Location = new System.Drawing.Point(166, 78);
            this.trbOut4Zone3.Maximum = 41;
            this.trbOut4Zone3.Name = "trbOut4Zone3";
            this.trbOut4Zone3.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trbOut4Zone3.Size = new System.Drawing.Size(30, 96);
            this.trbOut4Zone3.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trbOut4Zone3.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ZoneGain_KeyUp);
            this.trbOut4Zone3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ZoneGain_MouseUp);
            this.trbOut4Zone3.Scroll += new System.EventHandler(this.ZoneGain_Scroll);
            // 
            // lblOut4Zone3dB
            // 
            this.lblOut4Zone3dB.Location = new System.Drawing.Point(152, 176);
            this.lblOut4Zone3dB.Name = "lblOut4Zone3dB";
            this.lblOut4Zone3dB.Size = new System.Drawing.Size(64, 18);
            // 
            // lblOut4Zone4Name
            // 
            this.lblOut4Zone4Name.Location = new System.Drawing.Point(224, 60);
            this.lblOut4Zone4Name.Name = "lblOut4Zone4Name";
            this.lblOut4Zone4Name.Size = new System.Drawing.Size(64, 18);
            // 
            // trbOut4Zone4
            // 
            this.trbOut4Zone4.AutoSize = false;
            this.trbOut4Zone4.Location = new System.Drawing.Point(238, 78);
            this.trbOut4Zone4.Maximum = 41;
            this.trbOut4Zone4.Name = "trbOut4Zone4";
            this.trbOut4Zone4.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trbOut4Zone4.Size = new System.Drawing.Size(30, 96);
            this.trbOut4Zone4.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trbOut4Zone4.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ZoneGain_KeyUp);
            this.trbOut4Zone4.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ZoneGain_MouseUp);
            this.trbOut4Zone4.Scroll += new System.EventHandler(this.ZoneGain_Scroll);
            // 
            // lblOut4Zone4dB
            // 
            this.lblOut4Zone4dB.Location = new System.Drawing.Point(224, 176);
            this.lblOut4Zone4dB.Name = "lblOut4Zone4dB";
            this.lblOut4Zone4dB.Size = new System.Drawing.Size(64, 18);
            // 
            // Form1
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tbcAllControl);
            this.Controls.Add(this.ssMain);
            this.Controls.Add(this.tsMain);
            this.Controls.Add(this.msMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MainMenuStrip = this.msMain;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(628, 502);
            this.MinimumSize = new System.Drawing.Size(628, 502);
            this.Name = "Form1";
            this.Size = new System.Drawing.Size(628, 502);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.trbOut4Zone4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trbOut4Zone3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trbOut4Zone2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trbOut4Zone1)).EndInit();
            this.grpGainOut4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trbOut3Zone4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trbOut3Zone3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trbOut3Zone2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trbOut3Zone1)).EndInit();
            this.grpGainOut3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trbOut2Zone4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trbOut2Zone3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trbOut2Zone2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trbOut2Zone1)).EndInit();
            this.grpGainOut2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trbOut1Zone4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trbOut1Zone3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trbOut1Zone2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trbOut1Zone1)).EndInit();
            this.grpGainOut1.ResumeLayout(false);
            this.plSetZone.ResumeLayout(false);
            this.plSetZone.PerformLayout();
            this.grpZoneDefine.ResumeLayout(false);
            this.grpZoneFunc.ResumeLayout(false);
            this.grpChannelLanguage.ResumeLayout(false);
            this.grpInterpretSet.ResumeLayout(false);
            this.grpChannelNum.ResumeLayout(false);
            this.grpCameraMapInfo.ResumeLayout(false);
            this.grpCameraMapInfo.PerformLayout();
            this.grpCameraMap.ResumeLayout(false);
            this.grpCameraMap.PerformLayout();
            this.grpAutoChannel.ResumeLayout(false);
            this.grpCameraSet.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trbVideoMeLineIn)).EndInit();
            this.grpVideoMe.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trbUnitLineOut)).EndInit();
            this.grpUnitLineOut.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbrBass)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbrAlt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbrLineOut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbrLineIn)).EndInit();
            this.grpVolume.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbrCh7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbrCh6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbrCh5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbrCh4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbrCh3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbrCh2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbrCh1)).EndInit();
            this.grpCustom.ResumeLayout(false);
            this.grpVoiceSet.ResumeLayout(false);
            this.grpUnitUseDsp.ResumeLayout(false);
            this.grpSpeaker.ResumeLayout(false);
            this.grpDspCH2.ResumeLayout(false);
            this.grpDspCH1.ResumeLayout(false);
            this.grpFollowMode.ResumeLayout(false);
            this.grpSysLanguage.ResumeLayout(false);
            this.grpMicNumber.ResumeLayout(false);
            this.grpMicMode.ResumeLayout(false);
            this.tbpZone.ResumeLayout(false);
            this.tbpInterpret.ResumeLayout(false);
            this.tbpCamera.ResumeLayout(false);
            this.tbpAudio.ResumeLayout(false);
            this.tbcAllControl.ResumeLayout(false);
            this.ssMain.ResumeLayout(false);
            this.ssMain.PerformLayout();
            this.tsMain.ResumeLayout(false);
            this.tsMain.PerformLayout();
            this.msMain.ResumeLayout(false);
            this.msMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ImageList imgIco;
        private System.Windows.Forms.Timer tmrChangeICO;
        private System.Windows.Forms.Timer tmrConnect;
        private System.Windows.Forms.MenuStrip msMain;
        private System.Windows.Forms.ToolStripMenuItem tsmiConnect;
        private System.Windows.Forms.ToolStripMenuItem tsmiConnectSetup;
        private System.Windows.Forms.ToolStripMenuItem tsmiAutoDectIP;
        private System.Windows.Forms.ToolStripMenuItem tsmiSetting;
        private System.Windows.Forms.ToolStripMenuItem tsmiNetworkSetup;
        private System.Windows.Forms.ToolStripMenuItem tsmiMacSetting;
        private System.Windows.Forms.ToolStripMenuItem tsmibtnTempSetup;
        private System.Windows.Forms.ToolStripMenuItem tsmiLoadDefault;
        private System.Windows.Forms.ToolStripMenuItem tsmibtnUnitManage;
        private System.Windows.Forms.ToolStripMenuItem tsbtnScanUnit;
        private System.Windows.Forms.ToolStripMenuItem tsbtnIDSetup;
        private System.Windows.Forms.ToolStripMenuItem tsmiLanguage;
        private System.Windows.Forms.ToolStripMenuItem tsmiCn;
        private System.Windows.Forms.ToolStripMenuItem tsmiEn;
        private System.Windows.Forms.ToolStripMenuItem tsmiHelp;
        private System.Windows.Forms.ToolStripMenuItem tsmiAbout;
        private System.Windows.Forms.ToolStrip tsMain;
        private System.Windows.Forms.ToolStripButton tsbtnConnect;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbtnReadHost;
        private System.Windows.Forms.StatusStrip ssMain;
        private System.Windows.Forms.ToolStripStatusLabel tsslblName;
        private System.Windows.Forms.ToolStripStatusLabel tsslblHostIP;
        private System.Windows.Forms.ToolStripStatusLabel tsslblConnectState;
        private System.Windows.Forms.TabControl tbcAllControl;
        private System.Windows.Forms.TabPage tbpAudio;
        private System.Windows.Forms.TabPage tbpCamera;
        private System.Windows.Forms.TabPage tbpInterpret;
        private System.Windows.Forms.TabPage tbpZone;
        private System.Windows.Forms.GroupBox grpMicMode;
        private System.Windows.Forms.RadioButton rdoFifo;
        private System.Windows.Forms.RadioButton rdoNormal;
        private System.Windows.Forms.RadioButton rdoFree;
        private System.Windows.Forms.RadioButton rdoApply;
        private System.Windows.Forms.GroupBox grpMicNumber;
        private System.Windows.Forms.RadioButton rdoMic1;
        private System.Windows.Forms.RadioButton rdoMic2;
        private System.Windows.Forms.RadioButton rdoMic4;
        private System.Windows.Forms.RadioButton rdoMic6;
        private System.Windows.Forms.GroupBox grpSysLanguage;
        private System.Windows.Forms.RadioButton rdoCn;
        private System.Windows.Forms.RadioButton rdoEn;
        private System.Windows.Forms.GroupBox grpFollowMode;
        private System.Windows.Forms.RadioButton rdoFollowAuto;
        private System.Windows.Forms.RadioButton rdoFollowPreset;
        private System.Windows.Forms.GroupBox grpDspCH1;
        private System.Windows.Forms.CheckBox chkAGC1;
        private System.Windows.Forms.CheckBox chkANC1;
        private System.Windows.Forms.CheckBox chkAFC1;
        private System.Windows.Forms.GroupBox grpDspCH2;
        private System.Windows.Forms.CheckBox chkAGC2;
        private System.Windows.Forms.CheckBox chkANC2;
        private System.Windows.Forms.CheckBox chkAFC2;
        private System.Windows.Forms.GroupBox grpSpeaker;
        private System.Windows.Forms.Button btnSpeakerOpen;
        private System.Windows.Forms.Button btnSpeakerClose;
        private System.Windows.Forms.GroupBox grpUnitUseDsp;
        private System.Windows.Forms.Button btnUnitDspOpen;
        private System.Windows.Forms.Button btnUnitDspClose;
        private System.Windows.Forms.GroupBox grpVoiceSet;
        private System.Windows.Forms.Label lblVoiceSel;
        private System.Windows.Forms.ComboBox cmbVoiceSel;
        private System.Windows.Forms.Button btnResetCustom;
        private System.Windows.Forms.GroupBox grpCustom;
        private System.Windows.Forms.TrackBar tbrCh1;
        private System.Windows.Forms.Label lblCh1;
        private System.Windows.Forms.TrackBar tbrCh2;
        private System.Windows.Forms.Label lblCh2;
        private System.Windows.Forms.TrackBar tbrCh3;
        private System.Windows.Forms.Label lblCh3;
        private System.Windows.Forms.TrackBar tbrCh4;
        private System.Windows.Forms.Label lblCh4;
        private System.Windows.Forms.TrackBar tbrCh5;
        private System.Windows.Forms.Label lblCh5;
        private System.Windows.Forms.TrackBar tbrCh6;
        private System.Windows.Forms.Label lblCh6;
        private System.Windows.Forms.TrackBar tbrCh7;
        private System.Windows.Forms.Label lblCh7;
        private System.Windows.Forms.GroupBox grpVolume;
        private System.Windows.Forms.Label lblLineIn;
        private System.Windows.Forms.TrackBar tbrLineIn;
        private System.Windows.Forms.Label lblLineInValue;
        private System.Windows.Forms.Label lblLineOut;
        private System.Windows.Forms.TrackBar tbrLineOut;
        private System.Windows.Forms.Label lblLineOutValue;
        private System.Windows.Forms.Label lblAtl;
        private System.Windows.Forms.TrackBar tbrAlt;
        private System.Windows.Forms.Label lblAltValue;
        private System.Windows.Forms.Label lblBass;
        private System.Windows.Forms.TrackBar tbrBass;
        private System.Windows.Forms.Label lblBassValue;
        private System.Windows.Forms.GroupBox grpUnitLineOut;
        private System.Windows.Forms.Label lblUnitLineOut;
        private System.Windows.Forms.TrackBar trbUnitLineOut;
        private System.Windows.Forms.Label lblUnitLineOutValue;
        private System.Windows.Forms.GroupBox grpVideoMe;
        private System.Windows.Forms.Label lblVideoMeLineIn;
        private System.Windows.Forms.TrackBar trbVideoMeLineIn;
        private System.Windows.Forms.Label lblVideoMeLineInValue;
        private System.Windows.Forms.Label lblCameraProtocol;
        private System.Windows.Forms.ComboBox cmbCameraProtocol;
        private System.Windows.Forms.GroupBox grpCameraSet;
        private System.Windows.Forms.Button btnCameraSetStart;
        private System.Windows.Forms.Button btnCameraSetStop;
        private System.Windows.Forms.Label lblCameraSetID;
        private System.Windows.Forms.ComboBox cmbSetCameraID;
        private System.Windows.Forms.GroupBox grpAutoChannel;
        private System.Windows.Forms.Button btnAutoChOpen;
        private System.Windows.Forms.Button btnAutoChClose;
        private System.Windows.Forms.GroupBox grpCameraMap;
        private System.Windows.Forms.Label lblMapCameraID;
        private System.Windows.Forms.ComboBox cmbMapCameraID;
        private System.Windows.Forms.Label lblMapCameraAddr;
        private System.Windows.Forms.TextBox txtMapCameraAddr;
        private System.Windows.Forms.Label lblMapMatrix;
        private System.Windows.Forms.TextBox txtMapMatrixChannel;
        private System.Windows.Forms.Button btnMapSetSave;
        private System.Windows.Forms.GroupBox grpCameraMapInfo;
        private System.Windows.Forms.ListView listMapInfo;
        private System.Windows.Forms.ColumnHeader chdCameraNo;
        private System.Windows.Forms.ColumnHeader chdCameraAddr;
        private System.Windows.Forms.ColumnHeader chdMatrix;
        private System.Windows.Forms.ColumnHeader chdStatus;
        private System.Windows.Forms.GroupBox grpChannelNum;
        private System.Windows.Forms.Label lblChannelNum;
        private System.Windows.Forms.ComboBox comboBox3;
        private System.Windows.Forms.GroupBox grpInterpretSet;
        private System.Windows.Forms.Label lblInterpretNum;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.Button btnInterSetStart;
        private System.Windows.Forms.Button btnInterSetStop;
        private System.Windows.Forms.CheckBox chkLockChannel;
        private System.Windows.Forms.GroupBox grpChannelLanguage;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbLangCh1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbLangCh2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbLangCh3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmbLangCh4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmbLangCh5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cmbLangCh6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cmbLangCh7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cmbLangCh8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cmbLangCh9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cmbLangCh10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox cmbLangCh11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox cmbLangCh12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox cmbLangCh13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox cmbLangCh14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox cmbLangCh15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ComboBox cmbLangCh16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.ComboBox cmbLangCh17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ComboBox cmbLangCh18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.ComboBox cmbLangCh19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ComboBox cmbLangCh20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.ComboBox cmbLangCh21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.ComboBox cmbLangCh22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.ComboBox cmbLangCh23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.ComboBox cmbLangCh24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.ComboBox cmbLangCh25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.ComboBox cmbLangCh26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.ComboBox cmbLangCh27;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.ComboBox cmbLangCh28;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.ComboBox cmbLangCh29;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.ComboBox cmbLangCh30;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.ComboBox cmbLangCh31;
        private System.Windows.Forms.GroupBox grpZoneFunc;
        private System.Windows.Forms.RadioButton rdoZoneEnable;
        private System.Windows.Forms.RadioButton rdoZoneDisable;
        private System.Windows.Forms.GroupBox grpZoneDefine;
        private System.Windows.Forms.CheckBox ckbSetZone;
        private System.Windows.Forms.Panel plSetZone;
        private System.Windows.Forms.Label lblZoom1;
        private System.Windows.Forms.TextBox txtZone1Sid;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TextBox txtZone1Eid;
        private System.Windows.Forms.Label lblZoom2;
        private System.Windows.Forms.TextBox txtZone2Sid;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.TextBox txtZone2Eid;
        private System.Windows.Forms.Label lblZoom3;
        private System.Windows.Forms.TextBox txtZone3Sid;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.TextBox txtZone3Eid;
        private System.Windows.Forms.Label lblZoom4;
        private System.Windows.Forms.TextBox txtZone4Sid;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.TextBox txtZone4Eid;
        private System.Windows.Forms.Button btnZoneSetID;
        private System.Windows.Forms.GroupBox grpGainOut1;
        private System.Windows.Forms.CheckBox ckbVideoOut1;
        private System.Windows.Forms.CheckBox ckbDsp1Out1;
        private System.Windows.Forms.CheckBox ckbDsp2Out1;
        private System.Windows.Forms.Label lblOut1Zone1Name;
        private System.Windows.Forms.TrackBar trbOut1Zone1;
        private System.Windows.Forms.Label lblOut1Zone1dB;
        private System.Windows.Forms.Label lblOut1Zone2Name;
        private System.Windows.Forms.TrackBar trbOut1Zone2;
        private System.Windows.Forms.Label lblOut1Zone2dB;
        private System.Windows.Forms.Label lblOut1Zone3Name;
        private System.Windows.Forms.TrackBar trbOut1Zone3;
        private System.Windows.Forms.Label lblOut1Zone3dB;
        private System.Windows.Forms.Label lblOut1Zone4Name;
        private System.Windows.Forms.TrackBar trbOut1Zone4;
        private System.Windows.Forms.Label lblOut1Zone4dB;
        private System.Windows.Forms.GroupBox grpGainOut2;
        private System.Windows.Forms.CheckBox ckbVideoOut2;
        private System.Windows.Forms.CheckBox ckbDsp1Out2;
        private System.Windows.Forms.CheckBox ckbDsp2Out2;
        private System.Windows.Forms.Label lblOut2Zone1Name;
        private System.Windows.Forms.TrackBar trbOut2Zone1;
        private System.Windows.Forms.Label lblOut2Zone1dB;
        private System.Windows.Forms.Label lblOut2Zone2Name;
        private System.Windows.Forms.TrackBar trbOut2Zone2;
        private System.Windows.Forms.Label lblOut2Zone2dB;
        private System.Windows.Forms.Label lblOut2Zone3Name;
        private System.Windows.Forms.TrackBar trbOut2Zone3;
        private System.Windows.Forms.Label lblOut2Zone3dB;
        private System.Windows.Forms.Label lblOut2Zone4Name;
        private System.Windows.Forms.TrackBar trbOut2Zone4;
        private System.Windows.Forms.Label lblOut2Zone4dB;
        private System.Windows.Forms.GroupBox grpGainOut3;
        private System.Windows.Forms.CheckBox ckbVideoOut3;
        private System.Windows.Forms.CheckBox ckbDsp1Out3;
        private System.Windows.Forms.CheckBox ckbDsp2Out3;
        private System.Windows.Forms.Label lblOut3Zone1Name;
        private System.Windows.Forms.TrackBar trbOut3Zone1;
        private System.Windows.Forms.Label lblOut3Zone1dB;
        private System.Windows.Forms.Label lblOut3Zone2Name;
        private System.Windows.Forms.TrackBar trbOut3Zone2;
        private System.Windows.Forms.Label lblOut3Zone2dB;
        private System.Windows.Forms.Label lblOut3Zone3Name;
        private System.Windows.Forms.TrackBar trbOut3Zone3;
        private System.Windows.Forms.Label lblOut3Zone3dB;
        private System.Windows.Forms.Label lblOut3Zone4Name;
        private System.Windows.Forms.TrackBar trbOut3Zone4;
        private System.Windows.Forms.Label lblOut3Zone4dB;
        private System.Windows.Forms.GroupBox grpGainOut4;
        private System.Windows.Forms.CheckBox ckbVideoOut4;
        private System.Windows.Forms.CheckBox ckbDsp1Out4;
        private System.Windows.Forms.CheckBox ckbDsp2Out4;
        private System.Windows.Forms.Label lblOut4Zone1Name;
        private System.Windows.Forms.TrackBar trbOut4Zone1;
        private System.Windows.Forms.Label lblOut4Zone1dB;
        private System.Windows.Forms.Label lblOut4Zone2Name;
        private System.Windows.Forms.TrackBar trbOut4Zone2;
        private System.Windows.Forms.Label lblOut4Zone2dB;
        private System.Windows.Forms.Label lblOut4Zone3Name;
        private System.Windows.Forms.TrackBar trbOut4Zone3;
        private System.Windows.Forms.Label lblOut4Zone3dB;
        private System.Windows.Forms.Label lblOut4Zone4Name;
        private System.Windows.Forms.TrackBar trbOut4Zone4;
        private System.Windows.Forms.Label lblOut4Zone4dB;
    }
}
