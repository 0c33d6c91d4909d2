/*
 * Relabels the main window between Chinese and English, and turns audio-tab actions into device
 * commands. Four handlers return early while isInit is set. The senders write byte 5, and in some
 * cases byte 4, of a shared 8-byte template array (AudioBoard, SpeakerControl, ZoneDsp, VoiceSel
 * or Equalizer) and pass it to TcpClient_SendCmd, so each template keeps the last bytes written
 * into it. Slider work is split across events: Scroll only updates labels and raises a per-slider
 * flag in EqualizerScroll or LineVolumeScroll. Equalizer values go out on KeyUp, or on MouseUp
 * when that flag is up. UnitUseDsp_Click detaches handlers so the check states it forces do not
 * trigger their own commands.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Threading;
using IPAddressControlLib;
using NetCommunicate;

namespace DigMenuControl
{
    public partial class Form1 : Form, IDataListener
    {
        //switch to chinese
        private void tsmiCn_Click(object sender, EventArgs e)
        {
            // Puts the UI into Chinese. isEnglish is cleared, image 3 of imgIco marks this menu
            // item as the active language, and the English item's image is removed so only one
            // language item carries the mark. Every caption below is then overwritten.
            // tsmiEn_Click sets the same controls in the same groups, so a control added to one
            // list needs its counterpart in the other.
            this.isEnglish = false;
            this.tsmiCn.Image = this.imgIco.Images[3];
            this.tsmiEn.Image = null;

            this.Text = "全数字会议菜单控制";
            this.tsslblName.Text = "当前主机:";
            this.tsmiConnect.Text = "连接";
            this.tsmiConnectSetup.Text = "连接设置";
            this.tsmiAutoDectIP.Text = "自动IP地址检测";
            this.tsmiSetting.Text = "会议主机";
            this.tsmiNetworkSetup.Text = "网络设置";
            this.tsmiMacSetting.Text = "物理地址设置";
            this.tsmibtnTempSetup.Text = "控制温度设置";
            this.tsmiLoadDefault.Text = "恢复出厂设置";
            this.tsmibtnUnitManage.Text = "单元管理";
            this.tsbtnScanUnit.Text = "扫描单元";
            this.tsbtnIDSetup.Text = "单元ID设置";
            this.tsmiLanguage.Text = "软件语言";
            this.tsmiHelp.Text = "帮助";
            this.tsmiAbout.Text = "关于全数字会议菜单";
            // The connect button and status captions are picked from isConnect, so switching
            // language keeps the wording pair that goes with the current flag instead of resetting
            // it. tsmiEn_Click makes the same choice with English text.
            if (this.isConnect == false)
            {
                this.tsbtnConnect.Text = " 断开连接";
                this.tsslblConnectState.Text = "状态: 在线";
            }
            else
            {
                this.tsbtnConnect.Text = " 建立连接";
                this.tsslblConnectState.Text = "状态: 离线";
            }
            this.tsbtnReadHost.Text = "读取配置";

            //Tab
            this.tbpAudio.Text = "音频设置";
            this.tbpCamera.Text = "球机设置";
            this.tbpInterpret.Text = "翻译设置";
            this.tbpZone.Text = "扬声器分区设置";

            //Audio
            this.grpMicMode.Text = "话筒模式";
            this.grpMicNumber.Text = "话筒数量";
            this.grpSysLanguage.Text = "系统语言";
            this.grpFollowMode.Text = "跟踪模式";
            this.rdoFollowAuto.Text = "自动跟踪";
            this.rdoFollowPreset.Text = "预置位跟踪";
            this.grpDspCH1.Text = "DSP通道1";
            this.grpDspCH2.Text = "DSP通道2";
            this.grpSpeaker.Text = "扩音设置";
            this.btnSpeakerClose.Text = "关闭";
            this.btnSpeakerOpen.Text = "打开";
            this.grpUnitUseDsp.Text = "单元消噪";
            this.btnUnitDspOpen.Text = "打开";
            this.btnUnitDspClose.Text = "关闭";

            this.grpVoiceSet.Text = "声场";
            this.lblVoiceSel.Text = "声场选择:";
            // The voice preset list is rebuilt in Chinese. Entry order must match StrSoundSel_En,
            // because cmbVoiceSel_SelectedIndexChanged sends the selected index itself as the
            // preset code and treats index 7 as the custom preset.
            this.cmbVoiceSel.Items.Clear();
            this.cmbVoiceSel.Items.AddRange(this.StrSoundSel_Cn);
            this.btnResetCustom.Text = "复位自定义";
            this.grpCustom.Text = "自定义";
            this.grpVolume.Text = "音量控制";
            this.lblLineIn.Text = "线入";
            this.lblLineOut.Text = "线出";
            this.grpUnitLineOut.Text = "单元音量控制";
            this.lblUnitLineOut.Text = "线出";
            this.grpVideoMe.Text = "视频会议音量控制";
            this.lblVideoMeLineIn.Text = "线入";
            this.lblAtl.Text = "高音";
            this.lblBass.Text = "低音";

            //Camera
            this.lblCameraProtocol.Text = "球机协议:";
            this.grpCameraSet.Text = "设置";
            this.btnCameraSetStart.Text = "开始设置";
            this.btnCameraSetStop.Text = "结束设置";
            this.lblCameraSetID.Text = "球机序号:";
            this.grpCameraMap.Text = "球机映射";
            this.lblMapCameraID.Text = "球机序号";
            this.lblMapCameraAddr.Text = "球机地址";
            this.lblMapMatrix.Text = "矩阵通道";
            this.btnMapSetSave.Text = "保存";
            this.grpCameraMapInfo.Text = "映射信息";
            // Column headers for the camera map list reuse the wording of the map input labels
            // just above.
            this.chdCameraNo.Text = "球机序号";
            this.chdCameraAddr.Text = "球机地址";
            this.chdMatrix.Text = "矩阵通道";
            this.chdStatus.Text = "状态";
            this.grpAutoChannel.Text = "自动通道";
            this.btnAutoChOpen.Text = "打开";
            this.btnAutoChClose.Text = "关闭";

            //Interpret
            this.grpChannelNum.Text = "通道总数";
            this.lblChannelNum.Text = "同声传译总通道数:";
            this.grpInterpretSet.Text = "翻译间设置";
            this.lblInterpretNum.Text = "翻译间数:";
            this.btnInterSetStart.Text = "开始设置";
            this.btnInterSetStop.Text = "结束设置";
            this.chkLockChannel.Text = "锁定通道";
            this.grpChannelLanguage.Text = "通道语言";

            //Zone
            this.grpZoneFunc.Text = "分区功能";
            this.rdoZoneEnable.Text = "使能分区功能";
            this.rdoZoneDisable.Text = "禁止分区功能";
            this.grpZoneDefine.Text = "区域划分";
            // The zone check box caption follows its current state. Relabelling swaps only the
            // wording and leaves the check itself unchanged.
            if (this.ckbSetZone.CheckState == CheckState.Unchecked)
            {
                this.ckbSetZone.Text = "打开设置";
            }
            else
            {
                this.ckbSetZone.Text = "锁定设置";
            }
            this.lblZoom1.Text = "区域1";
            this.lblZoom2.Text = "区域2";
            this.lblZoom3.Text = "区域3";
            this.lblZoom4.Text = "区域4";
            this.btnZoneSetID.Text = "确定";
            
            //GainOut1
            this.grpGainOut1.Text = "OUT1 增益";
            this.ckbVideoOut1.Text = "视频会议输出";
            this.ckbDsp1Out1.Text = "DSP通道1";
            this.ckbDsp2Out1.Text = "DSP通道2";
            this.lblOut1Zone1Name.Text = "区域1";
            this.lblOut1Zone2Name.Text = "区域2";
            this.lblOut1Zone3Name.Text = "区域3";
            this.lblOut1Zone4Name.Text = "区域4";
            
            //GainOut2
            this.grpGainOut2.Text = "OUT2 增益";
            this.ckbVideoOut2.Text = "视频会议输出";
            this.ckbDsp1Out2.Text = "DSP通道1";
            this.ckbDsp2Out2.Text = "DSP通道2";
            this.lblOut2Zone1Name.Text = "区域1";
            this.lblOut2Zone2Name.Text = "区域2";
            this.lblOut2Zone3Name.Text = "区域3";
            this.lblOut2Zone4Name.Text = "区域4";

            //GainOut3
            this.grpGainOut3.Text = "OUT3 增益";
            this.ckbVideoOut3.Text = "视频会议输出";
            this.ckbDsp1Out3.Text = "DSP通道1";
            this.ckbDsp2Out3.Text = "DSP通道2";
            this.lblOut3Zone1Name.Text = "区域1";
            this.lblOut3Zone2Name.Text = "区域2";
            this.lblOut3Zone3Name.Text = "区域3";
            this.lblOut3Zone4Name.Text = "区域4";
            
            //GainOut4
            this.grpGainOut4.Text = "OUT4 增益";
            this.ckbVideoOut4.Text = "视频会议输出";
            this.ckbDsp1Out4.Text = "DSP通道1";
            this.ckbDsp2Out4.Text = "DSP通道2";
            this.lblOut4Zone1Name.Text = "区域1";
            this.lblOut4Zone2Name.Text = "区域2";
            this.lblOut4Zone3Name.Text = "区域3";
            this.lblOut4Zone4Name.Text = "区域4";
        }

        //switch to english
        private void tsmiEn_Click(object sender, EventArgs e)
        {
            // English counterpart of tsmiCn_Click. It sets isEnglish, moves the image-3 mark to
            // the English menu item, then writes English text to the same controls.
            this.isEnglish = true;
            this.tsmiCn.Image = null;
            this.tsmiEn.Image = this.imgIco.Images[3];

            this.Text = "Digital Conference Menu Control";
            this.tsslblName.Text = "Target:";
            this.tsmiConnect.Text = "Connection";
            this.tsmiConnectSetup.Text = "Connection Setup";
            this.tsmiAutoDectIP.Text = "Detect Target's IP";
            this.tsmiSetting.Text = "Conference Host";
            this.tsmiNetworkSetup.Text = "Network Setting";
            this.tsmiMacSetting.Text = "MAC Addrese Setting";
            this.tsmibtnTempSetup.Text = "Temperature Setting";
            this.tsmiLoadDefault.Text = "Load Default";
            this.tsmibtnUnitManage.Text = "UnitManage";
            this.tsbtnScanUnit.Text = "Scan Unit";
            this.tsbtnIDSetup.Text = "ID Setting";
            this.tsmiLanguage.Text = "Language";
            this.tsmiHelp.Text = "Help";
            this.tsmiAbout.Text = "About Digital Conference Menu";
            // Same isConnect-based choice as in the Chinese handler, so both languages show the
            // matching pair of captions for the current flag.
            if (this.isConnect == false)
            {
                this.tsbtnConnect.Text = " Disconnect";
                this.tsslblConnectState.Text = "Status: Connected";
            }
            else
            {
                this.tsbtnConnect.Text = " Connect";
                this.tsslblConnectState.Text = "Status: Disconnected";
            }
            this.tsbtnReadHost.Text = "Get Configuration";

            //Tab
            this.tbpAudio.Text = "Audio";
            this.tbpCamera.Text = "Camera";
            this.tbpInterpret.Text = "Interpret";
            this.tbpZone.Text = "Speaker Zone";

            //Audio
            this.grpMicMode.Text = "Mic Mode";
            this.grpMicNumber.Text = "Max Speaker";
            this.grpSysLanguage.Text = "System Language";
            this.grpFollowMode.Text = "Follow Mode";
            this.rdoFollowAuto.Text = "Automatic";
            this.rdoFollowPreset.Text = "Preset";
            this.grpDspCH1.Text = "DSP Channel 1";
            this.grpDspCH2.Text = "DSP Channel 2";
            this.grpSpeaker.Text = "Speaker Setting";
            this.btnSpeakerClose.Text = "Close";
            this.btnSpeakerOpen.Text = "Open";
            this.grpUnitUseDsp.Text = "Unit Noise Canceling";
            this.btnUnitDspOpen.Text = "Open";
            this.btnUnitDspClose.Text = "Close";

            this.grpVoiceSet.Text = "Voice";
            this.lblVoiceSel.Text = "Voice Sel:";
            this.cmbVoiceSel.Items.Clear();
            // Entries come from StrSoundSel_En in the same order as the Chinese list. This keeps
            // each index tied to the same preset code sent by cmbVoiceSel_SelectedIndexChanged.
            this.cmbVoiceSel.Items.AddRange(this.StrSoundSel_En);
            this.btnResetCustom.Text = "Reset Custom";
            this.grpCustom.Text = "Custom";
            this.grpVolume.Text = "Volume";
            this.lblLineIn.Text = "LineIn";
            this.lblLineOut.Text = "LineOut";
            this.grpUnitLineOut.Text = "Unit Volume";
            this.lblUnitLineOut.Text = "LineOut";
            this.grpVideoMe.Text = "Video Conferencing Volume";
            this.lblVideoMeLineIn.Text = "LineIn";
            this.lblAtl.Text = "Alt";
            this.lblBass.Text = "Bass";

            //Camera
            this.lblCameraProtocol.Text = "Protocol:";
            this.grpCameraSet.Text = "Setting";
            this.btnCameraSetStart.Text = "Start";
            this.btnCameraSetStop.Text = "Stop";
            this.lblCameraSetID.Text = "Camera No.:";
            this.grpCameraMap.Text = "Camera Map";
            this.lblMapCameraID.Text = "No.";
            this.lblMapCameraAddr.Text = "Address";
            this.lblMapMatrix.Text = "Channel";
            this.btnMapSetSave.Text = "Save";
            this.grpCameraMapInfo.Text = "Map Information";
            this.chdCameraNo.Text = "No.";
            this.chdCameraAddr.Text = "Address";
            this.chdMatrix.Text = "Channel";
            this.chdStatus.Text = "Status";
            this.grpAutoChannel.Text = "Auto Floor";
            this.btnAutoChOpen.Text = "Open";
            this.btnAutoChClose.Text = "Close";

            //Interpret
            this.grpChannelNum.Text = "Total Channels";
            this.lblChannelNum.Text = "Select Number of Channels:";
            this.grpInterpretSet.Text = "Booth";
            this.lblInterpretNum.Text = "Select the translation the number:";
            this.btnInterSetStart.Text = "Start";
            this.btnInterSetStop.Text = "Stop";
            this.chkLockChannel.Text = "Lock Channel";
            this.grpChannelLanguage.Text = "Channel Language";

            //Zone
            this.grpZoneFunc.Text = "Zone Function";
            this.rdoZoneEnable.Text = "Enable Zone";
            this.rdoZoneDisable.Text = "Disable Zone";
            this.grpZoneDefine.Text = "Zone Define";
            // As in the Chinese handler, the caption follows ckbSetZone's present state without
            // altering it.
            if (this.ckbSetZone.CheckState == CheckState.Unchecked)
            {
                this.ckbSetZone.Text = "Enable Setting";
            }
            else
            {
                this.ckbSetZone.Text = "Disable Setting";
            }
            this.lblZoom1.Text = "Zone1";
            this.lblZoom2.Text = "Zone2";
            this.lblZoom3.Text = "Zone3";
            this.lblZoom4.Text = "Zone4";
            this.btnZoneSetID.Text = "Submit";

            //GainOut1
            this.grpGainOut1.Text = "OUT1 Gain";
            this.ckbVideoOut1.Text = "Video Conferencing Out";
            this.ckbDsp1Out1.Text = "DSP CH1";
            this.ckbDsp2Out1.Text = "DSP CH2";
            this.lblOut1Zone1Name.Text = "Zone1";
            this.lblOut1Zone2Name.Text = "Zone2";
            this.lblOut1Zone3Name.Text = "Zone3";
            this.lblOut1Zone4Name.Text = "Zone4";

            //GainOut2
            this.grpGainOut2.Text = "OUT2 Gain";
            this.ckbVideoOut2.Text = "Video Conferencing Out";
            this.ckbDsp1Out2.Text = "DSP CH1";
            this.ckbDsp2Out2.Text = "DSP CH2";
            this.lblOut2Zone1Name.Text = "Zone1";
            this.lblOut2Zone2Name.Text = "Zone2";
            this.lblOut2Zone3Name.Text = "Zone3";
            this.lblOut2Zone4Name.Text = "Zone4";

            //GainOut3
            this.grpGainOut3.Text = "OUT3 Gain";
            this.ckbVideoOut3.Text = "Video Conferencing Out";
            this.ckbDsp1Out3.Text = "DSP CH1";
            this.ckbDsp2Out3.Text = "DSP CH2";
            this.lblOut3Zone1Name.Text = "Zone1";
            this.lblOut3Zone2Name.Text = "Zone2";
            this.lblOut3Zone3Name.Text = "Zone3";
            this.lblOut3Zone4Name.Text = "Zone4";

            //GainOut4
            this.grpGainOut4.Text = "OUT4 Gain";
            this.ckbVideoOut4.Text = "Video Conferencing Out";
            this.ckbDsp1Out4.Text = "DSP CH1";
            this.ckbDsp2Out4.Text = "DSP CH2";
            this.lblOut4Zone1Name.Text = "Zone1";
            this.lblOut4Zone2Name.Text = "Zone2";
            this.lblOut4Zone3Name.Text = "Zone3";
            this.lblOut4Zone4Name.Text = "Zone4";
        }


        /// <summary>
        /// Turns a tick or untick on one of six filter check boxes into an AudioBoard frame. Names
        /// ending in 1 put 0x61 into byte 4; names ending in 2 put 0x01. Byte 5 names the filter
        /// and the direction: AGC is 1 or 2, ANC 3 or 4, AFC 5 or 6, with the odd value when
        /// checked and the even value when unchecked. Example: unticking chkANC2 sends byte 4 =
        /// 0x01 and byte 5 = 0x04.
        /// </summary>
        private void AudioBoard_CheckedChanged(object sender, EventArgs e)
        {
            // While isInit is set no frame is sent, so check states set by code at that time do
            // not reach the device.
            if (this.isInit)
            {
                return;
            }
            // The cast requires the sender to be a CheckBox. The name switches below identify
            // which one, so renaming a control stops its command from being sent.
            CheckBox ckbSelect = (CheckBox)sender;
            // Both bytes start at 0, but every path that reaches the send assigns them; the
            // default cases return instead.
            byte ChVal = 0;
            byte FilterVal = 0;

            if (ckbSelect.CheckState == CheckState.Checked)
            {
                switch (ckbSelect.Name)
                {
                    case "chkAGC1":
                        FilterVal = 0x61;
                        ChVal = 0x01;
                        break;
                    case "chkANC1":
                        FilterVal = 0x61;
                        ChVal = 0x03;
                        break;
                    case "chkAFC1":
                        FilterVal = 0x61;
                        ChVal = 0x05;
                        break;
                    case "chkAGC2":
                        FilterVal = 0x01;
                        ChVal = 0x01;
                        break;
                    case "chkANC2":
                        FilterVal = 0x01;
                        ChVal = 0x03;
                        break;
                    case "chkAFC2":
                        FilterVal = 0x01;
                        ChVal = 0x05;
                        break;
                    // Any other check box wired to this handler ends here without sending.
                    default:
                        return;
                }
            }
            else
            {
                switch (ckbSelect.Name)
                {
                    case "chkAGC1":
                        FilterVal = 0x61;
                        ChVal = 0x02;
                        break;
                    case "chkANC1":
                        FilterVal = 0x61;
                        ChVal = 0x04;
                        break;
                    case "chkAFC1":
                        FilterVal = 0x61;
                        ChVal = 0x06;
                        break;
                    case "chkAGC2":
                        FilterVal = 0x01;
                        ChVal = 0x02;
                        break;
                    case "chkANC2":
                        FilterVal = 0x01;
                        ChVal = 0x04;
                        break;
                    case "chkAFC2":
                        FilterVal = 0x01;
                        ChVal = 0x06;
                        break;
                    default:
                        return;
                }
            }
            // Only bytes 4 and 5 are changed. The rest of AudioBoard stays as it was, and these
            // two bytes stay in the template until the next call overwrites them.
            this.AudioBoard[4] = FilterVal;
            this.AudioBoard[5] = ChVal;
            this.TcpClient_SendCmd(this.AudioBoard, 8);
        }


        /// <summary>
        /// Sends SpeakerControl with byte 5 set to 1 for the open button and 0 for the close
        /// button. Any other button name returns without sending, and nothing is sent while isInit
        /// is set.
        /// </summary>
        private void Speaker_Click(object sender, EventArgs e)
        {
            if (this.isInit)
            {
                return;
            }
            Button btnSelect = (Button)sender;

            byte SysFlag = 0;
            switch (btnSelect.Name)
            {
                case "btnSpeakerClose":
                    SysFlag = 0;
                    break;
                case "btnSpeakerOpen":
                    SysFlag = 1;
                    break;
                default:
                    return;
            }
            // Byte 5 alone carries the choice; no other byte of SpeakerControl is touched here.
            this.SpeakerControl[5] = SysFlag;
            this.TcpClient_SendCmd(this.SpeakerControl, 8);
        }


        /// <summary>
        /// Switches unit noise cancelling on or off, reshapes the DSP routing check boxes to match,
        /// then sends ZoneDsp with byte 4 = 0x08 and byte 5 = ZoneEnableFlag OR UseDsp1Value.
        /// Opening sets UseDsp1Value to 0x0F and takes DSP channel 1 out of use. Closing sets it to
        /// 0 and frees channel 1 on each output whose channel 2 box is unticked.
        /// </summary>
        private void UnitUseDsp_Click(object sender, EventArgs e)
        {
            if (this.isInit)
            {
                return;
            }
            Button btnSelect = (Button)sender;

            switch (btnSelect.Name)
            {
                case "btnUnitDspOpen":
                    // The open and close buttons swap their enabled state, so only the opposite
                    // action can be clicked next.
                    this.UseDsp1Value = 0x0F;
                    this.btnUnitDspOpen.Enabled = false;
                    this.btnUnitDspClose.Enabled = true;
                    this.isUnitDspEnable = true;

                    // On each output, DSP channel 2 becomes selectable where channel 1 was ticked.
                    // This test must run before the channel 1 boxes are unticked below, or it
                    // would never see them ticked.
                    if (this.ckbDsp1Out1.CheckState == CheckState.Checked)
                    {
                        this.ckbDsp2Out1.Enabled = true;
                    }

                    if (this.ckbDsp1Out2.CheckState == CheckState.Checked)
                    {
                        this.ckbDsp2Out2.Enabled = true;
                    }

                    if (this.ckbDsp1Out3.CheckState == CheckState.Checked)
                    {
                        this.ckbDsp2Out3.Enabled = true;
                    }

                    if (this.ckbDsp1Out4.CheckState == CheckState.Checked)
                    {
                        this.ckbDsp2Out4.Enabled = true;
                    }

                    // chkZoomEn_CheckedChanged is detached while the channel 1 boxes are unticked,
                    // so the forced change runs none of that handler's work; it is attached again
                    // right after.
                    this.ckbDsp1Out1.CheckedChanged -= new System.EventHandler(this.chkZoomEn_CheckedChanged);
                    this.ckbDsp1Out2.CheckedChanged -= new System.EventHandler(this.chkZoomEn_CheckedChanged);
                    this.ckbDsp1Out3.CheckedChanged -= new System.EventHandler(this.chkZoomEn_CheckedChanged);
                    this.ckbDsp1Out4.CheckedChanged -= new System.EventHandler(this.chkZoomEn_CheckedChanged);

                    this.ckbDsp1Out1.CheckState = CheckState.Unchecked;
                    this.ckbDsp1Out2.CheckState = CheckState.Unchecked;
                    this.ckbDsp1Out3.CheckState = CheckState.Unchecked;
                    this.ckbDsp1Out4.CheckState = CheckState.Unchecked;

                    this.ckbDsp1Out1.CheckedChanged += new System.EventHandler(this.chkZoomEn_CheckedChanged);
                    this.ckbDsp1Out2.CheckedChanged += new System.EventHandler(this.chkZoomEn_CheckedChanged);
                    this.ckbDsp1Out3.CheckedChanged += new System.EventHandler(this.chkZoomEn_CheckedChanged);
                    this.ckbDsp1Out4.CheckedChanged += new System.EventHandler(this.chkZoomEn_CheckedChanged);

                    // The channel 1 filters are forced to AGC off, ANC on and AFC off with
                    // AudioBoard_CheckedChanged detached. These changes therefore send no
                    // AudioBoard frames, and only the ZoneDsp frame at the end goes out.
                    this.chkAGC1.CheckedChanged -= new System.EventHandler(this.AudioBoard_CheckedChanged);
                    this.chkANC1.CheckedChanged -= new System.EventHandler(this.AudioBoard_CheckedChanged);
                    this.chkAFC1.CheckedChanged -= new System.EventHandler(this.AudioBoard_CheckedChanged);

                    this.chkAGC1.CheckState = CheckState.Unchecked;
                    this.chkANC1.CheckState = CheckState.Checked;
                    this.chkAFC1.CheckState = CheckState.Unchecked;

                    this.chkAGC1.CheckedChanged += new System.EventHandler(this.AudioBoard_CheckedChanged);
                    this.chkANC1.CheckedChanged += new System.EventHandler(this.AudioBoard_CheckedChanged);
                    this.chkAFC1.CheckedChanged += new System.EventHandler(this.AudioBoard_CheckedChanged);

                    // The channel 1 routing boxes and the DSP channel 1 group stay locked while
                    // unit noise cancelling is on; the close branch unlocks them.
                    this.ckbDsp1Out1.Enabled = false;
                    this.ckbDsp1Out2.Enabled = false;
                    this.ckbDsp1Out3.Enabled = false;
                    this.ckbDsp1Out4.Enabled = false;
                    this.grpDspCH1.Enabled = false;
                    break;
                case "btnUnitDspClose":
                    this.UseDsp1Value = 0x00;
                    this.btnUnitDspOpen.Enabled = true;
                    this.btnUnitDspClose.Enabled = false;
                    this.isUnitDspEnable = false;

                    // A channel 1 box is unlocked only where the matching channel 2 box is
                    // unticked. An output whose channel 2 box is ticked keeps channel 1 locked.
                    if (this.ckbDsp2Out1.CheckState == CheckState.Unchecked)
                    {
                        this.ckbDsp1Out1.Enabled = true;
                    }

                    if (this.ckbDsp2Out2.CheckState == CheckState.Unchecked)
                    {
                        this.ckbDsp1Out2.Enabled = true;
                    }

                    if (this.ckbDsp2Out3.CheckState == CheckState.Unchecked)
                    {
                        this.ckbDsp1Out3.Enabled = true;
                    }

                    if (this.ckbDsp2Out4.CheckState == CheckState.Unchecked)
                    {
                        this.ckbDsp1Out4.Enabled = true;
                    }

                    this.grpDspCH1.Enabled = true;
                    break;
                default:
                    return;
            }
            // Byte 5 merges the zone flag with the DSP value by bitwise OR. For example, if
            // ZoneEnableFlag is 0, opening sends 0x0F and closing sends 0x00.
            this.ZoneDsp[4] = 0x08;
            this.ZoneDsp[5] = Convert.ToByte(this.ZoneEnableFlag | this.UseDsp1Value);
            this.TcpClient_SendCmd(this.ZoneDsp, 8);
        }


        /// <summary>
        /// Sends the chosen voice preset as its list index in byte 5 of VoiceSel. Index 7 is the
        /// custom preset, so only then are the custom equalizer group and its reset button enabled.
        /// Focus moves to tbcAllControl first, away from the combo box.
        /// </summary>
        private void cmbVoiceSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.isInit)
            {
                return;
            }
            this.tbcAllControl.Focus();
            if (this.cmbVoiceSel.SelectedIndex == 0x07)
            {
                this.btnResetCustom.Enabled = true;
                this.grpCustom.Enabled = true;
            }
            else
            {
                this.btnResetCustom.Enabled = false;
                this.grpCustom.Enabled = false;
            }
            this.VoiceSel[5] = Convert.ToByte(this.cmbVoiceSel.SelectedIndex);
            this.TcpClient_SendCmd(this.VoiceSel, 8);
        }


        /// <summary>
        /// Returns all seven equalizer sliders to 0x14 (20) and sends seven equalizer frames in one
        /// 56-byte buffer. Each frame is a copy of the 8-byte Equalizer template. Its byte 4 comes
        /// from StrId, 0x81 to 0xE1 in steps of 0x10 for Ch1 to Ch7, matching the ids used by
        /// Equalizer_KeyUp, and its byte 5 is fixed at 0x14. No isInit check is made here.
        /// </summary>
        private void tsbtnResetCustom_Click(object sender, EventArgs e)
        {
            // SendBuf holds seven 8-byte frames, and StrId lists one id per slider in slider
            // order.
            byte[] SendBuf = new byte[56];
            byte[] StrId = { 0x81, 0x91, 0xA1, 0xB1, 0xC1, 0xD1, 0xE1 };

            // Setting Value from code does not raise the Scroll event, so Equalizer_Scroll does
            // not run. Each label is refreshed here by hand from StrEq at index 20.
            this.tbrCh1.Value = 0x14;
            this.lblCh1.Text = this.StrEq[this.tbrCh1.Value];

            this.tbrCh2.Value = 0x14;
            this.lblCh2.Text = this.StrEq[this.tbrCh2.Value];

            this.tbrCh3.Value = 0x14;
            this.lblCh3.Text = this.StrEq[this.tbrCh3.Value];

            this.tbrCh4.Value = 0x14;
            this.lblCh4.Text = this.StrEq[this.tbrCh4.Value];

            this.tbrCh5.Value = 0x14;
            this.lblCh5.Text = this.StrEq[this.tbrCh5.Value];

            this.tbrCh6.Value = 0x14;
            this.lblCh6.Text = this.StrEq[this.tbrCh6.Value];

            this.tbrCh7.Value = 0x14;
            this.lblCh7.Text = this.StrEq[this.tbrCh7.Value];

            // Byte 5 is set once before the loop because every copied frame shares it. After the
            // loop the Equalizer template is left with byte 4 = 0xE1 and byte 5 = 0x14.
            this.Equalizer[5] = 0x14; //固定不变

            // Frame i occupies bytes i*8 to i*8+7. For example, the Ch2 frame fills bytes 8 to 15,
            // with byte 12 = 0x91 and byte 13 = 0x14.
            for (int i = 0; i < 7; i++)
            {
                this.Equalizer[4] = StrId[i];
                for (int j = 0; j < 8; j++)
                {
                    SendBuf[i * 8 + j] = this.Equalizer[j];
                }
            }
            this.TcpClient_SendCmd(SendBuf, 56);
        }


        /// <summary>
        /// Runs while an equalizer slider is dragged or moved. It only refreshes the value label
        /// from StrEq and raises that slider's EqualizerScroll flag, which tells Equalizer_MouseUp
        /// that a change is waiting to be sent. No command leaves here.
        /// </summary>
        private void Equalizer_Scroll(object sender, EventArgs e)
        {
            TrackBar tbrSelect = (TrackBar)sender;

            // Each slider's index in EqualizerScroll is its channel number minus one, from Ch1 at
            // 0 to Ch7 at 6. Other senders match no case and change nothing.
            switch (tbrSelect.Name)
            {
                case "tbrCh1":
                    this.EqualizerScroll[0] = true;
                    byte CH1 = Convert.ToByte(this.tbrCh1.Value);
                    this.lblCh1.Text = this.StrEq[this.tbrCh1.Value];
                    break;
                case "tbrCh2":
                    this.EqualizerScroll[1] = true;
                    byte CH2 = Convert.ToByte(this.tbrCh2.Value);
                    this.lblCh2.Text = this.StrEq[this.tbrCh2.Value];
                    break;
                case "tbrCh3":
                    this.EqualizerScroll[2] = true;
                    byte CH3 = Convert.ToByte(this.tbrCh3.Value);
                    this.lblCh3.Text = this.StrEq[this.tbrCh3.Value];
                    break;
                case "tbrCh4":
                    this.EqualizerScroll[3] = true;
                    byte CH4 = Convert.ToByte(this.tbrCh4.Value);
                    this.lblCh4.Text = this.StrEq[this.tbrCh4.Value];
                    break;
                case "tbrCh5":
                    this.EqualizerScroll[4] = true;
                    byte CH5 = Convert.ToByte(this.tbrCh5.Value);
                    this.lblCh5.Text = this.StrEq[this.tbrCh5.Value];
                    break;
                case "tbrCh6":
                    this.EqualizerScroll[5] = true;
                    byte CH6 = Convert.ToByte(this.tbrCh6.Value);
                    this.lblCh6.Text = this.StrEq[this.tbrCh6.Value];
                    break;
                case "tbrCh7":
                    this.EqualizerScroll[6] = true;
                    byte CH7 = Convert.ToByte(this.tbrCh7.Value);
                    this.lblCh7.Text = this.StrEq[this.tbrCh7.Value];
                    break;
            }
        }


        /// <summary>
        /// Sends the current value of the slider that had a key released, and clears its
        /// EqualizerScroll flag so a later mouse release does not send it again. Any key release
        /// sends, whether or not the value moved. Example: tbrCh3 at 20 gives byte 4 = 0xA1 and
        /// byte 5 = 0x14.
        /// </summary>
        private void Equalizer_KeyUp(object sender, KeyEventArgs e)
        {
            TrackBar tbrSelect = (TrackBar)sender;
            byte ChId = 0;
            byte ChVal = 0;

            switch (tbrSelect.Name)
            {
                case "tbrCh1":
                    this.EqualizerScroll[0] = false;
                    ChId = 0x81;
                    ChVal = Convert.ToByte(this.tbrCh1.Value);
                    this.lblCh1.Text = this.StrEq[this.tbrCh1.Value];
                    break;
                case "tbrCh2":
                    this.EqualizerScroll[1] = false;
                    ChId = 0x91;
                    ChVal = Convert.ToByte(this.tbrCh2.Value);
                    this.lblCh2.Text = this.StrEq[this.tbrCh2.Value];
                    break;
                case "tbrCh3":
                    this.EqualizerScroll[2] = false;
                    ChId = 0xA1;
                    ChVal = Convert.ToByte(this.tbrCh3.Value);
                    this.lblCh3.Text = this.StrEq[this.tbrCh3.Value];
                    break;
                case "tbrCh4":
                    this.EqualizerScroll[3] = false;
                    ChId = 0xB1;
                    ChVal = Convert.ToByte(this.tbrCh4.Value);
                    this.lblCh4.Text = this.StrEq[this.tbrCh4.Value];
                    break;
                case "tbrCh5":
                    this.EqualizerScroll[4] = false;
                    ChId = 0xC1;
                    ChVal = Convert.ToByte(this.tbrCh5.Value);
                    this.lblCh5.Text = this.StrEq[this.tbrCh5.Value];
                    break;
                case "tbrCh6":
                    this.EqualizerScroll[5] = false;
                    ChId = 0xD1;
                    ChVal = Convert.ToByte(this.tbrCh6.Value);
                    this.lblCh6.Text = this.StrEq[this.tbrCh6.Value];
                    break;
                case "tbrCh7":
                    this.EqualizerScroll[6] = false;
                    ChId = 0xE1;
                    ChVal = Convert.ToByte(this.tbrCh7.Value);
                    this.lblCh7.Text = this.StrEq[this.tbrCh7.Value];
                    break;
                // A sender not named tbrCh1 to tbrCh7 returns before the Equalizer template is
                // touched.
                default:
                    return;
            }
            this.Equalizer[4] = ChId;
            this.Equalizer[5] = ChVal;
            this.TcpClient_SendCmd(this.Equalizer, 8);
        }


        /// <summary>
        /// Sends a slider's value on mouse release only when its EqualizerScroll flag is up, that
        /// is, when Scroll has fired since the last send. A release with no movement, or one after
        /// a key release already sent the value, leaves here without sending. The flag is cleared
        /// before the frame is built, so each drag sends one frame.
        /// </summary>
        private void Equalizer_MouseUp(object sender, MouseEventArgs e)
        {
            TrackBar tbrSelect = (TrackBar)sender;
            byte ChId = 0;
            byte ChVal = 0;

            switch (tbrSelect.Name)
            {
                case "tbrCh1":          /* Ch1 */
                    if (this.EqualizerScroll[0] == false)
                    {
                        return;
                    }
                    this.EqualizerScroll[0] = false;
                    ChId = 0x81;
                    ChVal = Convert.ToByte(this.tbrCh1.Value);
                    this.lblCh1.Text = this.StrEq[this.tbrCh1.Value];
                    break;
                case "tbrCh2":
                    if (this.EqualizerScroll[1] == false)
                    {
                        return;
                    }
                    this.EqualizerScroll[1] = false;
                    ChId = 0x91;
                    ChVal = Convert.ToByte(this.tbrCh2.Value);
                    this.lblCh2.Text = this.StrEq[this.tbrCh2.Value];
                    break;
                case "tbrCh3":
                    if (this.EqualizerScroll[2] == false)
                    {
                        return;
                    }
                    this.EqualizerScroll[2] = false;
                    ChId = 0xA1;
                    ChVal = Convert.ToByte(this.tbrCh3.Value);
                    this.lblCh3.Text = this.StrEq[this.tbrCh3.Value];
                    break;
                case "tbrCh4":
                    if (this.EqualizerScroll[3] == false)
                    {
                        return;
                    }
                    this.EqualizerScroll[3] = false;
                    ChId = 0xB1;
                    ChVal = Convert.ToByte(this.tbrCh4.Value);
                    this.lblCh4.Text = this.StrEq[this.tbrCh4.Value];
                    break;
                case "tbrCh5":
                    if (this.EqualizerScroll[4] == false)
                    {
                        return;
                    }
                    this.EqualizerScroll[4] = false;
                    ChId = 0xC1;
                    ChVal = Convert.ToByte(this.tbrCh5.Value);
                    this.lblCh5.Text = this.StrEq[this.tbrCh5.Value];
                    break;
                case "tbrCh6":
                    if (this.EqualizerScroll[5] == false)
                    {
                        return;
                    }
                    this.EqualizerScroll[5] = false;
                    ChId = 0xD1;
                    ChVal = Convert.ToByte(this.tbrCh6.Value);
                    this.lblCh6.Text = this.StrEq[this.tbrCh6.Value];
                    break;
                case "tbrCh7":
                    if (this.EqualizerScroll[6] == false)
                    {
                        return;
                    }
                    this.EqualizerScroll[6] = false;
                    ChId = 0xE1;
                    ChVal = Convert.ToByte(this.tbrCh7.Value);
                    this.lblCh7.Text = this.StrEq[this.tbrCh7.Value];
                    break;
                default:
                    return;
            }
            // Uses the same byte 4 ids and byte 5 value layout as Equalizer_KeyUp, overwriting the
            // shared template's previous values.
            this.Equalizer[4] = ChId;
            this.Equalizer[5] = ChVal;
            this.TcpClient_SendCmd(this.Equalizer, 8);
        }


        /// <summary>
        /// While a line volume slider moves, shows its level as attenuation and raises its
        /// LineVolumeScroll flag. Flag indexes 0 to 3 are line in, line out, unit line out and
        /// video-conference line in. Attenuation is ValumeMax minus the slider value, shown as Mute
        /// at ValumeMax, 0dB at zero and -NdB otherwise. No command is sent here.
        /// </summary>
        private void LineVolume_Scroll(object sender, EventArgs e)
        {
            TrackBar tbSelect = (TrackBar)sender;
            byte Val = 0;

            switch (tbSelect.Name)
            {
                case "tbrLineIn":
                    this.LineVolumeScroll[0] = true;
                    // Convert.ToByte needs the difference to lie in 0 to 255, so the slider value
                    // must not exceed ValumeMax. Example: if ValumeMax were 40, a value of 30
                    // shows -10dB, 40 shows 0dB and 0 shows Mute.
                    Val = Convert.ToByte(ValumeMax - this.tbrLineIn.Value);
                    if (Val == ValumeMax)
                    {
                        this.lblLineInValue.Text = "Mute";
                    }
                    else
                    {
                        if (Val == 0)
                        {
                            this.lblLineInValue.Text = "0dB";
                        }
                        else
                        {
                            this.lblLineInValue.Text = "-" + Val.ToString() + "dB";
                        }
                    }
                    break;
                // The remaining three cases repeat the same arithmetic for their own slider, label
                // and flag index.
                case "tbrLineOut":
                    this.LineVolumeScroll[1] = true;
                    Val = Convert.ToByte(ValumeMax - this.tbrLineOut.Value);
                    if (Val == ValumeMax)
                    {
                        this.lblLineOutValue.Text = "Mute";
                    }
                    else
                    {
                        if (Val == 0)
                        {
                            this.lblLineOutValue.Text = "0dB";
                        }
                        else
                        {
                            this.lblLineOutValue.Text = "-" + Val.ToString() + "dB";
                        }
                    }
                    break;
                case "trbUnitLineOut":
                    this.LineVolumeScroll[2] = true;
                    Val = Convert.ToByte(ValumeMax - this.trbUnitLineOut.Value);
                    if (Val == ValumeMax)
                    {
                        this.lblUnitLineOutValue.Text = "Mute";
                    }
                    else
                    {
                        if (Val == 0)
                        {
                            this.lblUnitLineOutValue.Text = "0dB";
                        }
                        else
                        {
                            this.lblUnitLineOutValue.Text = "-" + Val.ToString() + "dB";
                        }
                    }
                    break;
                case "trbVideoMeLineIn":
                    this.LineVolumeScroll[3] = true;
                    Val = Convert.ToByte(ValumeMax - this.trbVideoMeLineIn.Value);
                    if (Val == ValumeMax)
                    {
                        this.lblVideoMeLineInValue.Text = "Mute";
                    }
                    else
                    {
                        if (Val == 0)
                        {
                            this.lblVideoMeLineInValue.Text = "0dB";
                        }
                        else
                        {
                            this.lblVideoMeLineInValue.Text = "-" + Val.ToString() + "dB";
                        }
                    }
                    break;
                // Unknown slider names leave every label and flag unchanged.
                default:
                    break;
            }
        }
    }
}
