/*
 * Lists pending water requests from the current meeting's network clients and lets the operator
 * serve or cancel them. Each connected MyNetClient keeps its pending entries in WaterMsgLisg. A
 * row formats an entry with the seat and name matched on the meeting's nodes, and rows are added
 * only through ShowText, which marshals to AddInfo on the form's thread. Client events append a
 * row or rebuild the list, and the meeting's getSelectID event removes served ids before
 * rebuilding. Serving a row calls ChangeWaterImage on the nodes, sends an acknowledgement and
 * marks the row "-√"; button2 removes marked rows, sends cancels and drops the matching client
 * entries.
 */
using Code;
using Code.DataInfo;
using Excel;
using Excel.EventClass;
using NetCommunicate;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;


namespace DrawTools
{
    public partial class ShortMsgForm : Form
    {
        /// <summary>
        /// Bound to AddInfo in the constructor; ShowText invokes it on the list box's thread.
        /// </summary>
        private SetTextCallBack textcall;
        private SetTextCallBack textcallback;
        private GraphicsList graphicsList = null;
        /// <summary>
        /// CurMeet of this shared instance is dereferenced in the constructor, so a meeting must be
        /// set before the form is created.
        /// </summary>
        private RootNodeSingle m_RootNodeSingle = RootNodeSingle.GetInstance();
        public delegate void MyEventDelegate(object sender, MyEventArgs e);//委托类型
        private delegate void SetTextCallBack(string msg);
        private List<GraphicsList> GList;
        public ShortMsgForm(List<GraphicsList> listG)
        {
            InitializeComponent();
            LanguageHelper.SetLang(LanguageHelper.LANG, this, this.GetType(), false);
            textcall = new SetTextCallBack(AddInfo);
            // Ids reported through getSelectID are served by DealWithWaterApply.
            m_RootNodeSingle.CurMeet.m_MyEvent.getSelectID += new MyEventHandler(dealWithWaterApplyEvent);
            GList = listG;

            //遍历每个客户端 ，订阅事件
            foreach (var item in m_RootNodeSingle.CurMeet.ClientList)
            {
                // Only clients already in ClientList when the form is built get these handlers.
                item.MessageEvent += NetClient_MessageEvent;
                item.CancelWaterEvent += N_Client_CancelWaterEvent;
            }
        }

        /// <summary>
        /// Appends one row for the event's id, with its matched seat and name, formatted by the
        /// "short_msg_form" text.
        /// </summary>
        private void NetClient_MessageEvent(object sen, TEventArgs e)
        {
            string sv = MatchSeat(e.EventInfo);
            string sn = MatchName(e.EventInfo);
            string str = string.Empty;
            str = string.Format(LanguageHelper.get("short_msg_form"), e.EventInfo, sv, sn);
            ShowText(str);
        }

        /// <summary>
        /// The list is rebuilt from the pending requests of every connected client, as on load.
        /// Any failure is swallowed.
        /// </summary>
        private void N_Client_CancelWaterEvent(object sender, EventArgs e)
        {
            try
            {
                // Items.Clear goes through Invoke so it runs on the form's thread, as each row
                // added by ShowText does.
                this.Invoke(new EventHandler(delegate
                {
                    this.MS_listBox.Items.Clear();
                }));
                foreach (var item in m_RootNodeSingle.CurMeet.ClientList.Where(c => c.Client != null).SelectMany(c => c.WaterMsgLisg))
                {
                    string se = MatchSeat(item);
                    string nm = MatchName(item);
                    string str = string.Empty;
                    str = string.Format(LanguageHelper.get("short_msg_form"), item, se, nm);
                    ShowText(str);

                    this.Invoke(new EventHandler(delegate
                    {
                        this.MS_listBox.Refresh();
                    }));

                }

            }
            catch { }



        }

        /// <summary>
        /// 匹配对应的席位
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        private string MatchSeat(string id)
        {
            // Only the first node in ListNodes is consulted: the loop returns its MatchUnit result
            // at once, and null comes back when ListNodes is empty. MatchName does the same with
            // false as the first argument.
            foreach (BDigForm item in m_RootNodeSingle.CurMeet.ListNodes)
            {
                return item.MatchUnit(true, id);
            }
            return null;
        }
        /// <summary>
        /// 匹配对应的姓名
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        private string MatchName(string id)
        {
            foreach (BDigForm item in m_RootNodeSingle.CurMeet.ListNodes)
            {
                return item.MatchUnit(false, id);
            }
            return null;
        }

        /// <summary>
        /// Tells the meeting through OnWaterCloseEvent that the form has closed.
        /// </summary>
        private void ShortMsgForm_FormClosed(object sender, EventArgs e)
        {
            m_RootNodeSingle.CurMeet.m_MyEvent.OnWaterCloseEvent();
        }

