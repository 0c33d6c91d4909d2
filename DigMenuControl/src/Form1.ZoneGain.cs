/*
 * Turns the zone gain trackbars and the zone enable/disable radio buttons into device commands
 * sent through TcpClient_SendCmd. When a trackbar is released, ZoneGain_MouseUp maps it to a fixed
 * gain index and turns its position into an attenuation in dB. It then updates the matching label,
 * writes the index and attenuation into bytes 4 and 5 of the shared ZoneGain buffer, and sends 8
 * bytes. The radio handler enables or disables the zone group boxes and sends the ZoneDsp buffer,
 * whose byte 5 combines ZoneEnableFlag and UseDsp1Value. Both buffers must be allocated before
 * either handler runs.
 */
using System;
using System.Windows.Forms;

using System.Net.NetworkInformation;
using NetCommunicate;
using IPAddressControlLib;

namespace DigMenuControl
{
    public partial class Form1 : Form, IDataListener
    {

        /// <summary>
        /// While this is true, rdoZoneEnable_CheckedChanged returns at once, so radio changes made
        /// in that time send no command and leave the group boxes as they are.
        /// </summary>
        bool isInit = true;
        /// <summary>
        /// Top of the trackbar scale: a position v gives an attenuation of ValumeMax minus v, so
        /// position 41 reads 0dB and position 0 reads Mute.
        /// </summary>
        const int ValumeMax = 41;

        /// <summary>
        /// ORed into byte 5 of the ZoneDsp command together with ZoneEnableFlag, so both radio
        /// branches resend its current value.
        /// </summary>
        byte UseDsp1Value;

        #region Zone
        /// <summary>
        /// Command buffer reused by both radio branches; byte 4 is set to 0x08 and byte 5 to the
        /// flag combination before 8 bytes are sent.
        /// </summary>
        byte[] ZoneDsp;
        /// <summary>
        /// Shared command buffer for gain changes; each release overwrites bytes 4 and 5, so it
        /// must hold at least 6 bytes, and 8 are passed to TcpClient_SendCmd.
        /// </summary>
        byte[] ZoneGain;
        /// <summary>
        /// One flag per trackbar, from Out1 Zone1 at slot 0 to Out4 Zone4 at slot 15; a release
        /// sends only when its flag is set and then clears it, so a second release without a new
        /// set sends nothing.
        /// </summary>
        bool[] ZoneGainScroll = new bool[16];

        /// <summary>
        /// Either 0x10 while zones are enabled or 0 while they are disabled, as set by the radio
        /// handler.
        /// </summary>
        byte ZoneEnableFlag = 0;

