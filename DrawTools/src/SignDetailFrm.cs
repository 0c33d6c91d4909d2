/*
 * Shows the per-person results of one sign-in or ballot, and a tally of them, on two tabs. The
 * constructor keeps the caller's DataTable and looks up the report entry whose VotingTime matches
 * the selected time. SignDetailFrm_Load sorts the rows by ID, fills the detail list, counts each
 * Detail value in a dictionary and fills in missing option labels. Then one of CreateVote,
 * CreateElectorn, CreateRate or CreateSign, chosen by the rows' mode, adds zero or derived counts
 * so that CreateCountDataRow can look up every key it needs. Finally both lists have their option
 * text replaced by the labels held in CurrentData, with getTextBySetup turning fixed Chinese keys
 * into the current language.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace DrawTools
{
    public partial class SignDetailFrm : Form
    {
        private String filename;
        /// <summary>
        /// Per-person result rows supplied by the caller. Each row is read for its ID, Name, mode
        /// and Detail columns, and Load swaps in a sorted copy when there are rows.
        /// </summary>
        private DataTable dt = null;
        private Code.RootNodeSingle m_RootNodeSingle = Code.RootNodeSingle.GetInstance();
        /// <summary>
        /// True for a sign-in result; it only changes the heading of the third detail column.
        /// </summary>
        private Boolean IsSign;
        /// <summary>
        /// t_SelectedTime picks the matching entry of Code.Common.ReportListInformation. When none
        /// matches, CurrentData stays null and Load builds default labels instead.
        /// </summary>
        public SignDetailFrm(String name, Boolean issign, DataTable m_dt, String t_SelectedTime)
        {
            
            // The controls must exist before SetLang walks the form to set their language texts.
            InitializeComponent();
            Code.LanguageHelper.SetLang(Code.LanguageHelper.LANG, this, this.GetType(), false);
            foreach (Code.CommonStructure.ApieceOfData item in Code.Common.ReportListInformation)
            {
                // The first entry with an equal VotingTime wins; because of the break, later
                // entries with the same time are ignored.
                if (item.VotingTime == t_SelectedTime)
                {
                    CurrentData = item;
                    break;
                }
            }
            filename = name;
            IsSign = issign;
            dt = m_dt;
        }

        /// <summary>
        /// Maps each fixed Chinese result key to its text in the current language through
        /// LanguageHelper.get. Any other string comes back unchanged, so callers can pass stored
        /// labels through it without knowing whether they are keys.
        /// </summary>
        public string getTextBySetup(string text)
        {
            switch (text)
            {
                // The vote option keys come first. The switch compares exact strings, so text with
                // extra spaces falls through to the default.
                case "赞成": return Code.LanguageHelper.get("draw_histogram_agree"); //赞成
                case "反对": return Code.LanguageHelper.get("draw_histogram_disagree");//反对
                case "弃权": return Code.LanguageHelper.get("draw_histogram_giveup");//弃权
                case "已签到": return Code.LanguageHelper.get("draw_histogram_already_sign");//已签到
                case "应签到": return Code.LanguageHelper.get("Should_sign_in_new");//应签到
                case "未签到": return Code.LanguageHelper.get("draw_histogram_never_sign");//未签到
                // Candidate slot keys one to five come first, then rating level keys one to five.
                case "第一候选人": return Code.LanguageHelper.get("draw_histogram_one_man");//第一候选人
                case "第二候选人": return Code.LanguageHelper.get("draw_histogram_two_man");//第二候选人
                case "第三候选人": return Code.LanguageHelper.get("draw_histogram_three_man");//第三候选人
                case "第四候选人": return Code.LanguageHelper.get("draw_histogram_four_man");//第四候选人
                case "第五候选人": return Code.LanguageHelper.get("draw_histogram_five_man");//第五候选人
                case "第一级": return Code.LanguageHelper.get("draw_histogram_one_level");//第一级
                case "第二级": return Code.LanguageHelper.get("draw_histogram_two_level");//第二级
                case "第三级": return Code.LanguageHelper.get("draw_histogram_three_level");//第三级
                case "第四级": return Code.LanguageHelper.get("draw_histogram_four_level");//第四级
                case "第五级": return Code.LanguageHelper.get("draw_histogram_five_level");//第五级
                case "通过！": return Code.LanguageHelper.get("draw_histogram_pass");//通过
                case "已表决": return Code.LanguageHelper.get("sign_detail_frm_already_vote");//已表决
                case "未表决": return Code.LanguageHelper.get("sign_detail_frm_no_vote");//未表决
                case "总数": return Code.LanguageHelper.get("sign_detail_frm_total");//总数
                // The disabled sign-in and disabled voting keys also arrive as Detail values.
                // CreateCountDataRow adds their count into the not-signed-in, not-voted and total
                // rows.
                case "禁止签到":
                    return Code.LanguageHelper.get("Sign_in_Enable_false");//禁止签到
                case "禁止投票":
                    return Code.LanguageHelper.get("Vote_in_Enable_false");//禁止投票

                // Unknown input, such as a custom label or an empty Detail value, is shown as it
                // is.
                default: return text;
            }
        }
        /// <summary>
        /// Locks every column of the detail list at its current width: the change is cancelled and
        /// NewWidth is set back to the width the column already has. Load attaches this handler
        /// only when it meets an anonymous row, so the zero widths set there stay in place.
        /// </summary>
        private void listView2_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
        {
            e.Cancel = true;
            e.NewWidth = listViewSignDetail.Columns[e.ColumnIndex].Width;
        }

        
        /// <summary>
        /// Report entry for the selected time; its DenotesTheName_1 to _5 hold the option labels.
        /// The field initializer runs before the constructor body, so the match the constructor
        /// finds is kept.
        /// </summary>
        private Code.CommonStructure.ApieceOfData CurrentData = null;
        /// <summary>
        /// Runs once when the form loads. Any failure inside the try, such as a non-numeric ID,
        /// ends in a message box with the exception text and leaves the lists partly filled.
        /// </summary>
        private void SignDetailFrm_Load(object sender, EventArgs e)
        {
            //添加选举结果与详情Tab页文字
            tabControl1.TabPages[0].Text = Code.LanguageHelper.get("sign_detail_frm_text");
            // Page 0 is the per-person detail tab and page 1 the tally tab, in the order the
            // designer adds them.
            tabControl1.TabPages[1].Text = Code.LanguageHelper.get("sign_count_frm_text");
            try
            {
                if (IsSign)
                {
                    // The third column header reads as sign-in or vote depending on IsSign; the
                    // tally columns keep their designer text.
                    HeaderVote.Text = Code.LanguageHelper.get("sign_detail_frm_sign");
                }
                else
                    HeaderVote.Text = Code.LanguageHelper.get("sign_detail_frm_vote");

                // With no table there is nothing to show, so the form closes itself before any
                // list is filled.
                if (dt == null)
                {
                    Close();
                    return;
                }

                // IDs are compared as integers, so "10" sorts after "9"; int.Parse throws on a
                // non-numeric ID and the catch below reports it. CopyToDataTable returns a new
                // table, so later edits to Name do not reach the caller's table. The row check is
                // needed because CopyToDataTable throws on an empty sequence.
                if (dt.Rows.Count > 0)
                    dt = dt.Rows.OfType<DataRow>().OrderBy(r => int.Parse(r["ID"].ToString())).CopyToDataTable();
                // Set from each row that passes the Name check, so the last such row decides the
                // mode. It stays empty when no row qualifies, and then no tally rows are built.
                String mode = "";
                // Counts each distinct Detail text: Details A, A, B give A=2, B=1. The tally tab
                // reports these counts.
                Dictionary<String, int> dicItems = new Dictionary<String, int>();
                for (Int32 i = 0; i < dt.Rows.Count; i++)
                {
                    // Rows that fail this check are neither listed nor counted, yet they still
                    // count toward dt.Rows.Count, which is the denominator of every share.
                    if (dt.Rows[i]["Name"] != null)
                    {
                        mode = dt.Rows[i]["mode"].ToString();
                        // The first column of the detail list is the ID as text.
                        String t_s = dt.Rows[i]["ID"].ToString();
                        ListViewItem lvi = new ListViewItem(t_s);
                        // An anonymous ballot is marked by this Name value. One such row is enough
                        // to switch the whole form to the anonymous layout.
                        if (dt.Rows[i]["Name"].ToString() == "不记名")
                        {
                            // Attached once per anonymous row; it stops the user from dragging the
                            // hidden columns back open.
                            listViewSignDetail.ColumnWidthChanging += new ColumnWidthChangingEventHandler(listView2_ColumnWidthChanging);
                            lvi.SubItems[0].Text = "*";
                            // The ID and name columns collapse to zero width and the vote column
                            // takes the full width of the list.
                            listViewSignDetail.Columns[0].Width = listViewSignDetail.Columns[1].Width = 0;
                            listViewSignDetail.Columns[2].Width = listViewSignDetail.Width;
                            // The replacement name is written into the sorted copy and read back
                            // just below for the name column.
                            dt.Rows[i]["Name"] = Code.LanguageHelper.get("sign_detail_frm_not_mark_name");
                            // Setting Parent to null removes the Detail page from tabControl1, so
                            // an anonymous ballot shows only the tally tab (selected first: Mono
                            // shows no page when the selected one is removed).
                            tabControl1.SelectedTab = Count;
                            Detial.Parent = null;
                        }
                        lvi.SubItems.Add(dt.Rows[i]["Name"].ToString());
                        if (dt.Rows[i]["Detail"] != null)
                        {
                            // The first occurrence adds the key with a count of 1.
                            if (!dicItems.ContainsKey(dt.Rows[i]["Detail"].ToString()))
                            {
                                dicItems.Add(dt.Rows[i]["Detail"].ToString(), 1);
                            }
                            //非第一次出现，出现数量加1
                            else
                            {
                                dicItems[dt.Rows[i]["Detail"].ToString()]++;
                            }
                        }
                        // The third column shows the translated Detail; the relabel loop at the
                        // end of Load may change it again.
                        lvi.SubItems.Add(getTextBySetup(dt.Rows[i]["Detail"].ToString()));
                        listViewSignDetail.Items.Add(lvi);
                    }
                }
                // With no matching report entry, a fresh one gets the default labels of the mode.
                // A sign-in or unknown mode sets none of its labels.
                if (CurrentData == null)
                {
                    CurrentData = new Code.CommonStructure.ApieceOfData();
                    // Vote mode maps slot 1 to approve, slot 2 to abstain and slot 3 to oppose.
                    // CreateCountDataRow's weights and the relabel loops below use the same order.
                    if (mode == "投票")
                    {
                        CurrentData.VotingDetails.VotingMode = "投票";
                        CurrentData.DenotesTheName_1 = getTextBySetup("赞成");
                        CurrentData.DenotesTheName_2 = getTextBySetup("弃权");
                        CurrentData.DenotesTheName_3 = getTextBySetup("反对");
                    }
                    else if (mode == "选举")
                    {
                        CurrentData.VotingDetails.VotingMode = "选举";
                        CurrentData.DenotesTheName_1 = getTextBySetup("第一候选人");
                        CurrentData.DenotesTheName_2 = getTextBySetup("第二候选人");
                        CurrentData.DenotesTheName_3 = getTextBySetup("第三候选人");
                        CurrentData.DenotesTheName_4 = getTextBySetup("第四候选人");
                        CurrentData.DenotesTheName_5 = getTextBySetup("第五候选人");
                    }
                    else if (mode == "评级")
                    {
                        CurrentData.VotingDetails.VotingMode = "评级";
                        CurrentData.DenotesTheName_1 = getTextBySetup("第一级");
                        CurrentData.DenotesTheName_2 = getTextBySetup("第二级");
                        CurrentData.DenotesTheName_3 = getTextBySetup("第三级");
                        CurrentData.DenotesTheName_4 = getTextBySetup("第四级");
                        CurrentData.DenotesTheName_5 = getTextBySetup("第五级");
                    }
                }
                else
                {
                    // A matched entry keeps its own labels. Defaults are filled in only when every
                    // label its mode uses is an empty string, so a single non-empty label keeps
                    // the whole set as stored.
                    if (mode == "投票" && CurrentData.DenotesTheName_1 == "" && CurrentData.DenotesTheName_2 == "" && CurrentData.DenotesTheName_3 == "")
                    {
                        CurrentData.VotingDetails.VotingMode = "投票";
                        CurrentData.DenotesTheName_1 = getTextBySetup("赞成");
                        CurrentData.DenotesTheName_2 = getTextBySetup("弃权");
                        CurrentData.DenotesTheName_3 = getTextBySetup("反对");
                    }
                    else if (mode == "选举" && CurrentData.DenotesTheName_1 == "" && CurrentData.DenotesTheName_2 == "" && CurrentData.DenotesTheName_3 == ""
                         && CurrentData.DenotesTheName_4 == "" && CurrentData.DenotesTheName_5 == "")
                    {
                        CurrentData.VotingDetails.VotingMode = "选举";
                        CurrentData.DenotesTheName_1 = getTextBySetup("第一候选人");
                        CurrentData.DenotesTheName_2 = getTextBySetup("第二候选人");
                        CurrentData.DenotesTheName_3 = getTextBySetup("第三候选人");
                        CurrentData.DenotesTheName_4 = getTextBySetup("第四候选人");
                        CurrentData.DenotesTheName_5 = getTextBySetup("第五候选人");
                    }
                    else if (mode == "评级" && CurrentData.DenotesTheName_1 == "" && CurrentData.DenotesTheName_2 == ""
                         && CurrentData.DenotesTheName_3 == "" && CurrentData.DenotesTheName_4 == "" && CurrentData.DenotesTheName_5 == "")
                    {
                        CurrentData.VotingDetails.VotingMode = "评级";
                        CurrentData.DenotesTheName_1 = getTextBySetup("第一级");
                        CurrentData.DenotesTheName_2 = getTextBySetup("第二级");
                        CurrentData.DenotesTheName_3 = getTextBySetup("第三级");
                        CurrentData.DenotesTheName_4 = getTextBySetup("第四级");
                        CurrentData.DenotesTheName_5 = getTextBySetup("第五级");
                    }
                }
                // Tally table with option, count and share columns; it only carries rows from
                // CreateCountDataRow to lv_Count.
                DataTable dtCount = new DataTable();
                dtCount.Columns.Add("选项");
                dtCount.Columns.Add("票数");
                dtCount.Columns.Add("占比");
                // Each mode first fills its missing dictionary keys, then adds rows in a fixed
                // order: options, voted, not voted, total. Sign-in instead adds signed, not signed
                // and expected.
                if (mode == "投票")    //投票
                {
                    // Must run before CreateCountDataRow, which indexes dic directly and would
                    // throw KeyNotFoundException for an option no one chose.
                    CreateVote(dicItems);
                    DataRow rows = dtCount.NewRow();
                    // dt.Rows.Count, the number of rows in the table, is passed as the denominator
                    // of every share.
                    CreateCountDataRow(dtCount, dicItems, dt.Rows.Count, "赞成");
                    CreateCountDataRow(dtCount, dicItems, dt.Rows.Count, "弃权");
                    CreateCountDataRow(dtCount, dicItems, dt.Rows.Count, "反对");
                    CreateCountDataRow(dtCount, dicItems, dt.Rows.Count, "已表决");
                    CreateCountDataRow(dtCount, dicItems, dt.Rows.Count, "未表决");
                    CreateCountDataRow(dtCount, dicItems, dt.Rows.Count, "总数");
                }
                else if (mode == "选举")   //选举
                {
                    CreateElectorn(dicItems);
                    CreateCountDataRow(dtCount, dicItems, dt.Rows.Count, "第一候选人");
                    CreateCountDataRow(dtCount, dicItems, dt.Rows.Count, "第二候选人");
                    CreateCountDataRow(dtCount, dicItems, dt.Rows.Count, "第三候选人");
                    CreateCountDataRow(dtCount, dicItems, dt.Rows.Count, "第四候选人");
                    CreateCountDataRow(dtCount, dicItems, dt.Rows.Count, "第五候选人");
                    CreateCountDataRow(dtCount, dicItems, dt.Rows.Count, "已表决");
                    CreateCountDataRow(dtCount, dicItems, dt.Rows.Count, "未表决");
                    CreateCountDataRow(dtCount, dicItems, dt.Rows.Count, "总数");
                }
                else if (mode == "评级")    //评级
                {
                    CreateRate(dicItems);
                    CreateCountDataRow(dtCount, dicItems, dt.Rows.Count, "第一级");
                    CreateCountDataRow(dtCount, dicItems, dt.Rows.Count, "第二级");
                    CreateCountDataRow(dtCount, dicItems, dt.Rows.Count, "第三级");
                    CreateCountDataRow(dtCount, dicItems, dt.Rows.Count, "第四级");
                    CreateCountDataRow(dtCount, dicItems, dt.Rows.Count, "第五级");
                    CreateCountDataRow(dtCount, dicItems, dt.Rows.Count, "已表决");
                    CreateCountDataRow(dtCount, dicItems, dt.Rows.Count, "未表决");
                    CreateCountDataRow(dtCount, dicItems, dt.Rows.Count, "总数");
                }
                else if (mode == "签到") //签到
                {
                    // Sign-in counts come from Detail values with the signed and not-signed keys;
                    // the expected row also adds the row count.
                    CreateSign(dicItems);
                    CreateCountDataRow(dtCount, dicItems, dt.Rows.Count, "已签到");
                    CreateCountDataRow(dtCount, dicItems, dt.Rows.Count, "未签到");
                    CreateCountDataRow(dtCount, dicItems, dt.Rows.Count, "应签到");
                }
                // Copies each tally row into the list as its option, count and share columns.
                foreach (DataRow item in dtCount.Rows)
                {
                    ListViewItem lvi = new ListViewItem(item["选项"].ToString());
                    lvi.SubItems.Add(item["票数"].ToString());
                    lvi.SubItems.Add(item["占比"].ToString());
                    lv_Count.Items.Add(lvi);
                }
                // Replaces the option text of each tally row with the label CurrentData holds for
                // its slot. Each test accepts either the translated key or the raw key. Slot n
                // covers the nth candidate, the nth level, or the nth vote option in approve,
                // abstain, oppose order. For example, in a vote whose entry has DenotesTheName_1
                // "Yes", the approve row reads "Yes". Rows such as voted or total match no test
                // and keep their text.
                for (Int32 j = 0; j < lv_Count.Items.Count; j++)
                {

                    if (lv_Count.Items[j].SubItems[0].Text == getTextBySetup("第一候选人") 
                        || lv_Count.Items[j].SubItems[0].Text == getTextBySetup("赞成") 
                        || lv_Count.Items[j].SubItems[0].Text == getTextBySetup("第一级")
                        || lv_Count.Items[j].SubItems[0].Text == "第一候选人"
                        || lv_Count.Items[j].SubItems[0].Text == "赞成"
                        || lv_Count.Items[j].SubItems[0].Text == "第一级")
                    {
                        lv_Count.Items[j].SubItems[0].Text = getTextBySetup(CurrentData.DenotesTheName_1);
                    }
                    else if (lv_Count.Items[j].SubItems[0].Text == getTextBySetup("第二候选人") 
                        || lv_Count.Items[j].SubItems[0].Text == getTextBySetup("弃权") 
                        || lv_Count.Items[j].SubItems[0].Text == getTextBySetup("第二级")
                        || lv_Count.Items[j].SubItems[0].Text == "第二候选人"
                        || lv_Count.Items[j].SubItems[0].Text == "弃权"
                        || lv_Count.Items[j].SubItems[0].Text == "第二级")
                    {
                        lv_Count.Items[j].SubItems[0].Text = getTextBySetup(CurrentData.DenotesTheName_2);
                    }
                    else if (lv_Count.Items[j].SubItems[0].Text == getTextBySetup("第三候选人") 
                        || lv_Count.Items[j].SubItems[0].Text == getTextBySetup("反对") 
                        || lv_Count.Items[j].SubItems[0].Text == getTextBySetup("第三级")
                        || lv_Count.Items[j].SubItems[0].Text == "第三候选人"
                        || lv_Count.Items[j].SubItems[0].Text == "反对"
                        || lv_Count.Items[j].SubItems[0].Text == "第三级")
                    {
                        lv_Count.Items[j].SubItems[0].Text = getTextBySetup(CurrentData.DenotesTheName_3);
                    }
                    else if (lv_Count.Items[j].SubItems[0].Text == getTextBySetup("第四候选人") 
                        || lv_Count.Items[j].Text == getTextBySetup("第四级")
                        || lv_Count.Items[j].SubItems[0].Text == "第四候选人"
                        || lv_Count.Items[j].Text == "第四级")
                    {
                        lv_Count.Items[j].SubItems[0].Text = getTextBySetup(CurrentData.DenotesTheName_4);
                    }
                    else if (lv_Count.Items[j].SubItems[0].Text == getTextBySetup("第五候选人") 
                        || lv_Count.Items[j].Text == getTextBySetup("第五级")
                        || lv_Count.Items[j].SubItems[0].Text == "第五候选人"
                        || lv_Count.Items[j].Text == "第五级")
                    {
                        lv_Count.Items[j].SubItems[0].Text = getTextBySetup(CurrentData.DenotesTheName_5);
                    }
                    else { }
                }
                // Applies the same relabelling to the third column of the detail list, so each
                // person's choice carries the same label as its tally row.
                for (Int32 j = 0; j < listViewSignDetail.Items.Count; j++)
                {

                    if (listViewSignDetail.Items[j].SubItems[2].Text == getTextBySetup("第一候选人") 
                        || listViewSignDetail.Items[j].SubItems[2].Text == getTextBySetup("赞成") 
                        || listViewSignDetail.Items[j].SubItems[2].Text == getTextBySetup("第一级")
                        || listViewSignDetail.Items[j].SubItems[2].Text == "第一候选人"
                        || listViewSignDetail.Items[j].SubItems[2].Text == "赞成"
                        || listViewSignDetail.Items[j].SubItems[2].Text == "第一级")
                    {
                        listViewSignDetail.Items[j].SubItems[2].Text = getTextBySetup(CurrentData.DenotesTheName_1);
                    }
                    else if (listViewSignDetail.Items[j].SubItems[2].Text == getTextBySetup("第二候选人") 
                        || listViewSignDetail.Items[j].SubItems[2].Text == getTextBySetup("弃权") 
                        || listViewSignDetail.Items[j].SubItems[2].Text == getTextBySetup("第二级")
                        || listViewSignDetail.Items[j].SubItems[2].Text == "第二候选人"
                        || listViewSignDetail.Items[j].SubItems[2].Text == "弃权"
                        || listViewSignDetail.Items[j].SubItems[2].Text == "第二级")
                    {
                        listViewSignDetail.Items[j].SubItems[2].Text = getTextBySetup(CurrentData.DenotesTheName_2);
                    }
                    else if (listViewSignDetail.Items[j].SubItems[2].Text == getTextBySetup("第三候选人") 
                        || listViewSignDetail.Items[j].SubItems[2].Text == getTextBySetup("反对") 
                        || listViewSignDetail.Items[j].SubItems[2].Text == getTextBySetup("第三级")
                        || listViewSignDetail.Items[j].SubItems[2].Text == "第三候选人"
                        || listViewSignDetail.Items[j].SubItems[2].Text == "反对"
                        || listViewSignDetail.Items[j].SubItems[2].Text == "第三级")
                    {
                        listViewSignDetail.Items[j].SubItems[2].Text = getTextBySetup(CurrentData.DenotesTheName_3);
                    }
                    else if (listViewSignDetail.Items[j].SubItems[2].Text == getTextBySetup("第四候选人") 
                        || listViewSignDetail.Items[j].SubItems[2].Text == getTextBySetup("第四级")
                        || listViewSignDetail.Items[j].SubItems[2].Text == "第四候选人"
                        || listViewSignDetail.Items[j].SubItems[2].Text == "第四级")
                    {
                        listViewSignDetail.Items[j].SubItems[2].Text = getTextBySetup(CurrentData.DenotesTheName_4);
                    }
                    else if (listViewSignDetail.Items[j].SubItems[2].Text == getTextBySetup("第五候选人") 
                        || listViewSignDetail.Items[j].SubItems[2].Text == getTextBySetup("第五级")
                        || listViewSignDetail.Items[j].SubItems[2].Text == "第五候选人"
                        || listViewSignDetail.Items[j].SubItems[2].Text == "第五级")
                    {
                        listViewSignDetail.Items[j].SubItems[2].Text = getTextBySetup(CurrentData.DenotesTheName_5);
                    }
                    else { }
                }
            }
            catch (System.Exception ex)
            {
                // Any exception is shown with its full text, and the form stays open with whatever
                // was filled.
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Adds one tally row for key. Its count is dic[key] plus a weight or extra term, and its
        /// share is count / total rows * 100 with one decimal. The caller must fill dic[key] first,
        /// since a missing key throws.
        /// </summary>
        private void CreateCountDataRow(DataTable dt, Dictionary<String, int> dic, int count, string key)
        {
            // Extra added to the count: Code.Common's weight for slots 1 to 5, or the row count
            // for the expected sign-in key; 0 for any other key.
            int i = 0;
            if (key == "第一候选人" 
                || key == "赞成"
                || key == "第一级")
            {
                i = Code.Common.One_weight;
            }
            if (key == "第二候选人" 
                || key == "弃权"
                || key == "第二级")
            {
                i = Code.Common.Two_weight;
            }
            if (key == "第三候选人" 
                || key == "反对"
                || key == "第三级")
            {
                i = Code.Common.Three_weight;
            }
            if (key == "第四候选人" 
                || key == "第四级")
            {
                i = Code.Common.Four_weight;
            }
            if (key == "第五候选人" 
                || key == "第五级")
            {
                i = Code.Common.Five_weight;
            }
            if (key == "应签到")
            {
                // The expected sign-in count is its own dictionary value plus the row count. With
                // no such Detail value and 12 rows, it reads 12 and 100.0%.
                i = count;
            }
            // For the not-signed-in, not-voted and total keys, adds the count of the disabled
            // sign-in or disabled voting Detail value, taking the first such key met in the
            // dictionary.
            int l = 0;
            if (key == "未签到" 
                || key == "未表决"
                || key == "总数")
            {
                foreach (var item in dic)
                {
                    if (item.Key == "禁止签到"
                        || item.Key == "禁止投票")
                    {
                        l = item.Value;
                        break;
                    }
                }
            }
            DataRow rows = dt.NewRow();
            rows["选项"] = getTextBySetup(key);
            // Example: dic["赞成"] = 3, One_weight 0 and 8 rows give 3 and 37.5%.
            rows["票数"] = dic[key] + i + l;
            // The cast to double avoids integer division, which would give 0 for any count below
            // the row count. count is never 0 here, because a mode, and with it a branch that
            // calls this method, exists only when at least one row was read.
            rows["占比"] = ((dic[key] + i + l) / (double)count * 100).ToString("f1") + "%";
            dt.Rows.Add(rows);
        }

        /// <summary>
        /// Gives every vote key a value. Voted and total are derived only when no Detail value
        /// already used those keys. Example: approve 3, oppose 1 and no abstain give abstain 0,
        /// voted 4, not voted 0 and total 4.
        /// </summary>
        private void CreateVote(Dictionary<String, int> dic)
        {
            if (!dic.ContainsKey("赞成"))
            {
                dic["赞成"] = 0;
            }
            if (!dic.ContainsKey("反对"))
            {
                dic["反对"] = 0;
            }
            if (!dic.ContainsKey("弃权"))
            {
                dic["弃权"] = 0;
            }
            if (!dic.ContainsKey("已表决"))
            {
                // Needs all three option counts set above, so these steps cannot be reordered.
                dic["已表决"] = dic["赞成"] + dic["反对"] + dic["弃权"];
            }
            if (!dic.ContainsKey("未表决"))
            {
                dic["未表决"] = 0;
            }
            if (!dic.ContainsKey("总数"))
            {
                // Must come after both voted and not voted, since it sums them.
                dic["总数"] = dic["已表决"] + dic["未表决"];
            }
        }

        /// <summary>
        /// Election counterpart of CreateVote for five candidate slots. Voted is the sum of the
        /// five unless a Detail value already supplied it.
        /// </summary>
        private void CreateElectorn(Dictionary<String, int> dic)
        {
            if (!dic.ContainsKey("第一候选人"))
            {
                dic["第一候选人"] = 0;
            }
            if (!dic.ContainsKey("第二候选人"))
            {
                dic["第二候选人"] = 0;
            }
            if (!dic.ContainsKey("第三候选人"))
            {
                dic["第三候选人"] = 0;
            }
            if (!dic.ContainsKey("第四候选人"))
            {
                dic["第四候选人"] = 0;
            }
            if (!dic.ContainsKey("第五候选人"))
            {
                dic["第五候选人"] = 0;
            }
            if (!dic.ContainsKey("已表决"))
            {
                dic["已表决"] = dic["第一候选人"] + dic["第二候选人"]
                    + dic["第三候选人"] + dic["第四候选人"] + dic["第五候选人"];
            }
            if (!dic.ContainsKey("未表决"))
            {
                dic["未表决"] = 0;
            }
            if (!dic.ContainsKey("总数"))
            {
                dic["总数"] = dic["已表决"] + dic["未表决"];
            }
        }

        /// <summary>
        /// Rating counterpart for five level slots, derived the same way as in CreateElectorn.
        /// </summary>
        private void CreateRate(Dictionary<String, int> dic)
        {
            if (!dic.ContainsKey("第一级"))
            {
                dic["第一级"] = 0;
            }
            if (!dic.ContainsKey("第二级"))
            {
                dic["第二级"] = 0;
            }
            if (!dic.ContainsKey("第三级"))
            {
                dic["第三级"] = 0;
            }
            if (!dic.ContainsKey("第四级"))
            {
                dic["第四级"] = 0;
            }
            if (!dic.ContainsKey("第五级"))
            {
                dic["第五级"] = 0;
            }
            if (!dic.ContainsKey("已表决"))
            {
                dic["已表决"] = dic["第一级"] + dic["第二级"]
                    + dic["第三级"] + dic["第四级"] + dic["第五级"];
            }
            if (!dic.ContainsKey("未表决"))
            {
                dic["未表决"] = 0;
            }
            if (!dic.ContainsKey("总数"))
            {
                dic["总数"] = dic["已表决"] + dic["未表决"];
            }
        }

        /// <summary>
        /// Only defaults the sign-in keys to 0 and derives nothing, since the expected count gets
        /// the row count in CreateCountDataRow.
        /// </summary>
        private void CreateSign(Dictionary<String, int> dic)
        {
            if (!dic.ContainsKey("未签到"))
            {
                dic["未签到"] = 0;
            }
            if (!dic.ContainsKey("已签到"))
            {
                dic["已签到"] = 0;
            }
            if (!dic.ContainsKey("应签到"))
            {
                dic["应签到"] = 0;
            }
        }
    }
}
