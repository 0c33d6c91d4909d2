/*
 * Scans a range of device IDs and lists the ones that answered. A scan, started by button1 or
 * CallBtnClick, resets lst_contaner, gives BackSendInfo the range, sends the scan commands on
 * th_send and starts th_updateUI, which runs fun_updataUI on the UI thread every 500 ms.
 * fun_updataUI redraws only when newdata is set, and timer1 is a 7-second timeout restarted after
 * each redraw. A scan ends when every ID answers, when the timeout fires or when the form closes.
 * Each of these paths calls setAndSendBreakDown, which hands the responders to BackSendInfo once
 * per scan.
 */
using Code.DataInfo;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Threading;

namespace Code
{
    public class Frm_IsOnline : Form
    {
        /// <summary>
        /// Replaced on load with label6's localized text.
        /// </summary>
        public static string OnlineStr = "在线";
        BMainFrm mainfrm;
        /// <summary>
        /// Maps each device ID to its status text. This form only resets, sorts and reads it, and
        /// newdata is the flag that tells fun_updataUI it has changed.
        /// </summary>
        public static Dictionary<int, string> lst_contaner;
        public static bool newdata = false;
        Thread th_updateUI;
        Thread th_send;
        /// <summary>
        /// Number of IDs in the inclusive scan range; for example, 1 to 100 gives 100. It is
        /// compared with the responder count to tell when every device has answered.
        /// </summary>
        int sendsum = 0;
        bool flag = true;
        RootNodeSingle m_RootNode = RootNodeSingle.GetInstance();
        /// <summary>
        /// True from the start of a scan until setAndSendBreakDown has run once, so later calls for
        /// the same scan do nothing.
        /// </summary>
        bool isClickSend = false;
        /// <summary>
        /// When true, a timeout ends the scan without showing the message box.
        /// </summary>
        public bool isCallClick = false;

        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.ListView listView_onlineID;
        private System.Windows.Forms.ColumnHeader HeaderDate;
        private System.Windows.Forms.ColumnHeader HeaderVoteMode;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Timer timer1;
        private System.ComponentModel.IContainer components = null;

