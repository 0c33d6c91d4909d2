/*
 * Handles the zone setup panel: four zones, each with a start-ID and end-ID text box, with IDs
 * capped at 4000, plus the DSP output and remote video checkboxes. Key presses in the end-ID boxes
 * accept only digits and clamp the value to 4000. Confirming a value fills in the next zone's
 * start ID and moves focus on. After each change, btnZoneSetID is enabled only when
 * CheckEnter_IDRules returns 0. The checkbox handlers turn the checked boxes into a bitmask, write
 * it into the shared ZoneDsp or RemoteVideo buffer and send it with TcpClient_SendCmd. While
 * isInit is set, they do nothing.
 */
using System;
using System.Net.Sockets;
using System.Windows.Forms;
using NetCommunicate;

namespace DigMenuControl
{
    public partial class Form1 : Form, IDataListener
    {
        #region 会场模式设置

        /**********************************************************************
          判断用户输入ID是否符合从小到大递增规则
        **********************************************************************/
        int CheckEnter_IDRules()
        {
            // Returns 1 (invalid) as soon as any start or end box is empty, before any field is
            // assigned. txtZone1Sid is only tested for emptiness here, because its value is
            // replaced by 1 below.
            if ((txtZone1Sid.Text.Trim() == "" || txtZone2Sid.Text.Trim() == "" || txtZone3Sid.Text.Trim() == "" || txtZone4Sid.Text.Trim() == ""))
                return 1;
            if (txtZone1Eid.Text.Trim() == "" || txtZone2Eid.Text.Trim() == "" || txtZone3Eid.Text.Trim() == "" || txtZone4Eid.Text.Trim() == "")
                return 1;
            // Side effect: all eight zone fields are overwritten. The KeyPress handler reads them
            // right after calling this method. If the method returned early on an empty box, the
            // fields keep the values from the previous successful call.
            Zone1Sid = 1;
            // Convert.ToInt32 expects each box to hold an integer. The KeyPress handler only lets
            // digits be typed into these boxes.
            Zone1Eid = Convert.ToInt32(txtZone1Eid.Text.Trim());
            Zone2Sid = Convert.ToInt32(txtZone2Sid.Text.Trim());
            Zone2Eid = Convert.ToInt32(txtZone2Eid.Text.Trim());
            Zone3Sid = Convert.ToInt32(txtZone3Sid.Text.Trim());
            Zone3Eid = Convert.ToInt32(txtZone3Eid.Text.Trim());
            Zone4Sid = Convert.ToInt32(txtZone4Sid.Text.Trim());
            Zone4Eid = Convert.ToInt32(txtZone4Eid.Text.Trim());
            // A zone that ends at 4000 takes up the rest of the ID space, so every later zone must
            // repeat its exact range. For example, zone 1 = 1–4000 requires zones 2, 3 and 4 to be
            // 1–4000 as well.
            if (Zone1Eid == 4000)
            {
                if (Zone2Sid != Zone1Sid || Zone3Sid != Zone1Sid || Zone4Sid != Zone1Sid)
                    return 1;
                if (Zone2Eid != Zone1Eid || Zone3Eid != Zone1Eid || Zone4Eid != Zone1Eid)
                    return 1;
            }
            // Same rule one zone later. For example, zone 2 = 1201–4000 requires zones 3 and 4 to
            // be 1201–4000. Only this mirroring is checked here; the contiguity checks below are
            // skipped in this case.
            if (Zone2Eid == 4000)
            {
                if (Zone3Sid != Zone2Sid || Zone4Sid != Zone2Sid)
                    return 1;
                if (Zone3Eid != Zone2Eid || Zone4Eid != Zone2Eid)
                    return 1;
            }
            // Zone 3 ending at 4000 requires zone 4 to repeat zone 3's start and end.
            if (Zone3Eid == 4000)
            {
                if (Zone4Sid != Zone3Sid)
                    return 1;
                if (Zone4Eid != Zone3Eid)
                    return 1;
            }
            // When none of zones 1–3 reaches 4000, the zones must be contiguous, non-empty ranges
            // in ascending order. For example, 1–1000, 1001–2000, 2001–3000, 3001–4000 passes.
            // Zone 4's end only has to be at least its start; it is not required to be 4000 here.
            if (Zone1Eid != 4000 && Zone2Eid != 4000 && Zone3Eid != 4000)
            {
                if (Zone1Sid > Zone1Eid)
                    return 1;
                // Each later zone must start exactly one past the previous end. For example, zone
                // 1 = 1–1000 with zone 2 starting at 1002 returns 1.
                if (Zone2Sid != (Zone1Eid + 1))
                    return 1;
                if (Zone2Sid > Zone2Eid)
                    return 1;
                if (Zone3Sid != (Zone2Eid + 1))
                    return 1;
                if (Zone3Sid > Zone3Eid)
                    return 1;
                if (Zone4Sid != (Zone3Eid + 1))
                    return 1;
                if (Zone4Sid > Zone4Eid)
                    return 1;
            }
            // 0 means every rule held. Callers use this to enable btnZoneSetID.
            return 0;
        }

