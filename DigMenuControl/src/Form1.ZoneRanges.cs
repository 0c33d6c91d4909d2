/*
 * Keeps the zone ID range boxes and the zone gain sliders in step with each other and sends the
 * resulting settings over TCP. When focus leaves an end-ID box, its value is clamped to 4000 and
 * the start and end boxes of the later zones are rewritten so the ranges follow on from each
 * other. CheckEnter_IDRules is then consulted to enable or disable the set button. That button
 * packs the four end IDs into four 8-byte records, each copied from the shared ZoomEndID template,
 * and sends 32 bytes. The sixteen gain sliders (outputs 1 to 4, zones 1 to 4) refresh their dB
 * labels while scrolling and, on key release, write a slot index and level into the shared
 * ZoneGain buffer and send it.
 */
using System;
using System.Data;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using NetCommunicate;




namespace DigMenuControl
{
    public partial class Form1 : Form, IDataListener
    {
        #region "button event"

        /// <summary>
        /// Shared Leave handler for the four zone end-ID boxes, told apart by control name. A
        /// zone's end decides where the next zone starts, so editing one end can rewrite the start
        /// and end boxes of every later zone. The set button's state is recomputed both before and
        /// after that rewrite.
        /// </summary>
        private void txtZoneEid_Leave(object sender, EventArgs e)
        {
            TextBox tb = (TextBox)sender;
            int val = 0;
            // Empty or non-numeric text leaves the handler here, before any clamping.
            if (!int.TryParse(tb.Text.Trim(), out val))
            {
                return;
            }
            // Values above 4000 are replaced on screen by 4000, and the caret is moved to the end
            // of the new text.
            if (val > 4000)
            {
                tb.Text = "4000";
                tb.SelectionStart = tb.Text.Length;
            }

            // A result of 1 from CheckEnter_IDRules disables the set button; any other result
            // enables it.
            if (CheckEnter_IDRules() == 1)
            {
                btnZoneSetID.Enabled = false;
            }
            else
            {
                btnZoneSetID.Enabled = true;
            }
            // The case labels must match the designer names of the end-ID boxes. A box that
            // reaches the default branch only gets the button check.
            switch (tb.Name)
            {
                case "txtZone1Eid":
                    // Chaining runs only while Zone1Eid is not below Zone1Sid. Otherwise the later
                    // zones keep whatever they already hold.
                    if (Zone1Eid >= Zone1Sid)
                    {
                        if (val < 4000)
                        {

                            // The next zone starts one past this end. For example, an end of 1000
                            // gives zone 2 a start of 1001.
                            txtZone2Sid.Text = (val + 1).ToString();
                            // The empty-text test comes first because Convert.ToInt32 rejects an
                            // empty string. If zone 2 already runs to the top of the range, zones
                            // 3 and 4 take zone 2's new start and also end at 4000, so all three
                            // cover the same span.
                            if (txtZone2Eid.Text.Trim() != "" && System.Convert.ToInt32(txtZone2Eid.Text.Trim()) == 4000)
                            {
                                txtZone3Sid.Text = txtZone2Sid.Text;
                                txtZone3Eid.Text = 4000.ToString();
                                txtZone4Sid.Text = txtZone2Sid.Text;
                                txtZone4Eid.Text = 4000.ToString();
                            }
                            else if (txtZone3Eid.Text.Trim() != "" && System.Convert.ToInt32(txtZone3Eid.Text.Trim()) == 4000)
                            {
                                // This is reached only when zone 2 does not end at 4000 but zone 3
                                // does. Zone 4 is then made to match zone 3's range, so a
                                // full-range zone is never followed by a gap.
                                txtZone4Sid.Text = txtZone3Sid.Text;
                                txtZone4Eid.Text = 4000.ToString();
                            }
                           
                        }
                        else
                        {
                                // Zone 1 ending at 4000 resets zones 2 to 4 to the full span 1 to
                                // 4000. Values above 4000 take neither this branch nor the one
                                // above.
                                if (val == 4000)
                                {

                                    txtZone2Sid.Text = 1.ToString();
                                    txtZone2Eid.Text = 4000.ToString();                            
                                    txtZone3Sid.Text = 1.ToString();
                                    txtZone3Eid.Text = 4000.ToString();
                                    txtZone4Sid.Text = 1.ToString();
                                    txtZone4Eid.Text = 4000.ToString();
                                }
                           
                            
                        }
                    }
                    break;
                case "txtZone2Eid":
                    // This follows the same pattern as zone 1, shifted down by one zone, and is
                    // gated on Zone2Eid not being below Zone2Sid.
                    if (Zone2Eid >= Zone2Sid)
                    {
                        if (val < 4000)
                        {
                            // For example, a zone 2 end of 2500 makes zone 3 start at 2501. Zone 4
                            // follows zone 3 only when zone 3 ends at 4000.
                            txtZone3Sid.Text = (val + 1).ToString();
                            if (txtZone3Eid.Text.Trim() != "" && System.Convert.ToInt32(txtZone3Eid.Text.Trim()) == 4000)
                            {
                                txtZone4Sid.Text = txtZone3Sid.Text;
                                txtZone4Eid.Text = 4000.ToString();
                            }
                        }
                        else
                        {
                                if (val == 4000)
                                {
                                    // Zones 3 and 4 copy zone 2's start instead of being reset to
                                    // 1. This differs from the zone 1 case, where the later zones
                                    // restart at 1.
                                    txtZone3Sid.Text = txtZone2Sid.Text;
                                    txtZone3Eid.Text = 4000.ToString();
                                    txtZone4Sid.Text = txtZone2Sid.Text;
                                    txtZone4Eid.Text = 4000.ToString();
                                }

                           
                        }
                    }
                    break;
                case "txtZone3Eid":
                    // Only zone 4 can follow zone 3, so this case touches zone 4 alone.
                    if (Zone3Eid >= Zone3Sid)
                    {
                        if (val < 4000)
                        {
                            // For example, a zone 3 end of 3000 gives zone 4 a start of 3001. Zone
                            // 4's end box is left as it is.
                            txtZone4Sid.Text = (val + 1).ToString();
                        }
                        else
                        {
                                if (val == 4000)
                                {
                                    // When zone 3 reaches 4000, zone 4 gets the same range as zone
                                    // 3.
                                    txtZone4Sid.Text = txtZone3Sid.Text;
                                    txtZone4Eid.Text = 4000.ToString();
                                }

                           
                        }
                    }
                    break;
                case "txtZone4Eid":
                    // The last zone's end is pinned to 4000 whatever was typed, so the four zones
                    // always reach the top of the range.
                    txtZone4Eid.Text = "4000";
                    break;
                default:
                    break;
            }

            // The check is repeated because the switch may have rewritten other zones' boxes after
            // the first check ran.
            if (CheckEnter_IDRules() == 1)
            {
                btnZoneSetID.Enabled = false;
            }
            else
            {
                btnZoneSetID.Enabled = true;
            }

        }