        /// <summary>
        /// Handles mouse release on any of the sixteen zone trackbars; the cases differ only in the
        /// flag slot, the gain index, the trackbar read and the label written.
        /// </summary>
        private void ZoneGain_MouseUp(object sender, MouseEventArgs e)
        {
            TrackBar t = (TrackBar)sender;
            byte n = 0;
            byte GainIndex = 0;
            // The gain index steps by 16 per output: Out1 uses 4-7, Out2 20-23, Out3 36-39 and
            // Out4 52-55, one per zone in order; for example, trbOut3Zone2 gives 37.
            switch (t.Name)
            {
                case "trbOut1Zone1":
                    if (!ZoneGainScroll[0])
                        return;
                    ZoneGainScroll[0] = false;
                    GainIndex = 4;
                    // Convert.ToByte throws if the difference falls outside 0..255, so the
                    // trackbar must stay within 0..ValumeMax; position 30 gives n = 11 and the
                    // label "-11dB".
                    n = System.Convert.ToByte(ValumeMax - trbOut1Zone1.Value);
                    // Position 0 leaves n at ValumeMax, which is shown as Mute instead of -41dB;
                    // position 41 gives n = 0 and the label 0dB, with no minus sign.
                    if (n == ValumeMax)
                    {
                        lblOut1Zone1dB.Text = "Mute";
                    }
                    else
                        lblOut1Zone1dB.Text = n == 0 ? "0dB" : "-" + n.ToString() + "dB";
                    break;
                case "trbOut1Zone2":
                    if (!ZoneGainScroll[1])
                        return;
                    ZoneGainScroll[1] = false;
                    GainIndex = 5;
                    n = System.Convert.ToByte(ValumeMax - trbOut1Zone2.Value);
                    if (n == ValumeMax)
                    {
                        lblOut1Zone2dB.Text = "Mute";
                    }
                    else
                        lblOut1Zone2dB.Text = n == 0 ? "0dB" : "-" + n.ToString() + "dB";
                    break;
                case "trbOut1Zone3":
                    if (!ZoneGainScroll[2])
                        return;
                    ZoneGainScroll[2] = false;
                    GainIndex = 6;
                    n = System.Convert.ToByte(ValumeMax - trbOut1Zone3.Value);
                    if (n == ValumeMax)
                    {
                        lblOut1Zone3dB.Text = "Mute";
                    }
                    else
                        lblOut1Zone3dB.Text = n == 0 ? "0dB" : "-" + n.ToString() + "dB";
                    break;
                case "trbOut1Zone4":
                    if (!ZoneGainScroll[3])
                        return;
                    ZoneGainScroll[3] = false;
                    GainIndex = 7;
                    n = System.Convert.ToByte(ValumeMax - trbOut1Zone4.Value);
                    if (n == ValumeMax)
                    {
                        lblOut1Zone4dB.Text = "Mute";
                    }
                    else
                        lblOut1Zone4dB.Text = n == 0 ? "0dB" : "-" + n.ToString() + "dB";
                    break;
                case "trbOut2Zone1":
                    if (!ZoneGainScroll[4])
                        return;
                    ZoneGainScroll[4] = false;
                    GainIndex = 20;
                    n = System.Convert.ToByte(ValumeMax - trbOut2Zone1.Value);
                    if (n == ValumeMax)
                    {
                        lblOut2Zone1dB.Text = "Mute";
                    }
                    else
                        lblOut2Zone1dB.Text = n == 0 ? "0dB" : "-" + n.ToString() + "dB";
                    break;
                case "trbOut2Zone2":
                    if (!ZoneGainScroll[5])
                        return;
                    ZoneGainScroll[5] = false;
                    GainIndex = 21;
                    n = System.Convert.ToByte(ValumeMax - trbOut2Zone2.Value);
                    if (n == ValumeMax)
                    {
                        lblOut2Zone2dB.Text = "Mute";
                    }
                    else
                        lblOut2Zone2dB.Text = n == 0 ? "0dB" : "-" + n.ToString() + "dB";
                    break;
                case "trbOut2Zone3":
                    if (!ZoneGainScroll[6])
                        return;
                    ZoneGainScroll[6] = false;
                    GainIndex = 22;
                    n = System.Convert.ToByte(ValumeMax - trbOut2Zone3.Value);
                    if (n == ValumeMax)
                    {
                        lblOut2Zone3dB.Text = "Mute";
                    }
                    else
                        lblOut2Zone3dB.Text = n == 0 ? "0dB" : "-" + n.ToString() + "dB";
                    break;
                case "trbOut2Zone4":
                    if (!ZoneGainScroll[7])
                        return;
                    ZoneGainScroll[7] = false;
                    GainIndex = 23;
                    n = System.Convert.ToByte(ValumeMax - trbOut2Zone4.Value);
                    if (n == ValumeMax)
                    {
                        lblOut2Zone4dB.Text = "Mute";
                    }
                    else
                        lblOut2Zone4dB.Text = n == 0 ? "0dB" : "-" + n.ToString() + "dB";
                    break;
                case "trbOut3Zone1":
                    if (!ZoneGainScroll[8])
                        return;
                    ZoneGainScroll[8] = false;
                    GainIndex = 36;
                    n = System.Convert.ToByte(ValumeMax - trbOut3Zone1.Value);
                    if (n == ValumeMax)
                    {
                        lblOut3Zone1dB.Text = "Mute";
                    }
                    else
                        lblOut3Zone1dB.Text = n == 0 ? "0dB" : "-" + n.ToString() + "dB";
                    break;
                case "trbOut3Zone2":
                    if (!ZoneGainScroll[9])
                        return;
                    ZoneGainScroll[9] = false;
                    GainIndex = 37;
                    n = System.Convert.ToByte(ValumeMax - trbOut3Zone2.Value);
                    if (n == ValumeMax)
                    {
                        lblOut3Zone2dB.Text = "Mute";
                    }
                    else
                        lblOut3Zone2dB.Text = n == 0 ? "0dB" : "-" + n.ToString() + "dB";
                    break;
                case "trbOut3Zone3":
                    if (!ZoneGainScroll[10])
                        return;
                    ZoneGainScroll[10] = false;
                    GainIndex = 38;
                    n = System.Convert.ToByte(ValumeMax - trbOut3Zone3.Value);
                    if (n == ValumeMax)
                    {
                        lblOut3Zone3dB.Text = "Mute";
                    }
                    else
                        lblOut3Zone3dB.Text = n == 0 ? "0dB" : "-" + n.ToString() + "dB";
                    break;
                case "trbOut3Zone4":
                    if (!ZoneGainScroll[11])
                        return;
                    ZoneGainScroll[11] = false;
                    GainIndex = 39;
                    n = System.Convert.ToByte(ValumeMax - trbOut3Zone4.Value);
                    if (n == ValumeMax)
                    {
                        lblOut3Zone4dB.Text = "Mute";
                    }
                    else
                        lblOut3Zone4dB.Text = n == 0 ? "0dB" : "-" + n.ToString() + "dB";
                    break;
                case "trbOut4Zone1":
                    if (!ZoneGainScroll[12])
                        return;
                    ZoneGainScroll[12] = false;
                    GainIndex = 52;
                    n = System.Convert.ToByte(ValumeMax - trbOut4Zone1.Value);
                    if (n == ValumeMax)
                    {
                        lblOut4Zone1dB.Text = "Mute";
                    }
                    else
                        lblOut4Zone1dB.Text = n == 0 ? "0dB" : "-" + n.ToString() + "dB";
                    break;
                case "trbOut4Zone2":
                    if (!ZoneGainScroll[13])
                        return;
                    ZoneGainScroll[13] = false;
                    GainIndex = 53;
                    n = System.Convert.ToByte(ValumeMax - trbOut4Zone2.Value);
                    if (n == ValumeMax)
                    {
                        lblOut4Zone2dB.Text = "Mute";
                    }
                    else
                        lblOut4Zone2dB.Text = n == 0 ? "0dB" : "-" + n.ToString() + "dB";
                    break;
                case "trbOut4Zone3":
                    if (!ZoneGainScroll[14])
                        return;
                    ZoneGainScroll[14] = false;
                    GainIndex = 54;
                    n = System.Convert.ToByte(ValumeMax - trbOut4Zone3.Value);
                    if (n == ValumeMax)
                    {
                        lblOut4Zone3dB.Text = "Mute";
                    }
                    else
                        lblOut4Zone3dB.Text = n == 0 ? "0dB" : "-" + n.ToString() + "dB";
                    break;
                case "trbOut4Zone4":
                    if (!ZoneGainScroll[15])
                        return;
                    ZoneGainScroll[15] = false;
                    GainIndex = 55;
                    n = System.Convert.ToByte(ValumeMax - trbOut4Zone4.Value);
                    if (n == ValumeMax)
                    {
                        lblOut4Zone4dB.Text = "Mute";
                    }
                    else
                        lblOut4Zone4dB.Text = n == 0 ? "0dB" : "-" + n.ToString() + "dB";
                    break;
                // A sender with any other name ends up here and sends nothing.
                default:
                    return;
            }
            // Reached only after a case has set both the gain index and n, so the buffer always
            // describes the trackbar just released.
            ZoneGain[4] = GainIndex;
            // Mute goes out as 255 rather than 41, giving the device a separate value for it;
            // every other level goes out as its attenuation of 0..40.
            if (n == ValumeMax)
                ZoneGain[5] = 255;
            else
                ZoneGain[5] = n;
            // Eight bytes of ZoneGain are sent; bytes other than 4 and 5 keep whatever they held
            // before.
            TcpClient_SendCmd(ZoneGain, 8);
        }


