/*
 * Edits the settings of a single DrawButton in a WinForms dialog. The DrawButton constructor fills
 * the head count from the static Common state. The Load handler then picks a tab from the button's
 * Bdefine and Bdefault flags, restores the command selection and binds the projection page list
 * from the current meeting's nodes. Choosing a command reloads that command's stored fields from
 * the button and enables only the controls it uses. The two OK handlers and the public Call_BtnOK
 * validate the input, write it back to the button and to Common, raise an event on the owner node,
 * repaint and close.
 */
namespace DrawTools
{
    using Code;
    using Code.DataInfo;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Settings dialog for one DrawButton. The default tab stores a preset command in code1 with
    /// its head count, countdown, discussion item and projection pages. The custom tab stores a hex
    /// protocol in code2 with a name and a long-press interval. Every accepted change notifies the
    /// owner node, repaints the parent control and closes the dialog.
    /// </summary>
    public class ButtonSet : Form
    {
        private Label PassingRatio_label;
        /// <summary>
        /// Pass-ratio list whose text becomes Common.ConformToLegalConstant when
        /// BtnOK_Default_Click confirms a sign-in.
        /// </summary>
        private ComboBox PassingRatio_List;
        /// <summary>
        /// One OK button per tab; each one commits only its own tab's fields and sets the Bdefine
        /// and Bdefault pair to match.
        /// </summary>
        private Button BtnOK_Default;
        private Button BtnOK_Define;
        /// <summary>
        /// Command list whose item order is the index contract shared by getCode, getIdx and both
        /// if-chains in comboBox_Command_SelectedIndexChanged.
        /// </summary>
        private ComboBox comboBox_Command;
        /// <summary>
        /// Projection page list that Load binds to ListPageInfo; it shows TitleName and yields
        /// PageId as its value.
        /// </summary>
        private ComboBox comboBox_Page;
        /// <summary>
        /// Discussion item list. For commands other than sign-in and projection, its items are
        /// rebuilt from the meeting pages, and its text is saved as drawBtn.discussionName.
        /// </summary>
        private ComboBox comboBox_staticText;
        /// <summary>
        /// Designer container, disposed in Dispose; InitializeComponent never assigns it, so it
        /// stays null.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Countdown picker. Only its hours, minutes and seconds are read or written, so a
        /// countdown can range from 00:00:00 to 23:59:59.
        /// </summary>
        private DateTimePicker countdownPicker;
        /// <summary>
        /// Set only by ButtonSet(DrawButton). Every handler that reads it depends on that
        /// constructor having run.
        /// </summary>
        private DrawButton drawBtn = null;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label_End;
        private Label label_Page;
        private Label label_SetNum;
        private Label label_Start;
        private Label lblCountdown;
        /// <summary>
        /// Filled once in ButtonSet_Load, with one entry per meeting page, and used as
        /// comboBox_Page's DataSource, so its order matches the node order.
        /// </summary>
        private List<ShowPageInfo> ListPageInfo = new List<ShowPageInfo>();
        /// <summary>
        /// Instance returned by RootNodeSingle.GetInstance() at construction. Load, the command
        /// handler and GetTitleName all walk its CurMeet.ListNodes.
        /// </summary>
        private RootNodeSingle m_RootNodeSingle = RootNodeSingle.GetInstance();
        /// <summary>
        /// Tab index 0 holds the preset commands and index 1 the custom protocol; the constructor
        /// sets their captions by these indexes.
        /// </summary>
        private TabControl tabControl1;
        private TabPage tabPage_Default;
        private TabPage tabPage_Define;
        /// <summary>
        /// Projection end and start texts, stored in drawBtn.endProject and startProject and shown
        /// through getShowText when projection is chosen.
        /// </summary>
        private TextBox textBox_End;
        /// <summary>
        /// Custom protocol text. textBox_hex_KeyPress limits it to hex digits, and it is stored
        /// trimmed in drawBtn.code2.
        /// </summary>
        private TextBox textBox_hex;
        private TextBox textBox_Name;
        /// <summary>
        /// Head count box shared by every command. Depending on mode and command, it shows
        /// Common.TotalPeople, SignBefore.Count, mNumToSign, SignedNum or drawBtn.SignNum.
        /// </summary>
        private TextBox textBox_Num;
        private TextBox textBox_Start;
        /// <summary>
        /// Long-press interval in milliseconds, matching the ms label beside it, and stored in
        /// drawBtn.interval.
        /// </summary>
        private TextBox textBox_Time;

        /// <summary>
        /// Builds and localizes the controls but sets no drawBtn; the DrawButton constructor runs
        /// this first.
        /// </summary>
        public ButtonSet()
        {
            this.InitializeComponent();
            // Applies the current language to the form. Any captions it gives the tabs or command
            // items are overwritten by the assignments that follow.
            LanguageHelper.SetLang(LanguageHelper.LANG, this, base.GetType(), false);
            this.tabControl1.TabPages[0].Text = LanguageHelper.get("button_set_tab_default");
            this.tabControl1.TabPages[1].Text = LanguageHelper.get("button_set_tab_custom");
            // Items are replaced in place by index, so the designer list must keep this order:
            // vote, election, rating, sign-in, projection, mute, all microphones off. getCode and
            // getIdx rely on the same order and store the fixed Chinese codes, not this localized
            // text.
            this.comboBox_Command.Items[0] = LanguageHelper.get("button_set_cb_vote");
            this.comboBox_Command.Items[1] = LanguageHelper.get("button_set_cb_xuanju");
            this.comboBox_Command.Items[2] = LanguageHelper.get("button_set_cb_pj");
            this.comboBox_Command.Items[3] = LanguageHelper.get("button_set_cb_sign");
            this.comboBox_Command.Items[4] = LanguageHelper.get("button_set_cb_shadow");
            this.comboBox_Command.Items[5] = LanguageHelper.get("set_project_window_lv_event_item_Unmute_True");
            this.comboBox_Command.Items[6] = LanguageHelper.get("set_project_window_lv_event_item_Unmute_TurnOffAllMicrophones");
        }