        /// <summary>
        /// Sends all four zone end IDs in one 32-byte command. Each 8-byte record is a copy of
        /// ZoomEndID with bytes 4 and 5 replaced. Every end box must hold a number, because Convert
        /// throws on empty or non-numeric text.
        /// </summary>
        private void btnZoneSetID_Click(object sender, EventArgs e)
        {
            // The buffer holds four records of 8 bytes; record i starts at offset i * 8.
            byte[] cmdTemp = new byte[32];
            byte[] cmdArry = new byte[2];

            // On a little-endian host, BitConverter puts the low byte at index 0 and the next byte
            // at index 1. For example, 4000 is 0x0FA0 and gives A0 0F 00 00.
            cmdArry = BitConverter.GetBytes(System.Convert.ToInt32(txtZone1Eid.Text.Trim()));
            // Shifting the byte moves the ID's bits 8 to 11 into the upper nibble and drops
            // anything above them. Because IDs are limited to 4000, they fit in 12 bits, so
            // nothing is lost. For example, 0x0F becomes 0xF0.
            cmdArry[1] <<= 4;
            // The lower nibble carries the zone number, counted from 0 for zone 1 up to 3 for zone
            // 4.
            cmdArry[1] |= 0;
            // Byte 4 receives the high ID bits together with the zone number, and byte 5 receives
            // the low eight bits of the ID.
            ZoomEndID[4] = cmdArry[1];
            ZoomEndID[5] = cmdArry[0];
            int i = 0;
            // The template is copied after bytes 4 and 5 are patched. ZoomEndID is reused for
            // every zone, so each copy has to be taken before the next zone overwrites it.
            for (int j = 0; j < 8; j++)
            {
                cmdTemp[i * 8 + j] = ZoomEndID[j];
            }
            // Zones 2 to 4 parse through Int16 and widen to int, which gives the same bytes as
            // Int32 for values up to 32767. For example, 1000 (0x03E8) yields byte 4 = 0x31 and
            // byte 5 = 0xE8 for zone 2.
            cmdArry = System.BitConverter.GetBytes((int)System.Convert.ToInt16(txtZone2Eid.Text.Trim()));
            cmdArry[1] <<= 4;
            cmdArry[1] |= 1;
            ZoomEndID[4] = cmdArry[1];
            ZoomEndID[5] = cmdArry[0];
            i++;
            for (int j = 0; j < 8; j++)
            {
                cmdTemp[i * 8 + j] = ZoomEndID[j];
            }
            cmdArry = System.BitConverter.GetBytes((int)System.Convert.ToInt16(txtZone3Eid.Text.Trim()));
            cmdArry[1] <<= 4;
            cmdArry[1] |= 2;
            ZoomEndID[4] = cmdArry[1];
            ZoomEndID[5] = cmdArry[0];
            i++;
            for (int j = 0; j < 8; j++)
            {
                cmdTemp[i * 8 + j] = ZoomEndID[j];
            }
            cmdArry = System.BitConverter.GetBytes((int)System.Convert.ToInt16(txtZone4Eid.Text.Trim()));
            cmdArry[1] <<= 4;
            // For zone 4 with an end of 4000, the record carries byte 4 = 0xF3 and byte 5 = 0xA0.
            cmdArry[1] |= 3;
            ZoomEndID[4] = cmdArry[1];
            // After this, ZoomEndID still holds zone 4's bytes 4 and 5, because the shared
            // template is not restored.
            ZoomEndID[5] = cmdArry[0];
            i++;
            for (int j = 0; j < 8; j++)
            {
                cmdTemp[i * 8 + j] = ZoomEndID[j];
            }
            // The full 32-byte buffer is sent in one call.
            TcpClient_SendCmd(cmdTemp, 32);
        }