        /// <summary>
        /// Builds end-ID text by hand instead of letting the TextBox insert keys, so it can cap the
        /// length at four digits and clamp the value to 4000. A digit typed into a full box, or
        /// Enter or space, confirms the value: it fills in the next zone's start, moves focus and
        /// rechecks the rules. Backspace is passed through to the TextBox; every other key is
        /// swallowed.
        /// </summary>
        private void txtZoneEndID_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Stays 0 on paths that never parse the text, such as short digit entry and backspace.
            int inputId = 0;
            TextBox tb = (TextBox)sender;
            if ((e.KeyChar >= '0') && (e.KeyChar <= '9'))  //只能输入数字
            {
                // A caret at position 0 clears the box before the digit is added. Combined with
                // the SelectAll calls below, this makes the first digit typed into a newly focused
                // box replace its old value.
                if (tb.SelectionStart == 0)
                {
                    tb.Text = "";
                }
                // Digits are always appended at the end, whatever the caret position, so editing
                // happens only by replacing from the start or by backspace.
                if (tb.Text.Length < 4)
                {
                    tb.Text += e.KeyChar.ToString();
                    tb.SelectionStart = tb.Text.Length;//这一行代码是为了让当用户在TextBox输入数据时，让TextBox的游标始终保持在最右边（最后一个字符处）

                    // Rechecked after every digit, so the set button follows each edit of the
                    // text.
                    if (CheckEnter_IDRules() == 1)
                        btnZoneSetID.Enabled = false;
                    else
                        btnZoneSetID.Enabled = true;
                }
                else
                {
                    // The box already holds four characters, so the typed digit is dropped
                    // (e.Handled is set below), and this key press instead confirms the current
                    // value.
                    inputId = Convert.ToInt32(tb.Text.Trim());
                    // inputId keeps the value parsed before clamping. For example, with text 5000
                    // the box shows 4000 but inputId stays 5000, so neither the below-4000 branch
                    // nor the equals-4000 branch in the switch runs.
                    if (inputId > 4000)   //确定输入ID不能大于4000
                    {
                        tb.Text = "4000";
                        tb.SelectionStart = tb.Text.Length;
                    }
                    if (CheckEnter_IDRules() == 1)
                        btnZoneSetID.Enabled = false;
                    else
                        btnZoneSetID.Enabled = true;

                    // Only the four end-ID boxes have cases. For any other box, nothing happens
                    // apart from the rule recheck.
                    switch (tb.Name)
                    {
                        case "txtZone1Eid":
                            // Zone1Sid is always 1 after a full CheckEnter_IDRules pass, so this
                            // mainly rejects an end of 0.
                            if (Zone1Eid >= Zone1Sid)  //会场一的BSID必须小于等于会场一的BEID
                            {
                                if (inputId < 4000)
                                {
                                    // For example, confirming 1500 sets zone 2's start to 1501.
                                    // Setting Text from code does not raise KeyPress, so this
                                    // handler is not re-entered.
                                    txtZone2Sid.Text = (inputId + 1).ToString();
                                    // When zone 2 already ends at 4000, zones 3 and 4 must mirror
                                    // zone 2 (see the rule in CheckEnter_IDRules), so they are
                                    // rewritten with zone 2's new start.
                                    if (txtZone2Eid.Text.Trim() != "" && Convert.ToInt32(txtZone2Eid.Text.Trim()) == 4000)
                                    {
                                        txtZone3Sid.Text = txtZone2Sid.Text;
                                        txtZone3Eid.Text = 4000.ToString();
                                        txtZone4Sid.Text = txtZone2Sid.Text;
                                        txtZone4Eid.Text = 4000.ToString();
                                    }
                                    else
                                    {
                                        // When only zone 3 ends at 4000, zone 4 is rewritten to
                                        // mirror zone 3's current range.
                                        if (txtZone3Eid.Text.Trim() != "" && Convert.ToInt32(txtZone3Eid.Text.Trim()) == 4000)
                                        {                                          
                                            txtZone4Sid.Text = txtZone3Sid.Text;
                                            txtZone4Eid.Text = 4000.ToString();                                          
                                        }
                                    }
                                }
                                else
                                {
                                    if (inputId == 4000)
                                    {
                                        // Zone 1 covering 1–4000 forces every other zone to the
                                        // same range. That is the only layout CheckEnter_IDRules
                                        // accepts in this case.
                                        txtZone2Sid.Text = (1).ToString();
                                        txtZone2Eid.Text = (4000).ToString();
                                        txtZone3Sid.Text = (1).ToString();
                                        txtZone3Eid.Text = (4000).ToString();
                                        txtZone4Sid.Text = (1).ToString();
                                        txtZone4Eid.Text = (4000).ToString();
                                    }
                                }
                                // Focus moves to the next end box with the caret at 0, so its
                                // first typed digit clears it (see the caret check above).
                                txtZone2Eid.SelectionStart = 0;
                                txtZone2Eid.SelectAll();
                                txtZone2Eid.Focus();
                            }
                            else
                            {
                                // The value was rejected, so focus stays here with the text
                                // selected, ready to be retyped.
                                txtZone1Eid.SelectionStart = 0;
                                txtZone1Eid.SelectAll();
                            }
                            break;
                        case "txtZone2Eid":
                            if (Zone2Eid >= Zone2Sid)
                            {
                                if (inputId < 4000)
                                {
                                    // For example, confirming 2500 in zone 2 sets zone 3's start
                                    // to 2501, and also zone 4's range if zone 3 ends at 4000.
                                    txtZone3Sid.Text = (inputId + 1).ToString();
                                    if (txtZone3Eid.Text.Trim() != "" && Convert.ToInt32(txtZone3Eid.Text.Trim()) == 4000)
                                    {
                                        txtZone4Sid.Text = txtZone3Sid.Text;
                                        txtZone4Eid.Text = 4000.ToString();
                                    }
                                }
                                else
                                {
                                    if (inputId == 4000)
                                    {
                                        // Zone 2 ending at 4000 makes zones 3 and 4 copy zone 2's
                                        // start with end 4000.
                                        txtZone3Sid.Text = txtZone2Sid.Text;
                                        txtZone3Eid.Text = 4000.ToString();
                                        txtZone4Sid.Text = txtZone2Sid.Text;
                                        txtZone4Eid.Text = 4000.ToString();
                                    }
                                }
                                txtZone3Eid.SelectionStart = 0;
                                txtZone3Eid.SelectAll();
                                txtZone3Eid.Focus();
                            }
                            else
                            {
                                txtZone2Eid.SelectionStart = 0;
                                txtZone2Eid.SelectAll();
                            }
                            break;
                        case "txtZone3Eid":
                            {
                                if (Zone3Eid >= Zone3Sid)
                                {
                                    // Confirming zone 3 below 4000 sets zone 4's start to one past
                                    // it. At 4000, zone 4 mirrors zone 3.
                                    if (inputId < 4000)
                                        txtZone4Sid.Text = (inputId + 1).ToString();
                                    else
                                    {
                                        if (inputId == 4000)
                                        {
                                            txtZone4Sid.Text = txtZone3Sid.Text;
                                            txtZone4Eid.Text = 4000.ToString();
                                        }
                                    }
                                    txtZone4Eid.SelectionStart = 0;
                                    txtZone4Eid.SelectAll();
                                    txtZone4Eid.Focus();
                                }
                                else
                                {
                                    txtZone3Eid.SelectionStart = 0;
                                    txtZone3Eid.SelectAll();
                                }
                                break;
                            }
                        case "txtZone4Eid":
                            {
                                // Zone 4's end is always set to 4000 on confirmation, whatever was
                                // typed.
                                txtZone4Eid.Text = "4000";
                                break;
                            }
                    }
                    // Checked again because the switch may have rewritten other boxes.
                    if (CheckEnter_IDRules() == 1)
                        btnZoneSetID.Enabled = false;
                    else
                        btnZoneSetID.Enabled = true;
                }
                // Stops the TextBox from inserting the key itself; the text was already updated
                // above, or the key was deliberately dropped.
                e.Handled = true;
            }
            else
            {
                // Enter or space confirms a value shorter than four digits. The steps below match
                // the full-length digit path.
                if (e.KeyChar == '\r' || e.KeyChar == ' ')
                {
                    // Nothing to confirm in an empty box; the key is swallowed.
                    if (tb.Text.Trim() == "")
                    {
                        e.Handled = true;
                        return;
                    }
                    // Same parse-then-clamp order as the digit path, so inputId again holds the
                    // unclamped value.
                    inputId = Convert.ToInt32(tb.Text.Trim());
                    if (inputId > 4000)//确定输入ID不能大于4000
                    {
                        tb.Text = (4000).ToString();
                        tb.SelectionStart = tb.Text.Length;
                    }
                    if (CheckEnter_IDRules() == 1)
                        btnZoneSetID.Enabled = false;
                    else
                        btnZoneSetID.Enabled = true;
                    // Same per-box fill-in and focus moves as the digit path above.
                    switch (tb.Name)
                    {
                        case "txtZone1Eid":
                            {
                                if (Zone1Eid >= Zone1Sid)
                                {
                                    if (inputId < 4000)
                                    {
                                        txtZone2Sid.Text = (inputId + 1).ToString();
                                        if (txtZone2Eid.Text.Trim() != "" && Convert.ToInt32(txtZone2Eid.Text.Trim()) == 4000)
                                        {
                                            txtZone3Sid.Text = txtZone2Sid.Text;
                                            txtZone3Eid.Text = 4000.ToString();
                                            txtZone4Sid.Text = txtZone2Sid.Text;
                                            txtZone4Eid.Text = 4000.ToString();
                                        }
                                        else
                                        {
                                            if (txtZone3Eid.Text.Trim() != "" && Convert.ToInt32(txtZone3Eid.Text.Trim()) == 4000)
                                            {
                                                txtZone4Sid.Text = txtZone3Sid.Text;
                                                txtZone4Eid.Text = 4000.ToString();
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (inputId == 4000)
                                        {
                                            txtZone2Sid.Text = (1).ToString();
                                            txtZone2Eid.Text = (4000).ToString();
                                            txtZone3Sid.Text = (1).ToString();
                                            txtZone3Eid.Text = (4000).ToString();
                                            txtZone4Sid.Text = (1).ToString();
                                            txtZone4Eid.Text = (4000).ToString();
                                        }
                                    }

                                    txtZone2Eid.SelectionStart = 0;
                                    txtZone2Eid.SelectAll();
                                    txtZone2Eid.Focus();
                                }
                                else
                                {
                                    txtZone1Eid.SelectionStart = 0;
                                    txtZone1Eid.SelectAll();
                                }
                                break;
                            }
                        case "txtZone2Eid":
                            {
                                if (Zone2Eid >= Zone2Sid)
                                {
                                    if (inputId < 4000)
                                    {
                                        txtZone3Sid.Text = (inputId + 1).ToString();
                                        if (txtZone3Eid.Text.Trim() != "" && Convert.ToInt32(txtZone3Eid.Text.Trim()) == 4000)
                                        {
                                            txtZone4Sid.Text = txtZone3Sid.Text;
                                            txtZone4Eid.Text = 4000.ToString();
                                        }
                                    }
                                    else
                                    {
                                        if (inputId == 4000)
                                        {
                                            txtZone3Sid.Text = txtZone2Sid.Text;
                                            txtZone3Eid.Text = 4000.ToString();
                                            txtZone4Sid.Text = txtZone2Sid.Text;
                                            txtZone4Eid.Text = 4000.ToString();
                                        }
                                    }
                                    txtZone3Eid.SelectionStart = 0;
                                    txtZone3Eid.SelectAll();
                                    txtZone3Eid.Focus();
                                }
                                else
                                {
                                    txtZone2Eid.SelectionStart = 0;
                                    txtZone2Eid.SelectAll();
                                }
                                break;
                            }
                        case "txtZone3Eid":
                            {
                                if (Zone3Eid >= Zone3Sid)
                                {
                                    if (inputId < 4000)
                                        txtZone4Sid.Text = (inputId + 1).ToString();
                                    else
                                    {
                                        if (inputId == 4000)
                                        {
                                            txtZone4Sid.Text = txtZone3Sid.Text;
                                            txtZone4Eid.Text = 4000.ToString();
                                        }
                                    }
                                    txtZone4Eid.SelectionStart = 0;
                                    txtZone4Eid.SelectAll();
                                    txtZone4Eid.Focus();
                                }
                                else
                                {
                                    txtZone3Eid.SelectionStart = 0;
                                    txtZone3Eid.SelectAll();
                                }
                                break;
                            }
                        case "txtZone4Eid":
                            {
                                txtZone4Eid.Text = "4000";
                                break;
                            }
                    }
                    if (CheckEnter_IDRules() == 1)
                        btnZoneSetID.Enabled = false;
                    else
                        btnZoneSetID.Enabled = true;
                    e.Handled = true;
                }
                else if (e.KeyChar == (char)8)
                {
                    // Both branches leave e.Handled false, so the TextBox performs the deletion.
                    // The rules are not rechecked here, so the button state still reflects the
                    // text before the deletion.
                    if (tb.Text.Length > 0)
                        e.Handled = false;
                    else
                        e.Handled = false;
                }
                else
                    e.Handled = true;
            }
        }

        #endregion

        /// <summary>
        /// Shared CheckedChanged handler for the eight output boxes (two groups, Dsp1 and Dsp2, of
        /// four outputs each). Within a group, at most one box stays checked. Output N cannot be
        /// checked in both groups at once. Each change writes a group byte and an output byte into
        /// ZoneDsp and sends it.
        /// </summary>
        private void chkZoomEn_CheckedChanged(object sender, EventArgs e)
        {
            // Skipped while isInit is set, so no command is sent from here.
            if (!isInit)
            {
                var bre = (CheckBox)sender;
                // b selects the group written to ZoneDsp[4]: 0x08 for every Dsp1 box and 0x38 for
                // every Dsp2 box. UseDspNum becomes ZoneDsp[5].
                byte b = 0;
                byte UseDspNum = 0;
                if (bre.CheckState == CheckState.Checked)
                {
                    switch (bre.Name)
                    {
                        // For Dsp1, the output bit (0x01, 0x02, 0x04, 0x08 for outputs 1–4) is
                        // stored in UseDsp1Value and ORed with ZoneEnableFlag. For example,
                        // checking output 3 sends ZoneEnableFlag | 0x04.
                        case "ckbDsp1Out1":
                            b = 0x08;
                            UseDsp1Value = 0x01;
                            UseDspNum = Convert.ToByte(ZoneEnableFlag | UseDsp1Value);
                            // The same output in the other group is disabled, so it cannot be
                            // checked while this one is.
                            ckbDsp2Out1.Enabled = false;
                            // The siblings are detached before being unchecked. Otherwise each
                            // unchecking would re-enter this handler's unchecked branch, send its
                            // own command and clear UseDsp1Value after it was just set.
                            ckbDsp1Out2.CheckedChanged -= chkZoomEn_CheckedChanged;
                            ckbDsp1Out3.CheckedChanged -= chkZoomEn_CheckedChanged;
                            ckbDsp1Out4.CheckedChanged -= chkZoomEn_CheckedChanged;
                            ckbDsp1Out2.CheckState = CheckState.Unchecked;
                            ckbDsp1Out3.CheckState = CheckState.Unchecked;
                            ckbDsp1Out4.CheckState = CheckState.Unchecked;
                            ckbDsp1Out2.CheckedChanged += chkZoomEn_CheckedChanged;
                            ckbDsp1Out3.CheckedChanged += chkZoomEn_CheckedChanged;
                            ckbDsp1Out4.CheckedChanged += chkZoomEn_CheckedChanged;
                            break;
                        case "ckbDsp1Out2":
                            b = 0x08;
                            UseDsp1Value = 0x02;
                            UseDspNum = Convert.ToByte(ZoneEnableFlag | UseDsp1Value);
                            ckbDsp2Out2.Enabled = false;
                            ckbDsp1Out1.CheckedChanged -= chkZoomEn_CheckedChanged;
                            ckbDsp1Out3.CheckedChanged -= chkZoomEn_CheckedChanged;
                            ckbDsp1Out4.CheckedChanged -= chkZoomEn_CheckedChanged;
                            ckbDsp1Out1.CheckState = CheckState.Unchecked;
                            ckbDsp1Out3.CheckState = CheckState.Unchecked;
                            ckbDsp1Out4.CheckState = CheckState.Unchecked;
                            ckbDsp1Out1.CheckedChanged += chkZoomEn_CheckedChanged;
                            ckbDsp1Out3.CheckedChanged += chkZoomEn_CheckedChanged;
                            ckbDsp1Out4.CheckedChanged += chkZoomEn_CheckedChanged;
                            break;
                        case "ckbDsp1Out3":
                            b = 0x08;
                            UseDsp1Value = 0x04;
                            UseDspNum = Convert.ToByte(ZoneEnableFlag | UseDsp1Value);
                            ckbDsp2Out3.Enabled = false;
                            ckbDsp1Out1.CheckedChanged -= chkZoomEn_CheckedChanged;
                            ckbDsp1Out2.CheckedChanged -= chkZoomEn_CheckedChanged;
                            ckbDsp1Out4.CheckedChanged -= chkZoomEn_CheckedChanged;
                            ckbDsp1Out1.CheckState = CheckState.Unchecked;
                            ckbDsp1Out2.CheckState = CheckState.Unchecked;
                            ckbDsp1Out4.CheckState = CheckState.Unchecked;
                            ckbDsp1Out1.CheckedChanged += chkZoomEn_CheckedChanged;
                            ckbDsp1Out2.CheckedChanged += chkZoomEn_CheckedChanged;
                            ckbDsp1Out4.CheckedChanged += chkZoomEn_CheckedChanged;
                            break;
                        case "ckbDsp1Out4":
                            b = 0x08;
                            UseDsp1Value = 0x08;
                            UseDspNum = Convert.ToByte(ZoneEnableFlag | UseDsp1Value);
                            ckbDsp2Out4.Enabled = false;
                            ckbDsp1Out1.CheckedChanged -= chkZoomEn_CheckedChanged;
                            ckbDsp1Out2.CheckedChanged -= chkZoomEn_CheckedChanged;
                            ckbDsp1Out3.CheckedChanged -= chkZoomEn_CheckedChanged;
                            ckbDsp1Out1.CheckState = CheckState.Unchecked;
                            ckbDsp1Out2.CheckState = CheckState.Unchecked;
                            ckbDsp1Out3.CheckState = CheckState.Unchecked;
                            ckbDsp1Out1.CheckedChanged += chkZoomEn_CheckedChanged;
                            ckbDsp1Out2.CheckedChanged += chkZoomEn_CheckedChanged;
                            ckbDsp1Out3.CheckedChanged += chkZoomEn_CheckedChanged;
                            break;
                        // For Dsp2, the output bit is sent on its own, without ZoneEnableFlag, and
                        // UseDsp1Value is left unchanged.
                        case "ckbDsp2Out1":
                            b = 0x38;
                            UseDspNum = 0x01;
                            ckbDsp1Out1.Enabled = false;
                            ckbDsp2Out2.CheckedChanged -= chkZoomEn_CheckedChanged;
                            ckbDsp2Out3.CheckedChanged -= chkZoomEn_CheckedChanged;
                            ckbDsp2Out4.CheckedChanged -= chkZoomEn_CheckedChanged;
                            ckbDsp2Out2.CheckState = CheckState.Unchecked;
                            ckbDsp2Out3.CheckState = CheckState.Unchecked;
                            ckbDsp2Out4.CheckState = CheckState.Unchecked;
                            ckbDsp2Out2.CheckedChanged += chkZoomEn_CheckedChanged;
                            ckbDsp2Out3.CheckedChanged += chkZoomEn_CheckedChanged;
                            ckbDsp2Out4.CheckedChanged += chkZoomEn_CheckedChanged;
                            break;
                        case "ckbDsp2Out2":
                            b = 0x38;
                            UseDspNum = 0x02;
                            ckbDsp1Out2.Enabled = false;
                            ckbDsp2Out1.CheckedChanged -= chkZoomEn_CheckedChanged;
                            ckbDsp2Out3.CheckedChanged -= chkZoomEn_CheckedChanged;
                            ckbDsp2Out4.CheckedChanged -= chkZoomEn_CheckedChanged;
                            ckbDsp2Out1.CheckState = CheckState.Unchecked;
                            ckbDsp2Out3.CheckState = CheckState.Unchecked;
                            ckbDsp2Out4.CheckState = CheckState.Unchecked;
                            ckbDsp2Out1.CheckedChanged += chkZoomEn_CheckedChanged;
                            ckbDsp2Out3.CheckedChanged += chkZoomEn_CheckedChanged;
                            ckbDsp2Out4.CheckedChanged += chkZoomEn_CheckedChanged;
                            break;
                        case "ckbDsp2Out3":
                            b = 0x38;
                            UseDspNum = 0x04;
                            ckbDsp1Out3.Enabled = false;
                            ckbDsp2Out1.CheckedChanged -= chkZoomEn_CheckedChanged;
                            ckbDsp2Out2.CheckedChanged -= chkZoomEn_CheckedChanged;
                            ckbDsp2Out4.CheckedChanged -= chkZoomEn_CheckedChanged;
                            ckbDsp2Out1.CheckState = CheckState.Unchecked;
                            ckbDsp2Out2.CheckState = CheckState.Unchecked;
                            ckbDsp2Out4.CheckState = CheckState.Unchecked;
                            ckbDsp2Out1.CheckedChanged += chkZoomEn_CheckedChanged;
                            ckbDsp2Out2.CheckedChanged += chkZoomEn_CheckedChanged;
                            ckbDsp2Out4.CheckedChanged += chkZoomEn_CheckedChanged;
                            break;
                        case "ckbDsp2Out4":
                            b = 0x38;
                            UseDspNum = 0x08;
                            ckbDsp1Out4.Enabled = false;
                            ckbDsp2Out1.CheckedChanged -= chkZoomEn_CheckedChanged;
                            ckbDsp2Out2.CheckedChanged -= chkZoomEn_CheckedChanged;
                            ckbDsp2Out3.CheckedChanged -= chkZoomEn_CheckedChanged;
                            ckbDsp2Out1.CheckState = CheckState.Unchecked;
                            ckbDsp2Out2.CheckState = CheckState.Unchecked;
                            ckbDsp2Out3.CheckState = CheckState.Unchecked;
                            ckbDsp2Out1.CheckedChanged += chkZoomEn_CheckedChanged;
                            ckbDsp2Out2.CheckedChanged += chkZoomEn_CheckedChanged;
                            ckbDsp2Out3.CheckedChanged += chkZoomEn_CheckedChanged;
                            break;
                        // An unknown sender name sends nothing.
                        default:
                            return;
                    }
                    // The siblings were unchecked silently, so their partners in the other group
                    // were never re-enabled by the unchecked branch. This switch re-enables the
                    // partners for the three other outputs.
                    switch (bre.Name)
                    {
                        case "ckbDsp1Out1":
                        case "ckbDsp2Out1":
                            // A Dsp1 box is re-enabled only when isUnitDspEnable is false and its
                            // Dsp2 partner is unchecked. A Dsp2 box needs only its Dsp1 partner to
                            // be unchecked.
                            if ((!isUnitDspEnable) && (ckbDsp2Out2.CheckState == CheckState.Unchecked))
                                ckbDsp1Out2.Enabled = true;
                            if (ckbDsp1Out2.CheckState == CheckState.Unchecked)
                                ckbDsp2Out2.Enabled = true;

                            if ((!isUnitDspEnable) && (ckbDsp2Out3.CheckState == CheckState.Unchecked))
                                ckbDsp1Out3.Enabled = true;
                            if (ckbDsp1Out3.CheckState == CheckState.Unchecked)
                                ckbDsp2Out3.Enabled = true;

                            if ((!isUnitDspEnable) && (ckbDsp2Out4.CheckState == CheckState.Unchecked))
                                ckbDsp1Out4.Enabled = true;
                            if (ckbDsp1Out4.CheckState == CheckState.Unchecked)
                                ckbDsp2Out4.Enabled = true;
                            break;
                        case "ckbDsp1Out2":
                        case "ckbDsp2Out2":
                            if ((!isUnitDspEnable) && (ckbDsp2Out1.CheckState == CheckState.Unchecked))
                                ckbDsp1Out1.Enabled = true;
                            if (ckbDsp1Out1.CheckState == CheckState.Unchecked)
                                ckbDsp2Out1.Enabled = true;

                            if ((!isUnitDspEnable) && (ckbDsp2Out3.CheckState == CheckState.Unchecked))
                                ckbDsp1Out3.Enabled = true;
                            if (ckbDsp1Out3.CheckState == CheckState.Unchecked)
                                ckbDsp2Out3.Enabled = true;

                            if ((!isUnitDspEnable) && (ckbDsp2Out4.CheckState == CheckState.Unchecked))
                                ckbDsp1Out4.Enabled = true;
                            if (ckbDsp1Out4.CheckState == CheckState.Unchecked)
                                ckbDsp2Out4.Enabled = true;
                            break;
                        case "ckbDsp1Out3":
                        case "ckbDsp2Out3":
                            if ((!isUnitDspEnable) && (ckbDsp2Out1.CheckState == CheckState.Unchecked))
                                ckbDsp1Out1.Enabled = true;
                            if (ckbDsp1Out1.CheckState == CheckState.Unchecked)
                                ckbDsp2Out1.Enabled = true;

                            if ((!isUnitDspEnable) && (ckbDsp2Out2.CheckState == CheckState.Unchecked))
                                ckbDsp1Out2.Enabled = true;
                            if (ckbDsp1Out2.CheckState == CheckState.Unchecked)
                                ckbDsp2Out2.Enabled = true;

                            if ((!isUnitDspEnable) && (ckbDsp2Out4.CheckState == CheckState.Unchecked))
                                ckbDsp1Out4.Enabled = true;
                            if (ckbDsp1Out4.CheckState == CheckState.Unchecked)
                                ckbDsp2Out4.Enabled = true;
                            break;
                        case "ckbDsp1Out4":
                        case "ckbDsp2Out4":
                            if ((!isUnitDspEnable) && (ckbDsp2Out1.CheckState == CheckState.Unchecked))
                                ckbDsp1Out1.Enabled = true;
                            if (ckbDsp1Out1.CheckState == CheckState.Unchecked)
                                ckbDsp2Out1.Enabled = true;

                            if ((!isUnitDspEnable) && (ckbDsp2Out2.CheckState == CheckState.Unchecked))
                                ckbDsp1Out2.Enabled = true;
                            if (ckbDsp1Out2.CheckState == CheckState.Unchecked)
                                ckbDsp2Out2.Enabled = true;

                            if ((!isUnitDspEnable) && (ckbDsp2Out3.CheckState == CheckState.Unchecked))
                                ckbDsp1Out3.Enabled = true;
                            if (ckbDsp1Out3.CheckState == CheckState.Unchecked)
                                ckbDsp2Out3.Enabled = true;
                            break;

                        default:
                            break;
                    }
                }
                else
                {
                    // Unchecking re-enables the partner box in the other group. Only the box that
                    // was unchecked matters here, since within a group at most one box can be
                    // checked.
                    switch (bre.Name)
                    {
                        case "ckbDsp1Out1":
                            b = 0x08;
                            ckbDsp2Out1.Enabled = true;
                            // With UseDsp1Value cleared, the byte sent is ZoneEnableFlag alone.
                            UseDsp1Value = 0;
                            UseDspNum = Convert.ToByte(ZoneEnableFlag | UseDsp1Value);
                            break;
                        case "ckbDsp1Out2":
                            b = 0x08;
                            ckbDsp2Out2.Enabled = true;
                            UseDsp1Value = 0;
                            UseDspNum = Convert.ToByte(ZoneEnableFlag | UseDsp1Value);
                            break;
                        case "ckbDsp1Out3":
                            b = 0x08;
                            ckbDsp2Out3.Enabled = true;
                            UseDsp1Value = 0;
                            UseDspNum = Convert.ToByte(ZoneEnableFlag | UseDsp1Value);
                            break;
                        case "ckbDsp1Out4":
                            b = 0x08;
                            ckbDsp2Out4.Enabled = true;
                            UseDsp1Value = 0;
                            UseDspNum = Convert.ToByte(ZoneEnableFlag | UseDsp1Value);
                            break;
                        // Unchecking a Dsp2 output sends 0. Its Dsp1 partner is re-enabled only
                        // while isUnitDspEnable is false, matching the guard used in the checked
                        // branch.
                        case "ckbDsp2Out1":
                            b = 0x38;
                            if (!isUnitDspEnable)
                                ckbDsp1Out1.Enabled = true;
                            UseDspNum = 0;
                            break;
                        case "ckbDsp2Out2":
                            b = 0x38;
                            if(!isUnitDspEnable)
                                ckbDsp1Out2.Enabled = true;
                            UseDspNum = 0;
                            break;
                        case "ckbDsp2Out3":
                            b = 0x38;
                            if(!isUnitDspEnable)
                                ckbDsp1Out3.Enabled = true;
                            UseDspNum = 0;
                            break;
                        case "ckbDsp2Out4":
                            b = 0x38;
                            if (!isUnitDspEnable)
                                ckbDsp1Out4.Enabled = true;
                            UseDspNum = 0;
                            break;
                        default:
                            return;
                    }
                }
                // ZoneDsp is a shared command buffer. Only bytes 4 and 5 are changed here; the
                // other bytes keep the values already in the buffer.
                ZoneDsp[4] = b;
                ZoneDsp[5] = UseDspNum;
                // Sent once per user change. The silent sibling uncheckings above produce no extra
                // sends.
                TcpClient_SendCmd(ZoneDsp, 8);
            }
        }

        /// <summary>
        /// Locks or unlocks the zone panel. The button text names the action the next click will
        /// perform, in English or Chinese depending on isEnglish.
        /// </summary>
        private void ckbSetZone_CheckedChanged(object sender, EventArgs e)
        {
            if (!isInit)
            {
                if (ckbSetZone.CheckState == CheckState.Checked)
                {
                    plSetZone.Enabled = true;
                    if (isEnglish)
                        ckbSetZone.Text = "Disable Setting";
                    else
                        ckbSetZone.Text = "锁定设置";
                }
                else
                {
                    plSetZone.Enabled = false;
                    if (isEnglish)
                        ckbSetZone.Text = "Enable Setting";
                    else
                        ckbSetZone.Text = "打开设置";
                }
            }
        }

        /// <summary>
        /// Shared CheckedChanged handler for the four video output boxes. It rebuilds the whole
        /// mask from all four boxes each time, so the sender does not matter.
        /// </summary>
        private void RemoteVideo_CheckedChanged(object sender, EventArgs e)
        {
            if (!isInit)
            {
                // One slot per output, holding that output's bit (0x01, 0x02, 0x04 or 0x08) or 0.
                byte[] RemoteVideoOut = new byte[4];
                if (ckbVideoOut1.CheckState == CheckState.Checked)
                    RemoteVideoOut[0] = 0x01;
                else
                    RemoteVideoOut[0] = 0x00;
                if (ckbVideoOut2.CheckState == CheckState.Checked)
                    RemoteVideoOut[1] = 0x02;
               else
                    RemoteVideoOut[1] = 0x00;
                if (ckbVideoOut3.CheckState == CheckState.Checked)
                    RemoteVideoOut[2] = 0x04;
                else
                    RemoteVideoOut[2] = 0x00;
                if (ckbVideoOut4.CheckState == CheckState.Checked)
                    RemoteVideoOut[3] = 0x08;
                else
                    RemoteVideoOut[3] = 0x00;
                // For example, outputs 1 and 3 checked give 0x01 | 0x04 = 0x05.
                RemoteVideo[5] = Convert.ToByte(RemoteVideoOut[0] | RemoteVideoOut[1] | RemoteVideoOut[2] | RemoteVideoOut[3]);
                // Only byte 5 of the shared RemoteVideo buffer is rewritten before sending.
                TcpClient_SendCmd(RemoteVideo, 8);
            }
        }
    }
}