        private void ShortMsgForm_Load(object sender, EventArgs e)
        {
            // Clients whose Client is null are skipped, so only connected clients' entries are
            // listed; existing rows are not cleared first.
            foreach (MyNetClient netClient in m_RootNodeSingle.CurMeet.ClientList)
            {
                if (netClient.Client == null)
                {
                    continue;
                }
                else
                {
                    foreach (var item in netClient.WaterMsgLisg)
                    {
                        string s = MatchSeat(item);
                        string sn = MatchName(item);
                        string str = string.Empty;
                        str = string.Format(LanguageHelper.get("short_msg_form"), item, s, sn);
                        ShowText(str);

                    }

                }
            }


        }
        public void dealWithWaterApplyEvent(object sender, MyEventArgs e)
        {
            // When called off the form's thread, the method re-enters itself through Invoke, so
            // DealWithWaterApply runs on the form's thread.
            if (this.InvokeRequired)
            {
                MyEventDelegate eventDelegate = new MyEventDelegate(dealWithWaterApplyEvent);
                this.Invoke(eventDelegate, new object[] { sender, e });
            }
            else
            {
                DealWithWaterApply(e.str);
            }
        }
        public void DealWithWaterApply(string str)
        {
            try
            {
                this.Invoke(new EventHandler(delegate
                {
                    this.MS_listBox.Items.Clear();
                }));
                // str holds ids separated by ';'. The list is cleared once. Then, for each id, the
                // first matching entry is removed from every client holding it, and the remaining
                // entries of every connected client are listed once.
                string[] strIDs = str.Split(';');
                for (int j = 0; j < strIDs.Count(); j++)
                {
                    foreach (MyNetClient netClient in m_RootNodeSingle.CurMeet.ClientList)
                    {
                        if (netClient.Client == null)
                        {
                            continue;
                        }
                        else
                        {
                            // With str "3;5", each connected client holding "3" loses its first
                            // "3" entry, then the same for "5"; an id no client holds changes
                            // nothing.
                            if (netClient.WaterMsgLisg.Contains(strIDs[j]))
                            {
                                foreach (var item in netClient.WaterMsgLisg)
                                {
                                    if (item == strIDs[j])
                                    {
                                        // The break right after Remove stops enumerating the
                                        // collection just changed and limits the removal to one
                                        // entry per client.
                                        netClient.WaterMsgLisg.Remove(item);
                                        break;
                                    }

                                }
                            }
                        }

                    }
                }
                foreach (var item in m_RootNodeSingle.CurMeet.ClientList.Where(c => c.Client != null).SelectMany(c => c.WaterMsgLisg))
                {
                    string s = MatchSeat(item);
                    string sn = MatchName(item);
                    string str1 = string.Empty;
                    // These rows use the "short_msg_form_apply_for_tea" text and show only the
                    // part of each entry before the first ':'; an entry without ':' is shown
                    // whole.
                    str1 = string.Format(LanguageHelper.get("short_msg_form_apply_for_tea"), item.Split(':')[0], s, sn);
                    ShowText(str1);
                    this.MS_listBox.Refresh();
                }
            }
            catch (Exception ex)
            {
                // Any failure, including one raised inside the Invoke calls, is shown in full in a
                // message box.
                MessageBox.Show(ex.ToString());
            }
        }

        #region 客户端相关



        private void ShowText(string msg)
        {
            // Invoke waits until AddInfo has run on the list box's thread, so rows appear in the
            // order ShowText is called.
            MS_listBox.Invoke(textcall, new object[] { msg });
        }
        private void AddInfo(string msg)
        {
            // Once the list holds more than 1000 rows it is cleared, so the new row becomes the
            // only one.
            if (this.MS_listBox.Items.Count > 1000)
            {
                MS_listBox.Items.Clear();
            }
            this.MS_listBox.Items.Add(msg);

            // Selecting the newest row keeps it in view and makes it the target of btn_dealwith
            // and the context menu.
            this.MS_listBox.SelectedIndex = this.MS_listBox.Items.Count - 1;
            this.MS_listBox.Focus();

        }

        #endregion



        //全部处理
        private void button1_Click(object sender, EventArgs e)
        {
            // Every pending id of every client is redrawn on each node in ListNodes, and one
            // acknowledgement is sent per id. The clients' lists are left unchanged; rows are only
            // marked served, for button2 to clear.
            foreach (var item_client in m_RootNodeSingle.CurMeet.ClientList)
            {
                foreach (var item in item_client.WaterMsgLisg)
                {
                    foreach (BDigForm item2 in m_RootNodeSingle.CurMeet.ListNodes)
                    {
                        item2.ChangeWaterImage(item);
                    }
                    // Each whole entry is parsed as an integer id, and the acknowledgement goes
                    // only to the client that held it.
                    item_client.SendData(ProtocolAssembly.ApplyWaterDealWith(int.Parse(item)));
                }
            }
            // Rows already containing "√" are skipped, so no row is marked twice.
            for (int i = 0; i < MS_listBox.Items.Count; i++)
            {
                string str = MS_listBox.Items[i].ToString();
                if (str.LastIndexOf("√") >= 0)
                {
                    continue;
                }
                else
                {
                    MS_listBox.Items[i] = str + "-√";
                }
            }
        }