        public Frm_IsOnline(BMainFrm _mainfrm)
        {
            InitializeComponent();
            mainfrm = _mainfrm;
            isClickSend = false;
            // Registered after InitializeComponent, so it runs after Frm_IsOnline_FormClosing and
            // still passes on the current responders when a scan is cut short.
            this.FormClosing += (sender, e) =>
            {
                setAndSendBreakDown();
            };
        }
        public delegate void dshow();
        private void DupdateUI()
        {
            dshow show = new dshow(fun_updataUI);
            try
            {
                // Invoke blocks this worker until fun_updataUI has run on the UI thread. Any
                // exception from it is logged instead of ending the thread.
                this.Invoke(show);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
                LogHelper.WriteLog(e);
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (mainfrm.RootNodeSingle.CurMeet == null)
            {
                MessageBox.Show(LanguageHelper.get("frm_is_online_mb_select_meet"));
                return;
            }

            if (!mainfrm.RootNodeSingle.CurMeet.ExistConnecton())
            {
                MessageBox.Show(LanguageHelper.get("frm_is_online_mb_uncheck_connect"));
                return;
            }

            if (!judgeid())//判断输入的设备ID是否有效
            {
                return;
            }

            mainfrm.canrecive = true;//置可以接受单元信息标志为真。
            lst_contaner = new Dictionary<int, string>();
            listView_onlineID.Items.Clear();
            label4.Text = "0";
            label5.Text = "0";
            // Starts the 7000 ms timeout. fun_updataUI stops and restarts it whenever new data
            // arrives.
            timer1.Start();

            #region 打开在线模式后开启设备上线故障探测代码
            String start = textBox1.Text;
            String end = textBox2.Text;
            sendsum = int.Parse(end) - int.Parse(start) + 1;

            Code.DataInfo.BackSendInfo.getInstance().IsInit = false;
            Code.DataInfo.BackSendInfo.getInstance().MarkStart = start;
            Code.DataInfo.BackSendInfo.getInstance().MarkEnd = end;
            this.isClickSend = true;
            // Any send job left over from an earlier scan is stopped before the new range takes
            // effect.
            Code.DataInfo.BackSendInfo.getInstance().StopSendMechineid();
            #endregion

            mainfrm.exitonline();
            mainfrm.exitbreakdown();
            // The zero arguments tell sendMechineid to read the range from the text boxes.
            th_send = new Thread(() => sendMechineid(0, 0));
            // Chairman data is requested only when a handler is set. The received list is cleared
            // under its lock first, so old entries are not mixed in.
            if (NetCommunicate.ByteBuffer.GetChairmanFunc != null)
            {
                lock (NetCommunicate.ByteBuffer.CHAIRMAN_LOCKER)
                {
                    NetCommunicate.ByteBuffer.ChairmanMicrophoneData.Clear();//清空已接收主席机数据
                }
                NetCommunicate.ByteBuffer.GetChairmanFunc(Common.MinMicID, Common.MaxMicID);//请求主席机数据
            }
            th_send.IsBackground = true;
            flag = true;
            try
            {
                // If aborting the old refresh thread throws, the catch still starts a new one, so
                // every scan gets a refresh thread.
                th_updateUI?.Abort();
                th_updateUI = new Thread(new ThreadStart(updateUI));
                th_updateUI.IsBackground = true;
                th_updateUI.Start();
                button2.Text = LanguageHelper.get("frm_is_online_button_stop_refresh");
            }
            catch (Exception)
            {
                th_updateUI = new Thread(new ThreadStart(updateUI));
                th_updateUI.IsBackground = true;
                th_updateUI.Start();
                button2.Text = LanguageHelper.get("frm_is_online_button_stop_refresh");
            }
            button1.Enabled = false;
            textBox1.Enabled = false;
            textBox2.Enabled = false;
            // The send thread starts last, after the inputs are locked and the refresh loop is
            // running.
            th_send.Start();
        }

        /// <summary>
        /// Starts a scan over IDs 0 to 1000 (sendsum 1001) from code, with no validation messages.
        /// It returns silently when there is no meeting or no connection.
        /// </summary>
        public void CallBtnClick()
        {
            if (mainfrm.RootNodeSingle.CurMeet == null)
                return;

            if (!mainfrm.RootNodeSingle.CurMeet.ExistConnecton())
                return;

            mainfrm.canrecive = true;//置可以接受单元信息标志为真。
            lst_contaner = new Dictionary<int, string>();
            listView_onlineID.Items.Clear();
            label4.Text = "0";
            label5.Text = "0";
            timer1.Start();

            #region 打开在线模式后开启设备上线故障探测代码
            String start = "0";
            String end = "1000";
            sendsum = int.Parse(end) - int.Parse(start) + 1;
            Code.DataInfo.BackSendInfo.getInstance().IsInit = false;
            Code.DataInfo.BackSendInfo.getInstance().MarkStart = start;
            Code.DataInfo.BackSendInfo.getInstance().MarkEnd = end;
            this.isClickSend = true;
            Code.DataInfo.BackSendInfo.getInstance().StopSendMechineid();
            #endregion

            mainfrm.exitonline();
            mainfrm.exitbreakdown();
            // The range is passed explicitly and is not both zero, so the text boxes are not read.
            th_send = new Thread(() => sendMechineid(int.Parse(start), int.Parse(end)));
            th_send.IsBackground = true;
            flag = true;
            try
            {
                th_updateUI?.Abort();
                th_updateUI = new Thread(new ThreadStart(updateUI));
                th_updateUI.IsBackground = true;
                th_updateUI.Start();
                button2.Text = LanguageHelper.get("frm_is_online_button_stop_refresh");
            }
            catch (Exception)
            {
                th_updateUI = new Thread(new ThreadStart(updateUI));
                th_updateUI.IsBackground = true;
                th_updateUI.Start();
                button2.Text = LanguageHelper.get("frm_is_online_button_stop_refresh");
            }
            button1.Enabled = false;
            textBox1.Enabled = false;
            textBox2.Enabled = false;
            th_send.Start();
        }

        /// <summary>
        /// Accepts only integers with 1 &lt;= start &lt;= end &lt;= 4095, and otherwise shows a
        /// message and returns false. For example, a range of 5 to 3 is rejected.
        /// </summary>
        bool judgeid()//判断输入的设备ID是否有效
        {
            if (textBox1.Text == "" || textBox2.Text == "")
            {
                MessageBox.Show(LanguageHelper.get("frm_is_online_mb_input_start_id"));
                return false;
            }
            try
            {
                int.Parse(textBox1.Text);
                int.Parse(textBox2.Text);
            }
            catch (Exception)
            {
                MessageBox.Show(LanguageHelper.get("frm_is_online_mb_number_type_error"));
                return false;
            }

            if (int.Parse(textBox1.Text) <= 0 || int.Parse(textBox2.Text) > 4095)
            {
                MessageBox.Show(LanguageHelper.get("frm_is_online_mb_number_out_of_range"));
                return false;
            }

            if (int.Parse(textBox1.Text) > int.Parse(textBox2.Text))
            {
                MessageBox.Show(LanguageHelper.get("frm_is_online_mb_startid_more_than_endid"));
                return false;
            }
            return true;
        }
        public void updateUI()
        {
            while (flag)
            {
                DupdateUI();//刷新在线设备显示内容。
                Thread.Sleep(500);//休息
            }
        }

        /// <summary>
        /// Runs on the UI thread. Stopping timer1 first and restarting it at the end makes the
        /// timeout count from the last batch of new data.
        /// </summary>
        private void fun_updataUI()
        {
            if (!newdata)
            {
                return;
            }

            timer1.Stop();
            listView_onlineID.Items.Clear();
            // Replaced by a new dictionary in key order, so the list shows IDs in ascending order.
            lst_contaner = lst_contaner.OrderBy(p => p.Key).ToDictionary(p => p.Key, o => o.Value);//根据Key排序
            foreach (KeyValuePair<int, string> k in lst_contaner)
            {
                ListViewItem item = new ListViewItem(k.Key.ToString());
                item.SubItems.Add(k.Value.ToString());
                listView_onlineID.Items.Add(item);
            }
            label4.Text = lst_contaner.Count().ToString();
            // Count of IDs that have not answered. With sendsum 100 and 97 entries, label4 shows
            // 97 and label5 shows 3.
            label5.Text = (sendsum - lst_contaner.Count()).ToString();
            // When every ID in the range has answered, refreshing stops, the inputs unlock and the
            // responders are handed on at once instead of waiting for the timeout.
            if (sendsum == int.Parse(label4.Text))
            {
                th_updateUI.Abort();
                button2.Text = LanguageHelper.get("frm_is_online_button_goon_refresh");
                button1.Enabled = true;
                textBox1.Enabled = true;
                textBox2.Enabled = true;
                setAndSendBreakDown();
            }
            else
            {
                timer1.Start();
            }

            newdata = false;
            mainfrm.RefreshMain();
        }

        private void Frm_IsOnline_Load(object sender, EventArgs e)
        {
            // OnlineStr is read after localization, so it holds the text in the current language.
            LanguageHelper.SetLang(LanguageHelper.LANG, this, this.GetType(), false);
            OnlineStr = label6.Text;

            listView_onlineID.Items.Clear();
            label4.Text = "0";
            label5.Text = "0";
            textBox1.Text = "1";
            textBox2.Text = "100";
            textBox1.Enabled = true;
            button1.Enabled = true;
            this.button2.Text = LanguageHelper.get("frm_is_online_button_stop_refresh");
        }

        /// <summary>
        /// Stops both worker threads and the timer and leaves online mode. The FormClosing handler
        /// added in the constructor then calls setAndSendBreakDown.
        /// </summary>
        private void Frm_IsOnline_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (th_updateUI != null)
            {
                th_updateUI.Abort();
                th_updateUI = null;
            }
            if (th_send != null)
            {
                th_send.Abort();
            }
            if (!button1.Enabled)
            {
                button1.Enabled = true;
            }
            mainfrm.exitonline();
            mainfrm.canrecive = false;//置可以接受单元信息为假。

            timer1.Stop();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // The button text serves as state. While it reads stop-refresh, a click stops
            // refreshing, unlocks the inputs, stops the timer and stops the BackSendInfo send job.
            if (button2.Text == LanguageHelper.get("frm_is_online_button_stop_refresh"))
            {
                if (th_updateUI != null)
                {
                    th_updateUI.Abort();
                    button2.Text = LanguageHelper.get("frm_is_online_button_goon_refresh");
                }
                button1.Enabled = true;
                textBox1.Enabled = true;
                textBox2.Enabled = true;
                timer1.Stop();
                Code.DataInfo.BackSendInfo.getInstance().StopSendMechineid();
                return;
            }

            // Resuming needs an earlier refresh thread that has finished. With none, or with one
            // still running, the click does nothing.
            if (th_updateUI == null) return;
            if (th_updateUI.IsAlive)
                return;
            else
            {
                th_updateUI = new Thread(new ThreadStart(updateUI));
                th_updateUI.IsBackground = true;
                th_updateUI.Start();
                button2.Text = LanguageHelper.get("frm_is_online_button_stop_refresh");
                button1.Enabled = false;
                textBox1.Enabled = false;
                textBox2.Enabled = false;
                timer1.Start();
            }

        }

