/*
 * Shows the current meeting's sign-in and vote records in a checkable list, opens a detail dialog
 * for one row, deletes or clears records, and exports checked records to Excel, PDF or both. Load
 * builds one row per SignVoteList entry, and every later handler finds a record again by that
 * row's date column: it holds the dictionary key and is compared with ApieceOfData.VotingTime in
 * Common.ReportListInformation and with the time column of TB_RESULT. Deleting keeps these stores
 * in step: the dictionary, the report list and the TB_RESULT and TB_RESULT_INFO tables. Sheets are
 * built with Aspose.Cells, and a PDF is made by converting a saved workbook. The mode column text
 * comes from getTextByMode, and the export methods compare it with LanguageHelper labels to choose
 * a table layout.
 */
using Aspose.Cells;
using Code;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DrawTools
{
    public partial class SignListFrm : Form
    {
        /// <summary>
        /// InitializeComponent creates and lays out these controls. The list columns are added in
        /// the order number, name, date, mode, meeting, pass status, topic, which is the order
        /// SignListFrm_Load adds SubItems. Handlers read the row number from sub-item 0, the name
        /// from 1, the record time from 2 and the mode label from 3.
        /// </summary>
        private ListView listView_SignVote;
        private ColumnHeader HeaderDate;
        private ColumnHeader HeaderVoteMode;
        private Button buttonView;
        private Button buttnOpenPath;
        private Button buttonDel;
        private Button buttonClear;
        private ColumnHeader columnHeader1;
        private Button button1;
        private ColumnHeader HeaderName;
        private CheckBox checkBox1;
        private ColumnHeader PassStatus;
        private ColumnHeader TopicName;
        private ColumnHeader MeetingName;
        /// <summary>
        /// The form passed to the constructor. The list is filled from its
        /// RootNodeSingle.CurMeet.Comargs.SignVoteList, and buttonClear_Click and ThreadBack remove
        /// entries from that same dictionary.
        /// </summary>
        private BMainFrm mfrm = null;
        /// <summary>
        /// Taken from RootNodeSingle.GetInstance() when the form is built and used for every Sqlite
        /// query and delete. The dictionary, by contrast, is reached through mfrm.
        /// </summary>
        private RootNodeSingle m_RootNodeSingle = RootNodeSingle.GetInstance();
        /// <summary>
        /// Read only in SignListFrm_Load, so a caller has to set it before the form loads. When it
        /// is true and the list is not empty, the last row's detail dialog opens straight away and
        /// this form closes once that dialog is dismissed.
        /// </summary>
        public bool showVotingResult = false;
        /// <summary>
        /// Every export sets each of its three columns to this value divided by three, 87 / 3 = 29,
        /// after AutoFitRows has run.
        /// </summary>
        double mColumnWidth = 87;
        /// <summary>
        /// Point size for every body row of an export: time, counts, member rows and the print-time
        /// line. The two title rows use fixed sizes of 20 and 16.
        /// </summary>
        int RegularFontSize = 10;
        /// <summary>
        /// Rows ForEachReportListInformation skips after a block that closes a page group. Each
        /// block leaves Real_Line at its start + 5, so the next block starts at start + 12.
        /// </summary>
        int Turnpages = 7;
        /// <summary>
        /// Rows ForEachReportListInformation skips between blocks on the same page group. From
        /// start + 5 this puts the next block at start + 9, so a six-row vote block is followed by
        /// three empty rows.
        /// </summary>
        int ItemSpacing = 4;

        /// <summary>
        /// Keeps the main form, whose current meeting supplies the list data during Load.
        /// </summary>
        public SignListFrm(BMainFrm mfrm)
        {
            InitializeComponent();
            // Runs after InitializeComponent, so the controls it is handed already exist.
            LanguageHelper.SetLang(LanguageHelper.LANG, this, this.GetType(), false);
            this.mfrm = mfrm;
        }

        private void SignListFrm_Load(object sender, EventArgs e)
        {
            // With an empty SignVoteList nothing is added, and the showVotingResult path is
            // skipped too, because ShowVotingResult reads the last row and needs one to exist.
            if (mfrm.RootNodeSingle.CurMeet.Comargs.SignVoteList.Count > 0)
            {
                // Running row number, starting at 1, that fills the first column. buttonView_Click
                // and ShowVotingResult pass this text to SignDetailFrm as its first argument.
                int i = 1;
                // Rows follow the enumeration order of SignVoteList, and ShowVotingResult always
                // takes the last row produced here.
                foreach (KeyValuePair<string, VoteInfomation> sign in mfrm.RootNodeSingle.CurMeet.Comargs.SignVoteList)
                {
                    var item = new ListViewItem(i.ToString());
                    string discussionName = sign.Value.discussionName;
                    string actname = "";
                    // The name is trimmed only when it is non-empty. A name made only of spaces
                    // trims to an empty string, so it falls through to the mode label below just
                    // as a null or empty name does.
                    if (!string.IsNullOrEmpty(discussionName))
                    {
                        actname = sign.Value.discussionName.Trim();
                    }

                    if (!string.IsNullOrEmpty(actname))
                    {
                        // getTextByMode swaps a name equal to one of its six mode words for that
                        // mode's label. Any other name is shown exactly as trimmed.
                        item.SubItems.Add(getTextByMode(actname));
                    }
                    else
                    {
                        // Starts from the sign-in label. Any mode other than the three cases
                        // below, including null, which matches no string case, leaves the name
                        // column showing the sign-in label.
                        string mode = LanguageHelper.get("button_set_cb_sign");
                        switch (sign.Value.mode)
                        {
                            case "投票":
                                mode = LanguageHelper.get("button_set_cb_vote");
                                break;
                            case "选举":
                                mode = LanguageHelper.get("button_set_cb_xuanju");
                                break;
                            case "评级":
                                mode = LanguageHelper.get("button_set_cb_pj");
                                break;
                        }
                        item.SubItems.Add(mode);

                    }
                    // Sub-item 2 holds the SignVoteList key. Viewing, deleting and exporting all
                    // read this column as the record's time and compare it with VotingTime or with
                    // TB_RESULT.time.
                    item.SubItems.Add(sign.Key == null ? "" : sign.Key);
                    // Sub-item 3 holds the localized mode label. Export_Excel and
                    // ForEachReportListInformation compare it with LanguageHelper.get keys, so the
                    // label must come from the same lookup. A null mode becomes an empty string
                    // and matches no layout.
                    item.SubItems.Add(getTextByMode(sign.Value.mode == null ? "" : sign.Value.mode));
                    // The null checks keep every sub-item text a string, because getTextByMode
                    // hands a null back unchanged through its default case.
                    item.SubItems.Add(getTextByMode(sign.Value.MEETINGNAME == null ? "" : sign.Value.MEETINGNAME));
                    item.SubItems.Add(getTextByMode(sign.Value.PASSSTATUS == null ? "" : sign.Value.PASSSTATUS));
                    // The topic is the text after the first hyphen of discussionName: "2-Budget"
                    // gives "Budget" and "A-B-C" gives "B-C". A name with no hyphen is kept whole,
                    // and a null name gives an empty cell.
                    string tepicName = sign.Value.discussionName;
                    if (tepicName != null && sign.Value.discussionName.IndexOf("-") != -1)
                    {
                        tepicName = tepicName.Substring(tepicName.IndexOf("-") + 1);
                    }
                    item.SubItems.Add(getTextByMode(tepicName == null ? "" : tepicName));
                    listView_SignVote.Items.Add(item);
                    i++;
                }

                // Runs only after the loop has added every row, so the last row ShowVotingResult
                // reads is the final SignVoteList entry.
                if (showVotingResult) ShowVotingResult();
            }
        }

        /// <summary>
        /// Maps six fixed mode words to LanguageHelper keys and returns any other text unchanged,
        /// including null, which matches no case. Load uses it to fill the name, mode, meeting,
        /// pass and topic columns, and buttonView_Click and ShowVotingResult call it with the
        /// sign-in word to get the label they compare the mode column with.
        /// </summary>
        public string getTextByMode(string text)
        {
            switch (text)
            {
                case "投票":
                    return LanguageHelper.get("button_set_cb_vote");
                case "选举":
                    return LanguageHelper.get("button_set_cb_xuanju");
                case "评级":
                    return LanguageHelper.get("button_set_cb_pj");
                case "签到":
                    return LanguageHelper.get("button_set_cb_sign");
                case "投影":
                    return LanguageHelper.get("button_set_cb_shadow");
                case "会议":
                    return LanguageHelper.get("button_set_cb_conf");
                default:
                    return text;
            }
        }
        /// <summary>
        /// Maps the fixed phrases the exports use (option names, candidate and level names, pass
        /// and quorum states, row labels and dialog text) to LanguageHelper keys. Anything else is
        /// returned unchanged, so custom option names, already-translated defaults and null pass
        /// through as they are. Matching is exact, with no trimming.
        /// </summary>
        public string getTextBySetup(string text)
        {
            switch (text)
            {
                case "赞成":
                    return LanguageHelper.get("draw_histogram_agree");
                case "反对":
                    return LanguageHelper.get("draw_histogram_disagree");
                case "弃权":
                    return LanguageHelper.get("draw_histogram_giveup");
                case "已签到":
                    return LanguageHelper.get("draw_histogram_already_sign");
                case "未签到":
                    return LanguageHelper.get("draw_histogram_never_sign");
                case "应签到":
                    return LanguageHelper.get("Should_sign_in_new");
                case "第一候选人":
                    return LanguageHelper.get("draw_histogram_one_man");
                case "第二候选人":
                    return LanguageHelper.get("draw_histogram_two_man");
                case "第三候选人":
                    return LanguageHelper.get("draw_histogram_three_man");
                case "第四候选人":
                    return LanguageHelper.get("draw_histogram_four_man");
                case "第五候选人":
                    return LanguageHelper.get("draw_histogram_five_man");
                case "第一级":
                    return LanguageHelper.get("draw_histogram_one_level");
                case "第二级":
                    return LanguageHelper.get("draw_histogram_two_level");
                case "第三级":
                    return LanguageHelper.get("draw_histogram_three_level");
                case "第四级":
                    return LanguageHelper.get("draw_histogram_four_level");
                case "第五级":
                    return LanguageHelper.get("draw_histogram_five_level");
                case "通过！":
                    return LanguageHelper.get("draw_histogram_pass");
                // Both spellings, with and without the full-width exclamation mark, give the
                // failure label. A stored PassStatus with any other punctuation or spacing falls
                // to the default case and is printed raw.
                case "不通过":
                case "不通过！":
                    return LanguageHelper.get("draw_histogram_failed");
                case "不符合法定":
                    return LanguageHelper.get("resx_Not_in_compliance_with_the_law");
                case "符合法定":
                    return LanguageHelper.get("resx_Statutory");
                case "已表决":
                    return LanguageHelper.get("sign_detail_frm_already_vote");
                case "未表决":
                    return LanguageHelper.get("sign_detail_frm_no_vote");
                case "总数":
                    return LanguageHelper.get("sign_detail_frm_total");
                case "表决时间":
                    return LanguageHelper.get("Constant_voting_time");
                case "通过状态":
                    return LanguageHelper.get("Constant_Pass_Through_Status");
                case "应签":
                    return LanguageHelper.get("Constant_should_be_signed");
                case "实签":
                    return LanguageHelper.get("Constant_Real_Sign");
                case "未签":
                    return LanguageHelper.get("Constant_not_signed");
                case "是否符合法定":
                    return LanguageHelper.get("Whether_it_complies_with_the_law");
                case "请选择导出位置":
                    return LanguageHelper.get("Please_select_the_export_location");
                case "是否合并到一个表中？":
                    return LanguageHelper.get("Whether_to_merge_constants");
                case "导出失败，您的电脑可能未安装Excel":
                    return LanguageHelper.get("Export_table_failed");
                case "签到时间":
                    return LanguageHelper.get("Constant_sign_in_time");
                case "打印时间":
                    return LanguageHelper.get("Constant_Print_Time");
                case "签字":
                    return LanguageHelper.get("Constant_signature");
				// Goes through getTextByMode, so the sign-in word produces the same label in
				// sheets as in the mode column.
				case "签到":
					return getTextByMode("签到");
				case "禁止签到":
					return LanguageHelper.get("Sign_in_Enable_false");
				case "禁止投票":
					return LanguageHelper.get("Vote_in_Enable_false");
				default:
                    return text;
            }
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside a quoted SQL literal: it's becomes
        /// it''s. Null is returned as null. GetSelectDT and ThreadBack use it for the time text
        /// they build into their LIKE patterns.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 按时间查询表决结果
        /// </summary>
        private DataTable GetSelectDT(string time)
        {

            DataTable mDtInfo = new DataTable();
            // Reads the detail rows (id, name, detail, mode) of every TB_RESULT row whose time
            // begins with the given text, joining on TB_RESULT_INFO.pid = TB_RESULT.rowid and
            // dropping rows without a name. The WHERE clause tests a.time, so detail rows without
            // a matching TB_RESULT row are filtered out even though the join is a LEFT JOIN.
            mDtInfo = m_RootNodeSingle.CurMeet.Sqlite.GetDataTable("select b.id,b.name,b.detail,a.mode from TB_RESULT_INFO b left join TB_RESULT a on a.rowid=b.pid where a.time like '" + EscapeSqlText(time) + "%' and b.name is not null");
            return mDtInfo;
        }

        /// <summary>
        /// Opens SignDetailFrm modally for the first selected row, using that row's time to query
        /// its detail rows. Any exception is caught and its full text is shown in a message box.
        /// </summary>
        private void buttonView_Click(object sender, EventArgs e)
        {
            try
            {
                SignDetailFrm mSignDetailFrm = null;
                DataTable mDtInfo = new DataTable();
                if (listView_SignVote.SelectedItems.Count > 0)
                {
                    // Sub-item 2 is the record time, which is the query key for GetSelectDT.
                    string mTime = listView_SignVote.SelectedItems[0].SubItems[2].Text;
                    string mname = listView_SignVote.SelectedItems[0].SubItems[1].Text;
                    mDtInfo = GetSelectDT(mTime);
                    // The second SignDetailFrm argument is true only for sign-in rows. The
                    // comparison uses getTextByMode, the same function that filled the column, so
                    // it matches whatever language the labels are in.
                    if (listView_SignVote.SelectedItems[0].SubItems[3].Text == getTextByMode("签到"))
                    {
                        mSignDetailFrm = new SignDetailFrm(listView_SignVote.SelectedItems[0].SubItems[0].Text, true, mDtInfo, mTime);
                    }
                    else
                    {
                        mSignDetailFrm = new SignDetailFrm(listView_SignVote.SelectedItems[0].SubItems[0].Text, false, mDtInfo, mTime);
                    }
                    // Marks the focused row. listView_SignVote_SelectedIndexChanged resets every
                    // row to the window colour on the next selection change, which removes this
                    // mark.
                    listView_SignVote.FocusedItem.BackColor = SystemColors.Highlight;
                    Point point = new Point();
                    // Puts the dialog's left edge at the horizontal middle of this form, level
                    // with its top. A form at (100, 50) that is 1200 pixels wide gives (700, 50).
                    point.X = this.Location.X + this.Width / 2;
                    point.Y = this.Location.Y;
                    mSignDetailFrm.DesktopLocation = point;
                    // Manual start position makes ShowDialog use the DesktopLocation set above
                    // instead of choosing its own place.
                    mSignDetailFrm.StartPosition = FormStartPosition.Manual;
                    // The dialog title is the name column when that column is not empty. Otherwise
                    // SignDetailFrm keeps its own title.
                    string voteTitle = listView_SignVote.SelectedItems[0].SubItems[1].Text;
                    if (!string.IsNullOrEmpty(voteTitle))
                        mSignDetailFrm.Text = voteTitle;
                    mSignDetailFrm.ShowDialog();
				}
                else
                    MessageBox.Show(LanguageHelper.get("sign_ist_frm_select_one_row_see"));
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.ToString());
            }
        }

        /// <summary>
        /// Called only from SignListFrm_Load when showVotingResult is true and at least one row
        /// exists. It builds the same dialog as buttonView_Click for the last row, places it by
        /// screen size rather than by this form, and closes this form after the dialog returns. If
        /// anything throws, only the message is shown and this form stays open.
        /// </summary>
        private void ShowVotingResult()
        {
            try
            {
                SignDetailFrm mSignDetailFrm = null;
                DataTable mDtInfo = new DataTable();
                string mTime = listView_SignVote.Items[listView_SignVote.Items.Count - 1].SubItems[2].Text;
                string mname = listView_SignVote.Items[listView_SignVote.Items.Count - 1].SubItems[1].Text;
                mDtInfo = GetSelectDT(mTime);
                // Same sign-in test as buttonView_Click: the last row's mode column is compared
                // with the label getTextByMode gives for the sign-in word.
                if (listView_SignVote.Items[listView_SignVote.Items.Count - 1].SubItems[3].Text == getTextByMode("签到"))
                {
                    mSignDetailFrm = new SignDetailFrm(listView_SignVote.Items[listView_SignVote.Items.Count - 1].SubItems[0].Text, true, mDtInfo, mTime);
                }
                else
                {
                    mSignDetailFrm = new SignDetailFrm(listView_SignVote.Items[listView_SignVote.Items.Count - 1].SubItems[0].Text, false, mDtInfo, mTime);
                }
                Point point = new Point();
                // X is 1.5 times the primary work area width, which places the dialog to the right
                // of the primary work area. For example, a 1920 × 1040 work area gives X 2880 and
                // Y 104.
                point.X = (int)(1.5 * Screen.PrimaryScreen.WorkingArea.Width);
                point.Y = (int)(0.1 * Screen.PrimaryScreen.WorkingArea.Height);
                mSignDetailFrm.DesktopLocation = point;
                mSignDetailFrm.StartPosition = FormStartPosition.Manual;
                mSignDetailFrm.ShowDialog();
                // Runs only after the modal dialog has closed, so on this path the list form is
                // closed without ever waiting for user input of its own.
                this.Close();
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
        }

        private void buttnOpenPath_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Removes every checked row after one confirmation. For each row it drops the matching
        /// report-list entry, the SignVoteList entry and the database rows, then the list item.
        /// </summary>
        private void buttonDel_Click(object sender, EventArgs e)
        {
            // Counting first lets the no-selection message appear before any confirmation is
            // asked.
            int checked_num = 0;
            for (int i = 0; i < listView_SignVote.Items.Count; i++)
            {
                if (listView_SignVote.Items[i].Checked)
                {
                    checked_num++;
                }
            }
            if (checked_num == 0)
            {
                MessageBox.Show(LanguageHelper.get("sign_ist_frm_select_and_delete"), "Tip", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                // MessageBoxDefaultButton.Button2 makes No the default button, so pressing Enter
                // cancels. The prompt text is formatted with a single space as its argument.
                DialogResult dr = MessageBox.Show(string.Format(LanguageHelper.get("sign_ist_frm_delete_ask"), " "), "Tip", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                if (dr == DialogResult.No)
                {
                    return;
                }
                bool isDelete = true;
                // After each removal the scan starts again from index 0, because removing an item
                // shifts the later items down by one. The loop ends when a full pass finds no
                // checked row, so n checked rows take n + 1 passes.
                while (isDelete)
                {
                    isDelete = false;
                    for (int i = 0; i < listView_SignVote.Items.Count; i++)
                    {
                        if (listView_SignVote.Items[i].Checked)
                        {
                            // Removes only the first report entry whose VotingTime equals the
                            // row's time. The break leaves the foreach right after Remove, so
                            // enumeration does not go on over the changed list. When no entry
                            // matches, the report list is left as it is.
                            foreach (ApieceOfData aoD in Common.ReportListInformation)
                            {
                                if (aoD.VotingTime == listView_SignVote.Items[i].SubItems[2].Text)
                                {
                                    Common.ReportListInformation.Remove(aoD);
                                    break;
                                }
                            }
                            string str = listView_SignVote.Items[i].SubItems[2].Text;
                            // ThreadBack removes the dictionary entry and the database rows for
                            // this time before the list item itself is removed.
                            ThreadBack(str);
                            // Items[i].Index equals i here, so this removes the checked item just
                            // handled.
                            int index = listView_SignVote.Items[i].Index;
                            listView_SignVote.Items[index].Remove();
                            isDelete = true;
                            break;
                        }
                    }
                }
                // Shown after the loop finishes, for any number of removed rows greater than zero.
                MessageBox.Show(LanguageHelper.get("sign_ist_frm_delete_success"), "Tip", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Wipes every record after a confirmation whose default button is No. The list view, the
        /// SignVoteList dictionary, both result tables and Common.ReportListInformation are all
        /// emptied.
        /// </summary>
        private void buttonClear_Click(object sender, EventArgs e)
        {
            if (listView_SignVote.Items.Count > 0)
            {
                DialogResult dr = MessageBox.Show(LanguageHelper.get("sign_ist_frm_clear"), "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                if (dr == DialogResult.No)
                {
                    return;
                }
                // The dictionary is reached through mfrm, while the deletes below go through the
                // RootNodeSingle.GetInstance() field.
                mfrm.RootNodeSingle.CurMeet.Comargs.SignVoteList.Clear();
                listView_SignVote.Items.Clear();
                // Both deletes have no WHERE clause, so they remove every row of TB_RESULT and
                // TB_RESULT_INFO in the current meeting's database, whether or not the row
                // appeared in the list.
                m_RootNodeSingle.CurMeet.Sqlite.ExecuteSql("delete from TB_RESULT ");
                m_RootNodeSingle.CurMeet.Sqlite.ExecuteSql("delete from TB_RESULT_INFO");
                Common.ReportListInformation.Clear();
            }
            else
                MessageBox.Show(LanguageHelper.get("sign_ist_frm_nothing_clear"), "Tip", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Removes one record by its time text: the SignVoteList entry whose key equals it, then
        /// the TB_RESULT rows whose time begins with it and their TB_RESULT_INFO rows. It runs on
        /// the caller's thread as part of buttonDel_Click.
        /// </summary>
        private void ThreadBack(string send)
        {
            string str = send;
            // The loop stops right after Remove, so the dictionary is not enumerated further once
            // it has changed. The net effect is removing the key when present and doing nothing
            // otherwise.
            foreach (KeyValuePair<string, VoteInfomation> sign in mfrm.RootNodeSingle.CurMeet.Comargs.SignVoteList)
            {
                if (sign.Key.ToString() == str)
                {
                    mfrm.RootNodeSingle.CurMeet.Comargs.SignVoteList.Remove(str);
                    break;
                }
            }
            DataTable dt = new DataTable();
            // The rowid is read before anything is deleted, because it is needed to find the
            // TB_RESULT_INFO rows after their parent row is gone.
            dt = m_RootNodeSingle.CurMeet.Sqlite.GetDataTable("select rowid from TB_RESULT where time like'" + EscapeSqlText(str) + "%'");
            if (dt.Rows.Count > 0)
            {
                m_RootNodeSingle.CurMeet.Sqlite.ExecuteSql("delete from TB_RESULT where time like'" + EscapeSqlText(str) + "%'");
                // Only detail rows whose pid equals the first returned rowid are deleted, while
                // the delete above removes every TB_RESULT row matching the prefix. Int32.Parse
                // turns the rowid cell text into the number put into the statement.
                m_RootNodeSingle.CurMeet.Sqlite.ExecuteSql("delete from TB_RESULT_INFO where pid=" + Int32.Parse(dt.Rows[0][0].ToString()));
            }
            dt.Dispose();
        }

        /// <summary>
        /// Resets every row to the window background, clearing the highlight buttonView_Click gives
        /// the focused row.
        /// </summary>
        private void listView_SignVote_SelectedIndexChanged(object sender, EventArgs e)
        {
            foreach (ListViewItem item in listView_SignVote.Items)
            {
                item.BackColor = SystemColors.Window;
            }
        }

        /// <summary>
        /// Runs the export flow. It checks that the list has rows and that at least one is checked,
        /// asks whether to merge when more than one is checked, asks for a format and then a
        /// folder, and sends one checked row to the single-record exporters or several to the
        /// Export_All methods. Cancelling either dialog returns without writing anything.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // "No" is also the text DialogResult.No.ToString() gives, and the Export_All methods
            // test for exactly "No". Any other value, which here can only be "Yes", produces one
            // merged file.
            string MergeOrNot = "No";
            string ExportTypes = "Excel";
            string ExcelStoragePath = "";
            if (listView_SignVote.Items.Count <= 0)
            {
                MessageBox.Show(LanguageHelper.get("sign_ist_frm_as_minutes_export"), "Tip", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // checkedIndex ends as the index of the last checked row and is used only when exactly
            // one row is checked, in which case it is that row.
            int checkedNumber = 0;
            int checkedIndex = 0;
            for (int i = 0; i < listView_SignVote.Items.Count; i++)
            {
                if (listView_SignVote.Items[i].Checked)
                {
                    checkedNumber++;
                    checkedIndex = i;
                }
            }
            if (checkedNumber <= 0)
            {
                MessageBox.Show(LanguageHelper.get("sign_ist_frm_as_least_export"), "Tip", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The merge question is asked only for two or more checked rows. The answer's enum
            // name, "Yes" or "No", is stored as text.
            if (checkedNumber != 1)
                MergeOrNot = MessageBox.Show(getTextBySetup("是否合并到一个表中？"), "Tip", MessageBoxButtons.YesNo).ToString();

            //Export types selection dialog box
            TypeSelectDialog typeSelectDialog = new TypeSelectDialog();
            typeSelectDialog.ShowDialog();
            // A dialog closed without a choice ends the export before the folder dialog is shown.
            if (typeSelectDialog.info == TypeSelectDialog.TypeInfo.Null) return;//If no type was chosen, exit directly
            // ExportTypes starts as "Excel", so any TypeSelectDialog value other than the three
            // tested here exports an Excel workbook.
            if (typeSelectDialog.info == TypeSelectDialog.TypeInfo.Excel)
            {
                ExportTypes = "Excel";
            }
            if (typeSelectDialog.info == TypeSelectDialog.TypeInfo.PDF)
            {
                ExportTypes = "PDF";
            }
            if (typeSelectDialog.info == TypeSelectDialog.TypeInfo.ExcelAndPDF)
            {
                ExportTypes = "ExcelAndPDF";
            }


            // Cancelling the folder dialog, or an empty SelectedPath, returns without exporting.
            // Otherwise the folder becomes the base path for every file written.
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            dialog.Description = getTextBySetup("请选择导出位置");
            dialog.ShowNewFolderButton = true;
            var result = dialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                string foldPath = dialog.SelectedPath;//Returns the directory path for the user selection
                if (foldPath != "")
                {
                    ExcelStoragePath = foldPath;//If the path does not return empty
                }
                else return;
            }
            else return;
            // With one checked row, the single-record exporters get no type argument and read the
            // mode from the first checked row, which is that same row.
            if (checkedNumber == 1)//Export only one file
            {
                string Time = listView_SignVote.Items[checkedIndex].SubItems[2].Text;
                if (ExportTypes == "Excel")
                {
                    Export_Excel(Time, ExcelStoragePath);
                }
                else if (ExportTypes == "PDF")
                {
                    Export_PDF(Time, ExcelStoragePath);
                }
                else//Export Excel and PDF
                {
                    Export_ExcelAndPDF(Time, ExcelStoragePath);
                }

            }
            else//Export all Excel
            {
                if (ExportTypes == "Excel")
                {
                    Export_All_Excel(ExcelStoragePath, MergeOrNot);
                }
                else if (ExportTypes == "PDF")
                {
                    Export_All_PDF(ExcelStoragePath, MergeOrNot);
                }
                else//Export Excel and PDF
                {
                    Export_All_ExcelAndPDF(ExcelStoragePath, MergeOrNot);
                }
            }
            // Shown once the chosen export method returns. This handler has no catch, so an
            // exception thrown during export leaves it before this message.
            MessageBox.Show(LanguageHelper.get("sign_ist_frm_export_success"), "Tip", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        #region 表格生成PDF
        /// <summary>
        /// Generate PDF from original file
        /// </summary>
        /// <param name="_lstrInputFile">input file path</param>
        /// <param name="_lstrOutFile">Output file path</param>
        public bool ConverterToPdf(string _lstrInputFile, string _lstrOutFile)
        {
            // Hands the conversion to Func_ExcleToPDF.ConversionImplementation. The result is true
            // whenever that call returns without throwing.
            Func_ExcleToPDF funcCoverter = new Func_ExcleToPDF();
            funcCoverter.ConversionImplementation(_lstrInputFile, _lstrOutFile);
            return true;
        }
        #endregion
        /// <summary>
        /// Derived excel table
        /// </summary>
        /// <param name="t_Time">Appoint the time of storage</param>
        /// <param name="t_Path">Appoint an export path</param>
        /// <param name="t_Type">Specifies the proposing mode for the derivation</param>
        public string Export_Excel(string t_Time,string t_Path,string t_Type= "")
        {
            //Get the export data object
            ApieceOfData t_ApieceOfData = null;
            // Builds one record's workbook: a summary block in rows 0 to 5 (4 for sign-in), then a
            // member table, then a print-time and signature line. It saves the workbook as folder,
            // separator, mode label, hyphen, time, ".xlsx" and returns that full path. The record
            // is the first report entry whose VotingTime equals t_Time.
            foreach (ApieceOfData aoD in Common.ReportListInformation)
            {
                if (aoD.VotingTime == t_Time)
                {
                    t_ApieceOfData = aoD;
                    break;
                }
            }
            // With no matching record nothing is written, and the folder path comes back
            // unchanged. Export_PDF and Export_ExcelAndPDF pass whatever string is returned on to
            // the converter.
            if (t_ApieceOfData == null) return t_Path;
            // An empty t_Type takes the mode label of the first checked row. The Export_All
            // methods always pass each row's own label, so this lookup serves the single-row path.
            if (t_Type == "")//If for the specified type of export, use the specified; Otherwise, get the current voting propose type
            {
                for(int i = 0;i < listView_SignVote.Items.Count;i++)
                {
                    if (listView_SignVote.Items[i].Checked)
                    {
                        t_Type = listView_SignVote.Items[i].SubItems[3].Text;
                        break;
                    }
                }
            }
            //Create workbook and new worksheet
            Workbook workbook = new Workbook();
            // A new Workbook already holds one worksheet, and it is renamed here. All rows are
            // written into it.
            Worksheet worksheet = workbook.Worksheets[0];
            worksheet.Name = "Data";

            //Export vote content
            string MeetingName = t_ApieceOfData.MeetingName;
            string TopicName = t_ApieceOfData.TopicName;
            // Keeps the text after the first hyphen, as Load does for the topic column: "3-Budget"
            // becomes "Budget".
            if (TopicName.IndexOf("-") != -1)//Find the index position of the-symbol, determine there is, give TopicName assignment, reverse intercept; If not, the Topic name unchanged.
            {
                TopicName = TopicName.Substring(TopicName.IndexOf("-") + 1);
            }
            string VotingTime = t_ApieceOfData.VotingTime;
            string PrintingTime = DateTime.Now.ToString("yyyy-MM-dd HH.mm.ss");
            string DenotesTheName_1 = t_ApieceOfData.DenotesTheName_1;
            string DenotesTheName_2 = t_ApieceOfData.DenotesTheName_2;
            string DenotesTheName_3 = t_ApieceOfData.DenotesTheName_3;
            string DenotesTheName_4 = t_ApieceOfData.DenotesTheName_4;
            string DenotesTheName_5 = t_ApieceOfData.DenotesTheName_5;
            // Real_Line is the zero-based index of the row being written and always points at the
            // last written row. Header_Line ends as the topic row, index 1, and the code near the
            // end uses it to set the heights of rows 0 and 1.
            int Real_Line = 0;//Records the actual inserted row line

            int Header_Line = 1;//Row line recorded by header

            //Vote mode select the header and body of the table structure
            if (t_Type == LanguageHelper.get("button_set_cb_vote"))
            {
                //Title data
                string SSTX_1 = (t_ApieceOfData.Voted + t_ApieceOfData.NotVoted).ToString();
                // The total cell shows Voted + NotVoted: 30 voted and 5 not voted give 35. Votes_1
                // to Votes_3 pair with DenotesTheName_1 to _3 by position.
                string SSTX_2 = t_ApieceOfData.Voted.ToString();
                string SSTX_3 = t_ApieceOfData.NotVoted.ToString();
                string SSTX_4 = t_ApieceOfData.VotingDetails.Votes_1.ToString();
                string SSTX_5 = t_ApieceOfData.VotingDetails.Votes_2.ToString();
                string SSTX_6 = t_ApieceOfData.VotingDetails.Votes_3.ToString();
                string SSTX_7 = t_ApieceOfData.PassStatus;
                // All three names are replaced as soon as any one equals "". A null name does not
                // equal "", so it is kept, and getTextBySetup passes the null on, which prints as
                // an empty label before the colon.
                if ((DenotesTheName_1 == ""
                    || DenotesTheName_2 == ""
                    || DenotesTheName_3 == ""))
                {
                    DenotesTheName_1 = getTextBySetup("赞成");
                    DenotesTheName_2 = getTextBySetup("弃权");
                    DenotesTheName_3 = getTextBySetup("反对");
                }

                #region The createTable header
                // Every row adds its own style to the workbook's collection through Styles.Add and
                // takes it by the returned index, so changing one row's style object affects no
                // other row.
                Style style_1 = workbook.Styles[workbook.Styles.Add()];
                style_1.Borders[BorderType.TopBorder].LineStyle = CellBorderType.Thin;
                style_1.Borders[BorderType.BottomBorder].LineStyle = CellBorderType.Thin;
                style_1.Borders[BorderType.LeftBorder].LineStyle = CellBorderType.Thin;
                style_1.Borders[BorderType.RightBorder].LineStyle = CellBorderType.Thin;
                style_1.HorizontalAlignment = TextAlignmentType.Center;//Horizontal alignment
                style_1.VerticalAlignment = TextAlignmentType.Center;//Vertical center
                style_1.Font.Name = "宋体";
                style_1.Font.Size = 20;
                // Each merged row spans columns 0 to 2. The value goes in column 0, and the style
                // is set on all three cells so the borders run across the whole merged width.
                worksheet.Cells.Merge(Real_Line, 0, 1, 3);//Merge the cell range, initial row position, initial column position, row number, column Numbers
                worksheet.Cells[Real_Line, 0].PutValue(MeetingName);
                worksheet.Cells[Real_Line, 0].SetStyle(style_1);
                worksheet.Cells[Real_Line, 1].SetStyle(style_1);
                worksheet.Cells[Real_Line, 2].SetStyle(style_1);
                Real_Line++;

                Style style_1_1 = workbook.Styles[workbook.Styles.Add()];
                style_1_1.Borders[BorderType.TopBorder].LineStyle = CellBorderType.Thin;
                style_1_1.Borders[BorderType.BottomBorder].LineStyle = CellBorderType.Thin;
                style_1_1.Borders[BorderType.LeftBorder].LineStyle = CellBorderType.Thin;
                style_1_1.Borders[BorderType.RightBorder].LineStyle = CellBorderType.Thin;
                style_1_1.HorizontalAlignment = TextAlignmentType.Center;
                style_1_1.VerticalAlignment = TextAlignmentType.Center;
                style_1_1.Font.Name = "宋体";
                style_1_1.Font.Size = 16;
                style_1_1.IsTextWrapped = true;//Auto wrap
                worksheet.Cells.Merge(Real_Line, 0, 1, 3);
                worksheet.Cells[Real_Line, 0].PutValue(TopicName);
                worksheet.Cells[Real_Line, 0].SetStyle(style_1_1);
                worksheet.Cells[Real_Line, 1].SetStyle(style_1_1);
                worksheet.Cells[Real_Line, 2].SetStyle(style_1_1);
                // Header_Line now holds 1, the topic row, whose wrapped text is given a 39-point
                // height at the end.
                Header_Line = Real_Line;
                Real_Line++;
                Style style_2 = workbook.Styles[workbook.Styles.Add()];
                style_2.Borders[BorderType.TopBorder].LineStyle = CellBorderType.Thin;
                style_2.Borders[BorderType.BottomBorder].LineStyle = CellBorderType.Thin;
                style_2.Borders[BorderType.LeftBorder].LineStyle = CellBorderType.Thin;
                style_2.Borders[BorderType.RightBorder].LineStyle = CellBorderType.Thin;
                style_2.HorizontalAlignment = TextAlignmentType.Left;
                style_2.Font.Name = "宋体";
                style_2.Font.Size = RegularFontSize;
                worksheet.Cells.Merge(Real_Line, 0, 1, 3);
                worksheet.Cells[Real_Line, 0].PutValue(getTextBySetup("表决时间") + "：" + VotingTime);
                worksheet.Cells[Real_Line, 0].SetStyle(style_2);
                worksheet.Cells[Real_Line, 1].SetStyle(style_2);
                worksheet.Cells[Real_Line, 2].SetStyle(style_2);
                Real_Line++;
                Style style_3 = workbook.Styles[workbook.Styles.Add()];
                style_3.Borders[BorderType.TopBorder].LineStyle = CellBorderType.Thin;
                style_3.Borders[BorderType.BottomBorder].LineStyle = CellBorderType.Thin;
                style_3.Borders[BorderType.LeftBorder].LineStyle = CellBorderType.Thin;
                style_3.Borders[BorderType.RightBorder].LineStyle = CellBorderType.Thin;
                style_3.HorizontalAlignment = TextAlignmentType.Left;
                style_3.Font.Name = "宋体";
                style_3.Font.Size = RegularFontSize;
                worksheet.Cells[Real_Line, 0].PutValue(getTextBySetup("总数") + "：" + SSTX_1);
                worksheet.Cells[Real_Line, 0].SetStyle(style_3);
                worksheet.Cells[Real_Line, 1].PutValue(getTextBySetup("已表决") + "：" + SSTX_2);
                worksheet.Cells[Real_Line, 1].SetStyle(style_3);
                worksheet.Cells[Real_Line, 2].PutValue(getTextBySetup("未表决") + "：" + SSTX_3);
                worksheet.Cells[Real_Line, 2].SetStyle(style_3);
                Real_Line++;
                Style style_4 = workbook.Styles[workbook.Styles.Add()];
                style_4.Borders[BorderType.TopBorder].LineStyle = CellBorderType.Thin;
                style_4.Borders[BorderType.BottomBorder].LineStyle = CellBorderType.Thin;
                style_4.Borders[BorderType.LeftBorder].LineStyle = CellBorderType.Thin;
                style_4.Borders[BorderType.RightBorder].LineStyle = CellBorderType.Thin;
                style_4.HorizontalAlignment = TextAlignmentType.Left;
                style_4.Font.Name = "宋体";
                style_4.Font.Size = RegularFontSize;
                // The option names pass through getTextBySetup once more, so default words and
                // stored Chinese option words print as labels and custom names print unchanged.
                worksheet.Cells[Real_Line, 0].PutValue(getTextBySetup(DenotesTheName_1) + "：" + SSTX_4);
                worksheet.Cells[Real_Line, 0].SetStyle(style_4);
                worksheet.Cells[Real_Line, 1].PutValue(getTextBySetup(DenotesTheName_2) + "：" + SSTX_5);
                worksheet.Cells[Real_Line, 1].SetStyle(style_4);
                worksheet.Cells[Real_Line, 2].PutValue(getTextBySetup(DenotesTheName_3) + "： " + SSTX_6);
                worksheet.Cells[Real_Line, 2].SetStyle(style_4);
                Real_Line++;
                Style style_5 = workbook.Styles[workbook.Styles.Add()];
                style_5.Borders[BorderType.TopBorder].LineStyle = CellBorderType.Thin;
                style_5.Borders[BorderType.BottomBorder].LineStyle = CellBorderType.Thin;
                style_5.Borders[BorderType.LeftBorder].LineStyle = CellBorderType.Thin;
                style_5.Borders[BorderType.RightBorder].LineStyle = CellBorderType.Thin;
                style_5.HorizontalAlignment = TextAlignmentType.Left;
                style_5.Font.Name = "宋体";
                style_5.Font.Size = RegularFontSize;
                worksheet.Cells.Merge(Real_Line, 0, 1, 3);
                // PassStatus is looked up through getTextBySetup, so the stored pass and fail
                // phrases print as labels and any other text prints raw. Real_Line stays at 5, the
                // last row of this block.
                worksheet.Cells[Real_Line, 0].PutValue(getTextBySetup("通过状态") + "：" + getTextBySetup(SSTX_7));
                worksheet.Cells[Real_Line, 0].SetStyle(style_5);
                worksheet.Cells[Real_Line, 1].SetStyle(style_5);
                worksheet.Cells[Real_Line, 2].SetStyle(style_5);
                #endregion
            }
            else if (t_Type == LanguageHelper.get("button_set_cb_xuanju"))
            {

                //Title data
                string SSTX_1 = (t_ApieceOfData.Voted + t_ApieceOfData.NotVoted).ToString();
                string SSTX_2 = t_ApieceOfData.Voted.ToString();
                string SSTX_3 = t_ApieceOfData.NotVoted.ToString();
                // Election records use all five counts, Votes_1 to Votes_5, paired by position
                // with DenotesTheName_1 to _5.
                string SSTX_4 = t_ApieceOfData.VotingDetails.Votes_1.ToString();
                string SSTX_5 = t_ApieceOfData.VotingDetails.Votes_2.ToString();
                string SSTX_6 = t_ApieceOfData.VotingDetails.Votes_3.ToString();
                string SSTX_7 = t_ApieceOfData.VotingDetails.Votes_4.ToString();
                string SSTX_8 = t_ApieceOfData.VotingDetails.Votes_5.ToString();
                string SSTX_9 = t_ApieceOfData.PassStatus;
                // As in vote mode, all five names are replaced at once when any one of them is
                // empty, here with the five candidate labels.
                if ((DenotesTheName_1 == ""
                    || DenotesTheName_2 == ""
                    || DenotesTheName_3 == ""
                    || DenotesTheName_4 == ""
                    || DenotesTheName_5 == ""))
                {
                    DenotesTheName_1 = getTextBySetup("第一候选人");
                    DenotesTheName_2 = getTextBySetup("第二候选人");
                    DenotesTheName_3 = getTextBySetup("第三候选人");
                    DenotesTheName_4 = getTextBySetup("第四候选人");
                    DenotesTheName_5 = getTextBySetup("第五候选人");
                }

                #region The createTable header
                Style style_1 = workbook.Styles[workbook.Styles.Add()];
                style_1.Borders[BorderType.TopBorder].LineStyle = CellBorderType.Thin;
                style_1.Borders[BorderType.BottomBorder].LineStyle = CellBorderType.Thin;
                style_1.Borders[BorderType.LeftBorder].LineStyle = CellBorderType.Thin;
                style_1.Borders[BorderType.RightBorder].LineStyle = CellBorderType.Thin;
                style_1.HorizontalAlignment = TextAlignmentType.Center;//Horizontal alignment
                style_1.VerticalAlignment = TextAlignmentType.Center;//Vertical center
                style_1.Font.Name = "宋体";
                style_1.Font.Size = 20;
                worksheet.Cells.Merge(Real_Line, 0, 1, 3);//Merge the cell range, initial row position, initial column position, row number, column Numbers
                worksheet.Cells[Real_Line, 0].PutValue(MeetingName);
                worksheet.Cells[Real_Line, 0].SetStyle(style_1);
                worksheet.Cells[Real_Line, 1].SetStyle(style_1);
                worksheet.Cells[Real_Line, 2].SetStyle(style_1);
                Real_Line++;

                Style style_1_1 = workbook.Styles[workbook.Styles.Add()];
                style_1_1.Borders[BorderType.TopBorder].LineStyle = CellBorderType.Thin;
                style_1_1.Borders[BorderType.BottomBorder].LineStyle = CellBorderType.Thin;
                style_1_1.Borders[BorderType.LeftBorder].LineStyle = CellBorderType.Thin;
                style_1_1.Borders[BorderType.RightBorder].LineStyle = CellBorderType.Thin;
                style_1_1.HorizontalAlignment = TextAlignmentType.Center;
                style_1_1.VerticalAlignment = TextAlignmentType.Center;
                style_1_1.Font.Name = "宋体";
                style_1_1.Font.Size = 16;
                style_1_1.IsTextWrapped = true;//Auto wrap
                worksheet.Cells.Merge(Real_Line, 0, 1, 3);
                worksheet.Cells[Real_Line, 0].PutValue(TopicName);
                worksheet.Cells[Real_Line, 0].SetStyle(style_1_1);
                worksheet.Cells[Real_Line, 1].SetStyle(style_1_1);
                worksheet.Cells[Real_Line, 2].SetStyle(style_1_1);
                Header_Line = Real_Line;
                Real_Line++;
                Style style_2 = workbook.Styles[workbook.Styles.Add()];
                style_2.Borders[BorderType.TopBorder].LineStyle = CellBorderType.Thin;
                style_2.Borders[BorderType.BottomBorder].LineStyle = CellBorderType.Thin;
                style_2.Borders[BorderType.LeftBorder].LineStyle = CellBorderType.Thin;
                style_2.Borders[BorderType.RightBorder].LineStyle = CellBorderType.Thin;
                style_2.HorizontalAlignment = TextAlignmentType.Left;
                style_2.Font.Name = "宋体";
                style_2.Font.Size = RegularFontSize;
                worksheet.Cells.Merge(Real_Line, 0, 1, 3);
                worksheet.Cells[Real_Line, 0].PutValue(getTextBySetup("表决时间") + "：" + VotingTime);
                worksheet.Cells[Real_Line, 0].SetStyle(style_2);
                worksheet.Cells[Real_Line, 1].SetStyle(style_2);
                worksheet.Cells[Real_Line, 2].SetStyle(style_2);
                Real_Line++;
                Style style_3 = workbook.Styles[workbook.Styles.Add()];
                style_3.Borders[BorderType.TopBorder].LineStyle = CellBorderType.Thin;
                style_3.Borders[BorderType.BottomBorder].LineStyle = CellBorderType.Thin;
                style_3.Borders[BorderType.LeftBorder].LineStyle = CellBorderType.Thin;
                style_3.Borders[BorderType.RightBorder].LineStyle = CellBorderType.Thin;
                style_3.HorizontalAlignment = TextAlignmentType.Left;
                style_3.Font.Name = "宋体";
                style_3.Font.Size = RegularFontSize;
                worksheet.Cells[Real_Line, 0].PutValue(getTextBySetup("总数") + "：" + SSTX_1);
                worksheet.Cells[Real_Line, 0].SetStyle(style_3);
                worksheet.Cells[Real_Line, 1].PutValue(getTextBySetup("已表决") + "：" + SSTX_2);
                worksheet.Cells[Real_Line, 1].SetStyle(style_3);
                worksheet.Cells[Real_Line, 2].PutValue(getTextBySetup("未表决") + "：" + SSTX_3);
                worksheet.Cells[Real_Line, 2].SetStyle(style_3);
                Real_Line++;
                Style style_4 = workbook.Styles[workbook.Styles.Add()];
                style_4.Borders[BorderType.TopBorder].LineStyle = CellBorderType.Thin;
                style_4.Borders[BorderType.BottomBorder].LineStyle = CellBorderType.Thin;
                style_4.Borders[BorderType.LeftBorder].LineStyle = CellBorderType.Thin;
                style_4.Borders[BorderType.RightBorder].LineStyle = CellBorderType.Thin;
                style_4.HorizontalAlignment = TextAlignmentType.Left;
                style_4.Font.Name = "宋体";
                style_4.Font.Size = RegularFontSize;
                worksheet.Cells[Real_Line, 0].PutValue(getTextBySetup(DenotesTheName_1) + "：" + SSTX_4);
                worksheet.Cells[Real_Line, 0].SetStyle(style_4);
                worksheet.Cells[Real_Line, 1].PutValue(getTextBySetup(DenotesTheName_2) + "：" + SSTX_5);
                worksheet.Cells[Real_Line, 1].SetStyle(style_4);
                worksheet.Cells[Real_Line, 2].PutValue(getTextBySetup(DenotesTheName_3) + "：" + SSTX_6);
                worksheet.Cells[Real_Line, 2].SetStyle(style_4);
                Real_Line++;
                Style style_5 = workbook.Styles[workbook.Styles.Add()];
                style_5.Borders[BorderType.TopBorder].LineStyle = CellBorderType.Thin;
                style_5.Borders[BorderType.BottomBorder].LineStyle = CellBorderType.Thin;
                style_5.Borders[BorderType.LeftBorder].LineStyle = CellBorderType.Thin;
                style_5.Borders[BorderType.RightBorder].LineStyle = CellBorderType.Thin;
                style_5.HorizontalAlignment = TextAlignmentType.Left;
                style_5.Font.Name = "宋体";
                style_5.Font.Size = RegularFontSize;
                // The last summary row holds options 4 and 5, and its third cell gets only the
                // border style. This layout has no pass-status row, so Real_Line again ends at 5.
                worksheet.Cells[Real_Line, 0].PutValue(getTextBySetup(DenotesTheName_4) + "：" + SSTX_7);
                worksheet.Cells[Real_Line, 0].SetStyle(style_5);
                worksheet.Cells[Real_Line, 1].PutValue(getTextBySetup(DenotesTheName_5) + "：" + SSTX_8);
                worksheet.Cells[Real_Line, 1].SetStyle(style_5);
                worksheet.Cells[Real_Line, 2].SetStyle(style_5);
                #endregion

            }
            else if (t_Type == LanguageHelper.get("button_set_cb_pj"))
            {

                //Title data
                string SSTX_1 = (t_ApieceOfData.Voted + t_ApieceOfData.NotVoted).ToString();
                string SSTX_2 = t_ApieceOfData.Voted.ToString();
                string SSTX_3 = t_ApieceOfData.NotVoted.ToString();
                // Rating records use the same five-count layout as elections, with level labels as
                // the default names.
                string SSTX_4 = t_ApieceOfData.VotingDetails.Votes_1.ToString();
                string SSTX_5 = t_ApieceOfData.VotingDetails.Votes_2.ToString();
                string SSTX_6 = t_ApieceOfData.VotingDetails.Votes_3.ToString();
                string SSTX_7 = t_ApieceOfData.VotingDetails.Votes_4.ToString();
                string SSTX_8 = t_ApieceOfData.VotingDetails.Votes_5.ToString();
                string SSTX_9 = t_ApieceOfData.PassStatus;
                if ((DenotesTheName_1 == ""
                    || DenotesTheName_2 == ""
                    || DenotesTheName_3 == ""
                    || DenotesTheName_4 == ""
                    || DenotesTheName_5 == ""))
                {
                    DenotesTheName_1 = getTextBySetup("第一级");
                    DenotesTheName_2 = getTextBySetup("第二级");
                    DenotesTheName_3 = getTextBySetup("第三级");
                    DenotesTheName_4 = getTextBySetup("第四级");
                    DenotesTheName_5 = getTextBySetup("第五级");
                }

                #region The createTable header
                Style style_1 = workbook.Styles[workbook.Styles.Add()];
                style_1.Borders[BorderType.TopBorder].LineStyle = CellBorderType.Thin;
                style_1.Borders[BorderType.BottomBorder].LineStyle = CellBorderType.Thin;
                style_1.Borders[BorderType.LeftBorder].LineStyle = CellBorderType.Thin;
                style_1.Borders[BorderType.RightBorder].LineStyle = CellBorderType.Thin;
                style_1.HorizontalAlignment = TextAlignmentType.Center;//Horizontal alignment
                style_1.VerticalAlignment = TextAlignmentType.Center;//Vertical center
                style_1.Font.Name = "宋体";
                style_1.Font.Size = 20;
                worksheet.Cells.Merge(Real_Line, 0, 1, 3);//Merge the cell range, initial row position, initial column position, row number, column Numbers
                worksheet.Cells[Real_Line, 0].PutValue(MeetingName);
                worksheet.Cells[Real_Line, 0].SetStyle(style_1);
                worksheet.Cells[Real_Line, 1].SetStyle(style_1);
                worksheet.Cells[Real_Line, 2].SetStyle(style_1);
                Real_Line++;

                Style style_1_1 = workbook.Styles[workbook.Styles.Add()];
                style_1_1.Borders[BorderType.TopBorder].LineStyle = CellBorderType.Thin;
                style_1_1.Borders[BorderType.BottomBorder].LineStyle = CellBorderType.Thin;
                style_1_1.Borders[BorderType.LeftBorder].LineStyle = CellBorderType.Thin;
                style_1_1.Borders[BorderType.RightBorder].LineStyle = CellBorderType.Thin;
                style_1_1.HorizontalAlignment = TextAlignmentType.Center;
                style_1_1.VerticalAlignment = TextAlignmentType.Center;
                style_1_1.Font.Name = "宋体";
                style_1_1.Font.Size = 16;
                style_1_1.IsTextWrapped = true;//Auto wrap
                worksheet.Cells.Merge(Real_Line, 0, 1, 3);
                worksheet.Cells[Real_Line, 0].PutValue(TopicName);
                worksheet.Cells[Real_Line, 0].SetStyle(style_1_1);
                worksheet.Cells[Real_Line, 1].SetStyle(style_1_1);
                worksheet.Cells[Real_Line, 2].SetStyle(style_1_1);
                Header_Line = Real_Line;
                Real_Line++;
                Style style_2 = workbook.Styles[workbook.Styles.Add()];
                style_2.Borders[BorderType.TopBorder].LineStyle = CellBorderType.Thin;
                style_2.Borders[BorderType.BottomBorder].LineStyle = CellBorderType.Thin;
                style_2.Borders[BorderType.LeftBorder].LineStyle = CellBorderType.Thin;
                style_2.Borders[BorderType.RightBorder].LineStyle = CellBorderType.Thin;
                style_2.HorizontalAlignment = TextAlignmentType.Left;
                style_2.Font.Name = "宋体";
                style_2.Font.Size = RegularFontSize;
                worksheet.Cells.Merge(Real_Line, 0, 1, 3);
                worksheet.Cells[Real_Line, 0].PutValue(getTextBySetup("表决时间") + "：" + VotingTime);
                worksheet.Cells[Real_Line, 0].SetStyle(style_2);
                worksheet.Cells[Real_Line, 1].SetStyle(style_2);
                worksheet.Cells[Real_Line, 2].SetStyle(style_2);
                Real_Line++;
                Style style_3 = workbook.Styles[workbook.Styles.Add()];
                style_3.Borders[BorderType.TopBorder].LineStyle = CellBorderType.Thin;
                style_3.Borders[BorderType.BottomBorder].LineStyle = CellBorderType.Thin;
                style_3.Borders[BorderType.LeftBorder].LineStyle = CellBorderType.Thin;
                style_3.Borders[BorderType.RightBorder].LineStyle = CellBorderType.Thin;
                style_3.HorizontalAlignment = TextAlignmentType.Left;
                style_3.Font.Name = "宋体";
                style_3.Font.Size = RegularFontSize;
                worksheet.Cells[Real_Line, 0].PutValue(getTextBySetup("总数") + "：" + SSTX_1);
                worksheet.Cells[Real_Line, 0].SetStyle(style_3);
                worksheet.Cells[Real_Line, 1].PutValue(getTextBySetup("已表决") + "：" + SSTX_2);
                worksheet.Cells[Real_Line, 1].SetStyle(style_3);
                worksheet.Cells[Real_Line, 2].PutValue(getTextBySetup("未表决") + "：" + SSTX_3);
                worksheet.Cells[Real_Line, 2].SetStyle(style_3);
                Real_Line++;
                Style style_4 = workbook.Styles[workbook.Styles.Add()];
                style_4.Borders[BorderType.TopBorder].LineStyle = CellBorderType.Thin;
                style_4.Borders[BorderType.BottomBorder].LineStyle = CellBorderType.Thin;
                style_4.Borders[BorderType.LeftBorder].LineStyle = CellBorderType.Thin;
                style_4.Borders[BorderType.RightBorder].LineStyle = CellBorderType.Thin;
                style_4.HorizontalAlignment = TextAlignmentType.Left;
                style_4.Font.Name = "宋体";
                style_4.Font.Size = RegularFontSize;
                worksheet.Cells[Real_Line, 0].PutValue(getTextBySetup(DenotesTheName_1) + "：" + SSTX_4);
                worksheet.Cells[Real_Line, 0].SetStyle(style_4);
                worksheet.Cells[Real_Line, 1].PutValue(getTextBySetup(DenotesTheName_2) + "：" + SSTX_5);
                worksheet.Cells[Real_Line, 1].SetStyle(style_4);
                worksheet.Cells[Real_Line, 2].PutValue(getTextBySetup(DenotesTheName_3) + "：" + SSTX_6);
                worksheet.Cells[Real_Line, 2].SetStyle(style_4);
                Real_Line++;
                Style style_5 = workbook.Styles[workbook.Styles.Add()];
                style_5.Borders[BorderType.TopBorder].LineStyle = CellBorderType.Thin;
                style_5.Borders[BorderType.BottomBorder].LineStyle = CellBorderType.Thin;
                style_5.Borders[BorderType.LeftBorder].LineStyle = CellBorderType.Thin;
                style_5.Borders[BorderType.RightBorder].LineStyle = CellBorderType.Thin;
                style_5.HorizontalAlignment = TextAlignmentType.Left;
                style_5.Font.Name = "宋体";
                style_5.Font.Size = RegularFontSize;
                worksheet.Cells[Real_Line, 0].PutValue(getTextBySetup(DenotesTheName_4) + "：" + SSTX_7);
                worksheet.Cells[Real_Line, 0].SetStyle(style_5);
                worksheet.Cells[Real_Line, 1].PutValue(getTextBySetup(DenotesTheName_5) + "：" + SSTX_8);
                worksheet.Cells[Real_Line, 1].SetStyle(style_5);
                worksheet.Cells[Real_Line, 2].SetStyle(style_5);
                #endregion
            }
            else if(t_Type == LanguageHelper.get("button_set_cb_sign"))
            {
                //Title data
                string SSTX_1 = (t_ApieceOfData.Voted + t_ApieceOfData.NotVoted).ToString();
                // The signed and unsigned cells come from Votes_1 and Votes_2, while the expected
                // total still comes from Voted + NotVoted.
                string SSTX_2 = t_ApieceOfData.VotingDetails.Votes_1.ToString();
                string SSTX_3 = t_ApieceOfData.VotingDetails.Votes_2.ToString();
                string SSTX_6 = t_ApieceOfData.PassStatus;

                #region The createTable header
                Style style_1 = workbook.Styles[workbook.Styles.Add()];
                style_1.Borders[BorderType.TopBorder].LineStyle = CellBorderType.Thin;
                style_1.Borders[BorderType.BottomBorder].LineStyle = CellBorderType.Thin;
                style_1.Borders[BorderType.LeftBorder].LineStyle = CellBorderType.Thin;
                style_1.Borders[BorderType.RightBorder].LineStyle = CellBorderType.Thin;
                style_1.HorizontalAlignment = TextAlignmentType.Center;//Horizontal alignment
                style_1.VerticalAlignment = TextAlignmentType.Center;//Vertical center
                style_1.Font.Name = "宋体";
                style_1.Font.Size = 20;
                worksheet.Cells.Merge(Real_Line, 0, 1, 3);//Merge the cell range, initial row position, initial column position, row number, column Numbers
                worksheet.Cells[Real_Line, 0].PutValue(MeetingName);
                worksheet.Cells[Real_Line, 0].SetStyle(style_1);
                worksheet.Cells[Real_Line, 1].SetStyle(style_1);
                worksheet.Cells[Real_Line, 2].SetStyle(style_1);
                Real_Line++;

                Style style_1_1 = workbook.Styles[workbook.Styles.Add()];
                style_1_1.Borders[BorderType.TopBorder].LineStyle = CellBorderType.Thin;
                style_1_1.Borders[BorderType.BottomBorder].LineStyle = CellBorderType.Thin;
                style_1_1.Borders[BorderType.LeftBorder].LineStyle = CellBorderType.Thin;
                style_1_1.Borders[BorderType.RightBorder].LineStyle = CellBorderType.Thin;
                style_1_1.HorizontalAlignment = TextAlignmentType.Center;
                style_1_1.VerticalAlignment = TextAlignmentType.Center;
                style_1_1.Font.Name = "宋体";
                style_1_1.Font.Size = 16;
                style_1_1.IsTextWrapped = true;//Auto wrap
                worksheet.Cells.Merge(Real_Line, 0, 1, 3);
                // The second title row holds the sign-in label instead of TopicName, so sign-in
                // sheets do not show the topic.
                worksheet.Cells[Real_Line, 0].PutValue(LanguageHelper.get("button_set_cb_sign"));
                worksheet.Cells[Real_Line, 0].SetStyle(style_1_1);
                worksheet.Cells[Real_Line, 1].SetStyle(style_1_1);
                worksheet.Cells[Real_Line, 2].SetStyle(style_1_1);
                Header_Line = Real_Line;
                Real_Line++;
                Style style_2 = workbook.Styles[workbook.Styles.Add()];
                style_2.Borders[BorderType.TopBorder].LineStyle = CellBorderType.Thin;
                style_2.Borders[BorderType.BottomBorder].LineStyle = CellBorderType.Thin;
                style_2.Borders[BorderType.LeftBorder].LineStyle = CellBorderType.Thin;
                style_2.Borders[BorderType.RightBorder].LineStyle = CellBorderType.Thin;
                style_2.HorizontalAlignment = TextAlignmentType.Left;
                style_2.Font.Name = "宋体";
                style_2.Font.Size = RegularFontSize;
                worksheet.Cells.Merge(Real_Line, 0, 1, 3);
                worksheet.Cells[Real_Line, 0].PutValue(getTextBySetup("签到时间") + "：" + VotingTime);
                worksheet.Cells[Real_Line, 0].SetStyle(style_2);
                worksheet.Cells[Real_Line, 1].SetStyle(style_2);
                worksheet.Cells[Real_Line, 2].SetStyle(style_2);
                Real_Line++;
                Style style_3 = workbook.Styles[workbook.Styles.Add()];
                style_3.Borders[BorderType.TopBorder].LineStyle = CellBorderType.Thin;
                style_3.Borders[BorderType.BottomBorder].LineStyle = CellBorderType.Thin;
                style_3.Borders[BorderType.LeftBorder].LineStyle = CellBorderType.Thin;
                style_3.Borders[BorderType.RightBorder].LineStyle = CellBorderType.Thin;
                style_3.HorizontalAlignment = TextAlignmentType.Left;
                style_3.Font.Name = "宋体";
                style_3.Font.Size = RegularFontSize;
                worksheet.Cells[Real_Line, 0].PutValue(getTextBySetup("应签") + "：" + SSTX_1);
                worksheet.Cells[Real_Line, 0].SetStyle(style_3);
                worksheet.Cells[Real_Line, 1].PutValue(getTextBySetup("实签") + "：" + SSTX_2);
                worksheet.Cells[Real_Line, 1].SetStyle(style_3);
                worksheet.Cells[Real_Line, 2].PutValue(getTextBySetup("未签") + "：" + SSTX_3);
                worksheet.Cells[Real_Line, 2].SetStyle(style_3);
                Real_Line++;
                Style style_5 = workbook.Styles[workbook.Styles.Add()];
                style_5.Borders[BorderType.TopBorder].LineStyle = CellBorderType.Thin;
                style_5.Borders[BorderType.BottomBorder].LineStyle = CellBorderType.Thin;
                style_5.Borders[BorderType.LeftBorder].LineStyle = CellBorderType.Thin;
                style_5.Borders[BorderType.RightBorder].LineStyle = CellBorderType.Thin;
                style_5.HorizontalAlignment = TextAlignmentType.Left;
                style_5.Font.Name = "宋体";
                style_5.Font.Size = RegularFontSize;
                worksheet.Cells.Merge(Real_Line, 0, 1, 3);
                // PassStatus here is expected to hold the quorum phrases, which getTextBySetup
                // maps. A full-width exclamation mark is appended to whatever text results. This
                // block has five rows, so Real_Line ends at 4.
                worksheet.Cells[Real_Line, 0].PutValue(getTextBySetup("是否符合法定") + "：" + getTextBySetup(SSTX_6) + "!");
                worksheet.Cells[Real_Line, 0].SetStyle(style_5);
                worksheet.Cells[Real_Line, 1].SetStyle(style_5);
                worksheet.Cells[Real_Line, 2].SetStyle(style_5);
                #endregion
            }

            //Insert data
            int maxUserName = 0;
            // maxUserName is the highest UserID among all entries, including entries the loop
            // below never reaches. An empty UserInfo leaves it at 0, so neither the member header
            // nor any member row is written.
            foreach (UserInfoStructure u in t_ApieceOfData.VotingDetails.UserInfo)
            {
                if (u.UserID > maxUserName)
                    maxUserName = u.UserID;
            }
            bool isExportTableHead = true;//Check whether the current export table header
            //Traverse each delegate for export
            for (int i = 1; i <= maxUserName; i++)
            {
                // For each ID from 1 to the maximum the whole list is scanned, so members come out
                // sorted by ID, IDs with no entry leave no gap, and only the first entry with a
                // given ID is written.
                foreach (UserInfoStructure userInfo in t_ApieceOfData.VotingDetails.UserInfo)
                {
                    // The first entry with UserID of 0 or less, or with UserFlag false, ends the
                    // scan for this ID, so entries after it are never written. For list IDs [2, 0,
                    // 1], ID 1 is never reached, while ID 2 is written.
                    if (userInfo.UserID <= 0 || userInfo.UserFlag == false)
                    {
                        break;
                    }
                    if (userInfo.UserID == i)
                    {
                        // The member header is written just before the first member. A record with
                        // no qualifying member therefore gets no header row.
                        if (isExportTableHead)//Exports the table header only once
                        {
                            isExportTableHead = false;

                            // Moves from the last summary row to the header row. For a vote record
                            // that is row 6, and the first member then goes in row 7.
                            Real_Line++;

                            Style bodyStyle = workbook.Styles[workbook.Styles.Add()];
                            bodyStyle.Borders[BorderType.TopBorder].LineStyle = CellBorderType.Thin;
                            bodyStyle.Borders[BorderType.BottomBorder].LineStyle = CellBorderType.Thin;
                            bodyStyle.Borders[BorderType.LeftBorder].LineStyle = CellBorderType.Thin;
                            bodyStyle.Borders[BorderType.RightBorder].LineStyle = CellBorderType.Thin;
                            bodyStyle.HorizontalAlignment = TextAlignmentType.Left;
                            bodyStyle.Font.Name = "宋体";
                            bodyStyle.Font.Size = RegularFontSize;
                            worksheet.Cells[Real_Line, 0].PutValue("ID");
                            worksheet.Cells[Real_Line, 0].SetStyle(bodyStyle);
                            worksheet.Cells[Real_Line, 1].PutValue(LanguageHelper.get("sign_detail_frm_name"));
                            worksheet.Cells[Real_Line, 1].SetStyle(bodyStyle);
                            worksheet.Cells[Real_Line, 2].PutValue(LanguageHelper.get("sign_detail_frm_status"));
                            worksheet.Cells[Real_Line, 2].SetStyle(bodyStyle);
                        }
                        Real_Line++;

                        Style userStyle = workbook.Styles[workbook.Styles.Add()];
                        userStyle.Borders[BorderType.TopBorder].LineStyle = CellBorderType.Thin;
                        userStyle.Borders[BorderType.BottomBorder].LineStyle = CellBorderType.Thin;
                        userStyle.Borders[BorderType.LeftBorder].LineStyle = CellBorderType.Thin;
                        userStyle.Borders[BorderType.RightBorder].LineStyle = CellBorderType.Thin;
                        userStyle.HorizontalAlignment = TextAlignmentType.Left;
                        userStyle.Font.Name = "宋体";
                        userStyle.Font.Size = RegularFontSize;
                        worksheet.Cells[Real_Line, 0].PutValue(userInfo.UserID);
                        worksheet.Cells[Real_Line, 0].SetStyle(userStyle);
                        worksheet.Cells[Real_Line, 1].PutValue(userInfo.User_Name);
                        worksheet.Cells[Real_Line, 1].SetStyle(userStyle);
                        // Sign-in status words such as 已签到 and 未签到 go straight through
                        // getTextBySetup.
                        if (t_Type == LanguageHelper.get("button_set_cb_sign"))
                        {
                            worksheet.Cells[Real_Line, 2].PutValue(getTextBySetup(userInfo.UserVoting));
                        }
                        else
                        {
                            // For the other modes a stored option word is printed as the name in
                            // its slot. 赞成, 第一级 and 第一候选人 print DenotesTheName_1. A rating entry
                            // of 第二级 prints DenotesTheName_2, which may be a custom name instead
                            // of the level label.
                            if (userInfo.UserVoting == "赞成" || userInfo.UserVoting == "第一级" || userInfo.UserVoting == "第一候选人")
                            {
                                worksheet.Cells[Real_Line, 2].PutValue(getTextBySetup(DenotesTheName_1));
                            }
                            else if (userInfo.UserVoting == "弃权" || userInfo.UserVoting == "第二级" || userInfo.UserVoting == "第二候选人")
                            {
                                worksheet.Cells[Real_Line, 2].PutValue(getTextBySetup(DenotesTheName_2));
                            }
                            else if (userInfo.UserVoting == "反对" || userInfo.UserVoting == "第三级" || userInfo.UserVoting == "第三候选人")
                            {
                                worksheet.Cells[Real_Line, 2].PutValue(getTextBySetup(DenotesTheName_3));
                            }
                            else if (userInfo.UserVoting == "第四级" || userInfo.UserVoting == "第四候选人")
                            {
                                worksheet.Cells[Real_Line, 2].PutValue(getTextBySetup(DenotesTheName_4));
                            }
                            else if (userInfo.UserVoting == "第五级" || userInfo.UserVoting == "第五候选人")
                            {
                                worksheet.Cells[Real_Line, 2].PutValue(getTextBySetup(DenotesTheName_5));
                            }
                            else
                            {
                                // Any word not in the five slots, for example 未表决, is printed
                                // through getTextBySetup, which gives its label or returns it raw.
                                worksheet.Cells[Real_Line, 2].PutValue(getTextBySetup(userInfo.UserVoting));
                            }
                        }
                        worksheet.Cells[Real_Line, 2].SetStyle(userStyle);
                        // Once the entry for this ID is written, the scan ends so a repeated ID
                        // cannot add a second row.
                        break;
                    }
                }
            }
            // Real_Line still points at the last written row, so adding 3 leaves two empty rows
            // before the print-time line.
            Real_Line+=3;

            #region Export the signature
            // The signature line has no borders, so it sits apart from the table above it.
            Style thirdStyle = workbook.Styles[workbook.Styles.Add()];
            thirdStyle.HorizontalAlignment = TextAlignmentType.Left;
            thirdStyle.Font.Name = "宋体";
            thirdStyle.Font.Size = RegularFontSize;
            // The print time spans columns 0 and 1, and column 2 holds the signature label.
            worksheet.Cells.Merge(Real_Line, 0, 1, 2);
            worksheet.Cells[Real_Line, 0].PutValue(getTextBySetup("打印时间") + "：" + DateTime.Now.ToString("yyyy-MM-dd HH.mm.ss"));
            worksheet.Cells[Real_Line, 0].SetStyle(thirdStyle);
            worksheet.Cells[Real_Line, 1].SetStyle(thirdStyle);
            worksheet.Cells[Real_Line, 2].PutValue(getTextBySetup("签字") + "：");
            worksheet.Cells[Real_Line, 2].SetStyle(thirdStyle);

            // The row fit runs before the two explicit heights below, so those heights are what
            // remain for the title rows.
            worksheet.AutoFitRows();//Automatically adjust the height of the row

            // 87 / 3 = 29 for each of the three columns.
            worksheet.Cells.SetColumnWidth(0, mColumnWidth / 3);//Columns
            worksheet.Cells.SetColumnWidth(1, mColumnWidth / 3);//Columns
            worksheet.Cells.SetColumnWidth(2, mColumnWidth / 3);//Columns

            // Header_Line - 1 is row 0, the meeting row, which gets 25.5 points, and row 1, the
            // topic row, gets 39.
            worksheet.Cells.SetRowHeight(Header_Line - 1, 25.5);
            worksheet.Cells.SetRowHeight(Header_Line, 39);
            #endregion

            //Create the Xlsx file

            t_Path += Path.DirectorySeparatorChar + t_Type + "-" + t_ApieceOfData.VotingTime + ".xlsx";//splicing

            // With a folder C:\out, mode label L and time T, the workbook goes to C:\out\L-T.xlsx,
            // and that full path is the return value.
            if (t_Path != "")//Confirm that the path is not empty, and export to that path
            {
                workbook.Save(t_Path);
            }
            GC.Collect();
            return t_Path;
        }

        /// <summary>
        /// Derived PDF table
        /// </summary>
        /// <param name="t_Time">Appoint the time of storage</param>
        /// <param name="t_Path">Appoint an export path</param>
        /// <param name="t_Type">Specifies the proposing mode for the derivation</param>
        public void Export_PDF(string t_Time, string t_Path, string t_Type = "")
        {
            //This is derived from the Excel file, after you export it, and then turned to the Excel into PDF format, and then try to delete the original Excel
            string Tpath = Export_Excel(t_Time,t_Path, t_Type);
            // Export_Excel worked on its own copy of the path string, so t_Path here is still the
            // folder. The record and mode are looked up again in the same way, so the PDF gets the
            // same stem as the workbook.
            ApieceOfData t_ApieceOfData = null;
            foreach (ApieceOfData aoD in Common.ReportListInformation)
            {
                if (aoD.VotingTime == t_Time)
                {
                    t_ApieceOfData = aoD;
                    break;
                }
            }
            if (t_Type == "")//If for the specified type of export, use the specified; Otherwise, get the current voting propose type
            {
                for (int i = 0; i < listView_SignVote.Items.Count; i++)
                {
                    if (listView_SignVote.Items[i].Checked)
                    {
                        t_Type = listView_SignVote.Items[i].SubItems[3].Text;
                        break;
                    }
                }
            }
            // Same name as the workbook with a .pdf extension. After the conversion below, the
            // workbook at Tpath is deleted if it exists, so only the PDF remains.
            t_Path += Path.DirectorySeparatorChar + t_Type + "-" + t_ApieceOfData.VotingTime + ".pdf";//splicing
            //Derived excel supply pdf
            this.ConverterToPdf(Tpath, t_Path);
            //delete excel
            if (File.Exists(Tpath)) File.Delete(Tpath);
        }
        /// <summary>
        /// Derived excels and PDF table
        /// </summary>
        /// <param name="t_Time">Appoint the time of storage</param>
        /// <param name="t_Path">Appoint an export path</param>
        /// <param name="t_Type">Specifies the proposing mode for the derivation</param>
        public void Export_ExcelAndPDF(string t_Time, string t_Path, string t_Type = "")
        {
            // Same steps as Export_PDF, but the workbook is kept next to the PDF instead of being
            // deleted.
            string Tpath = Export_Excel(t_Time, t_Path, t_Type);
            ApieceOfData t_ApieceOfData = null;
            foreach (ApieceOfData aoD in Common.ReportListInformation)
            {
                if (aoD.VotingTime == t_Time)
                {
                    t_ApieceOfData = aoD;
                    break;
                }
            }
            if (t_Type == "")//If for the specified type of export, use the specified; Otherwise, get the current voting type of
            {
                for (int i = 0; i < listView_SignVote.Items.Count; i++)
                {
                    if (listView_SignVote.Items[i].Checked)
                    {
                        t_Type = listView_SignVote.Items[i].SubItems[3].Text;
                        break;
                    }
                }
            }
            // Only the extension differs from the workbook Export_Excel saved, so the two files
            // sit side by side with one stem.
            t_Path += Path.DirectorySeparatorChar + t_Type + "-" + t_ApieceOfData.VotingTime + ".pdf";//splicing
            this.ConverterToPdf(Tpath, t_Path);
        }

        /// <summary>
        /// According to the current vote after procedure, count out the number of additional rows
        /// Now because the Excel the size of the, automatic page inserted into the Excel, it need to count out the index of the line
        /// And then record the special rows to set rows high to insert a page to set high
        /// </summary>
        /// <param name="worksheet">Current tables</param>
        /// <param name="ListSpecifyRowHeight">Sequence number of the records of special header rows</param>
        private int ForEachReportListInformation(Worksheet worksheet,List<int> ListSpecifyRowHeight,Workbook workbook)
        {
            // Writes the summary block of every checked row into one sheet, without member rows,
            // and returns the row for the signature line. List rows and ReportListInformation are
            // walked in step by index. Each block's topic row index is added to
            // ListSpecifyRowHeight, and blocks are spaced by ItemSpacing or by Turnpages at the
            // end of a page group.
            int Real_Line = 0;//Records the actual inserted row line
            // Records whether the last block written ended with a page skip, so the final
            // correction subtracts the matching number of rows.
            bool PageChangeMark = false;//Automatically change the page flag
            // The caller's list is cleared first, so it ends up holding only the topic rows of
            // this run.
            ListSpecifyRowHeight.Clear();//Empty records the special row
            // Page groups hold three positions at first and four once the index passes 3.
            // Listnumber is never set back to 3.
            int Listnumber = 3;//jump several progress inserted line, the default number of three progress, prevent part members
            int Residual = 0;
            int i = 0;
            //Since the list allows manual selection, the value of I is the number of checked lines of the list, rather than the number of previously recorded vote
            //The current number of iterations of the I value list, and then find the corresponding on the list of directly derived data
            while (i < listView_SignVote.Items.Count && i < Common.ReportListInformation.Count)
            {
                // Stops at the shorter of the two counts. Unchecked rows write nothing but still
                // advance i, and paging counts positions, not checked rows.
                if (listView_SignVote.Items[i].Checked)
                {
                    // The switch to four depends on i being past 3, whether or not the earlier
                    // rows were checked.
                    if (i > 3)
                        Listnumber = 4;//If more than four progress, jump four lines

                    // The record is taken by position, so it is assumed to line up with list row
                    // i. The type lookup below covers the case where the times differ.
                    ApieceOfData t_ApieceOfData = Common.ReportListInformation[i];
                    //Export vote content
                    string MeetingName = t_ApieceOfData.MeetingName;
                    string TopicName = t_ApieceOfData.TopicName;
                    if (TopicName.IndexOf("-") != -1)//Find the index position of the-symbol, determine there is, give TopicName assignment, reverse intercept; If not, the Topic name unchanged.
                    {
                        TopicName = TopicName.Substring(TopicName.IndexOf("-") + 1);
                    }
                    string VotingTime =t_ApieceOfData.VotingTime;
                    string PrintingTime = DateTime.Now.ToString("yyyy-MM-dd HH.mm.ss");
                    string DenotesTheName_1 = t_ApieceOfData.DenotesTheName_1;
                    string DenotesTheName_2 = t_ApieceOfData.DenotesTheName_2;
                    string DenotesTheName_3 = t_ApieceOfData.DenotesTheName_3;
                    string DenotesTheName_4 = t_ApieceOfData.DenotesTheName_4;
                    string DenotesTheName_5 = t_ApieceOfData.DenotesTheName_5;
                    // The mode comes from row i. When row i's time differs from the record's
                    // VotingTime, the first row whose time matches supplies the mode instead. When
                    // no row matches, row i's mode stays.
                    string t_Type = listView_SignVote.Items[i].SubItems[3].Text;
                    //Get the type of proposal in the list type
                    if (listView_SignVote.Items[i].SubItems[2].Text != VotingTime)
                    {
                        for (int j = 0; j < listView_SignVote.Items.Count; j++)
                        {
                            if (listView_SignVote.Items[j].SubItems[2].Text == VotingTime)
                            {
                                t_Type = listView_SignVote.Items[j].SubItems[3].Text;
                                break;
                            }
                        }
                    }
                    //Vote mode select the header and body of the table structure
                    if (t_Type == LanguageHelper.get("button_set_cb_vote"))
                    {
                        //Title data
                        string SSTX_1 = (t_ApieceOfData.Voted + t_ApieceOfData.NotVoted).ToString();
                        string SSTX_2 = t_ApieceOfData.Voted.ToString();
                        string SSTX_3 = t_ApieceOfData.NotVoted.ToString();
                        string SSTX_4 = t_ApieceOfData.VotingDetails.Votes_1.ToString();
                        string SSTX_5 = t_ApieceOfData.VotingDetails.Votes_2.ToString();
                        string SSTX_6 = t_ApieceOfData.VotingDetails.Votes_3.ToString();
                        string SSTX_7 = t_ApieceOfData.PassStatus;
                        if ((DenotesTheName_1 == ""
                            || DenotesTheName_2 == ""
                            || DenotesTheName_3 == ""))
                        {
                            // Only used when a name is empty. All three are then replaced
                            // together, just as in Export_Excel.
                            DenotesTheName_1 = getTextBySetup("赞成");
                            DenotesTheName_2 = getTextBySetup("弃权");
                            DenotesTheName_3 = getTextBySetup("反对");
                        }

                        #region The createTable header
                        Style style_1 = workbook.Styles[workbook.Styles.Add()];
                        style_1.Borders[BorderType.TopBorder].LineStyle = CellBorderType.Thin;
                        style_1.Borders[BorderType.BottomBorder].LineStyle = CellBorderType.Thin;
                        style_1.Borders[BorderType.LeftBorder].LineStyle = CellBorderType.Thin;
                        style_1.Borders[BorderType.RightBorder].LineStyle = CellBorderType.Thin;
                        style_1.HorizontalAlignment = TextAlignmentType.Center;//Horizontal alignment
                        style_1.VerticalAlignment = TextAlignmentType.Center;//Vertical center
                        style_1.Font.Name = "宋体";
                        style_1.Font.Size = 20;
                        worksheet.Cells.Merge(Real_Line, 0, 1, 3);//Merge the cell range, initial row position, initial column position, row number, column Numbers
                        worksheet.Cells[Real_Line, 0].PutValue(MeetingName);
                        worksheet.Cells[Real_Line, 0].SetStyle(style_1);
                        worksheet.Cells[Real_Line, 1].SetStyle(style_1);
                        worksheet.Cells[Real_Line, 2].SetStyle(style_1);
                        Real_Line++;

                        Style style_1_1 = workbook.Styles[workbook.Styles.Add()];
                        style_1_1.Borders[BorderType.TopBorder].LineStyle = CellBorderType.Thin;
                        style_1_1.Borders[BorderType.BottomBorder].LineStyle = CellBorderType.Thin;
                        style_1_1.Borders[BorderType.LeftBorder].LineStyle = CellBorderType.Thin;
                        style_1_1.Borders[BorderType.RightBorder].LineStyle = CellBorderType.Thin;
                        style_1_1.HorizontalAlignment = TextAlignmentType.Center;
                        style_1_1.VerticalAlignment = TextAlignmentType.Center;
                        style_1_1.Font.Name = "宋体";
                        style_1_1.Font.Size = 16;
                        style_1_1.IsTextWrapped = true;//Auto wrap
                        worksheet.Cells.Merge(Real_Line, 0, 1, 3);
                        worksheet.Cells[Real_Line, 0].PutValue(TopicName);
                        worksheet.Cells[Real_Line, 0].SetStyle(style_1_1);
                        worksheet.Cells[Real_Line, 1].SetStyle(style_1_1);
                        worksheet.Cells[Real_Line, 2].SetStyle(style_1_1);
                        // The topic row index is recorded so the caller can give this row a height
                        // of 39 and the meeting row above it 25.5.
                        ListSpecifyRowHeight.Add(Real_Line);
                        Real_Line++;
                        Style style_2 = workbook.Styles[workbook.Styles.Add()];
                        style_2.Borders[BorderType.TopBorder].LineStyle = CellBorderType.Thin;
                        style_2.Borders[BorderType.BottomBorder].LineStyle = CellBorderType.Thin;
                        style_2.Borders[BorderType.LeftBorder].LineStyle = CellBorderType.Thin;
                        style_2.Borders[BorderType.RightBorder].LineStyle = CellBorderType.Thin;
                        style_2.HorizontalAlignment = TextAlignmentType.Left;
                        style_2.Font.Name = "宋体";
                        style_2.Font.Size = RegularFontSize;
                        worksheet.Cells.Merge(Real_Line, 0, 1, 3);
                        worksheet.Cells[Real_Line, 0].PutValue(getTextBySetup("表决时间") + "：" + VotingTime);
                        worksheet.Cells[Real_Line, 0].SetStyle(style_2);
                        worksheet.Cells[Real_Line, 1].SetStyle(style_2);
                        worksheet.Cells[Real_Line, 2].SetStyle(style_2);
                        Real_Line++;
                        Style style_3 = workbook.Styles[workbook.Styles.Add()];
                        style_3.Borders[BorderType.TopBorder].LineStyle = CellBorderType.Thin;
                        style_3.Borders[BorderType.BottomBorder].LineStyle = CellBorderType.Thin;
                        style_3.Borders[BorderType.LeftBorder].LineStyle = CellBorderType.Thin;
                        style_3.Borders[BorderType.RightBorder].LineStyle = CellBorderType.Thin;
                        style_3.HorizontalAlignment = TextAlignmentType.Left;
                        style_3.Font.Name = "宋体";
                        style_3.Font.Size = RegularFontSize;
                        worksheet.Cells[Real_Line, 0].PutValue(getTextBySetup("总数") + "：" + SSTX_1);
                        worksheet.Cells[Real_Line, 0].SetStyle(style_3);
                        worksheet.Cells[Real_Line, 1].PutValue(getTextBySetup("已表决")+"：" + SSTX_2);
                        worksheet.Cells[Real_Line, 1].SetStyle(style_3);
                        worksheet.Cells[Real_Line, 2].PutValue(getTextBySetup("未表决") + "：" + SSTX_3);
                        worksheet.Cells[Real_Line, 2].SetStyle(style_3);
                        Real_Line++;
                        Style style_4 = workbook.Styles[workbook.Styles.Add()];
                        style_4.Borders[BorderType.TopBorder].LineStyle = CellBorderType.Thin;
                        style_4.Borders[BorderType.BottomBorder].LineStyle = CellBorderType.Thin;
                        style_4.Borders[BorderType.LeftBorder].LineStyle = CellBorderType.Thin;
                        style_4.Borders[BorderType.RightBorder].LineStyle = CellBorderType.Thin;
                        style_4.HorizontalAlignment = TextAlignmentType.Left;
                        style_4.Font.Name = "宋体";
                        style_4.Font.Size = RegularFontSize;
                        worksheet.Cells[Real_Line, 0].PutValue(getTextBySetup(DenotesTheName_1) + "：" + SSTX_4);
                        worksheet.Cells[Real_Line, 0].SetStyle(style_4);
                        worksheet.Cells[Real_Line, 1].PutValue(getTextBySetup(DenotesTheName_2) + "：" + SSTX_5);
                        worksheet.Cells[Real_Line, 1].SetStyle(style_4);
                        worksheet.Cells[Real_Line, 2].PutValue(getTextBySetup(DenotesTheName_3) + "： " + SSTX_6);
                        worksheet.Cells[Real_Line, 2].SetStyle(style_4);
                        Real_Line++;
                        Style style_5 = workbook.Styles[workbook.Styles.Add()];
                        style_5.Borders[BorderType.TopBorder].LineStyle = CellBorderType.Thin;
                        style_5.Borders[BorderType.BottomBorder].LineStyle = CellBorderType.Thin;
                        style_5.Borders[BorderType.LeftBorder].LineStyle = CellBorderType.Thin;
                        style_5.Borders[BorderType.RightBorder].LineStyle = CellBorderType.Thin;
                        style_5.HorizontalAlignment = TextAlignmentType.Left;
                        style_5.Font.Name = "宋体";
                        style_5.Font.Size = RegularFontSize;
                        worksheet.Cells.Merge(Real_Line, 0, 1, 3);
                        worksheet.Cells[Real_Line, 0].PutValue(getTextBySetup("通过状态") + "：" + getTextBySetup(SSTX_7));
                        worksheet.Cells[Real_Line, 0].SetStyle(style_5);
                        worksheet.Cells[Real_Line, 1].SetStyle(style_5);
                        // The vote block ends on its pass row, so Real_Line is the block start +
                        // 5.
                        worksheet.Cells[Real_Line, 2].SetStyle(style_5);
                        #endregion
                    }
                    else if (t_Type == LanguageHelper.get("button_set_cb_xuanju"))
                    {
                        //Title data
                        string SSTX_1 = (t_ApieceOfData.Voted + t_ApieceOfData.NotVoted).ToString();
                        // Election and rating blocks match Export_Excel's summary rows, ending on
                        // the options 4 and 5 row at the block start + 5.
                        string SSTX_2 = t_ApieceOfData.Voted.ToString();
                        string SSTX_3 = t_ApieceOfData.NotVoted.ToString();
                        string SSTX_4 = t_ApieceOfData.VotingDetails.Votes_1.ToString();
                        string SSTX_5 = t_ApieceOfData.VotingDetails.Votes_2.ToString();
                        string SSTX_6 = t_ApieceOfData.VotingDetails.Votes_3.ToString();
                        string SSTX_7 = t_ApieceOfData.VotingDetails.Votes_4.ToString();
                        string SSTX_8 = t_ApieceOfData.VotingDetails.Votes_5.ToString();
                        string SSTX_9 = t_ApieceOfData.PassStatus;
                        if ((DenotesTheName_1 == ""
                            || DenotesTheName_2 == ""
                            || DenotesTheName_3 == ""
                            || DenotesTheName_4 == ""
                            || DenotesTheName_5 == ""))
                        {
                            DenotesTheName_1 = getTextBySetup("第一候选人");
                            DenotesTheName_2 = getTextBySetup("第二候选人");
                            DenotesTheName_3 = getTextBySetup("第三候选人");
                            DenotesTheName_4 = getTextBySetup("第四候选人");
                            DenotesTheName_5 = getTextBySetup("第五候选人");
                        }

                        #region The createTable header
                        Style style_1 = workbook.Styles[workbook.Styles.Add()];
                        style_1.Borders[BorderType.TopBorder].LineStyle = CellBorderType.Thin;
                        style_1.Borders[BorderType.BottomBorder].LineStyle = CellBorderType.Thin;
                        style_1.Borders[BorderType.LeftBorder].LineStyle = CellBorderType.Thin;
                        style_1.Borders[BorderType.RightBorder].LineStyle = CellBorderType.Thin;
                        style_1.HorizontalAlignment = TextAlignmentType.Center;//Horizontal alignment
                        style_1.VerticalAlignment = TextAlignmentType.Center;//Vertical center
                        style_1.Font.Name = "宋体";
                        style_1.Font.Size = 20;
                        worksheet.Cells.Merge(Real_Line, 0, 1, 3);//Merge the cell range, initial row position, initial column position, row number, column Numbers
                        worksheet.Cells[Real_Line, 0].PutValue(MeetingName);
                        worksheet.Cells[Real_Line, 0].SetStyle(style_1);
                        worksheet.Cells[Real_Line, 1].SetStyle(style_1);
                        worksheet.Cells[Real_Line, 2].SetStyle(style_1);
                        Real_Line++;

                        Style style_1_1 = workbook.Styles[workbook.Styles.Add()];
                        style_1_1.Borders[BorderType.TopBorder].LineStyle = CellBorderType.Thin;
                        style_1_1.Borders[BorderType.BottomBorder].LineStyle = CellBorderType.Thin;
                        style_1_1.Borders[BorderType.LeftBorder].LineStyle = CellBorderType.Thin;
                        style_1_1.Borders[BorderType.RightBorder].LineStyle = CellBorderType.Thin;
                        style_1_1.HorizontalAlignment = TextAlignmentType.Center;
                        style_1_1.VerticalAlignment = TextAlignmentType.Center;
                        style_1_1.Font.Name = "宋体";
                        style_1_1.Font.Size = 16;
                        style_1_1.IsTextWrapped = true;//Auto wrap
                        worksheet.Cells.Merge(Real_Line, 0, 1, 3);
                        worksheet.Cells[Real_Line, 0].PutValue(TopicName);
                        worksheet.Cells[Real_Line, 0].SetStyle(style_1_1);
                        worksheet.Cells[Real_Line, 1].SetStyle(style_1_1);
                        worksheet.Cells[Real_Line, 2].SetStyle(style_1_1);
                        ListSpecifyRowHeight.Add(Real_Line);
                        Real_Line++;
                        Style style_2 = workbook.Styles[workbook.Styles.Add()];
                        style_2.Borders[BorderType.TopBorder].LineStyle = CellBorderType.Thin;
                        style_2.Borders[BorderType.BottomBorder].LineStyle = CellBorderType.Thin;
                        style_2.Borders[BorderType.LeftBorder].LineStyle = CellBorderType.Thin;
                        style_2.Borders[BorderType.RightBorder].LineStyle = CellBorderType.Thin;
                        style_2.HorizontalAlignment = TextAlignmentType.Left;
                        style_2.Font.Name = "宋体";
                        style_2.Font.Size = RegularFontSize;
                        worksheet.Cells.Merge(Real_Line, 0, 1, 3);
                        worksheet.Cells[Real_Line, 0].PutValue(getTextBySetup("表决时间") + "：" + VotingTime);
                        worksheet.Cells[Real_Line, 0].SetStyle(style_2);
                        worksheet.Cells[Real_Line, 1].SetStyle(style_2);
                        worksheet.Cells[Real_Line, 2].SetStyle(style_2);
                        Real_Line++;
                        Style style_3 = workbook.Styles[workbook.Styles.Add()];
                        style_3.Borders[BorderType.TopBorder].LineStyle = CellBorderType.Thin;
                        style_3.Borders[BorderType.BottomBorder].LineStyle = CellBorderType.Thin;
                        style_3.Borders[BorderType.LeftBorder].LineStyle = CellBorderType.Thin;
                        style_3.Borders[BorderType.RightBorder].LineStyle = CellBorderType.Thin;
                        style_3.HorizontalAlignment = TextAlignmentType.Left;
                        style_3.Font.Name = "宋体";
                        style_3.Font.Size = RegularFontSize;
                        worksheet.Cells[Real_Line, 0].PutValue(getTextBySetup("总数") + "：" + SSTX_1);
                        worksheet.Cells[Real_Line, 0].SetStyle(style_3);
                        worksheet.Cells[Real_Line, 1].PutValue(getTextBySetup("已表决") + "：" + SSTX_2);
                        worksheet.Cells[Real_Line, 1].SetStyle(style_3);
                        worksheet.Cells[Real_Line, 2].PutValue(getTextBySetup("未表决") + "：" + SSTX_3);
                        worksheet.Cells[Real_Line, 2].SetStyle(style_3);
                        Real_Line++;
                        Style style_4 = workbook.Styles[workbook.Styles.Add()];
                        style_4.Borders[BorderType.TopBorder].LineStyle = CellBorderType.Thin;
                        style_4.Borders[BorderType.BottomBorder].LineStyle = CellBorderType.Thin;
                        style_4.Borders[BorderType.LeftBorder].LineStyle = CellBorderType.Thin;
                        style_4.Borders[BorderType.RightBorder].LineStyle = CellBorderType.Thin;
                        style_4.HorizontalAlignment = TextAlignmentType.Left;
                        style_4.Font.Name = "宋体";
                        style_4.Font.Size = RegularFontSize;
                        worksheet.Cells[Real_Line, 0].PutValue(getTextBySetup(DenotesTheName_1) + "：" + SSTX_4);
                        worksheet.Cells[Real_Line, 0].SetStyle(style_4);
                        worksheet.Cells[Real_Line, 1].PutValue(getTextBySetup(DenotesTheName_2) + "：" + SSTX_5);
                        worksheet.Cells[Real_Line, 1].SetStyle(style_4);
                        worksheet.Cells[Real_Line, 2].PutValue(getTextBySetup(DenotesTheName_3) + "：" + SSTX_6);
                        worksheet.Cells[Real_Line, 2].SetStyle(style_4);
                        Real_Line++;
                        Style style_5 = workbook.Styles[workbook.Styles.Add()];
                        style_5.Borders[BorderType.TopBorder].LineStyle = CellBorderType.Thin;
                        style_5.Borders[BorderType.BottomBorder].LineStyle = CellBorderType.Thin;
                        style_5.Borders[BorderType.LeftBorder].LineStyle = CellBorderType.Thin;
                        style_5.Borders[BorderType.RightBorder].LineStyle = CellBorderType.Thin;
                        style_5.HorizontalAlignment = TextAlignmentType.Left;
                        style_5.Font.Name = "宋体";
                        style_5.Font.Size = RegularFontSize;
                        worksheet.Cells[Real_Line, 0].PutValue(getTextBySetup(DenotesTheName_4) + "：" + SSTX_7);
                        worksheet.Cells[Real_Line, 0].SetStyle(style_5);
                        worksheet.Cells[Real_Line, 1].PutValue(getTextBySetup(DenotesTheName_5) + "：" + SSTX_8);
                        worksheet.Cells[Real_Line, 1].SetStyle(style_5);
                        worksheet.Cells[Real_Line, 2].SetStyle(style_5);
                        #endregion

                    }
                    else if (t_Type == LanguageHelper.get("button_set_cb_pj"))
                    {

                        //Title data
                        string SSTX_1 = (t_ApieceOfData.Voted + t_ApieceOfData.NotVoted).ToString();
                        // Rating block, laid out like the election block but with level labels as
                        // its default names.
                        string SSTX_2 = t_ApieceOfData.Voted.ToString();
                        string SSTX_3 = t_ApieceOfData.NotVoted.ToString();
                        string SSTX_4 = t_ApieceOfData.VotingDetails.Votes_1.ToString();
                        string SSTX_5 = t_ApieceOfData.VotingDetails.Votes_2.ToString();
                        string SSTX_6 = t_ApieceOfData.VotingDetails.Votes_3.ToString();
                        string SSTX_7 = t_ApieceOfData.VotingDetails.Votes_4.ToString();
                        string SSTX_8 = t_ApieceOfData.VotingDetails.Votes_5.ToString();
                        string SSTX_9 = t_ApieceOfData.PassStatus;
                        if ((DenotesTheName_1 == ""
                            || DenotesTheName_2 == ""
                            || DenotesTheName_3 == ""
                            || DenotesTheName_4 == ""
                            || DenotesTheName_5 == ""))
                        {
                            DenotesTheName_1 = getTextBySetup("第一级");
                            DenotesTheName_2 = getTextBySetup("第二级");
                            DenotesTheName_3 = getTextBySetup("第三级");
                            DenotesTheName_4 = getTextBySetup("第四级");
                            DenotesTheName_5 = getTextBySetup("第五级");
                        }

                        #region The createTable header
                        Style style_1 = workbook.Styles[workbook.Styles.Add()];
                        style_1.Borders[BorderType.TopBorder].LineStyle = CellBorderType.Thin;
                        style_1.Borders[BorderType.BottomBorder].LineStyle = CellBorderType.Thin;
                        style_1.Borders[BorderType.LeftBorder].LineStyle = CellBorderType.Thin;
                        style_1.Borders[BorderType.RightBorder].LineStyle = CellBorderType.Thin;
                        style_1.HorizontalAlignment = TextAlignmentType.Center;//Horizontal alignment
                        style_1.VerticalAlignment = TextAlignmentType.Center;//Vertical center
                        style_1.Font.Name = "宋体";
                        style_1.Font.Size = 20;
                        worksheet.Cells.Merge(Real_Line, 0, 1, 3);//Merge the cell range, initial row position, initial column position, row number, column Numbers
                        worksheet.Cells[Real_Line, 0].PutValue(MeetingName);
                        worksheet.Cells[Real_Line, 0].SetStyle(style_1);
                        worksheet.Cells[Real_Line, 1].SetStyle(style_1);
                        worksheet.Cells[Real_Line, 2].SetStyle(style_1);
                        Real_Line++;

                        Style style_1_1 = workbook.Styles[workbook.Styles.Add()];
                        style_1_1.Borders[BorderType.TopBorder].LineStyle = CellBorderType.Thin;
                        style_1_1.Borders[BorderType.BottomBorder].LineStyle = CellBorderType.Thin;
                        style_1_1.Borders[BorderType.LeftBorder].LineStyle = CellBorderType.Thin;
                        style_1_1.Borders[BorderType.RightBorder].LineStyle = CellBorderType.Thin;
                        style_1_1.HorizontalAlignment = TextAlignmentType.Center;
                        style_1_1.VerticalAlignment = TextAlignmentType.Center;
                        style_1_1.Font.Name = "宋体";
                        style_1_1.Font.Size = 16;
                        style_1_1.IsTextWrapped = true;//Auto wrap
                        worksheet.Cells.Merge(Real_Line, 0, 1, 3);
                        worksheet.Cells[Real_Line, 0].PutValue(TopicName);
                        worksheet.Cells[Real_Line, 0].SetStyle(style_1_1);
                        worksheet.Cells[Real_Line, 1].SetStyle(style_1_1);
                        worksheet.Cells[Real_Line, 2].SetStyle(style_1_1);
                        ListSpecifyRowHeight.Add(Real_Line);
                        Real_Line++;
                        Style style_2 = workbook.Styles[workbook.Styles.Add()];
                        style_2.Borders[BorderType.TopBorder].LineStyle = CellBorderType.Thin;
                        style_2.Borders[BorderType.BottomBorder].LineStyle = CellBorderType.Thin;
                        style_2.Borders[BorderType.LeftBorder].LineStyle = CellBorderType.Thin;
                        style_2.Borders[BorderType.RightBorder].LineStyle = CellBorderType.Thin;
                        style_2.HorizontalAlignment = TextAlignmentType.Left;
                        style_2.Font.Name = "宋体";
                        style_2.Font.Size = RegularFontSize;
                        worksheet.Cells.Merge(Real_Line, 0, 1, 3);
                        worksheet.Cells[Real_Line, 0].PutValue(getTextBySetup("表决时间") + "：" + VotingTime);
                        worksheet.Cells[Real_Line, 0].SetStyle(style_2);
                        worksheet.Cells[Real_Line, 1].SetStyle(style_2);
                        worksheet.Cells[Real_Line, 2].SetStyle(style_2);
                        Real_Line++;
                        Style style_3 = workbook.Styles[workbook.Styles.Add()];
                        style_3.Borders[BorderType.TopBorder].LineStyle = CellBorderType.Thin;
                        style_3.Borders[BorderType.BottomBorder].LineStyle = CellBorderType.Thin;
                        style_3.Borders[BorderType.LeftBorder].LineStyle = CellBorderType.Thin;
                        style_3.Borders[BorderType.RightBorder].LineStyle = CellBorderType.Thin;
                        style_3.HorizontalAlignment = TextAlignmentType.Left;
                        style_3.Font.Name = "宋体";
                        style_3.Font.Size = RegularFontSize;
                        worksheet.Cells[Real_Line, 0].PutValue(getTextBySetup("总数") + "：" + SSTX_1);
                        worksheet.Cells[Real_Line, 0].SetStyle(style_3);
                        worksheet.Cells[Real_Line, 1].PutValue(getTextBySetup("已表决")+"：" + SSTX_2);
                        worksheet.Cells[Real_Line, 1].SetStyle(style_3);
                        worksheet.Cells[Real_Line, 2].PutValue(getTextBySetup("未表决") + "：" + SSTX_3);
                        worksheet.Cells[Real_Line, 2].SetStyle(style_3);
                        Real_Line++;
                        Style style_4 = workbook.Styles[workbook.Styles.Add()];
                        style_4.Borders[BorderType.TopBorder].LineStyle = CellBorderType.Thin;
                        style_4.Borders[BorderType.BottomBorder].LineStyle = CellBorderType.Thin;
                        style_4.Borders[BorderType.LeftBorder].LineStyle = CellBorderType.Thin;
                        style_4.Borders[BorderType.RightBorder].LineStyle = CellBorderType.Thin;
                        style_4.HorizontalAlignment = TextAlignmentType.Left;
                        style_4.Font.Name = "宋体";
                        style_4.Font.Size = RegularFontSize;
                        worksheet.Cells[Real_Line, 0].PutValue(getTextBySetup(DenotesTheName_1) + "：" + SSTX_4);
                        worksheet.Cells[Real_Line, 0].SetStyle(style_4);
                        worksheet.Cells[Real_Line, 1].PutValue(getTextBySetup(DenotesTheName_2) + "：" + SSTX_5);
                        worksheet.Cells[Real_Line, 1].SetStyle(style_4);
                        worksheet.Cells[Real_Line, 2].PutValue(getTextBySetup(DenotesTheName_3) + "：" + SSTX_6);
                        worksheet.Cells[Real_Line, 2].SetStyle(style_4);
                        Real_Line++;
                        Style style_5 = workbook.Styles[workbook.Styles.Add()];
                        style_5.Borders[BorderType.TopBorder].LineStyle = CellBorderType.Thin;
                        style_5.Borders[BorderType.BottomBorder].LineStyle = CellBorderType.Thin;
                        style_5.Borders[BorderType.LeftBorder].LineStyle = CellBorderType.Thin;
                        style_5.Borders[BorderType.RightBorder].LineStyle = CellBorderType.Thin;
                        style_5.HorizontalAlignment = TextAlignmentType.Left;
                        style_5.Font.Name = "宋体";
                        style_5.Font.Size = RegularFontSize;
                        worksheet.Cells[Real_Line, 0].PutValue(getTextBySetup(DenotesTheName_4) + "：" + SSTX_7);
                        worksheet.Cells[Real_Line, 0].SetStyle(style_5);
                        worksheet.Cells[Real_Line, 1].PutValue(getTextBySetup(DenotesTheName_5) + "：" + SSTX_8);
                        worksheet.Cells[Real_Line, 1].SetStyle(style_5);
                        worksheet.Cells[Real_Line, 2].SetStyle(style_5);
                        #endregion
                    }
                    else if (t_Type == LanguageHelper.get("button_set_cb_sign"))
                    {
                        //Title data
                        string SSTX_1 = (t_ApieceOfData.Voted + t_ApieceOfData.NotVoted).ToString();
                        // The sign-in block writes five rows, start to start + 4, with the same
                        // counts as Export_Excel's sign-in summary.
                        string SSTX_2 = t_ApieceOfData.VotingDetails.Votes_1.ToString();
                        string SSTX_3 = t_ApieceOfData.VotingDetails.Votes_2.ToString();
                        string SSTX_6 = t_ApieceOfData.PassStatus;

                        #region The createTable header
                        Style style_1 = workbook.Styles[workbook.Styles.Add()];
                        style_1.Borders[BorderType.TopBorder].LineStyle = CellBorderType.Thin;
                        style_1.Borders[BorderType.BottomBorder].LineStyle = CellBorderType.Thin;
                        style_1.Borders[BorderType.LeftBorder].LineStyle = CellBorderType.Thin;
                        style_1.Borders[BorderType.RightBorder].LineStyle = CellBorderType.Thin;
                        style_1.HorizontalAlignment = TextAlignmentType.Center;//Horizontal alignment
                        style_1.VerticalAlignment = TextAlignmentType.Center;//Vertical center
                        style_1.Font.Name = "宋体";
                        style_1.Font.Size = 20;
                        worksheet.Cells.Merge(Real_Line, 0, 1, 3);//Merge the cell range, initial row position, initial column position, row number, column Numbers
                        worksheet.Cells[Real_Line, 0].PutValue(MeetingName);
                        worksheet.Cells[Real_Line, 0].SetStyle(style_1);
                        worksheet.Cells[Real_Line, 1].SetStyle(style_1);
                        worksheet.Cells[Real_Line, 2].SetStyle(style_1);
                        Real_Line++;

                        Style style_1_1 = workbook.Styles[workbook.Styles.Add()];
                        style_1_1.Borders[BorderType.TopBorder].LineStyle = CellBorderType.Thin;
                        style_1_1.Borders[BorderType.BottomBorder].LineStyle = CellBorderType.Thin;
                        style_1_1.Borders[BorderType.LeftBorder].LineStyle = CellBorderType.Thin;
                        style_1_1.Borders[BorderType.RightBorder].LineStyle = CellBorderType.Thin;
                        style_1_1.HorizontalAlignment = TextAlignmentType.Center;
                        style_1_1.VerticalAlignment = TextAlignmentType.Center;
                        style_1_1.Font.Name = "宋体";
                        style_1_1.Font.Size = 16;
                        style_1_1.IsTextWrapped = true;//Auto wrap
                        worksheet.Cells.Merge(Real_Line, 0, 1, 3);
                        worksheet.Cells[Real_Line, 0].PutValue(LanguageHelper.get("button_set_cb_sign"));
                        worksheet.Cells[Real_Line, 0].SetStyle(style_1_1);
                        worksheet.Cells[Real_Line, 1].SetStyle(style_1_1);
                        worksheet.Cells[Real_Line, 2].SetStyle(style_1_1);
                        ListSpecifyRowHeight.Add(Real_Line);
                        Real_Line++;
                        Style style_2 = workbook.Styles[workbook.Styles.Add()];
                        style_2.Borders[BorderType.TopBorder].LineStyle = CellBorderType.Thin;
                        style_2.Borders[BorderType.BottomBorder].LineStyle = CellBorderType.Thin;
                        style_2.Borders[BorderType.LeftBorder].LineStyle = CellBorderType.Thin;
                        style_2.Borders[BorderType.RightBorder].LineStyle = CellBorderType.Thin;
                        style_2.HorizontalAlignment = TextAlignmentType.Left;
                        style_2.Font.Name = "宋体";
                        style_2.Font.Size = RegularFontSize;
                        worksheet.Cells.Merge(Real_Line, 0, 1, 3);
                        worksheet.Cells[Real_Line, 0].PutValue(getTextBySetup("签到时间") + "：" + VotingTime);
                        worksheet.Cells[Real_Line, 0].SetStyle(style_2);
                        worksheet.Cells[Real_Line, 1].SetStyle(style_2);
                        worksheet.Cells[Real_Line, 2].SetStyle(style_2);
                        Real_Line++;
                        Style style_3 = workbook.Styles[workbook.Styles.Add()];
                        style_3.Borders[BorderType.TopBorder].LineStyle = CellBorderType.Thin;
                        style_3.Borders[BorderType.BottomBorder].LineStyle = CellBorderType.Thin;
                        style_3.Borders[BorderType.LeftBorder].LineStyle = CellBorderType.Thin;
                        style_3.Borders[BorderType.RightBorder].LineStyle = CellBorderType.Thin;
                        style_3.HorizontalAlignment = TextAlignmentType.Left;
                        style_3.Font.Name = "宋体";
                        style_3.Font.Size = RegularFontSize;
                        worksheet.Cells[Real_Line, 0].PutValue(getTextBySetup("应签") + "：" + SSTX_1);
                        worksheet.Cells[Real_Line, 0].SetStyle(style_3);
                        worksheet.Cells[Real_Line, 1].PutValue(getTextBySetup("实签") + "：" + SSTX_2);
                        worksheet.Cells[Real_Line, 1].SetStyle(style_3);
                        worksheet.Cells[Real_Line, 2].PutValue(getTextBySetup("未签") + "：" + SSTX_3);
                        worksheet.Cells[Real_Line, 2].SetStyle(style_3);
                        Real_Line++;
                        Style style_5 = workbook.Styles[workbook.Styles.Add()];
                        style_5.Borders[BorderType.TopBorder].LineStyle = CellBorderType.Thin;
                        style_5.Borders[BorderType.BottomBorder].LineStyle = CellBorderType.Thin;
                        style_5.Borders[BorderType.LeftBorder].LineStyle = CellBorderType.Thin;
                        style_5.Borders[BorderType.RightBorder].LineStyle = CellBorderType.Thin;
                        style_5.HorizontalAlignment = TextAlignmentType.Left;
                        style_5.Font.Name = "宋体";
                        style_5.Font.Size = RegularFontSize;
                        worksheet.Cells.Merge(Real_Line, 0, 1, 3);
                        worksheet.Cells[Real_Line, 0].PutValue(getTextBySetup("是否符合法定") + "：" + getTextBySetup(SSTX_6) + "!");
                        worksheet.Cells[Real_Line, 0].SetStyle(style_5);
                        worksheet.Cells[Real_Line, 1].SetStyle(style_5);
                        worksheet.Cells[Real_Line, 2].SetStyle(style_5);
                        // The extra step makes the five-row sign-in block also leave Real_Line at
                        // start + 5, so the spacing below gives every layout the same pitch.
                        Real_Line++;
                        #endregion
                    }
                    
                    // Checked positions 0 to 7 give Residual 0, 1, 2, 3, then 5, 6, 7, 8. Position
                    // 0 never breaks, 3 % 3 = 0 breaks after position 3, and 8 % 4 = 0 breaks
                    // after position 7, so each page group holds four positions.
                    Residual = i;//Get the remainder, if the final value of I/number of Listnumber remainder is not zero that contains the last folder change page mark row
                    //Now the progress of special numbers
                    if (Listnumber == 4)
                        Residual++;//4 changes, specified for each page to insert flag plus 1
                    //Automatically change the page if you need to
                    if (i != 0 && Residual % Listnumber == 0)
                    {
                        // The page skip leaves six empty rows after a vote block before the next
                        // block starts.
                        Real_Line += Turnpages;
                        PageChangeMark = true;
                    }
                    else//Otherwise only add the item spacing
                    {
                        Real_Line += ItemSpacing;
                        PageChangeMark = false;
                    }
                }
                // Advances for every row, checked or not, so i stays aligned with both the list
                // index and the report-list index.
                i++;
            }
            //If change the PAGE, subtracting from the end of the row several lines
            //Because every lack of folder change page symbol
            if (PageChangeMark)
            {
                // Either correction brings Real_Line to one past the last block's start + 5: start
                // + 5 + 7 - 6 and start + 5 + 4 - 3 both give start + 6. With no checked rows this
                // returns 0 - 3 = -3, and the caller's + 3 puts the signature line at row 0.
                Real_Line -= Turnpages - 1;
            }
            else//Otherwise, subtract the item spacing
            {
                Real_Line -= ItemSpacing - 1;
            }
            return Real_Line;
        }
        /// <summary>
        /// Export all Excel from PC to PC chosen
        /// </summary>
        public void Export_All_Excel(string t_Path, string t_MergeOrNot)
        {
            //If you export all the non-merge of the list
            if (t_MergeOrNot == "No")
            {
                // Without merging, each checked row gets its own file through Export_Excel, with
                // that row's time and mode passed in. The index stops at the shorter of the list
                // and the report list.
                for (int i = 0; i < listView_SignVote.Items.Count && i < Common.ReportListInformation.Count; i++)
                {
                    if (listView_SignVote.Items[i].Checked)
                    {
                        this.Export_Excel(listView_SignVote.Items[i].SubItems[2].Text, t_Path, listView_SignVote.Items[i].SubItems[3].Text);
                    }
                }
            }
            else//Otherwise export to a single table
            {
                //Create Workbook, and create a blank shee
                Workbook workbook = new Workbook();
                // The merged export builds one workbook whose single sheet takes every checked
                // summary block.
                Worksheet worksheet = workbook.Worksheets[0];
                worksheet.Name = "Data";

                List<int> ListSpecifyRowHeight = new List<int>();//Records of special line sequence number
                // ForEachReportListInformation fills the sheet and ListSpecifyRowHeight and
                // returns the row just after the last block.
                int Real_Line = ForEachReportListInformation(worksheet, ListSpecifyRowHeight,workbook);//Get the row lines values

                #region Export the signature
                // A single vote block in rows 0 to 5 makes the returned value 6, so the signature
                // line lands on row 9, with two empty rows above it.
                Real_Line += 3;
                Style thirdStyle = workbook.Styles[workbook.Styles.Add()];
                thirdStyle.HorizontalAlignment = TextAlignmentType.Left;
                thirdStyle.Font.Name = "宋体";
                thirdStyle.Font.Size = RegularFontSize;
                worksheet.Cells.Merge(Real_Line, 0, 1, 2);
                worksheet.Cells[Real_Line, 0].PutValue(getTextBySetup("打印时间") + ": " + DateTime.Now.ToString("yyyy-MM-dd HH.mm.ss"));
                worksheet.Cells[Real_Line, 0].SetStyle(thirdStyle);
                worksheet.Cells[Real_Line, 1].SetStyle(thirdStyle);
                worksheet.Cells[Real_Line, 2].PutValue(getTextBySetup("签字") + ": ");
                worksheet.Cells[Real_Line, 2].SetStyle(thirdStyle);

                // The fit runs before the per-block heights below, so those heights are the ones
                // kept.
                worksheet.AutoFitRows();//Automatically adjust the height of the row

                worksheet.Cells.SetColumnWidth(0, mColumnWidth / 3);//Column wide
                worksheet.Cells.SetColumnWidth(1, mColumnWidth / 3);//Column wide
                worksheet.Cells.SetColumnWidth(2, mColumnWidth / 3);//Column wide


                // For each recorded topic row r, row r - 1 is the meeting row. A block at rows 9
                // to 14 has r = 10 and gets row 9 at 25.5 and row 10 at 39.
                foreach (int specialHeadLine in ListSpecifyRowHeight)
                {
                    worksheet.Cells.SetRowHeight(specialHeadLine - 1, 25.5);
                    worksheet.Cells.SetRowHeight(specialHeadLine, 39);
                }
                #endregion

                //Create the Excel file
                t_Path += Path.DirectorySeparatorChar + Common.CurrentMeetingName + "-" + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss") + ".xlsx";
                // The merged file is named after Common.CurrentMeetingName and the current time,
                // with hyphens between the time parts, while the stamp written in the sheet uses
                // dots.
                if (t_Path != "")//Confirm the path is not empty, will be exported to the path
                {
                    workbook.Save(t_Path);
                }
                GC.Collect();
            }
        }

        /// <summary>
        /// Export all PDF from PC to PC chosen
        /// </summary>
        public void Export_All_PDF(string t_Path, string t_MergeOrNot)
        {
            //If you export all the non-merge of the list
            if (t_MergeOrNot == "No")
            {
                // Without merging, each checked row goes through Export_PDF, which writes and then
                // deletes that row's own workbook, leaving one PDF per row.
                for (int i = 0; i < listView_SignVote.Items.Count && i < Common.ReportListInformation.Count; i++)
                {
                    if (listView_SignVote.Items[i].Checked)
                    {
                        this.Export_PDF(listView_SignVote.Items[i].SubItems[2].Text, t_Path, listView_SignVote.Items[i].SubItems[3].Text);
                    }
                }
            }
            else//Otherwise export to a single table
            {
                //Create Workbook, and create a blank shee
                Workbook workbook = new Workbook();
                Worksheet worksheet = workbook.Worksheets[0];
                worksheet.Name = "Data";

                List<int> ListSpecifyRowHeight = new List<int>();//Records of special line sequence number
                // Builds the same merged sheet as Export_All_Excel. The workbook is only a step
                // toward the PDF.
                int Real_Line = ForEachReportListInformation(worksheet, ListSpecifyRowHeight,workbook);//Get the row lines values
                #region Export the signature
                Real_Line += 3;
                Style thirdStyle = workbook.Styles[workbook.Styles.Add()];
                thirdStyle.HorizontalAlignment = TextAlignmentType.Left;
                thirdStyle.Font.Name = "宋体";
                thirdStyle.Font.Size = RegularFontSize;
                worksheet.Cells.Merge(Real_Line, 0, 1, 2);
                worksheet.Cells[Real_Line, 0].PutValue(getTextBySetup("打印时间") + ": " + DateTime.Now.ToString("yyyy-MM-dd HH.mm.ss"));
                worksheet.Cells[Real_Line, 0].SetStyle(thirdStyle);
                worksheet.Cells[Real_Line, 1].SetStyle(thirdStyle);
                worksheet.Cells[Real_Line, 2].PutValue(getTextBySetup("签字") + ": ");
                worksheet.Cells[Real_Line, 2].SetStyle(thirdStyle);

                worksheet.AutoFitRows();//Automatically adjust the height of the row
                
                worksheet.Cells.SetColumnWidth(0, mColumnWidth / 3);//Columns
                worksheet.Cells.SetColumnWidth(1, mColumnWidth / 3);//Columns
                worksheet.Cells.SetColumnWidth(2, mColumnWidth / 3);//Columns
                

                foreach (int specialHeadLine in ListSpecifyRowHeight)
                {
                    worksheet.Cells.SetRowHeight(specialHeadLine - 1, 25.5);
                    worksheet.Cells.SetRowHeight(specialHeadLine, 39);
                }
                #endregion

                //Create Excel file and create PDF file temporary save from Excel
                string tempPath = t_Path + Path.DirectorySeparatorChar + Common.CurrentMeetingName + "-" + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss") + ".xlsx";
                // The merged workbook is saved under the meeting name and a time stamp, converted
                // to a PDF with the same kind of name, and then deleted, so only the PDF remains.
                if (tempPath != "")//Confirm the path is not empty, will be exported to the path
                {
                    workbook.Save(tempPath);
                }
                GC.Collect();

                //Derived excel supply pdf
                t_Path = t_Path + Path.DirectorySeparatorChar + Common.CurrentMeetingName + "-" + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss") + ".pdf";
                this.ConverterToPdf(tempPath, t_Path);
                //delete excel
                if (File.Exists(tempPath)) File.Delete(tempPath);
            }
        }
        /// <summary>
        /// Export all PDF and Excel from PC to PC chosen
        /// </summary>
        public void Export_All_ExcelAndPDF(string t_Path, string t_MergeOrNot)
        {
            //If you export all the non-merge of the list
            if (t_MergeOrNot == "No")
            {
                // Without merging, each checked row goes through Export_ExcelAndPDF, leaving a
                // workbook and a PDF per row.
                for (int i = 0; i < listView_SignVote.Items.Count && i < Common.ReportListInformation.Count; i++)
                {
                    if (listView_SignVote.Items[i].Checked)
                    {
                        this.Export_ExcelAndPDF(listView_SignVote.Items[i].SubItems[2].Text, t_Path, listView_SignVote.Items[i].SubItems[3].Text);
                    }
                }
            }
            else//Otherwise export to a single table
            {
                //Create Workbook, and create a blank shee
                Workbook workbook = new Workbook();
                Worksheet worksheet = workbook.Worksheets[0];
                worksheet.Name = "Data";

                List<int> ListSpecifyRowHeight = new List<int>();//Records of special line sequence number
                // Builds the same merged sheet as the other Export_All methods.
                int Real_Line = ForEachReportListInformation(worksheet, ListSpecifyRowHeight,workbook);//Get the row lines values
                #region Export the signature
                Real_Line += 3;
                Style thirdStyle = workbook.Styles[workbook.Styles.Add()];
                thirdStyle.HorizontalAlignment = TextAlignmentType.Left;
                thirdStyle.Font.Name = "宋体";
                thirdStyle.Font.Size = RegularFontSize;
                worksheet.Cells.Merge(Real_Line, 0, 1, 2);
                worksheet.Cells[Real_Line, 0].PutValue(getTextBySetup("打印时间") + ": " + DateTime.Now.ToString("yyyy-MM-dd HH.mm.ss"));
                worksheet.Cells[Real_Line, 0].SetStyle(thirdStyle);
                worksheet.Cells[Real_Line, 1].SetStyle(thirdStyle);
                worksheet.Cells[Real_Line, 2].PutValue(getTextBySetup("签字") + ": ");
                worksheet.Cells[Real_Line, 2].SetStyle(thirdStyle);

                worksheet.AutoFitRows();//Automatically adjust the height of the row
                
                worksheet.Cells.SetColumnWidth(0, mColumnWidth / 3);//Columns
                worksheet.Cells.SetColumnWidth(1, mColumnWidth / 3);//Columns
                worksheet.Cells.SetColumnWidth(2, mColumnWidth / 3);//Columns
                

                foreach (int specialHeadLine in ListSpecifyRowHeight)
                {
                    worksheet.Cells.SetRowHeight(specialHeadLine - 1, 25.5);
                    worksheet.Cells.SetRowHeight(specialHeadLine, 39);
                }
                #endregion

                //Create Excel file and create PDF file from Excel
                string tempPath = t_Path + Path.DirectorySeparatorChar + Common.CurrentMeetingName + "-" + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss") + ".xlsx";
                // Unlike Export_All_PDF, this path keeps the merged workbook after converting it,
                // so both files remain in the folder.
                if (tempPath != "")//Confirm the path is not empty, will be exported to the path
                {
                    workbook.Save(tempPath);
                }
                GC.Collect();

                //Derived excel supply pdf
                t_Path = t_Path + Path.DirectorySeparatorChar + Common.CurrentMeetingName + "-" + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss") + ".pdf";
                this.ConverterToPdf(tempPath, t_Path);

            }
        }
        /// <summary>
        /// Sets every row's check box to the state of checkBox1. Unchecking it clears all rows,
        /// including any that were checked one by one before.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox1.Checked)
            {
                for (int i = 0; i < listView_SignVote.Items.Count; i++)
                {
                    listView_SignVote.Items[i].Checked = true;
                }
            }
            else
            {
                for (int i = 0; i < listView_SignVote.Items.Count; i++)
                {
                    listView_SignVote.Items[i].Checked = false;
                }
            }
        }
    }
}