        private void MS_listBox_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                string strSeletedItem = MS_listBox.SelectedItem.ToString();
                // Only rows beginning with "ID" are served: the id runs from the fourth character
                // to the first space, so "IDx12 rest" gives "12".
                if (strSeletedItem.Substring(0, 2) == "ID")
                {
                    int subThroughF = strSeletedItem.IndexOf(" ");
                    foreach (BDigForm item in m_RootNodeSingle.CurMeet.ListNodes)
                    {
                        item.ChangeWaterImage(strSeletedItem.Substring(3, subThroughF - 3));
                    }
                    // The id goes through ConverHex.ConverToHex and is parsed back as base 16
                    // before the acknowledgement is sent to every client.
                    string strsendTCPIp = ConverHex.ConverToHex(4, int.Parse(strSeletedItem.Substring(3, subThroughF - 3)));
                    m_RootNodeSingle.CurMeet?.SendAll(ProtocolAssembly.ApplyWaterDealWith(Convert.ToInt32(strsendTCPIp, 16)));
                    // Each client loses at most its first entry whose part before ':' equals the
                    // id.
                    foreach (MyNetClient item in m_RootNodeSingle.CurMeet.ClientList)
                    {
                        foreach (var item2 in item.WaterMsgLisg)
                        {
                            if (item2.Split(':')[0] == strSeletedItem.Substring(3, subThroughF - 3))
                            {
                                item.WaterMsgLisg.Remove(item2);
                                break;
                            }
                        }
                    }
                }
                // The selected row is removed whether or not it began with "ID"; any failure is
                // shown in a message box.
                MS_listBox.Items.RemoveAt(MS_listBox.SelectedIndex);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        //茶水处理
        private void btn_dealwith_Click(object sender, EventArgs e)
        {
            try
            {
                // Unlike the context menu, this keeps the row and all client entries; it only
                // marks the row "-√" for button2 to clear, and failures are ignored.
                if (this.MS_listBox.SelectedItems.Count > 0)
                {
                    string str = MS_listBox.SelectedItem.ToString();
                    if (str.Substring(0, 2) == "ID")
                    {
                        foreach (BDigForm item in m_RootNodeSingle.CurMeet.ListNodes)
                        {
                            item.ChangeWaterImage(str.Substring(3, str.IndexOf(" ") - 3));
                        }
                        string strsendTCPIp = ConverHex.ConverToHex(4, int.Parse(str.Substring(3, str.IndexOf(" ") - 3)));
                        m_RootNodeSingle.CurMeet?.SendAll(ProtocolAssembly.ApplyWaterDealWith(Convert.ToInt32(strsendTCPIp, 16)));
                    }
                    if (str.LastIndexOf("√") < 0)
                    {

                        MS_listBox.Items[MS_listBox.SelectedIndex] = str += "-√";
                    }
                }
                else
                {
                    MessageBox.Show(LanguageHelper.get("short_msg_form_select_row"), "Tip", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch { }
        }

        private void MS_listBox_SelectedIndexChanged(object sender, EventArgs e)
        {
        }  //清除完成
        private void button2_Click(object sender, EventArgs e)
        {
            //遍历所有 找到已送 取消已送
            List<string> strlist = new List<string>();
            List<int> intlist = new List<int>();
            // Marked rows are those containing "√"; their text is kept in strlist for the messages
            // sent below.
            for (int i = 0; i < MS_listBox.Items.Count; i++)
            {
                if (MS_listBox.Items[i].ToString().LastIndexOf("√") < 0)
                {
                    continue;
                }
                else
                {
                    strlist.Add(MS_listBox.Items[i].ToString());
                    intlist.Add(i);
                }
            }
            // Removing by descending index keeps the saved indices valid: for marked rows 1 and 3,
            // row 3 goes first, then row 1.
            for (int i = intlist.Count - 1; i >= 0; i--)
            {
                MS_listBox.Items.RemoveAt(intlist[i]);
            }

            foreach (var item in strlist)
            {
                int subThroughF = item.IndexOf(" ");
                // The id is read as in the context menu handler, and a cancel rather than an
                // acknowledgement is sent to every client.
                string strsendTCPIp = ConverHex.ConverToHex(4, int.Parse(item.Substring(3, subThroughF - 3)));
                m_RootNodeSingle.CurMeet?.SendAll(
                    ProtocolAssembly.ApplyWaterCancel(
                        Convert.ToInt32(strsendTCPIp, 16)
                        )
                    );

                // Each client loses its first entry whose part before ':' matches the id; break
                // ends the loop right after Remove.
                foreach (MyNetClient item2 in m_RootNodeSingle.CurMeet.ClientList)
                {
                    foreach (var item3 in item2.WaterMsgLisg)
                    {
                        if (item3.Split(':')[0] == item.Substring(3, subThroughF - 3))
                        {
                            item2.WaterMsgLisg.Remove(item3);
                            break;
                        }
                    }
                }

            }
        }
    }
}