        // 告知发送线程,是按键事件还是超时触发事件.
        public void sendMechineid(int call_star = 0, int call_end = 0)
        {
            int start = call_star;
            int end = call_end;
            // With both arguments zero the range comes from the text boxes; otherwise the given
            // range is used.
            if (call_star == 0 && call_end == 0)
            {
                start = int.Parse(textBox1.Text);
                end = int.Parse(textBox2.Text);
            }
            
            if (!m_RootNode.CurMeet.ExistConnecton()) //连接状态检测
                    return;

            // BatchScanOnline supplies the command strings for the range. Each one is sent to all
            // connections, with a 1 ms pause between them.
            List<string> lstStr = BackSendInfo.BatchScanOnline(start, end);
            foreach (string str in lstStr)
            {
                m_RootNode.CurMeet?.SendAll(str);
                Thread.Sleep(1);
            }
        }

        /// <summary>
        /// Fills the template with the ID in hex: X takes the first of three digits and YY takes
        /// the other two, with zeros padding shorter values. For example, 300 is 12c, giving
        /// 00060020102CFCFC, and 10 is a, giving 00060020000AFCFC.
        /// </summary>
        private string change_msg(int id)
        {
            String msg = "00060020X0YYFCFC";
            String idstr = Convert.ToString(id, 16);
            if (idstr.Length == 3)
            {
                msg = msg.Replace("X", idstr.ToString().Substring(0, 1));
                msg = msg.Replace("YY", idstr.ToString().Substring(1, 2));
            }
            else if (idstr.Length == 2)
            {
                msg = msg.Replace("X", "0");
                msg = msg.Replace("YY", idstr.ToString());
            }
            else if (idstr.Length == 1)
            {
                msg = msg.Replace("X", "0");
                msg = msg.Replace("YY", "0" + idstr.ToString());
            }
            // An ID of four or more hex digits matches no branch and leaves the placeholders in
            // place. The upper bound of 4095 in judgeid is FFF, the largest three-digit value.
            msg = msg.ToUpper();
            return msg;
        }