        /// <summary>
        /// Shared handler for both zone radio buttons; on a switch it enables or disables the
        /// zone-define group and the four output gain groups, then sends the ZoneDsp command.
        /// </summary>
        private void rdoZoneEnable_CheckedChanged(object sender, EventArgs e)
        {
            if (isInit)
                return;
            RadioButton r = (RadioButton)sender;
            switch (r.Name)
            {
                case "rdoZoneEnable":
                    // CheckedChanged fires for both the button turning off and the one turning on;
                    // this test, and its twin for rdoZoneDisable, lets only the newly checked
                    // button send, giving one command per switch.
                    if (!rdoZoneEnable.Checked)
                        break;
                    ZoneEnableFlag = 0x10;
                    grpZoneDefine.Enabled = true;
                    grpGainOut1.Enabled = true;
                    grpGainOut2.Enabled = true;
                    grpGainOut3.Enabled = true;
                    grpGainOut4.Enabled = true;
                    ZoneDsp[4] = 0x08;
                    // With UseDsp1Value at 0x01, for example, this sends 0x11, while the disable
                    // branch sends 0x01.
                    ZoneDsp[5] = Convert.ToByte(ZoneEnableFlag | UseDsp1Value);
                    TcpClient_SendCmd(ZoneDsp, 8);
                    break;
                case "rdoZoneDisable":
                    if (!rdoZoneDisable.Checked)
                        break;
                    // The flag is cleared before byte 5 is built, so the same OR then leaves only
                    // UseDsp1Value.
                    ZoneEnableFlag = 0;
                    grpZoneDefine.Enabled = false;
                    grpGainOut1.Enabled = false;
                    grpGainOut2.Enabled = false;
                    grpGainOut3.Enabled = false;
                    grpGainOut4.Enabled = false;
                    ZoneDsp[4] = 0x08;
                    ZoneDsp[5] = Convert.ToByte(ZoneEnableFlag | UseDsp1Value);
                    TcpClient_SendCmd(ZoneDsp, 8);
                    break;
                // Any other sender is ignored, so no group state changes and no command is sent.
                default:
                    break;
            }
               
        }
      
        #endregion
    }
}