        /// <summary>
        /// Opens the dialog for an existing button. db must be non-null, because the Load handler
        /// and both OK handlers read drawBtn without checks.
        /// </summary>
        public ButtonSet(DrawButton db) : this()
        {
            // Stored first because the Load handler, and the SelectedIndexChanged handler it
            // triggers, read the button's fields.
            this.drawBtn = db;

            // Every branch fills only textBox_Num, except that CountToSign also rewrites the
            // sign-in counters in Common.
            if (Common.is_SignBeforeForm)
            {
                if (db.code1 == "签到")
                {
                    // Recounts the units from Common.ListUnitPermissions so the shown value
                    // follows the current permissions, e.g. 30 units with 2 sign-in-disabled units
                    // show 28.
                    CountToSign();
                    this.textBox_Num.Text = Common.mNumToSign.ToString();
                }
                else
                {
                    // For any other command the head count is the number of entries already in
                    // SignBefore.
                    this.textBox_Num.Text = Common.SignBefore.Count.ToString();
                }

            }
            else
            {
                // Without the sign-before form, the head count comes from the last value saved in
                // Common.TotalPeople.
                this.textBox_Num.Text = Common.TotalPeople.ToString();
            }
            // The designer leaves these controls hidden and only this constructor shows them, so a
            // dialog built with the parameterless constructor shows just the command list.
            label1.Visible = true;
            this.lblCountdown.Visible = true;
            this.countdownPicker.Visible = true;
            this.label_SetNum.Visible = true;
            this.textBox_Num.Visible = true;
            this.label_End.Visible = true;
            this.textBox_End.Visible = true;
            this.label2.Visible = true;
            this.comboBox_staticText.Visible = true;
            this.label_Page.Visible = true;
            this.comboBox_Page.Visible = true;
            this.label_Start.Visible = true;
            this.textBox_Start.Visible = true;
            this.PassingRatio_label.Visible = true;
            this.PassingRatio_List.Visible = true;
            this.label3.Visible = true;
            // The list offers 10 to 100 in steps of 10, but its default DropDown style lets any
            // text be typed. BtnOK_Default_Click falls back to 10 when the text does not parse.
            this.PassingRatio_List.Text = Common.ConformToLegalConstant.ToString();
        }
        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonSet_Load(object sender, EventArgs e)
        {
            this.InitStartText();

            // The custom-tab fields are filled for every button, so switching to that tab shows
            // the stored name and interval even for a preset button.
            this.textBox_Name.Text = this.drawBtn.TextName;
            this.textBox_Time.Text = this.drawBtn.interval.ToString();
            // Bdefine wins when both flags are set. With neither set, the designer's first tab
            // stays selected and no command is chosen.
            if (this.drawBtn.Bdefine)
            {
                this.tabControl1.SelectedTab = this.tabPage_Define;
                // Only a custom button restores its hex protocol; for a preset button textBox_hex
                // stays empty.
                this.textBox_hex.Text = this.drawBtn.code2;
            }
            else if (this.drawBtn.Bdefault)
            {
                this.tabControl1.SelectedTab = this.tabPage_Default;
                // getIdx returns -1 for an unknown code, which leaves nothing selected. Setting
                // the index raises comboBox_Command_SelectedIndexChanged at once, before the page
                // list below is bound.
                this.comboBox_Command.SelectedIndex = this.getIdx(this.drawBtn.code1);
            }



            #region 投影
            // Every node in CurMeet.ListNodes must be a BDigForm; any other type makes the cast
            // throw InvalidCastException.
            foreach (IBaseNode item in this.m_RootNodeSingle.CurMeet.ListNodes)
            {
                BDigForm form = (BDigForm)item;
                // A new ShowPageInfo per node copies only the title and page id that the page list
                // binds to.
                ShowPageInfo sp = new ShowPageInfo();
                sp.TitleName = form.TitleName;
                sp.PageId = form.PageId;
                this.ListPageInfo.Add(sp);
            }
            // SelectedValue yields PageId, which the OK handlers parse back into
            // drawBtn.ProjectID.
            this.comboBox_Page.DataSource = this.ListPageInfo;
            this.comboBox_Page.DisplayMember = "TitleName";
            this.comboBox_Page.ValueMember = "PageId";

            // GetTitleName returns null when no page has ProjectID, such as -1, and the list then
            // keeps its default selection.
            if (GetTitleName(drawBtn.ProjectID) != null)
            {
                // Setting Text on this drop-down list selects the entry whose displayed title
                // matches. With duplicate titles the first one wins, which agrees with
                // GetTitleName returning the first match.
                this.comboBox_Page.Text = GetTitleName(drawBtn.ProjectID);
            }
            #endregion
        }