        /// <summary>
        /// Fires when 7 seconds pass without new data. Calling button2_Click while its text reads
        /// stop-refresh ends the scan, and the responders gathered so far are then handed on.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                timer1.Stop();
                button2_Click(sender, e);
                if (!isCallClick)
                {
                    MessageBox.Show(LanguageHelper.get("frm_is_online_mb_over_five_sec"));
                }
                setAndSendBreakDown();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                LogHelper.WriteLog(ex);
            }
        }

        private void setAndSendBreakDown()
        {
            // This check also keeps lst_contaner from being read before a scan has created it,
            // because isClickSend is only set after that.
            if (!this.isClickSend)
                return;
            BackSendInfo.getInstance().BackSendObjDict.Clear();
            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<int, string> k in lst_contaner)
            {
                // Each responder starts with zero retries. The keys come from a dictionary and the
                // target was cleared just before, so Add never meets a duplicate.
                BackSendInfo.getInstance().BackSendObjDict.Add(k.Key,
                     new Code.DataInfo.BackSendObj()
                     {
                         ErrorCount = 0, //	重试次数
                         ID = k.Key
                     });

                sb.Append(k.Key);
                sb.Append("/");
            }
            // Drops the trailing slash, so IDs 1, 5 and 9 give Units "1/5/9". With no responders,
            // Units is empty.
            if (sb.Length > 0) sb.Remove(sb.Length - 1, 1);
            BackSendInfo.getInstance().Units = sb.ToString();
            BackSendInfo.getInstance().IsInit = true;// 设置为已经执行设置单位集

            //开始向集合中的设备发送刷丢包细节(已经响应的设备)
            BackSendInfo.getInstance().StartBackSendMechineid();

            BackSendInfo.getInstance().StartBackSendSignalid();

            this.isClickSend = false;
        }

        /// <summary>
        /// Lets through only digits and backspace (char 8). Every other key is marked handled and
        /// dropped.
        /// </summary>
        private void textBox2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!e.Handled)
            {
                if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == (char)8)
                {
                    return;
                }
                else
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Same filter as textBox2: only digits and backspace get through.
        /// </summary>
        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!e.Handled)
            {
                if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == (char)8)
                {
                    return;
                }
                else
                {
                    e.Handled = true;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The 7000 ms timer interval set here is the scan timeout.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_IsOnline));
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.listView_onlineID = new System.Windows.Forms.ListView();
            this.HeaderDate = new System.Windows.Forms.ColumnHeader();
            this.HeaderVoteMode = new System.Windows.Forms.ColumnHeader();
            this.button1 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.button2 = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBox2
            // 
            resources.ApplyResources(this.textBox2, "textBox2");
            this.textBox2.Name = "textBox2";
            this.textBox2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox2_KeyPress);
            // 
            // textBox1
            // 
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.Name = "textBox1";
            this.textBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
            // 
            // listView_onlineID
            // 
            this.listView_onlineID.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.HeaderDate,
            this.HeaderVoteMode});
            resources.ApplyResources(this.listView_onlineID, "listView_onlineID");
            this.listView_onlineID.FullRowSelect = true;
            this.listView_onlineID.GridLines = true;
            this.listView_onlineID.HideSelection = false;
            this.listView_onlineID.MultiSelect = false;
            this.listView_onlineID.Name = "listView_onlineID";
            this.listView_onlineID.UseCompatibleStateImageBehavior = false;
            this.listView_onlineID.View = System.Windows.Forms.View.Details;
            // 
            // HeaderDate
            // 
            resources.ApplyResources(this.HeaderDate, "HeaderDate");
            // 
            // HeaderVoteMode
            // 
            resources.ApplyResources(this.HeaderVoteMode, "HeaderVoteMode");
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.listView_onlineID);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // button2
            // 
            resources.ApplyResources(this.button2, "button2");
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Name = "label4";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label5.Name = "label5";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.ForeColor = System.Drawing.Color.Red;
            this.label6.Name = "label6";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label6);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // timer1
            // 
            this.timer1.Interval = 7000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // Frm_IsOnline
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_IsOnline";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Frm_IsOnline_FormClosing);
            this.Load += new System.EventHandler(this.Frm_IsOnline_Load);
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
