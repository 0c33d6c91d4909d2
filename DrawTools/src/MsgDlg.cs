/*
 * Lets the user type a short text message and send it to each selected item on the drawing area,
 * identified by its MicID. On load the form gathers the MicIDs of the selected graphics, sorts
 * them, lists them, and hooks the short-message event of each client in the current meeting.
 * Clicking Send builds one protocol string per ID from the trimmed text and broadcasts each string
 * to the meeting.
 */
namespace DrawTools
{
    using Code;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using NetCommunicate;

    public class MsgDlg : Form
    {
        private IContainer components = null;
        private DrawArea drawArea = null;//对象
        private List<int> IDList = new List<int>();
        /// <summary>
        /// Set to true after a complete send pass, and reset to false by any client's short-message
        /// event.
        /// </summary>
        private bool IsSend = false;//是否发送成功
        //显示窗体变量
        private TextBox textBoxMsg;
        private Button buttonSendMsg;
        private ListView listView_ID;
        private ColumnHeader columnHeader_ID;
        private RootNodeSingle m_RootNodeSingle = RootNodeSingle.GetInstance();//本地数据

        public MsgDlg()
        {
            InitializeComponent();
            Code.LanguageHelper.SetLang(Code.LanguageHelper.LANG, this, this.GetType());
        }
        /// <summary>
        /// 界面构造
        /// </summary>
        /// <param name="drawArea">绘图区</param>
        public MsgDlg(DrawArea drawArea)
        {
            this.InitializeComponent();
            Code.LanguageHelper.SetLang(Code.LanguageHelper.LANG, this, this.GetType());
            // Load reads the selection through drawArea, so the dialog must be created with this
            // constructor before it is shown.
            this.drawArea = drawArea;
        }
        /// <summary>
        /// 初始化数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MsgDlg_Load(object sender, EventArgs e)
        {
            // The backward walk does not change what is displayed, because the IDs are sorted
            // afterwards.
            for (int i = this.drawArea.drawAreaDoc.GraphicsList.Count - 1; i >= 0; i--)
            {
                if (this.drawArea.drawAreaDoc.GraphicsList[i].Selected)
                {
                    IDList.Add(this.drawArea.drawAreaDoc.GraphicsList[i].MicID);
                }
            }
            // 给IDList排序
            IDList.Sort();
            foreach (int id in IDList)
            {
                //显示数据
                ListViewItem item = new ListViewItem(id.ToString());
                item.SubItems.Add(id.ToString());
                this.listView_ID.Items.Add(item);
            }
            foreach (MyNetClient item in m_RootNodeSingle.CurMeet.ClientList)
            {
                item.ShortMsgEvent += new EventHandler<EventArgs>(this.N_Client_ShortMsgEvent);
            }
        }
        //主机端接收到消息
        private void N_Client_ShortMsgEvent(object sender, EventArgs e)
        {
            IsSend = false;
        }
        /// <summary>
        /// 发送信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonSendMsg_Click(object sender, EventArgs e)
        {
            // Text that is only whitespace counts as empty and is refused before the connection is
            // checked.
            if (this.textBoxMsg.Text.Trim().Length <= 0)//信息不为空
            { 
                MessageBox.Show(Code.LanguageHelper.get("msg_dlg_text_not_empty"), "Tip", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // When no client is connected, the click does nothing and shows no message.
            if (m_RootNodeSingle.CurMeet.ExistConnecton())//如果有客户端连接
            {
                foreach (int id in IDList)
                {
                    // The hex form of the ID from ConverHex is combined with the text to build the
                    // message.
                    string strTemp = ConverHex.ConverToHex(4, id);
                    //组织数据并发送
                    string strMain = ProtocolAssembly.GetShortMsgCode(this.textBoxMsg.Text.Trim(), strTemp);
                    // A null result means the text is too long for the protocol. The loop stops
                    // here, so messages already broadcast for earlier IDs stay sent and IsSend is
                    // left unchanged.
                    if (strMain == null)//验证是否长度过长
                    {
                        MessageBox.Show(Code.LanguageHelper.get("msg_dlg_text_more_length"), "Tip", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    // SendAll goes to the whole meeting, so each ID's message reaches every
                    // connected client.
                    m_RootNodeSingle.CurMeet?.SendAll(strMain);
                }
                IsSend = true;//发送成功
                MessageBox.Show(Code.LanguageHelper.get("msg_dlg_text_send_success"), "Tip", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the ID list on the left, then the text box, limited to 22 characters, and the
        /// Send button. It also wires the Load and Click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            textBoxMsg = new System.Windows.Forms.TextBox();
            buttonSendMsg = new System.Windows.Forms.Button();
            listView_ID = new System.Windows.Forms.ListView();
            columnHeader_ID = new System.Windows.Forms.ColumnHeader();
            base.SuspendLayout();
            //
            // textBoxMsg
            //
            textBoxMsg.Font = new System.Drawing.Font("Arial", 10.5f, System.Drawing.FontStyle.Bold);
            textBoxMsg.Location = new System.Drawing.Point(74, 12);
            textBoxMsg.MaxLength = 22;
            textBoxMsg.Multiline = true;
            textBoxMsg.Name = "textBoxMsg";
            textBoxMsg.Size = new System.Drawing.Size(276, 187);
            textBoxMsg.TabIndex = 0;
            //
            // buttonSendMsg
            //
            buttonSendMsg.Location = new System.Drawing.Point(275, 205);
            buttonSendMsg.Name = "buttonSendMsg";
            buttonSendMsg.Size = new System.Drawing.Size(75, 23);
            buttonSendMsg.TabIndex = 1;
            buttonSendMsg.Text = "发送";
            buttonSendMsg.UseVisualStyleBackColor = true;
            buttonSendMsg.Click += new System.EventHandler(buttonSendMsg_Click);
            //
            // listView_ID
            //
            listView_ID.Columns.AddRange(new System.Windows.Forms.ColumnHeader[]
            {
            columnHeader_ID
            });
            listView_ID.FullRowSelect = true;
            listView_ID.GridLines = true;
            listView_ID.Location = new System.Drawing.Point(0, 12);
            listView_ID.MultiSelect = false;
            listView_ID.Name = "listView_ID";
            listView_ID.Size = new System.Drawing.Size(68, 187);
            listView_ID.TabIndex = 2;
            listView_ID.UseCompatibleStateImageBehavior = false;
            listView_ID.View = System.Windows.Forms.View.Details;
            columnHeader_ID.Text = "ID";
            //
            // MsgDlg
            //
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Font = new System.Drawing.Font("Arial", 9f);
            base.ClientSize = new System.Drawing.Size(362, 240);
            base.Controls.Add(listView_ID);
            base.Controls.Add(buttonSendMsg);
            base.Controls.Add(textBoxMsg);
            base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "MsgDlg";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            this.Text = "发送短消息";
            base.Load += new System.EventHandler(MsgDlg_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