        /// <summary>
        /// 获取下拉选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnOK_Default_Click(object sender, EventArgs e)
        {
            //判断当前ComboBox的选择是否是shadow
            if ((this.comboBox_Command.SelectedIndex != 4) && (this.comboBox_Command.SelectedIndex != 5) && (this.comboBox_Command.SelectedIndex != 6) && (this.textBox_Num.Text.Trim().Length > 0))
            {
                // Runs before any check. For vote, election, rating, sign-in or no selection, a
                // non-empty head count is parsed and stored in Common even when a check below returns early.
                Common.TotalPeople = int.Parse(this.textBox_Num.Text);
                if (this.comboBox_Command.SelectedIndex == 3) //设置签到
                {
                    // For sign-in, the typed count also replaces Common.mNumToSign, the same
                    // variable that CountToSign computes.
                    Common.mNumToSign = int.Parse(this.textBox_Num.Text);
                }
            }

            // With DropDownList style an empty text means no command is selected. This check keeps
            // getCode below from reaching its throwing default.
            if (this.comboBox_Command.Text.Trim().Length <= 0)
            {
                // Only a message is shown, and the dialog stays open for another attempt.
                MessageBox.Show(LanguageHelper.get("button_set_command_not_empty"), "Tip", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            //投票,选举,评级 这是会议项，不能不选。
            else if (((this.comboBox_Command.SelectedIndex == 0) || (this.comboBox_Command.SelectedIndex == 1) || (this.comboBox_Command.SelectedIndex == 2)) && (this.comboBox_staticText.Text.Trim().Length <= 0))
            {
                MessageBox.Show(LanguageHelper.get("button_set_command_static_text_empty"), "Tip", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                // Sign-in needs a head count from 1 to 4095. Each failed check below shows its own
                // message and returns, e.g. "0" or "5000" ends at the out-of-range message.
                if (this.comboBox_Command.SelectedIndex == 3)
                {
                    // Stays false unless the range test passes, and a false value leads to the
                    // out-of-range message.
                    bool isOK = false;
                    //签到
                    if (this.textBox_Num.Text.Trim().Length <= 0)
                    {
                        MessageBox.Show(LanguageHelper.get("button_set_person_num_not_empty"), "Tip", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    else if (!ObjectType.IsInt(this.textBox_Num.Text))
                    {
                        MessageBox.Show(LanguageHelper.get("button_set_input_correct_number"), "Tip", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    else if (ObjectType.IsInt(this.textBox_Num.Text))
                    {
                        // Accepted head counts are 1 to 4095. MaxLength 4 and the digit-only
                        // KeyPress filter already limit typed input to at most 9999.
                        if ((int.Parse(this.textBox_Num.Text.Trim()) < 4096) && (int.Parse(this.textBox_Num.Text.Trim()) > 0))
                        {

                            // A ratio that does not parse as an int is replaced by 10, and the
                            // sign-in count is still accepted.
                            try
                            {
                                // The ratio is global. The next dialog opened for a button presets
                                // PassingRatio_List to it, so choosing 60 here makes 60 the
                                // starting text next time.
                                Common.ConformToLegalConstant = int.Parse(this.PassingRatio_List.Text);
                                // SignNum keeps the text, not a number.
                                // comboBox_Command_SelectedIndexChanged copies it back into
                                // textBox_Num whenever sign-in is selected.
                                this.drawBtn.SignNum = this.textBox_Num.Text;
                                isOK = true;
                            }
                            catch
                            {
                                Common.ConformToLegalConstant = 10;
                                this.drawBtn.SignNum = this.textBox_Num.Text;
                                isOK = true;
                            }

                        }
                        if (!isOK)
                        {
                            MessageBox.Show(LanguageHelper.get("button_set_sign_num_out_of"), "Tip", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                    }
                }
                if (this.comboBox_Command.SelectedIndex == 4)
                {
                    // Projection needs a page plus start and end text. If any is empty, this
                    // returns before anything is written to drawBtn.
                    if (this.comboBox_Page.Text.Trim().Length <= 0)
                    {
                        MessageBox.Show(LanguageHelper.get("button_set_shadow_page_not_empty"), "Tip", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    else if (this.textBox_Start.Text.Trim().Length <= 0)
                    {
                        MessageBox.Show(LanguageHelper.get("button_set_start_page_not_empty"), "Tip", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    else if (this.textBox_End.Text.Trim().Length <= 0)
                    {
                        MessageBox.Show(LanguageHelper.get("button_set_end_page_not_empty"), "Tip", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    // ProjectPage keeps the displayed title and ProjectID the bound PageId. Load
                    // passes ProjectID to GetTitleName to reselect the page.
                    this.drawBtn.ProjectPage = this.comboBox_Page.Text;
                    // SelectedValue is the PageId from the binding set up in Load; it is turned
                    // into text and parsed back into an int.
                    this.drawBtn.ProjectID = int.Parse(this.comboBox_Page.SelectedValue.ToString());
                    this.drawBtn.startProject = this.textBox_Start.Text;
                    this.drawBtn.endProject = this.textBox_End.Text;
                    // For projection, the button label takes the start text.
                    this.drawBtn.drawProjectName = this.textBox_Start.Text;
                    
                }
                
                // The command text is non-empty here, so getCode sees an index from 0 to 6 and
                // does not throw. Every preset command, including mute, reaches this point.
                this.drawBtn.code1 = this.getCode();
                // Opposite pair to BtnOK_Define_Click; Load reads these flags to choose the tab
                // next time.
                this.drawBtn.Bdefine = false;
                this.drawBtn.Bdefault = true;
                // Only the time of day is kept and the picker's date is ignored, so 00:05:30
                // becomes a countdown of five minutes thirty seconds.
                this.drawBtn.countdownTS = new TimeSpan(this.countdownPicker.Value.Hour, this.countdownPicker.Value.Minute, this.countdownPicker.Value.Second);
                // Saved for every command, including sign-in, mute and all microphones off, where
                // the discussion list is disabled and keeps whatever it last showed.
                this.drawBtn.discussionName = this.comboBox_staticText.Text == null ? "" : this.comboBox_staticText.Text;
                // Notifies the owning node with "OK". Call_BtnOK sends "Start" and
                // BtnOK_Define_Click sends the string "null" for the same kind of update.
                this.drawBtn.ParentControl.Owner.Model_mynode.m_MyEvent.OnGetEvent("OK");
                // Repaints the parent so the button shows its new settings before the dialog
                // closes.
                drawBtn.ParentControl.Refresh();
                base.Close();
            }
        }

        /// <summary>
        /// Same checks and writes as BtnOK_Default_Click, but without message boxes: invalid input
        /// returns silently and leaves the dialog open. It never changes
        /// Common.ConformToLegalConstant.
        /// </summary>
        public void Call_BtnOK()
        {

            //判断当前ComboBox的选择是否是shadow
            if ((this.comboBox_Command.SelectedIndex != 4) && (this.comboBox_Command.SelectedIndex != 5) && (this.comboBox_Command.SelectedIndex != 6) && (this.textBox_Num.Text.Trim().Length > 0))
            {
                // Same head-count side effect as the click handler, applied before any check can
                // return.
                Common.TotalPeople = int.Parse(this.textBox_Num.Text);
                if (this.comboBox_Command.SelectedIndex == 3) //设置签到
                {
                    Common.mNumToSign = int.Parse(this.textBox_Num.Text);
                }
            }

            // Each failed check below returns without a message, and the dialog stays open.
            if (this.comboBox_Command.Text.Trim().Length <= 0) 
            {
                return;
            }

            //投票,选举,评级 这是会议项，不能不选。
            else if (((this.comboBox_Command.SelectedIndex == 0) || (this.comboBox_Command.SelectedIndex == 1) || (this.comboBox_Command.SelectedIndex == 2)) && (this.comboBox_staticText.Text.Trim().Length <= 0))
            {
                return;
            }
            else
            {
                if (this.comboBox_Command.SelectedIndex == 3)
                {
                    bool isOK = false;
                    //签到
                    if (this.textBox_Num.Text.Trim().Length <= 0)
                    {
                        return;
                    }
                    else if (!ObjectType.IsInt(this.textBox_Num.Text))
                    {
                        return;
                    }
                    else if (ObjectType.IsInt(this.textBox_Num.Text))
                    {
                        // Same 1 to 4095 range as the click handler. PassingRatio_List is not read
                        // here, so SignNum is stored directly.
                        if ((int.Parse(this.textBox_Num.Text.Trim()) < 4096) && (int.Parse(this.textBox_Num.Text.Trim()) > 0))
                        {

                            this.drawBtn.SignNum = this.textBox_Num.Text;
                                isOK = true;
                            
                        }
                        if (!isOK)
                        {
                            return;
                        }
                    }
                }
                if (this.comboBox_Command.SelectedIndex == 4)
                {
                    if (this.comboBox_Page.Text.Trim().Length <= 0)
                    {
                        return;
                    }
                    else if (this.textBox_Start.Text.Trim().Length <= 0)
                    {
                        return;
                    }
                    else if (this.textBox_End.Text.Trim().Length <= 0)
                    {
                        return;
                    }
                    this.drawBtn.ProjectPage = this.comboBox_Page.Text;
                    this.drawBtn.ProjectID = int.Parse(this.comboBox_Page.SelectedValue.ToString());
                    this.drawBtn.startProject = this.textBox_Start.Text;
                    this.drawBtn.endProject = this.textBox_End.Text;
                    this.drawBtn.drawProjectName = this.textBox_Start.Text;

                }
                // Writes the same preset fields as the click handler, in the same order.
                this.drawBtn.code1 = this.getCode();
                this.drawBtn.Bdefine = false;
                this.drawBtn.Bdefault = true;
                this.drawBtn.countdownTS = new TimeSpan(this.countdownPicker.Value.Hour, this.countdownPicker.Value.Minute, this.countdownPicker.Value.Second);
                this.drawBtn.discussionName = this.comboBox_staticText.Text == null ? "" : this.comboBox_staticText.Text;
                this.drawBtn.ParentControl.Owner.Model_mynode.m_MyEvent.OnGetEvent("Start");
                drawBtn.ParentControl.Refresh();
                base.Close();
            }

        }

        /// <summary>
        /// Public read of the head count box, e.g. "120" gives 120. It returns whatever the
        /// constructor or the command handler last put there.
        /// </summary>
        public int Get_textBox_Num()
        {
            // Empty text gives 0; any other text must be all digits or int.Parse throws.
            if (this.textBox_Num.Text == "") return 0;
                return int.Parse(this.textBox_Num.Text);
        }

        //根据选项的索引值返回对应的值
        private string getCode()
        {
            // Indexes map to fixed Chinese codes stored in drawBtn.code1, whatever the UI
            // language. getIdx is the exact inverse, and both must change together with the
            // designer item order.
            switch (this.comboBox_Command.SelectedIndex)
            {
                case 0: //投票
                    return "投票";
                case 1: //选举
                    return "选举";
                case 2: //评级
                    return "评级";
                case 3: //签到
                    return "签到";
                case 4: //投影
                    return "投影";
                case 5://静音
                    return "静音";
                case 6: //关闭所有话筒
                    return "关闭所有话筒";
                // Index -1 or anything past 6 throws; callers first make sure a command is
                // selected.
                default: //undefine
                    throw new Exception("code exception");
            }
        }

        //根据初始化的信息，来初始化控件的显示值
        private int getIdx(string code)
        {
            // Inverse of getCode. Load uses it to turn drawBtn.code1 back into a list index, and
            // its keys are the same fixed Chinese codes.
            switch (code)
            {
                case "投票":
                    return 0;
                case "选举":
                    return 1;
                case "评级":
                    return 2;
                case "签到":
                    return 3;
                case "投影":
                    return 4;
                case "静音":
                    return 5;
                case "关闭所有话筒":
                    return 6;
                // Unknown or null codes give -1, which clears the selection.
                default:
                    return -1;
            }
        }

        //这里是自定义按钮控件处理中的数值处理
        private void BtnOK_Define_Click(object sender, EventArgs e)
        {
            // The protocol must be non-empty hex with an even digit count so it splits into whole
            // bytes, e.g. "0A1B" is two bytes.
            if (this.textBox_hex.Text.Trim().Length <= 0)
            {
                // The checks run in order and stop at the first failure, each leaving the dialog
                // open: protocol empty, odd length, name empty, interval empty.
                MessageBox.Show(LanguageHelper.get("button_set_hex_not_empty"), "Tip", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (this.textBox_hex.Text.Trim().Length % 2 != 0)
            {
                // Length is counted after trimming, so a three-digit protocol is rejected while "
                // 0A1B " passes as four digits.
                MessageBox.Show(LanguageHelper.get("button_set_hex_not_odd_num"), "Tip", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (this.textBox_Name.Text.Trim().Length <= 0)
            {
                // The name box holds at most 10 characters, and only an empty name is rejected
                // here.
                MessageBox.Show(LanguageHelper.get("button_set_name_not_empty"), "Tip", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (this.textBox_Time.Text.Trim().Length <= 0)
            {
                MessageBox.Show(LanguageHelper.get("button_set_long_click_not_empty"), "Tip", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                // The interval is in milliseconds and must be a non-zero integer. With MaxLength 4
                // that allows 1 to 9999.
                if (ObjectType.IsInt(this.textBox_Time.Text))
                {
                    // Zero in any form, such as "0" or "0000", is rejected.
                    if (Convert.ToInt32(this.textBox_Time.Text) == 0)
                    {
                        MessageBox.Show(LanguageHelper.get("button_set_long_click_not_zero"));
                        return;
                    }
                }
                else
                {
                    MessageBox.Show(LanguageHelper.get("button_set_long_click_type_error"));
                    return;
                }
                // Custom values are stored trimmed. The Bdefine and Bdefault flags below decide
                // which tab the dialog reopens on.
                this.drawBtn.code2 = this.textBox_hex.Text.Trim();
                this.drawBtn.TextName = this.textBox_Name.Text.Trim();
                // Parsed from the same trimmed text that passed the checks above.
                this.drawBtn.interval = int.Parse(this.textBox_Time.Text.Trim());

                // Marks the button as custom, so the next Load opens the custom tab with this
                // protocol.
                this.drawBtn.Bdefine = true;
                this.drawBtn.Bdefault = false;
                
                this.drawBtn.ParentControl.Owner.Model_mynode.m_MyEvent.OnGetEvent("null");
                drawBtn.ParentControl.Refresh();
                base.Close();
            }
        }

        /// <summary>
        /// 签到后才能表决时的应签到人数：全部单元减去禁止签到的单元，新设为签到的按钮也由此得到
        /// </summary>
        private void CountToSign()
        {
            // The three counters are reset on every count, so the loop below recounts them
            // from scratch instead of adding to earlier totals.
            Common.SignInNumber = 0;
            Common.NoVotingNumber = 0;//禁止投票人数
            Common.SignInAndProhibitVoting = 0;
            // Both tests check Unit_DisableSignIn == "1", so SignInNumber and
            // NoVotingNumber end equal. SignInAndProhibitVoting counts the flagged units
            // whose Unit_ID also appears in SignBefore.
            foreach (var itr in Common.ListUnitPermissions)
            {
                if (itr.Unit_DisableSignIn == "1")
                {
                    Common.SignInNumber++;

                }
                if (itr.Unit_DisableSignIn == "1")
                {
                    Common.NoVotingNumber++;

                    // Walks SignBefore only until the first equal id, so a unit listed twice there
                    // is still counted once.
                    foreach (var itr1 in Common.SignBefore)
                    {
                        if (itr1 == itr.Unit_ID)
                        {
                            Common.SignInAndProhibitVoting++;
                            break;
                        }
                    }
                }


            }
            // Units still to sign in are all units minus the flagged ones, e.g. 50 units with 6
            // flagged gives 44.
            Common.mNumToSign = Common.ListUnitPermissions.Count - Common.SignInNumber;
        }

        /// <summary>
        /// 控件选项索引值转换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_Command_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reloads the fields for the chosen command from drawBtn, then enables only the
            // controls that command uses. Index -1 takes the last branch of the first chain and
            // leaves every enabled state as it was.
            if (this.comboBox_Command.SelectedIndex == 3)
            {
                // Outside sign-before mode this stored value stays shown. In that mode, the
                // sign-in branch further down replaces it with the freshly counted value.
                this.textBox_Num.Text = drawBtn.SignNum;         
            }
            else if (this.comboBox_Command.SelectedIndex == 4)
            {
                // Stored start and end text may be fixed Chinese status strings; getShowText turns
                // them into the current language.
                this.textBox_Start.Text = getShowText(this.drawBtn.startProject);
                this.textBox_End.Text = getShowText(this.drawBtn.endProject);
                // ProjectID -1 means no page has been chosen yet, so the first page is
                // preselected.
                if (drawBtn.ProjectID == -1) this.comboBox_Page.SelectedIndex = 0;

            }
            else
            {
                // Only the time part of the picker is used, so the date is a fixed placeholder.
                this.countdownPicker.Value = new DateTime(2000, 1, 1, this.drawBtn.countdownTS.Hours, this.drawBtn.countdownTS.Minutes, this.drawBtn.countdownTS.Seconds);
                // SelectedItem is the localized caption set in the constructor, so the entries
                // appear in the current language.
                object item = this.comboBox_Command.SelectedItem;
                List<string> list = new List<string>();
                string str2 = "";
                foreach (IBaseNode node in this.m_RootNodeSingle.CurMeet.ListNodes)
                {
                    BDigForm form = (BDigForm)node;
                    ShowPageInfo info = new ShowPageInfo();
                    info.TitleName = form.TitleName;
                    info.PageId = form.PageId;
                    // Each entry reads "<command>-<page title>", and the one whose PageId equals
                    // drawBtn.pageid is preselected. SelectedItem is null when nothing is
                    // selected, giving entries that start with "-".
                    list.Add(item?.ToString() + "-" + info.TitleName);
                    // Matched against drawBtn.pageid, a separate field from the ProjectID used by
                    // projection.
                    if (info.PageId == drawBtn.pageid)
                    {
                        // The loop does not stop at a match, so if several pages share the id, the
                        // last one is preselected.
                        str2 = item?.ToString() + "-" + info.TitleName;
                    }
                }
                // Binding a new list replaces the designer's fixed items and any list bound
                // earlier.
                this.comboBox_staticText.DataSource = list;
                this.comboBox_staticText.SelectedItem = str2;
            }
            // Second chain: sets the enabled state of every default-tab field for the chosen
            // command.
            if (this.comboBox_Command.SelectedIndex == 0)
            {
                this.label_Page.Enabled = false;
                this.comboBox_Page.Enabled = false;
                this.label_Start.Enabled = false;
                this.textBox_Start.Enabled = false;
                this.label_End.Enabled = false;
                this.textBox_End.Enabled = false;
                this.label2.Enabled = true;
                this.comboBox_staticText.Enabled = true;
                this.lblCountdown.Enabled = true;
                this.countdownPicker.Enabled = true;
                // With the sign-before form, the head count is locked to Common.SignedNum;
                // otherwise it stays editable.
                if (Common.is_SignBeforeForm)
                {
                    this.label_SetNum.Enabled = false;
                    this.textBox_Num.Enabled = false;
                    // Vote, election and rating lock the count to Common.SignedNum, and an OK
                    // handler then copies that value into Common.TotalPeople.
                    this.textBox_Num.Text = Common.SignedNum.ToString();
                }
                else
                {
                    this.label_SetNum.Enabled = true;
                    this.textBox_Num.Enabled = true;
                }
                this.PassingRatio_label.Enabled = false;
                this.PassingRatio_List.Enabled = false;
                this.label3.Enabled = false;
            }
            else if (this.comboBox_Command.SelectedIndex == 1)
            {
                this.label_Page.Enabled = false;
                this.comboBox_Page.Enabled = false;
                this.label_Start.Enabled = false;
                this.textBox_Start.Enabled = false;
                this.label_End.Enabled = false;
                this.textBox_End.Enabled = false;
                this.label2.Enabled = true;
                this.comboBox_staticText.Enabled = true;
                this.lblCountdown.Enabled = true;
                this.countdownPicker.Enabled = true;
                if (Common.is_SignBeforeForm)
                {
                    this.label_SetNum.Enabled = false;
                    this.textBox_Num.Enabled = false;
                    this.textBox_Num.Text = Common.SignedNum.ToString();
                }
                else
                {
                    this.label_SetNum.Enabled = true;
                    this.textBox_Num.Enabled = true;
                }
                this.PassingRatio_label.Enabled = false;
                this.PassingRatio_List.Enabled = false;
                this.label3.Enabled = false;

            }
            else if (this.comboBox_Command.SelectedIndex == 2)
            {
                this.label_Page.Enabled = false;
                this.comboBox_Page.Enabled = false;
                this.label_Start.Enabled = false;
                this.textBox_Start.Enabled = false;
                this.label_End.Enabled = false;
                this.textBox_End.Enabled = false;
                this.label2.Enabled = true;
                this.comboBox_staticText.Enabled = true;
                this.lblCountdown.Enabled = true;
                this.countdownPicker.Enabled = true;
                if (Common.is_SignBeforeForm)
                {
                    this.label_SetNum.Enabled = false;
                    this.textBox_Num.Enabled = false;
                    this.textBox_Num.Text = Common.SignedNum.ToString();
                }
                else
                {
                    this.label_SetNum.Enabled = true;
                    this.textBox_Num.Enabled = true;
                }

                this.PassingRatio_label.Enabled = false;
                this.PassingRatio_List.Enabled = false;
                this.label3.Enabled = false;
            }
            else if (this.comboBox_Command.SelectedIndex == 3)
            {
                this.label_Page.Enabled = false;
                this.comboBox_Page.Enabled = false;
                this.label_Start.Enabled = false;
                this.textBox_Start.Enabled = false;
                this.label_End.Enabled = false;
                this.textBox_End.Enabled = false;
                this.label2.Enabled = false;
                this.comboBox_staticText.Enabled = false;
                this.lblCountdown.Enabled = false;
                this.countdownPicker.Enabled = false;
                // For sign-in the locked value is Common.mNumToSign as CountToSign counts it.
                // The pass ratio is enabled only in this branch.
                if (Common.is_SignBeforeForm)
                {
                    this.label_SetNum.Enabled = false;
                    this.textBox_Num.Enabled = false;
                    // Runs on every selection of sign-in in this mode, so the shown value follows
                    // the current unit permissions.
                    CountToSign();
                    this.textBox_Num.Text = Common.mNumToSign.ToString();
                }
                else
                {
                    this.label_SetNum.Enabled = true;
                    this.textBox_Num.Enabled = true;
                }
                this.PassingRatio_label.Enabled = true;
                this.PassingRatio_List.Enabled = true;
                this.label3.Enabled = true;
            }
            else if (this.comboBox_Command.SelectedIndex == 4)
            {
                // Projection is the only command that uses page, start and end. Countdown and head
                // count are disabled.
                this.label_Page.Enabled = true;
                this.comboBox_Page.Enabled = true;
                this.label_Start.Enabled = true;
                this.textBox_Start.Enabled = true;
                this.label_End.Enabled = true;
                this.textBox_End.Enabled = true;
                this.label2.Enabled = true;
                this.comboBox_staticText.Enabled = true;
                this.lblCountdown.Enabled = false;
                this.countdownPicker.Enabled = false;

                this.label_SetNum.Enabled = false;
                this.textBox_Num.Enabled = false;
                this.PassingRatio_label.Enabled = false;
                this.PassingRatio_List.Enabled = false;
                this.label3.Enabled = false;
            }
            else if (this.comboBox_Command.SelectedIndex == 5)
            {
                // Mute takes no parameters, so every field is disabled.
                this.label_Page.Enabled = false;
                this.comboBox_Page.Enabled = false;
                this.label_Start.Enabled = false;
                this.textBox_Start.Enabled = false;
                this.label_End.Enabled = false;
                this.textBox_End.Enabled = false;
                this.label2.Enabled = false;
                this.comboBox_staticText.Enabled = false;
                this.lblCountdown.Enabled = false;
                this.countdownPicker.Enabled = false;

                this.label_SetNum.Enabled = false;
                this.textBox_Num.Enabled = false;
                this.PassingRatio_label.Enabled = false;
                this.PassingRatio_List.Enabled = false;
                this.label3.Enabled = false;
            }
            else if (this.comboBox_Command.SelectedIndex == 6)
            {
                // All microphones off takes no parameters either, so every field is disabled.
                this.label_Page.Enabled = false;
                this.comboBox_Page.Enabled = false;
                this.label_Start.Enabled = false;
                this.textBox_Start.Enabled = false;
                this.label_End.Enabled = false;
                this.textBox_End.Enabled = false;
                this.label2.Enabled = false;
                this.comboBox_staticText.Enabled = false;
                this.lblCountdown.Enabled = false;
                this.countdownPicker.Enabled = false;

                this.label_SetNum.Enabled = false;
                this.textBox_Num.Enabled = false;
                this.PassingRatio_label.Enabled = false;
                this.PassingRatio_List.Enabled = false;
                this.label3.Enabled = false;
            }
        }

        //判断当前投影页面的值是否处理单独的状态表示，进而进行确定当前值
        public string getShowText(string t)
        {
            // Maps stored Chinese status strings to localized text. Any other value, including a
            // custom label or null, comes back unchanged.
            switch (t)
            {
                // Keys must match the stored text exactly, so any variation, such as a trailing
                // space, falls through to default.
                case "开始投票":
                    return LanguageHelper.get("set_project_window_lv_event_item_start_vote");
                case "结束投票":
                    return LanguageHelper.get("set_project_window_lv_event_item_end_vote");
                case "退出投票":
                    return LanguageHelper.get("set_project_window_lv_event_item_exit_vote");
                case "开始选举":
                    return LanguageHelper.get("set_project_window_lv_event_item_start_xuanju");
                case "结束选举":
                    return LanguageHelper.get("set_project_window_lv_event_item_end_xuanju");
                case "退出选举":
                    return LanguageHelper.get("set_project_window_lv_event_item_exit_xuanju");
                case "开始评级":
                    return LanguageHelper.get("set_project_window_lv_event_item_start_pinji");
                case "结束评级":
                    return LanguageHelper.get("set_project_window_lv_event_item_end_pinji");
                case "退出评级":
                    return LanguageHelper.get("set_project_window_lv_event_item_exit_pinji");
                case "开始签到":
                    return LanguageHelper.get("set_project_window_lv_event_item_start_sign");
                case "结束签到":
                    return LanguageHelper.get("set_project_window_lv_event_item_end_sign");
                case "开始投影":
                    return LanguageHelper.get("draw_button_start_project");
                case "结束投影":
                    return LanguageHelper.get("draw_button_end_project");
                case "自定义控件":
                    return LanguageHelper.get("draw_button_custom");
                case "取消静音":
                    return LanguageHelper.get("set_project_window_lv_event_item_Unmute_False");
                case "静音":
                    return LanguageHelper.get("set_project_window_lv_event_item_Unmute_True");
                case "关闭所有话筒":
                    return LanguageHelper.get("set_project_window_lv_event_item_Unmute_TurnOffAllMicrophones");
                // This key is a message prefix, so only the bare prefix is translated; text with a
                // topic name appended is returned as it is.
                case "存在未结束的议题,该议题的名称为:":
                    return LanguageHelper.get("There_is_an_unfinished_topic_whose_name_is");
                default:
                    return t;
            }
        }

        private void textBox_hex_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Lets through hex digits in either case and backspace; every other key is swallowed.
            if (!e.Handled)
            {
                if (((e.KeyChar >= '0') && (e.KeyChar <= '9')) || (((e.KeyChar >= 'A') && (e.KeyChar <= 'F')) || ((e.KeyChar >= 'a') && (e.KeyChar <= 'f'))))
                {
                    return;
                }
                // Backspace stays unhandled so deleting still works; anything else, such as the
                // letter G, is dropped.
                if (e.KeyChar != '\b')
                {
                    e.Handled = true;
                }
            }
        }

        private void textBox_Time_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!e.Handled)
            {
                // Only digits and backspace reach the text box.
                if (((e.KeyChar >= '0') && (e.KeyChar <= '9')) || (e.KeyChar == '\b'))
                {
                    return;
                }
                if (e.KeyChar != '\b')
                {
                    e.Handled = true;
                }
            }
        }

        private void textBox_Num_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!e.Handled)
            {
                // Same digit-only filter as textBox_Time.
                if (((e.KeyChar >= '0') && (e.KeyChar <= '9')) || (e.KeyChar == '\b'))
                {
                    return;
                }
                if (e.KeyChar != '\b')
                {
                    e.Handled = true;
                }
            }
        }

        private void textBox_hex_TextChanged(object sender, EventArgs e)
        {
        }

        private void InitStartText()
        {
        }

        /// <summary>
        /// 设定投影页面的title   传出
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        private string GetTitleName(int id)
        {
            // Returns the title of the first page with this PageId, or null when none matches.
            foreach (IBaseNode node in this.m_RootNodeSingle.CurMeet.ListNodes)
            {
                BDigForm form = (BDigForm)node;
                if (form.PageId == id)
                {
                    // Returns at the first match, so a later page with the same id is never
                    // reached.
                    return form.TitleName;
                }
            }
            return null;
        }

        private void tabPage_Define_Click(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            // components is never assigned in InitializeComponent, so only base.Dispose does work
            // here; the form releases its child controls through its own control tree.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control and hides most default-tab fields. It sets fixed Chinese captions
        /// that LanguageHelper later replaces, MaxLength 4 on the head count and interval and 10 on
        /// the name, and wires the KeyPress, Click, SelectedIndexChanged and Load handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage_Default = new System.Windows.Forms.TabPage();
            this.label3 = new System.Windows.Forms.Label();
            this.PassingRatio_List = new System.Windows.Forms.ComboBox();
            this.PassingRatio_label = new System.Windows.Forms.Label();
            this.textBox_Start = new System.Windows.Forms.TextBox();
            this.label_Start = new System.Windows.Forms.Label();
            this.countdownPicker = new System.Windows.Forms.DateTimePicker();
            this.lblCountdown = new System.Windows.Forms.Label();
            this.comboBox_staticText = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox_End = new System.Windows.Forms.TextBox();
            this.label_End = new System.Windows.Forms.Label();
            this.BtnOK_Default = new System.Windows.Forms.Button();
            this.comboBox_Page = new System.Windows.Forms.ComboBox();
            this.label_Page = new System.Windows.Forms.Label();
            this.textBox_Num = new System.Windows.Forms.TextBox();
            this.label_SetNum = new System.Windows.Forms.Label();
            this.comboBox_Command = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tabPage_Define = new System.Windows.Forms.TabPage();
            this.BtnOK_Define = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.textBox_Time = new System.Windows.Forms.TextBox();
            this.textBox_Name = new System.Windows.Forms.TextBox();
            this.textBox_hex = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tabControl1.SuspendLayout();
            this.tabPage_Default.SuspendLayout();
            this.tabPage_Define.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage_Default);
            this.tabControl1.Controls.Add(this.tabPage_Define);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(633, 213);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage_Default
            // 
            this.tabPage_Default.Controls.Add(this.label3);
            this.tabPage_Default.Controls.Add(this.PassingRatio_List);
            this.tabPage_Default.Controls.Add(this.PassingRatio_label);
            this.tabPage_Default.Controls.Add(this.textBox_Start);
            this.tabPage_Default.Controls.Add(this.label_Start);
            this.tabPage_Default.Controls.Add(this.countdownPicker);
            this.tabPage_Default.Controls.Add(this.lblCountdown);
            this.tabPage_Default.Controls.Add(this.comboBox_staticText);
            this.tabPage_Default.Controls.Add(this.label2);
            this.tabPage_Default.Controls.Add(this.textBox_End);
            this.tabPage_Default.Controls.Add(this.label_End);
            this.tabPage_Default.Controls.Add(this.BtnOK_Default);
            this.tabPage_Default.Controls.Add(this.comboBox_Page);
            this.tabPage_Default.Controls.Add(this.label_Page);
            this.tabPage_Default.Controls.Add(this.textBox_Num);
            this.tabPage_Default.Controls.Add(this.label_SetNum);
            this.tabPage_Default.Controls.Add(this.comboBox_Command);
            this.tabPage_Default.Controls.Add(this.label1);
            this.tabPage_Default.Location = new System.Drawing.Point(4, 24);
            this.tabPage_Default.Name = "tabPage_Default";
            this.tabPage_Default.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Default.Size = new System.Drawing.Size(625, 185);
            this.tabPage_Default.TabIndex = 0;
            this.tabPage_Default.Text = "默认";
            this.tabPage_Default.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(594, 13);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(18, 15);
            this.label3.TabIndex = 18;
            this.label3.Text = "%";
            this.label3.Visible = false;
            // 
            // PassingRatio_List
            // 
            this.PassingRatio_List.FormattingEnabled = true;
            this.PassingRatio_List.Items.AddRange(new object[] {
            "10",
            "20",
            "30",
            "40",
            "50",
            "60",
            "70",
            "80",
            "90",
            "100"});
            this.PassingRatio_List.Location = new System.Drawing.Point(490, 9);
            this.PassingRatio_List.Name = "PassingRatio_List";
            this.PassingRatio_List.Size = new System.Drawing.Size(93, 23);
            this.PassingRatio_List.TabIndex = 17;
            this.PassingRatio_List.Visible = false;
            // 
            // PassingRatio_label
            // 
            this.PassingRatio_label.AutoSize = true;
            this.PassingRatio_label.Location = new System.Drawing.Point(336, 12);
            this.PassingRatio_label.Name = "PassingRatio_label";
            this.PassingRatio_label.Size = new System.Drawing.Size(91, 15);
            this.PassingRatio_label.TabIndex = 15;
            this.PassingRatio_label.Text = "签到通过比例：";
            this.PassingRatio_label.Visible = false;
            // 
            // textBox_Start
            // 
            this.textBox_Start.Location = new System.Drawing.Point(489, 38);
            this.textBox_Start.Name = "textBox_Start";
            this.textBox_Start.Size = new System.Drawing.Size(129, 21);
            this.textBox_Start.TabIndex = 14;
            this.textBox_Start.Visible = false;
            // 
            // label_Start
            // 
            this.label_Start.AutoSize = true;
            this.label_Start.Location = new System.Drawing.Point(336, 41);
            this.label_Start.Name = "label_Start";
            this.label_Start.Size = new System.Drawing.Size(52, 15);
            this.label_Start.TabIndex = 13;
            this.label_Start.Text = "开   始：";
            this.label_Start.Visible = false;
            // 
            // countdownPicker
            // 
            this.countdownPicker.CustomFormat = "HH:mm:ss";
            this.countdownPicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.countdownPicker.Location = new System.Drawing.Point(162, 95);
            this.countdownPicker.Name = "countdownPicker";
            this.countdownPicker.ShowUpDown = true;
            this.countdownPicker.Size = new System.Drawing.Size(129, 21);
            this.countdownPicker.TabIndex = 12;
            this.countdownPicker.Value = new System.DateTime(2020, 6, 19, 0, 0, 0, 0);
            // 
            // lblCountdown
            // 
            this.lblCountdown.AutoSize = true;
            this.lblCountdown.Location = new System.Drawing.Point(3, 100);
            this.lblCountdown.Name = "lblCountdown";
            this.lblCountdown.Size = new System.Drawing.Size(58, 15);
            this.lblCountdown.TabIndex = 11;
            this.lblCountdown.Text = "倒计时 ：";
            this.lblCountdown.Visible = false;
            // 
            // comboBox_staticText
            // 
            this.comboBox_staticText.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_staticText.FormattingEnabled = true;
            this.comboBox_staticText.Items.AddRange(new object[] {
            "投票",
            "选举",
            "评级",
            "签到",
            "投影"});
            this.comboBox_staticText.Location = new System.Drawing.Point(162, 66);
            this.comboBox_staticText.Name = "comboBox_staticText";
            this.comboBox_staticText.Size = new System.Drawing.Size(129, 23);
            this.comboBox_staticText.TabIndex = 10;
            this.comboBox_staticText.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 72);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(67, 15);
            this.label2.TabIndex = 9;
            this.label2.Text = "设置名称：";
            this.label2.Visible = false;
            // 
            // textBox_End
            // 
            this.textBox_End.Location = new System.Drawing.Point(489, 66);
            this.textBox_End.Name = "textBox_End";
            this.textBox_End.Size = new System.Drawing.Size(129, 21);
            this.textBox_End.TabIndex = 8;
            this.textBox_End.Visible = false;
            // 
            // label_End
            // 
            this.label_End.AutoSize = true;
            this.label_End.Location = new System.Drawing.Point(336, 69);
            this.label_End.Name = "label_End";
            this.label_End.Size = new System.Drawing.Size(52, 15);
            this.label_End.TabIndex = 7;
            this.label_End.Text = "结   束：";
            this.label_End.Visible = false;
            // 
            // BtnOK_Default
            // 
            this.BtnOK_Default.Location = new System.Drawing.Point(265, 137);
            this.BtnOK_Default.Name = "BtnOK_Default";
            this.BtnOK_Default.Size = new System.Drawing.Size(98, 30);
            this.BtnOK_Default.TabIndex = 6;
            this.BtnOK_Default.Text = "确定";
            this.BtnOK_Default.UseVisualStyleBackColor = true;
            this.BtnOK_Default.Click += new System.EventHandler(this.BtnOK_Default_Click);
            // 
            // comboBox_Page
            // 
            this.comboBox_Page.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Page.FormattingEnabled = true;
            this.comboBox_Page.Location = new System.Drawing.Point(489, 93);
            this.comboBox_Page.Name = "comboBox_Page";
            this.comboBox_Page.Size = new System.Drawing.Size(129, 23);
            this.comboBox_Page.TabIndex = 5;
            this.comboBox_Page.Visible = false;
            // 
            // label_Page
            // 
            this.label_Page.AutoSize = true;
            this.label_Page.Location = new System.Drawing.Point(336, 101);
            this.label_Page.Name = "label_Page";
            this.label_Page.Size = new System.Drawing.Size(67, 15);
            this.label_Page.TabIndex = 4;
            this.label_Page.Text = "投影页面：";
            this.label_Page.Visible = false;
            // 
            // textBox_Num
            // 
            this.textBox_Num.Location = new System.Drawing.Point(162, 39);
            this.textBox_Num.MaxLength = 4;
            this.textBox_Num.Name = "textBox_Num";
            this.textBox_Num.Size = new System.Drawing.Size(129, 21);
            this.textBox_Num.TabIndex = 3;
            this.textBox_Num.Visible = false;
            this.textBox_Num.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_Num_KeyPress);
            // 
            // label_SetNum
            // 
            this.label_SetNum.AutoSize = true;
            this.label_SetNum.Location = new System.Drawing.Point(3, 41);
            this.label_SetNum.Name = "label_SetNum";
            this.label_SetNum.Size = new System.Drawing.Size(67, 15);
            this.label_SetNum.TabIndex = 2;
            this.label_SetNum.Text = "设置人数：";
            this.label_SetNum.Visible = false;
            // 
            // comboBox_Command
            // 
            this.comboBox_Command.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Command.FormattingEnabled = true;
            this.comboBox_Command.Items.AddRange(new object[] {
            "投票",
            "选举",
            "评级",
            "签到",
            "投影",
            "静音",
            "关闭所有话筒"});
            this.comboBox_Command.Location = new System.Drawing.Point(162, 10);
            this.comboBox_Command.Name = "comboBox_Command";
            this.comboBox_Command.Size = new System.Drawing.Size(129, 23);
            this.comboBox_Command.TabIndex = 1;
            this.comboBox_Command.SelectedIndexChanged += new System.EventHandler(this.comboBox_Command_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "命   令：";
            // 
            // tabPage_Define
            // 
            this.tabPage_Define.Controls.Add(this.BtnOK_Define);
            this.tabPage_Define.Controls.Add(this.label7);
            this.tabPage_Define.Controls.Add(this.textBox_Time);
            this.tabPage_Define.Controls.Add(this.textBox_Name);
            this.tabPage_Define.Controls.Add(this.textBox_hex);
            this.tabPage_Define.Controls.Add(this.label6);
            this.tabPage_Define.Controls.Add(this.label5);
            this.tabPage_Define.Controls.Add(this.label4);
            this.tabPage_Define.Location = new System.Drawing.Point(4, 24);
            this.tabPage_Define.Name = "tabPage_Define";
            this.tabPage_Define.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Define.Size = new System.Drawing.Size(625, 185);
            this.tabPage_Define.TabIndex = 1;
            this.tabPage_Define.Text = "自定义";
            this.tabPage_Define.UseVisualStyleBackColor = true;
            this.tabPage_Define.Click += new System.EventHandler(this.tabPage_Define_Click);
            // 
            // BtnOK_Define
            // 
            this.BtnOK_Define.Location = new System.Drawing.Point(265, 137);
            this.BtnOK_Define.Name = "BtnOK_Define";
            this.BtnOK_Define.Size = new System.Drawing.Size(98, 30);
            this.BtnOK_Define.TabIndex = 0;
            this.BtnOK_Define.Text = "确定";
            this.BtnOK_Define.UseVisualStyleBackColor = true;
            this.BtnOK_Define.Click += new System.EventHandler(this.BtnOK_Define_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(461, 83);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(25, 15);
            this.label7.TabIndex = 6;
            this.label7.Text = "ms";
            // 
            // textBox_Time
            // 
            this.textBox_Time.Location = new System.Drawing.Point(313, 77);
            this.textBox_Time.MaxLength = 4;
            this.textBox_Time.Name = "textBox_Time";
            this.textBox_Time.Size = new System.Drawing.Size(142, 21);
            this.textBox_Time.TabIndex = 5;
            this.textBox_Time.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_Time_KeyPress);
            // 
            // textBox_Name
            // 
            this.textBox_Name.Location = new System.Drawing.Point(313, 45);
            this.textBox_Name.MaxLength = 10;
            this.textBox_Name.Name = "textBox_Name";
            this.textBox_Name.Size = new System.Drawing.Size(142, 21);
            this.textBox_Name.TabIndex = 4;
            // 
            // textBox_hex
            // 
            this.textBox_hex.Location = new System.Drawing.Point(313, 11);
            this.textBox_hex.Name = "textBox_hex";
            this.textBox_hex.Size = new System.Drawing.Size(142, 21);
            this.textBox_hex.TabIndex = 3;
            this.textBox_hex.TextChanged += new System.EventHandler(this.textBox_hex_TextChanged);
            this.textBox_hex.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_hex_KeyPress);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(176, 80);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(91, 15);
            this.label6.TabIndex = 2;
            this.label6.Text = "长按发送间隔：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(176, 48);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(43, 15);
            this.label5.TabIndex = 1;
            this.label5.Text = "名字：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(176, 17);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(91, 15);
            this.label4.TabIndex = 0;
            this.label4.Text = "十六进制协议：";
            // 
            // ButtonSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(633, 212);
            this.Controls.Add(this.tabControl1);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ButtonSet";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "设置";
            this.Load += new System.EventHandler(this.ButtonSet_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage_Default.ResumeLayout(false);
            this.tabPage_Default.PerformLayout();
            this.tabPage_Define.ResumeLayout(false);
            this.tabPage_Define.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