        /// <summary>
        /// Scroll handler shared by all sixteen gain sliders. It only refreshes the dB label and
        /// raises a flag; it never sends anything.
        /// </summary>
        private void ZoneGain_Scroll(object sender, EventArgs e)
        {
            TrackBar tb = (TrackBar)sender;
            byte temp = 0;

            switch (tb.Name)
            {
                case "trbOut1Zone1":

                    // ZoneGainScroll indexes run by output, then zone: (output - 1) * 4 + (zone -
                    // 1). trbOut1Zone1 is therefore 0 and trbOut4Zone4 is 15.
                    ZoneGainScroll[0] = true;
                    // The attenuation is the distance below ValumeMax. For example, a slider 12
                    // steps below ValumeMax gives 12, which is shown as -12dB. Convert.ToByte
                    // throws if the slider is above ValumeMax or more than 255 below it.
                    temp = System.Convert.ToByte(ValumeMax - trbOut1Zone1.Value);
                    // A slider at 0 makes temp equal ValumeMax, which is shown as Mute instead of
                    // a dB figure.
                    if (temp == ValumeMax)
                    {
                        lblOut1Zone1dB.Text = "Mute";
                    }
                    else
                    {
                        // A slider at ValumeMax shows 0dB with no minus sign.
                        lblOut1Zone1dB.Text = (temp == 0) ? "0dB" : "-" + temp.ToString() + "dB";
                    }
                    break;
                case "trbOut1Zone2":
                    ZoneGainScroll[1] = true;
                    temp = System.Convert.ToByte(ValumeMax - trbOut1Zone2.Value);
                    if (temp == ValumeMax)
                    {
                        lblOut1Zone2dB.Text = "Mute";
                    }
                    else
                    {
                        lblOut1Zone2dB.Text = (temp == 0) ? "0dB" : "-" + temp.ToString() + "dB";
                    }
                    break;
                case "trbOut1Zone3":
                    ZoneGainScroll[2] = true;
                    temp = System.Convert.ToByte(ValumeMax - trbOut1Zone3.Value);
                    if (temp == ValumeMax)
                    {
                        lblOut1Zone3dB.Text = "Mute";
                    }
                    else
                    {
                        lblOut1Zone3dB.Text = (temp == 0) ? "0dB" : "-" + temp.ToString() + "dB";
                    }
                    break;
                case "trbOut1Zone4":
                    ZoneGainScroll[3] = true;
                    temp = System.Convert.ToByte(ValumeMax - trbOut1Zone4.Value);
                    if (temp == ValumeMax)
                    {
                        lblOut1Zone4dB.Text = "Mute";
                    }
                    else
                    {
                        lblOut1Zone4dB.Text = (temp == 0) ? "0dB" : "-" + temp.ToString() + "dB";
                    }
                    break;
                case "trbOut2Zone1":
                    // Output 2's flags start at 4, right after the four flags for output 1.
                    ZoneGainScroll[4] = true;
                    temp = System.Convert.ToByte(ValumeMax - trbOut2Zone1.Value);
                    if (temp == ValumeMax)
                    {
                        lblOut2Zone1dB.Text = "Mute";
                    }
                    else
                    {
                        lblOut2Zone1dB.Text = (temp == 0) ? "0dB" : "-" + temp.ToString() + "dB";
                    }
                    break;
                case "trbOut2Zone2":
                    ZoneGainScroll[5] = true;
                    temp = System.Convert.ToByte(ValumeMax - trbOut2Zone2.Value);
                    if (temp == ValumeMax)
                    {
                        lblOut2Zone2dB.Text = "Mute";
                    }
                    else
                    {
                        lblOut2Zone2dB.Text = (temp == 0) ? "0dB" : "-" + temp.ToString() + "dB";
                    }
                    break;
                case "trbOut2Zone3":
                    ZoneGainScroll[6] = true;
                    temp = System.Convert.ToByte(ValumeMax - trbOut2Zone3.Value);
                    if (temp == ValumeMax)
                    {
                        lblOut2Zone3dB.Text = "Mute";
                    }
                    else
                    {
                        lblOut2Zone3dB.Text = (temp == 0) ? "0dB" : "-" + temp.ToString() + "dB";
                    }
                    break;
                case "trbOut2Zone4":
                    ZoneGainScroll[7] = true;
                    temp = System.Convert.ToByte(ValumeMax - trbOut2Zone4.Value);
                    if (temp == ValumeMax)
                    {
                        lblOut2Zone4dB.Text = "Mute";
                    }
                    else
                    {
                        lblOut2Zone4dB.Text = (temp == 0) ? "0dB" : "-" + temp.ToString() + "dB";
                    }
                    break;
                case "trbOut3Zone1":
                    ZoneGainScroll[8] = true;
                    temp = System.Convert.ToByte(ValumeMax - trbOut3Zone1.Value);
                    if (temp == ValumeMax)
                    {
                        lblOut3Zone1dB.Text = "Mute";
                    }
                    else
                    {
                        lblOut3Zone1dB.Text = (temp == 0) ? "0dB" : "-" + temp.ToString() + "dB";
                    }
                    break;
                case "trbOut3Zone2":
                    ZoneGainScroll[9] = true;
                    temp = System.Convert.ToByte(ValumeMax - trbOut3Zone2.Value);
                    if (temp == ValumeMax)
                    {
                        lblOut3Zone2dB.Text = "Mute";
                    }
                    else
                    {
                        lblOut3Zone2dB.Text = (temp == 0) ? "0dB" : "-" + temp.ToString() + "dB";
                    }
                    break;
                case "trbOut3Zone3":
                    ZoneGainScroll[10] = true;
                    temp = System.Convert.ToByte(ValumeMax - trbOut3Zone3.Value);
                    if (temp == ValumeMax)
                    {
                        lblOut3Zone3dB.Text = "Mute";
                    }
                    else
                    {
                        lblOut3Zone3dB.Text = (temp == 0) ? "0dB" : "-" + temp.ToString() + "dB";
                    }
                    break;
                case "trbOut3Zone4":
                    ZoneGainScroll[11] = true;
                    temp = System.Convert.ToByte(ValumeMax - trbOut3Zone4.Value);
                    if (temp == ValumeMax)
                    {
                        lblOut3Zone4dB.Text = "Mute";
                    }
                    else
                    {
                        lblOut3Zone4dB.Text = (temp == 0) ? "0dB" : "-" + temp.ToString() + "dB";
                    }
                    break;
                case "trbOut4Zone1":
                    ZoneGainScroll[12] = true;
                    temp = System.Convert.ToByte(ValumeMax - trbOut4Zone1.Value);
                    if (temp == ValumeMax)
                    {
                        lblOut4Zone1dB.Text = "Mute";
                    }
                    else
                    {
                        lblOut4Zone1dB.Text = (temp == 0) ? "0dB" : "-" + temp.ToString() + "dB";
                    }
                    break;
                case "trbOut4Zone2":
                    ZoneGainScroll[13] = true;
                    temp = System.Convert.ToByte(ValumeMax - trbOut4Zone2.Value);
                    if (temp == ValumeMax)
                    {
                        lblOut4Zone2dB.Text = "Mute";
                    }
                    else
                    {
                        lblOut4Zone2dB.Text = (temp == 0) ? "0dB" : "-" + temp.ToString() + "dB";
                    }
                    break;
                case "trbOut4Zone3":
                    ZoneGainScroll[14] = true;
                    temp = System.Convert.ToByte(ValumeMax - trbOut4Zone3.Value);
                    if (temp == ValumeMax)
                    {
                        lblOut4Zone3dB.Text = "Mute";
                    }
                    else
                    {
                        lblOut4Zone3dB.Text = (temp == 0) ? "0dB" : "-" + temp.ToString() + "dB";
                    }
                    break;
                case "trbOut4Zone4":
                    ZoneGainScroll[15] = true;
                    temp = System.Convert.ToByte(ValumeMax - trbOut4Zone4.Value);
                    if (temp == ValumeMax)
                    {
                        lblOut4Zone4dB.Text = "Mute";
                    }
                    else
                    {
                        lblOut4Zone4dB.Text = (temp == 0) ? "0dB" : "-" + temp.ToString() + "dB";
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Key-release handler for the same sixteen sliders. It clears the slider's scroll flag and
        /// refreshes its label as the scroll handler does. It then places a slot index and the
        /// level in bytes 4 and 5 of the shared ZoneGain buffer and sends 8 bytes.
        /// </summary>
        private void ZoneGain_KeyUp(object sender, KeyEventArgs e)
        {
            TrackBar tb = (TrackBar)sender;
            byte temp = 0;
            // Each output owns a block of 16 slots, with its zones at offsets 4 to 7 of the block.
            // The index is therefore (output - 1) * 16 + 4 + (zone - 1).
            byte tempIndex = 0;
            switch (tb.Name)
            {
                case "trbOut1Zone1":
                    ZoneGainScroll[0] = false;
                    // Output 1, zone 1 maps to slot 4.
                    tempIndex = 4;
                    temp = System.Convert.ToByte(ValumeMax - trbOut1Zone1.Value);
                    if (temp == ValumeMax)
                    {
                        lblOut1Zone1dB.Text = "Mute";
                    }
                    else
                    {
                        lblOut1Zone1dB.Text = (temp == 0) ? "0dB" : "-" + temp.ToString()+"dB";
                    }
                    
                    break;
                case "trbOut1Zone2":
                    ZoneGainScroll[1] = false;
                    tempIndex = 5;
                    temp = System.Convert.ToByte(ValumeMax - trbOut1Zone2.Value);
                    if (temp == ValumeMax)
                    {
                        lblOut1Zone2dB.Text = "Mute";
                    }
                    else
                    {
                        lblOut1Zone2dB.Text = (temp == 0) ? "0dB" : "-" + temp.ToString() + "dB";
                    }
                    break;
                case "trbOut1Zone3":
                    ZoneGainScroll[2] = false;
                    tempIndex = 6;
                    temp = System.Convert.ToByte(ValumeMax - trbOut1Zone3.Value);
                    if (temp == ValumeMax)
                    {
                        lblOut1Zone3dB.Text = "Mute";
                    }
                    else
                    {
                        lblOut1Zone3dB.Text = (temp == 0) ? "0dB" : "-" + temp.ToString() + "dB";
                    }
                    break;
                case "trbOut1Zone4":
                    ZoneGainScroll[3] = false;
                    tempIndex = 7;
                    temp = System.Convert.ToByte(ValumeMax - trbOut1Zone4.Value);
                    if (temp == ValumeMax)
                    {
                        lblOut1Zone4dB.Text = "Mute";
                    }
                    else
                    {
                        lblOut1Zone4dB.Text = (temp == 0) ? "0dB" : "-" + temp.ToString() + "dB";
                    }
                    break;
                case "trbOut2Zone1":
                    ZoneGainScroll[4] = false;
                    // Output 2's block starts at 16, so its zones map to slots 20 to 23.
                    tempIndex = 20;
                    temp = System.Convert.ToByte(ValumeMax - trbOut2Zone1.Value);
                    if (temp == ValumeMax)
                    {
                        lblOut2Zone1dB.Text = "Mute";
                    }
                    else
                    {
                        lblOut2Zone1dB.Text = (temp == 0) ? "0dB" : "-" + temp.ToString() + "dB";
                    }
                    break;
                case "trbOut2Zone2":
                    ZoneGainScroll[5] = false;
                    tempIndex = 21;
                    temp = System.Convert.ToByte(ValumeMax - trbOut2Zone2.Value);
                    if (temp == ValumeMax)
                    {
                        lblOut2Zone2dB.Text = "Mute";
                    }
                    else
                    {
                        lblOut2Zone2dB.Text = (temp == 0) ? "0dB" : "-" + temp.ToString() + "dB";
                    }
                    break;
                case "trbOut2Zone3":
                    ZoneGainScroll[6] = false;
                    tempIndex = 22;
                    temp = System.Convert.ToByte(ValumeMax - trbOut2Zone3.Value);
                    if (temp == ValumeMax)
                    {
                        lblOut2Zone3dB.Text = "Mute";
                    }
                    else
                    {
                        lblOut2Zone3dB.Text = (temp == 0) ? "0dB" : "-" + temp.ToString() + "dB";
                    }
                    break;
                case "trbOut2Zone4":
                    ZoneGainScroll[7] = false;
                    tempIndex = 23;
                    temp = System.Convert.ToByte(ValumeMax - trbOut2Zone4.Value);
                    if (temp == ValumeMax)
                    {
                        lblOut2Zone4dB.Text = "Mute";
                    }
                    else
                    {
                        lblOut2Zone4dB.Text = (temp == 0) ? "0dB" : "-" + temp.ToString() + "dB";
                    }
                    break;
                case "trbOut3Zone1":
                    ZoneGainScroll[8] = false;
                    // Output 3's zones map to slots 36 to 39.
                    tempIndex = 36;
                    temp = System.Convert.ToByte(ValumeMax - trbOut3Zone1.Value);
                    if (temp == ValumeMax)
                    {
                        lblOut3Zone1dB.Text = "Mute";
                    }
                    else
                    {
                        lblOut3Zone1dB.Text = (temp == 0) ? "0dB" : "-" + temp.ToString() + "dB";
                    }
                    break;
                case "trbOut3Zone2":
                    ZoneGainScroll[9] = false;
                    tempIndex = 37;
                    temp = System.Convert.ToByte(ValumeMax - trbOut3Zone2.Value);
                    if (temp == ValumeMax)
                    {
                        lblOut3Zone2dB.Text = "Mute";
                    }
                    else
                    {
                        lblOut3Zone2dB.Text = (temp == 0) ? "0dB" : "-" + temp.ToString() + "dB";
                    }
                    break;
                case "trbOut3Zone3":
                    ZoneGainScroll[10] = false;
                    tempIndex = 38;
                    temp = System.Convert.ToByte(ValumeMax - trbOut3Zone3.Value);
                    if (temp == ValumeMax)
                    {
                        lblOut3Zone3dB.Text = "Mute";
                    }
                    else
                    {
                        lblOut3Zone3dB.Text = (temp == 0) ? "0dB" : "-" + temp.ToString() + "dB";
                    }
                    break;
                case "trbOut3Zone4":
                    ZoneGainScroll[11] = false;
                    tempIndex = 39;
                    temp = System.Convert.ToByte(ValumeMax - trbOut3Zone4.Value);
                    if (temp == ValumeMax)
                    {
                        lblOut3Zone4dB.Text = "Mute";
                    }
                    else
                    {
                        lblOut3Zone4dB.Text = (temp == 0) ? "0dB" : "-" + temp.ToString() + "dB";
                    }
                    break;
                case "trbOut4Zone1":
                    ZoneGainScroll[12] = false;
                    // Output 4's zones map to slots 52 to 55.
                    tempIndex = 52;
                    temp = System.Convert.ToByte(ValumeMax - trbOut4Zone1.Value);
                    if (temp == ValumeMax)
                    {
                        lblOut4Zone1dB.Text = "Mute";
                    }
                    else
                    {
                        lblOut4Zone1dB.Text = (temp == 0) ? "0dB" : "-" + temp.ToString() + "dB";
                    }
                    break;
                case "trbOut4Zone2":
                    ZoneGainScroll[13] = false;
                    tempIndex = 53;
                    temp = System.Convert.ToByte(ValumeMax - trbOut4Zone2.Value);
                    if (temp == ValumeMax)
                    {
                        lblOut4Zone2dB.Text = "Mute";
                    }
                    else
                    {
                        lblOut4Zone2dB.Text = (temp == 0) ? "0dB" : "-" + temp.ToString() + "dB";
                    }
                    break;
                case "trbOut4Zone3":
                    ZoneGainScroll[14] = false;
                    tempIndex = 54;
                    temp = System.Convert.ToByte(ValumeMax - trbOut4Zone3.Value);
                    if (temp == ValumeMax)
                    {
                        lblOut4Zone3dB.Text = "Mute";
                    }
                    else
                    {
                        lblOut4Zone3dB.Text = (temp == 0) ? "0dB" : "-" + temp.ToString() + "dB";
                    }
                    break;
                case "trbOut4Zone4":
                    ZoneGainScroll[15] = false;
                    tempIndex = 55;
                    temp = System.Convert.ToByte(ValumeMax - trbOut4Zone4.Value);
                    if (temp == ValumeMax)
                    {
                        lblOut4Zone4dB.Text = "Mute";
                    }
                    else
                    {
                        lblOut4Zone4dB.Text = (temp == 0) ? "0dB" : "-" + temp.ToString() + "dB";
                    }
                    break;
                default:
                    // Unlike the scroll handler, an unrecognised sender returns here. This keeps
                    // ZoneGain untouched and sends nothing, since tempIndex would still be 0.
                    return;


            }
            // Only bytes 4 and 5 of ZoneGain are written here. The other six bytes are sent
            // exactly as they stand in the shared buffer.
            ZoneGain[4] = tempIndex;
            // Mute is sent as 0xFF rather than as the ValumeMax step count. Every other level is
            // sent as its attenuation in steps, from 0 upward.
            if (temp == ValumeMax)
            {
                ZoneGain[5] = 0xff;
            }
            else
            {
                ZoneGain[5] = temp;
            }
            
            // For example, trbOut2Zone3 set 5 steps below ValumeMax sends byte 4 = 22 and byte 5 =
            // 5.
            TcpClient_SendCmd(ZoneGain, 8);
        }
        #endregion


    }




}
