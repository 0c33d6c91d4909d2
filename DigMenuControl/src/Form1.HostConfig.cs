/*
 * Loads a block of host parameter bytes into the form's controls, sends the request that reads
 * that block, forwards received socket data, converts hex text to bytes and disposes the form's
 * components. ReInit_Para reads HostPara through one running index, HostPtrVar, so the order of
 * its reads is the byte layout of the block: mode bytes, volumes, tone and equalizer, camera and
 * language channels, DSP and video bit masks, zone ends, zone volumes, follow settings and six MAC
 * bytes. It runs only while isReadHostPara is true. tsbtnReadHost_Click sets that flag after
 * sending ReadHostPara, and ReInit_Para clears it at its start, so each read request fills the
 * controls at most once. isInit is held true while the controls are being set and is cleared after
 * the last byte is read.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NetCommunicate;
using Code;
using System.IO.Ports;

namespace DigMenuControl
{
    /// <summary>
    /// Form1 界面控制
    /// </summary>
    public partial class Form1 : System.Windows.Forms.Form, IDataListener 
    {
        /// <summary>
        /// 初始化主机参数
        /// </summary>
        private void ReInit_Para()
        {
            // Runs only when a read was requested; clearing the flag below makes later calls do
            // nothing until tsbtnReadHost_Click sets it again.
            if (true == isReadHostPara)             //有读标志才进行配置
            {
                // Cursor into HostPara; every read post-increments it, so adding, removing or
                // reordering one read shifts every field after it.
                int HostPtrVar = 0;
                // Stays true for the whole load and goes back to false only after the MAC bytes
                // are read at the end.
                isInit = true;
                isReadHostPara = false;
                /*切换模式*/
                switch ( HostPara[HostPtrVar++] )
                {
                    // An unknown mode byte leaves every mode button as it was, but the byte is
                    // still consumed because the increment happens in the switch expression.
                    default:
                        break;
                    /*PC touch切换模式*/
                    case (byte)0x00:
                        // Only the matching mode button is restyled and checked here; the other
                        // mode buttons keep their current font and colour.
                        rdoFifo.Font = new System.Drawing.Font("华文宋体", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
                        rdoFifo.ForeColor = System.Drawing.Color.Red;
                        rdoFifo.Checked = true;
                        break;
                    case (byte)0x01:
                        rdoNormal.Font = new System.Drawing.Font("华文宋体", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
                        rdoNormal.ForeColor = System.Drawing.Color.Red;
                        rdoNormal.Checked = true;
                        break;
                    case (byte)0x02:
                        rdoFree.Font = new System.Drawing.Font("华文宋体", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
                        rdoFree.ForeColor = System.Drawing.Color.Red;
                        rdoFree.Checked = true;
                        break;
                    case (byte)0x03:
                        rdoApply.Font = new System.Drawing.Font("华文宋体", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
                        rdoApply.ForeColor = System.Drawing.Color.Red;
                        rdoApply.Checked = true;
                        break;
                }

                /*咪模式*/
                switch ( HostPara[HostPtrVar++] )
                {
                    // Mic mode bytes are 1, 2, 4 or 6; any other value leaves the mic buttons
                    // unchanged.
                    default:
                        break;
                    case 0x01:
                        rdoMic1.Checked = true;
                        break;
                    case 0x02:
                        rdoMic2.Checked = true;
                        break;
                    case 0x04:
                        rdoMic4.Checked = true;
                        break;
                    case 0x06:
                        rdoMic6.Checked = true;
                        break;
                }

                /*语言选择*/
                switch ( HostPara[HostPtrVar++] )
                {
                    // Byte 0 checks rdoCn and byte 1 checks rdoEn; any other value changes
                    // neither.
                    default:
                        break;
                    case 0x00:
                        rdoCn.Checked = true;
                        break;
                    case 0x01:
                        rdoEn.Checked = true;
                        break;
                }

                /*Line_In滑块*/
                tbrLineIn.Value = Convert.ToInt32(ValumeMax - HostPara[HostPtrVar++]);
                // The device byte is an attenuation, and the slider shows ValumeMax minus it, so
                // the label subtracts again to recover it. A byte of 0 puts the slider at
                // ValumeMax and shows "0dB", a byte of 5 shows "-5dB", and a byte equal to
                // ValumeMax puts the slider at 0 and shows "Mute". The byte must not exceed
                // ValumeMax, because a TrackBar rejects a Value below its Minimum.
                lblLineInValue.Text = (ValumeMax - tbrLineIn.Value) == 0 ? "0dB" : tbrLineIn.Value == 0 ? "Mute" : "-" + (ValumeMax - tbrLineIn.Value).ToString() + "dB";

                /*Line_Out滑块*/
                tbrLineOut.Value = Convert.ToInt32(ValumeMax - HostPara[HostPtrVar++]);
                // Same attenuation mapping and label rule as the Line_In slider.
                lblLineOutValue.Text = (ValumeMax - tbrLineOut.Value) == 0 ? "0dB" : tbrLineOut.Value == 0 ? "Mute" : "-" + (ValumeMax - tbrLineOut.Value).ToString() + "dB";

                /*Unit_LineOut滑块*/
                trbUnitLineOut.Value = Convert.ToInt32(ValumeMax - HostPara[HostPtrVar++]);
                lblUnitLineOutValue.Text = (ValumeMax - trbUnitLineOut.Value) == 0 ? "0dB" : trbUnitLineOut.Value == 0 ? "Mute" : "-" + (ValumeMax - trbUnitLineOut.Value).ToString() + "dB";

                /*VideoMe_LineIn滑块*/
                trbVideoMeLineIn.Value = Convert.ToInt32(ValumeMax - HostPara[HostPtrVar++]);
                lblVideoMeLineInValue.Text = (ValumeMax - trbVideoMeLineIn.Value) == 0 ? "0dB" : trbVideoMeLineIn.Value == 0 ? "Mute" : "-" + (ValumeMax - trbVideoMeLineIn.Value).ToString() + "dB";

                /*ALT值*/
                tbrAlt.Value = Convert.ToInt32(HostPara[HostPtrVar++]);
                // The label text is looked up by the raw slider value, so the byte must lie inside
                // both the slider's range and StrAltBass.
                lblAltValue.Text = StrAltBass[tbrAlt.Value];

                /*Bass值*/
                tbrBass.Value = Convert.ToInt32(HostPara[HostPtrVar++]);
                lblBassValue.Text = StrAltBass[tbrBass.Value];

                /*均衡器类型*/
                cmbVoiceSel.SelectedIndex = Convert.ToInt32(HostPara[HostPtrVar++]);
                // Index 7 enables the custom equalizer group and its reset button; other indices
                // do not disable them here.
                if (cmbVoiceSel.SelectedIndex == 7)
                {
                    grpCustom.Enabled = true;
                    btnResetCustom.Enabled = true;
                }

                /*均衡器滑块*/
                tbrCh1.Value = Convert.ToInt32(HostPara[HostPtrVar++]);
                tbrCh2.Value = Convert.ToInt32(HostPara[HostPtrVar++]);
                tbrCh3.Value = Convert.ToInt32(HostPara[HostPtrVar++]);
                tbrCh4.Value = Convert.ToInt32(HostPara[HostPtrVar++]);
                tbrCh5.Value = Convert.ToInt32(HostPara[HostPtrVar++]);
                tbrCh6.Value = Convert.ToInt32(HostPara[HostPtrVar++]);
                tbrCh7.Value = Convert.ToInt32(HostPara[HostPtrVar++]);

                // Labels are set only after all seven sliders are loaded, each one looked up in
                // StrEq by its raw value.
                lblCh1.Text = StrEq[tbrCh1.Value];
                lblCh2.Text = StrEq[tbrCh2.Value];
                lblCh3.Text = StrEq[tbrCh3.Value];
                lblCh4.Text = StrEq[tbrCh4.Value];
                lblCh5.Text = StrEq[tbrCh5.Value];
                lblCh6.Text = StrEq[tbrCh6.Value];
                lblCh7.Text = StrEq[tbrCh7.Value];

                /*切换摄像机协议选择*/
                cmbCameraProtocol.SelectedIndex = Convert.ToInt32(HostPara[HostPtrVar++] - 1);

                /*保存摄像机地址与视频矩阵通道*/
                for (int i = 0; i < 16; ++i)
                {
                    // The 16 entries are interleaved as address then matrix channel, so this loop
                    // consumes 32 bytes.
                    CameraAddr[i] = Convert.ToInt32(HostPara[HostPtrVar++]);
                    MatrixChannel[i] = Convert.ToInt32(HostPara[HostPtrVar++]);
                }
                // Called only after all 16 pairs are stored, so it sees the complete CameraAddr
                // and MatrixChannel arrays.
                Reload_MapListView(true);

                /*设置语言播报通道*/
                comboBox3.SelectedIndex = Convert.ToInt32(HostPara[HostPtrVar++] - 1);
                // These selectors are stored one-based and two-based on the device, so 1 or 2 is
                // subtracted before use; for example, a byte of 2 selects index 0 in comboBox2. A
                // result of -1 clears the selection, and anything lower is rejected by the
                // ComboBox.
                comboBox2.SelectedIndex = Convert.ToInt32(HostPara[HostPtrVar++] - 2);
                for (int i = 0; i < 31; i++)
                {
                    // Reads 31 more one-based channel bytes, one for each entry of cmbLangChannel.
                    cmbLangChannel[i].SelectedIndex = Convert.ToInt32(HostPara[HostPtrVar++] - 1);
                }

                /*静音状态设置*/
                switch ( HostPara[HostPtrVar++] )
                {
                    // Byte 4 checks the box and byte 5 unchecks it; any other value leaves it
                    // unchanged.
                    case (byte)0x04:
                        chkLockChannel.CheckState = CheckState.Checked;
                        break;
                    case (byte)0x05:
                        chkLockChannel.CheckState = CheckState.Unchecked;
                        break;
                }

                /*DSP和视频输出选择*/
                byte byData1, byData2;
                // Two packed bytes. The low nibble of byData1 selects the DSP1 output and its high
                // nibble the DSP2 output; in byData2, bit 4 enables zones and bits 0 to 3 are the
                // four video outputs.
                byData1 = HostPara[HostPtrVar++];
                byData2 = HostPara[HostPtrVar++];

                /*分区是否启用*/
                if ((byte)((byData2 & 0x10)) == (byte)0x10)
                {
                    // Keeps the raw bit value 0x10 rather than a boolean, next to the radio button
                    // and the enabled zone groups.
                    ZoneEnableFlag = (byte)0x10;
                    rdoZoneEnable.Checked = true;

                    grpZoneDefine.Enabled = true;
                    grpGainOut1.Enabled = true;
                    grpGainOut2.Enabled = true;
                    grpGainOut3.Enabled = true;
                    grpGainOut4.Enabled = true;
                }
                else
                {
                    ZoneEnableFlag = 0x00;
                    rdoZoneDisable.Checked = true;

                    grpZoneDefine.Enabled = false;
                    grpGainOut1.Enabled = false;
                    grpGainOut2.Enabled = false;
                    grpGainOut3.Enabled = false;
                    grpGainOut4.Enabled = false;
                }
                
                /*DSP1的通道切换*/
                switch ((byte)((byData1 & 0x0f)))
                {
                    // Only the single-bit values 1, 2, 4 and 8 and the all-bits value 0x0F are
                    // handled; a nibble such as 0x03 or 0 leaves the DSP1 boxes, UseDsp1Value and
                    // isUnitDspEnable unchanged.
                    default:
                        break;
                    case (byte)0x01:
                        // Holds the raw nibble. Each single-bit case checks one DSP1 box and
                        // disables the DSP2 box with the same number.
                        UseDsp1Value = 0x01;

                        ckbDsp1Out1.CheckState = CheckState.Checked;
                        ckbDsp1Out2.CheckState = CheckState.Unchecked;
                        ckbDsp1Out3.CheckState = CheckState.Unchecked;
                        ckbDsp1Out4.CheckState = CheckState.Unchecked;

                        ckbDsp2Out1.Enabled = false;
                        ckbDsp2Out2.Enabled = true;
                        ckbDsp2Out3.Enabled = true;
                        ckbDsp2Out4.Enabled = true;

                        // In every single-output case the unit DSP is marked off, so only the open
                        // button is enabled.
                        isUnitDspEnable = false;
                        btnUnitDspOpen.Enabled = true;
                        btnUnitDspClose.Enabled = false;
                        break;
                    case (byte)0x02:
                        UseDsp1Value = 0x02;

                        ckbDsp1Out1.CheckState = CheckState.Unchecked;
                        ckbDsp1Out2.CheckState = CheckState.Checked;
                        ckbDsp1Out3.CheckState = CheckState.Unchecked;
                        ckbDsp1Out4.CheckState = CheckState.Unchecked;

                        ckbDsp2Out1.Enabled = true;
                        ckbDsp2Out2.Enabled = false;
                        ckbDsp2Out3.Enabled = true;
                        ckbDsp2Out4.Enabled = true;

                        isUnitDspEnable = false;
                        btnUnitDspOpen.Enabled = true;
                        btnUnitDspClose.Enabled = false;
                        break;
                    case (byte)0x04:
                        UseDsp1Value = 0x04;

                        ckbDsp1Out1.CheckState = CheckState.Unchecked;
                        ckbDsp1Out2.CheckState = CheckState.Unchecked;
                        ckbDsp1Out3.CheckState = CheckState.Checked;
                        ckbDsp1Out4.CheckState = CheckState.Unchecked;

                        ckbDsp2Out1.Enabled = true;
                        ckbDsp2Out2.Enabled = true;
                        ckbDsp2Out3.Enabled = false;
                        ckbDsp2Out4.Enabled = true;

                        isUnitDspEnable = false;
                        btnUnitDspOpen.Enabled = true;
                        btnUnitDspClose.Enabled = false;
                        break;
                    case (byte)0x08:
                        UseDsp1Value = 0x08;

                        ckbDsp1Out1.CheckState = CheckState.Unchecked;
                        ckbDsp1Out2.CheckState = CheckState.Unchecked;
                        ckbDsp1Out3.CheckState = CheckState.Unchecked;
                        ckbDsp1Out4.CheckState = CheckState.Checked;

                        ckbDsp2Out1.Enabled = true;
                        ckbDsp2Out2.Enabled = true;
                        ckbDsp2Out3.Enabled = true;
                        ckbDsp2Out4.Enabled = false;

                        isUnitDspEnable = false;
                        btnUnitDspOpen.Enabled = true;
                        btnUnitDspClose.Enabled = false;
                        break;
                    case (byte)0x0F:
                        // 0x0F unchecks and disables all four DSP1 boxes, enables all DSP2 boxes
                        // and marks the unit DSP as on.
                        UseDsp1Value = 0x0F;

                        ckbDsp1Out1.CheckState = CheckState.Unchecked;
                        ckbDsp1Out2.CheckState = CheckState.Unchecked;
                        ckbDsp1Out3.CheckState = CheckState.Unchecked;
                        ckbDsp1Out4.CheckState = CheckState.Unchecked;

                        ckbDsp1Out1.Enabled = false;
                        ckbDsp1Out2.Enabled = false;
                        ckbDsp1Out3.Enabled = false;
                        ckbDsp1Out4.Enabled = false;

                        ckbDsp2Out1.Enabled = true;
                        ckbDsp2Out2.Enabled = true;
                        ckbDsp2Out3.Enabled = true;
                        ckbDsp2Out4.Enabled = true;

                        isUnitDspEnable = true;
                        btnUnitDspOpen.Enabled = false;
                        btnUnitDspClose.Enabled = true;
                        break;
                }

                /*DSP2的通道切换*/
                switch ((byte)((byData1 & 0xf0)))
                {
                    // Must come after the DSP1 switch because it reads isUnitDspEnable set there.
                    // For example, byData1 = 0x21 first checks Dsp1Out1 and disables Dsp2Out1;
                    // then this case checks Dsp2Out2, disables Dsp1Out2 and re-enables Dsp1Out1, 3
                    // and 4. With no default, a zero or multi-bit high nibble leaves the DSP2
                    // boxes unchanged.
                    case (byte)0x10:
                        ckbDsp2Out1.CheckState = CheckState.Checked;
                        ckbDsp2Out2.CheckState = CheckState.Unchecked;
                        ckbDsp2Out3.CheckState = CheckState.Unchecked;
                        ckbDsp2Out4.CheckState = CheckState.Unchecked;

                        // When the unit DSP is on (DSP1 nibble 0x0F), the DSP1 boxes stay disabled
                        // whatever DSP2 selects.
                        if (!isUnitDspEnable)
                        {
                            ckbDsp1Out1.Enabled = false;
                            ckbDsp1Out2.Enabled = true;
                            ckbDsp1Out3.Enabled = true;
                            ckbDsp1Out4.Enabled = true;
                        }
                        break;
                    case (byte)0x20:
                        ckbDsp2Out1.CheckState = CheckState.Unchecked;
                        ckbDsp2Out2.CheckState = CheckState.Checked;
                        ckbDsp2Out3.CheckState = CheckState.Unchecked;
                        ckbDsp2Out4.CheckState = CheckState.Unchecked;

                        if (!isUnitDspEnable)
                        {
                            ckbDsp1Out1.Enabled = true;
                            ckbDsp1Out2.Enabled = false;
                            ckbDsp1Out3.Enabled = true;
                            ckbDsp1Out4.Enabled = true;
                        }
                        break;
                    case (byte)0x40:
                        ckbDsp2Out1.CheckState = CheckState.Unchecked;
                        ckbDsp2Out2.CheckState = CheckState.Unchecked;
                        ckbDsp2Out3.CheckState = CheckState.Checked;
                        ckbDsp2Out4.CheckState = CheckState.Unchecked;

                        if (!isUnitDspEnable)
                        {
                            ckbDsp1Out1.Enabled = true;
                            ckbDsp1Out2.Enabled = true;
                            ckbDsp1Out3.Enabled = false;
                            ckbDsp1Out4.Enabled = true;
                        }
                        break;
                    case (byte)0x80:
                        ckbDsp2Out1.CheckState = CheckState.Unchecked;
                        ckbDsp2Out2.CheckState = CheckState.Unchecked;
                        ckbDsp2Out3.CheckState = CheckState.Unchecked;
                        ckbDsp2Out4.CheckState = CheckState.Checked;

                        if (!isUnitDspEnable)
                        {
                            ckbDsp1Out1.Enabled = true;
                            ckbDsp1Out2.Enabled = true;
                            ckbDsp1Out3.Enabled = true;
                            ckbDsp1Out4.Enabled = false;
                        }
                        break;
                }
                /*视频输出选择*/
                if ((byte)((byData2 & 0x01)) == 1)
                {
                    // Each of the low four bits of byData2 drives one video output box. For
                    // example, 0x15 enables zones and checks outputs 1 and 3.
                    ckbVideoOut1.CheckState = CheckState.Checked;
                }
                else
                {
                    ckbVideoOut1.CheckState = CheckState.Unchecked;
                }
                if ((byte)((byData2 & 0x02)) == 2)
                {
                    ckbVideoOut2.CheckState = CheckState.Checked;
                }
                else
                {
                    ckbVideoOut2.CheckState = CheckState.Unchecked;
                }
                if ((byte)((byData2 & 0x04)) == 4)
                {
                    ckbVideoOut3.CheckState = CheckState.Checked;
                }
                else
                {
                    ckbVideoOut3.CheckState = CheckState.Unchecked;
                }
                if ((byte)((byData2 & 0x08)) == 8)
                {
                    ckbVideoOut4.CheckState = CheckState.Checked;
                }
                else
                {
                    ckbVideoOut4.CheckState = CheckState.Unchecked;
                }


                /*判断Zone结尾不能超过4000*/
                int[] IntZoneEid = new int[4];
                // Each zone end is a 16-bit little-endian value. C# evaluates operands left to
                // right, so the first read is the low byte: bytes 0xE8, 0x03 give 1000. Values
                // above 4000 are clamped to 4000.
                IntZoneEid[0] = Convert.ToInt32(HostPara[HostPtrVar++] | (HostPara[HostPtrVar++] << 8));
                if (IntZoneEid[0] > 4000)
                {
                    IntZoneEid[0] = 4000;
                }
                IntZoneEid[1] = Convert.ToInt32(HostPara[HostPtrVar++] | (HostPara[HostPtrVar++] << 8));
                if (IntZoneEid[1] > 4000)
                {
                    IntZoneEid[1] = 4000;
                }
                IntZoneEid[2] = Convert.ToInt32(HostPara[HostPtrVar++] | (HostPara[HostPtrVar++] << 8));
                if (IntZoneEid[2] > 4000)
                {
                    IntZoneEid[2] = 4000;
                }
                IntZoneEid[3] = Convert.ToInt32(HostPara[HostPtrVar++] | (HostPara[HostPtrVar++] << 8));
                if (IntZoneEid[3] > 4000)
                {
                    IntZoneEid[3] = 4000;
                }
                
                /*Zone1的起止地址*/
                txtZone1Eid.Text = IntZoneEid[0].ToString();

                /*当Zone1结尾为4000时*/
                if (IntZoneEid[0] == 4000)
                {
                    // Zone 1's start text is never set here, so it keeps whatever txtZone1Sid
                    // already holds. Once a zone reaches 4000, every later zone copies that zone's
                    // start and end text, and the later end bytes are ignored.
                    txtZone2Sid.Text = txtZone1Sid.Text;
                    txtZone2Eid.Text = txtZone1Eid.Text;

                    txtZone3Sid.Text = txtZone1Sid.Text;
                    txtZone3Eid.Text = txtZone1Eid.Text;

                    txtZone4Sid.Text = txtZone1Sid.Text;
                    txtZone4Eid.Text = txtZone1Eid.Text;
                }
                else
                {
                    /*Zone2的起止地址*/
                    txtZone2Eid.Text = (IntZoneEid[1]).ToString();
                    // Each following zone starts one past the previous zone's end; for example, a
                    // zone 1 end of 1000 gives a zone 2 start of 1001.
                    txtZone2Sid.Text = (IntZoneEid[0] + 1).ToString();

                    /*当Zone2结尾为4000时*/
                    if (IntZoneEid[1] == 4000)
                    {
                        // For example, with ends 1000 and 4000, zone 2 is 1001 to 4000, and zones
                        // 3 and 4 repeat 1001 to 4000.
                        txtZone3Sid.Text = txtZone2Sid.Text;
                        txtZone3Eid.Text = txtZone2Eid.Text;

                        txtZone4Sid.Text = txtZone2Sid.Text;
                        txtZone4Eid.Text = txtZone2Eid.Text;
                    }
                    else
                    {
                        /*Zone3的起止地址*/
                        txtZone3Eid.Text = (IntZoneEid[2]).ToString();
                        txtZone3Sid.Text = (IntZoneEid[1] + 1).ToString();

                        /*当Zone3结尾为4000时*/
                        if (IntZoneEid[2] == 4000)
                        {
                            // The zone 3 end has reached 4000, so zone 4 repeats zone 3's range
                            // and the fourth end value is dropped.
                            txtZone4Sid.Text = txtZone3Sid.Text;
                            txtZone4Eid.Text = txtZone3Eid.Text;
                        }
                        else
                        {
                            /*Zone4的起止地址*/
                            txtZone4Eid.Text = (IntZoneEid[3]).ToString();
                            // Only in this branch are all four end values used; for example, ends
                            // 1000, 2000, 3000 and 3500 give a zone 4 range of 3001 to 3500.
                            txtZone4Sid.Text = (IntZoneEid[2] + 1).ToString();
                        }
                    }
                }

                /*Out1局部区域音量大小*/
                trbOut1Zone1.Value = Convert.ToInt32(ValumeMax - HostPara[HostPtrVar++]);
                // Sixteen bytes follow, four zones for each of the four outputs, read output by
                // output using the same attenuation mapping as the volume sliders above.
                trbOut1Zone2.Value = Convert.ToInt32(ValumeMax - HostPara[HostPtrVar++]);
                trbOut1Zone3.Value = Convert.ToInt32(ValumeMax - HostPara[HostPtrVar++]);
                trbOut1Zone4.Value = Convert.ToInt32(ValumeMax - HostPara[HostPtrVar++]);

                /*滑块对应的dB数值*/
                lblOut1Zone1dB.Text = (ValumeMax - trbOut1Zone1.Value) == 0 ? "0dB" : trbOut1Zone1.Value == 0 ? "Mute" : "-" + (ValumeMax - trbOut1Zone1.Value).ToString() + "dB";
                lblOut1Zone2dB.Text = (ValumeMax - trbOut1Zone2.Value) == 0 ? "0dB" : trbOut1Zone2.Value == 0 ? "Mute" : "-" + (ValumeMax - trbOut1Zone2.Value).ToString() + "dB";
                lblOut1Zone3dB.Text = (ValumeMax - trbOut1Zone3.Value) == 0 ? "0dB" : trbOut1Zone3.Value == 0 ? "Mute" : "-" + (ValumeMax - trbOut1Zone3.Value).ToString() + "dB";
                lblOut1Zone4dB.Text = (ValumeMax - trbOut1Zone4.Value) == 0 ? "0dB" : trbOut1Zone4.Value == 0 ? "Mute" : "-" + (ValumeMax - trbOut1Zone4.Value).ToString() + "dB";

                /*Out2局部区域音量大小*/
                trbOut2Zone1.Value = Convert.ToInt32(ValumeMax - HostPara[HostPtrVar++]);
                trbOut2Zone2.Value = Convert.ToInt32(ValumeMax - HostPara[HostPtrVar++]);
                trbOut2Zone3.Value = Convert.ToInt32(ValumeMax - HostPara[HostPtrVar++]);
                trbOut2Zone4.Value = Convert.ToInt32(ValumeMax - HostPara[HostPtrVar++]);

                /*滑块对应的dB数值*/
                lblOut2Zone1dB.Text = (ValumeMax - trbOut2Zone1.Value) == 0 ? "0dB" : trbOut2Zone1.Value == 0 ? "Mute" : "-" + (ValumeMax - trbOut2Zone1.Value).ToString() + "dB";
                lblOut2Zone2dB.Text = (ValumeMax - trbOut2Zone2.Value) == 0 ? "0dB" : trbOut2Zone2.Value == 0 ? "Mute" : "-" + (ValumeMax - trbOut2Zone2.Value).ToString() + "dB";
                lblOut2Zone3dB.Text = (ValumeMax - trbOut2Zone3.Value) == 0 ? "0dB" : trbOut2Zone3.Value == 0 ? "Mute" : "-" + (ValumeMax - trbOut2Zone3.Value).ToString() + "dB";
                lblOut2Zone4dB.Text = (ValumeMax - trbOut2Zone4.Value) == 0 ? "0dB" : trbOut2Zone4.Value == 0 ? "Mute" : "-" + (ValumeMax - trbOut2Zone4.Value).ToString() + "dB";

                /*Out3局部区域音量大小*/
                trbOut3Zone1.Value = Convert.ToInt32(ValumeMax - HostPara[HostPtrVar++]);
                trbOut3Zone2.Value = Convert.ToInt32(ValumeMax - HostPara[HostPtrVar++]);
                trbOut3Zone3.Value = Convert.ToInt32(ValumeMax - HostPara[HostPtrVar++]);
                trbOut3Zone4.Value = Convert.ToInt32(ValumeMax - HostPara[HostPtrVar++]);

                /*滑块对应的dB数值*/
                lblOut3Zone1dB.Text = (ValumeMax - trbOut3Zone1.Value) == 0 ? "0dB" : trbOut3Zone1.Value == 0 ? "Mute" : "-" + (ValumeMax - trbOut3Zone1.Value).ToString() + "dB";
                lblOut3Zone2dB.Text = (ValumeMax - trbOut3Zone2.Value) == 0 ? "0dB" : trbOut3Zone2.Value == 0 ? "Mute" : "-" + (ValumeMax - trbOut3Zone2.Value).ToString() + "dB";
                lblOut3Zone3dB.Text = (ValumeMax - trbOut3Zone3.Value) == 0 ? "0dB" : trbOut3Zone3.Value == 0 ? "Mute" : "-" + (ValumeMax - trbOut3Zone3.Value).ToString() + "dB";
                lblOut3Zone4dB.Text = (ValumeMax - trbOut3Zone4.Value) == 0 ? "0dB" : trbOut3Zone4.Value == 0 ? "Mute" : "-" + (ValumeMax - trbOut3Zone4.Value).ToString() + "dB";

                /*Out4局部区域音量大小*/
                trbOut4Zone1.Value = Convert.ToInt32(ValumeMax - HostPara[HostPtrVar++]);
                trbOut4Zone2.Value = Convert.ToInt32(ValumeMax - HostPara[HostPtrVar++]);
                trbOut4Zone3.Value = Convert.ToInt32(ValumeMax - HostPara[HostPtrVar++]);
                trbOut4Zone4.Value = Convert.ToInt32(ValumeMax - HostPara[HostPtrVar++]);

                /*滑块对应的dB数值*/
                lblOut4Zone1dB.Text = (ValumeMax - trbOut4Zone1.Value) == 0 ? "0dB" : trbOut4Zone1.Value == 0 ? "Mute" : "-" + (ValumeMax - trbOut4Zone1.Value).ToString() + "dB";
                lblOut4Zone2dB.Text = (ValumeMax - trbOut4Zone2.Value) == 0 ? "0dB" : trbOut4Zone2.Value == 0 ? "Mute" : "-" + (ValumeMax - trbOut4Zone2.Value).ToString() + "dB";
                lblOut4Zone3dB.Text = (ValumeMax - trbOut4Zone3.Value) == 0 ? "0dB" : trbOut4Zone3.Value == 0 ? "Mute" : "-" + (ValumeMax - trbOut4Zone3.Value).ToString() + "dB";
                lblOut4Zone4dB.Text = (ValumeMax - trbOut4Zone4.Value) == 0 ? "0dB" : trbOut4Zone4.Value == 0 ? "Mute" : "-" + (ValumeMax - trbOut4Zone4.Value).ToString() + "dB";

                /*选择等级设置*/
                switch (HostPara[HostPtrVar++])
                {
                    // Byte 0 selects preset follow and calls SelFollowMode(1), byte 1 selects auto
                    // and calls SelFollowMode(2), and 0xFF disables the group; any other value
                    // changes nothing.
                    case (byte)0x00:
                        grpFollowMode.Enabled = true;
                        rdoFollowPreset.Checked = true;
                        SelFollowMode( 1);
                        break;
                    case (byte)0x01:
                        grpFollowMode.Enabled = true;
                        rdoFollowAuto.Checked = true;
                        SelFollowMode( 2);
                        break;
                    case (byte)0xFF:
                        grpFollowMode.Enabled = false;
                        break;
                }


                // Bits 0, 1 and 2 of this byte set the AFC, ANC and AGC boxes of the first set;
                // for example, 0x05 checks AFC1 and AGC1 and unchecks ANC1.
                byte byFollow1Value = HostPara[HostPtrVar++];

                /*跟踪*/
                if ((byte)((byFollow1Value & 0x01)) == 0x01)
                {
                    chkAFC1.CheckState = CheckState.Checked;
                }
                else
                {
                    chkAFC1.CheckState = CheckState.Unchecked;
                }
                if ((byte)((byFollow1Value & 0x02)) == 0x02)
                {
                    chkANC1.CheckState = CheckState.Checked;
                }
                else
                {
                    chkANC1.CheckState = CheckState.Unchecked;
                }
                if ((byte)((byFollow1Value & 0x04)) == 0x04)
                {
                    chkAGC1.CheckState = CheckState.Checked;
                }
                else
                {
                    chkAGC1.CheckState = CheckState.Unchecked;
                }
                // Second follow byte, with the same bit layout, for the AFC2, ANC2 and AGC2 boxes.
                byte byFollow2Value = HostPara[HostPtrVar++];

                if ((byte)((byFollow2Value & 0x01)) == 0x01)
                {
                    chkAFC2.CheckState = CheckState.Checked;
                }
                else
                {
                    chkAFC2.CheckState = CheckState.Unchecked;
                }
                if ((byte)((byFollow2Value & 0x02)) == 0x02)
                {
                    chkANC2.CheckState = CheckState.Checked;
                }
                else
                {
                    chkANC2.CheckState = CheckState.Unchecked;
                }
                if ((byte)((byFollow2Value & 0x04)) == 0x04)
                {
                    chkAGC2.CheckState = CheckState.Checked;
                }
                else
                {
                    chkAGC2.CheckState = CheckState.Unchecked;
                }

                /*计算出主机MAC地址(取数据的后6个字节)*/
                HostMac = HostPara[HostPtrVar++].ToString("X") + ":" +
                            HostPara[HostPtrVar++].ToString("X") + ":" +
                            HostPara[HostPtrVar++].ToString("X") + ":" +
                            HostPara[HostPtrVar++].ToString("X") + ":" +
                            HostPara[HostPtrVar++].ToString("X") + ":" +
                            HostPara[HostPtrVar++].ToString("X");

                // Cleared only after the last field, the six MAC bytes joined with colons. Format
                // "X" does not pad, so a byte of 0x0A appears as "A", not "0A".
                isInit = false;
            }
        }


        /// <summary>
        /// Sends the read command first and only then sets the flag that lets ReInit_Para load the
        /// reply into the controls.
        /// </summary>
        private void tsbtnReadHost_Click(object sender, EventArgs e)
        {
            TcpClient_SendCmd(ReadHostPara, 8);
            isReadHostPara = true;
        }

        #region Socket Data
        /// <summary>
        /// TCP/UDP有数据接收
        /// </summary>
        /// <param name="data">接收的数据</param>
        /// <param name="len">接收的长度</param>
        public void OnReceive(byte[] data, int len)
        {
            // Passes the buffer and its length on unchanged, without checking them.
            threadReceiveData(data, len);
        }
        #endregion

        // 16进制字符口转字节流
        public byte[] StrToByte(string hexString)
        {
            // Spaces are removed first, so "0A FF" and "0AFF" both give the bytes 0x0A and 0xFF.
            // An odd-length string gets one space appended so the length divides by two.
            hexString = hexString.Replace(" ", "");
            if ((hexString.Length % 2) != 0)
                hexString += " ";

            // One output byte for each pair of characters; integer division drops nothing once the
            // length is even.
            byte[] returnBytes = new byte[hexString.Length / 2];
            for (int i = 0; i < returnBytes.Length; ++i)
            {
                // Parses the two characters at offset i*2 as base-16; any non-hex pair makes
                // Convert.ToByte throw.
                returnBytes[i] = Convert.ToByte(hexString.Substring(i * 2, 2), 16);
            }
            return returnBytes;
        }

        /// <summary>
        /// Disposes the designer's components container only when called with disposing true, then
        /// lets the base Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
