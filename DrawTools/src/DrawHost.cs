/*
 * Represents the conference host as a bitmap object on the drawing canvas, and holds its basic and
 * advanced settings as public fields that the setup dialogs edit. On construction it registers a
 * network client with the current meeting and keeps only that client's index; every later call
 * looks the client up again through that index. SendHostConfigure turns the settings into protocol
 * strings in SendConfigList, and ThreadSendInfo, started by DigConnect, hands that same list
 * object to the client. The settings are also copied by Clone and written as one TB_UNIT_HOST row
 * by SaveToDataBase.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Code;
using Code.DataInfo;
using Code.Sqlite;
using NetCommunicate;
using Role;
using Excel.EventClass;
namespace DrawTools
{
    //主机信息
    public class DrawHost : DrawRectangleBase ,HostDataProxy
    {
        /// <summary>
        /// Constant returned by the Type property to identify this object kind.
        /// </summary>
        private const String entryHost = "Host";
        
        /// <summary>
        /// Every instance loads its own copy of Picture/Host.png from the startup folder when it is
        /// created, and the constructor sizes the object from it; if the file cannot be loaded, the
        /// Bitmap constructor throws and no DrawHost is created.
        /// </summary>
        Bitmap bm = new Bitmap(System.IO.Path.Combine(Application.StartupPath, "Picture", "Host.png"));

        /// <summary>
        /// Link state of the host client, set only from client events in
        /// N_Client_HostSetDialogEvent.
        /// </summary>
        public enum ConnectState
        {
            Connect,
            Connecting,
            DisConnect
        };

        private ToolStripMenuItem basicBtn;
        private ToolStripMenuItem advBtn;

        /// <summary>
        /// Shared root object whose CurMeet owns the network clients, the node list and the SQLite
        /// access used throughout this class.
        /// </summary>
        private RootNodeSingle m_RootNodeSingle = RootNodeSingle.GetInstance();
        
        //连接远程服务器地址和端口
        public string ip = "192.168.10.100";
        public string ipBak = "192.168.11.100";
        byte[] Buffer = new byte[36];
        public int Port = 10166;
        public int PortBak = 10166;

        /// <summary>
        /// Protocol commands built by SendHostConfigure; ThreadSendInfo assigns this same list
        /// object to the client, so entries added later are seen through client.HostConfigureList
        /// as well.
        /// </summary>
        private List<String> SendConfigList = new List<string>();

        //基本设置
        public int setbeginid = 0;
        public int agentsign = 0;

        public string signnum = "100";
        public bool enablespeech = true;
        public bool forbidspeech = false;
        public bool showname = false;
        public bool showoffice = false;
        public bool showboth = true;
        public int mickmode = 0;
        public int maxtall = 1;

        public bool mustsign = true;
        public bool firstenable = false;

        public bool conference = false;
        public bool vote = true;
        public bool endvote = false;
        public bool election = false;
        public bool rating = false;

        public bool Bgroupbox5 = true;
        public bool Bgroupbox4 = true;
        public bool SignOption = true;
        public bool Bstart = true;
        public bool Bend = true;
        public bool Btext = true;
        public bool Bstartsign = true;

        //高级设置
        public int clientIndex = -1;
        public int inputvalue = -40;
        public int outputvalue = -40;
        public int hightvoice = -12;
        public int lowvoice = -12;
        public int infra = -6;
        public bool isenglish = false;
        public bool ischinese = false;
        public bool isagc = false;
        public bool isanc = false;
        public bool isafc = false;
        public bool icserver = false;
        public bool speaker = true;

        public bool icupdown = false;
        public bool openrepresent = false;
        public bool isiccard = false;
        public bool issign = false;
        public bool isvote = false;
        public bool iswater = false;
       
        public bool bconne = false;
        public bool bakconne = false;
       
        /// <summary>
        /// Starts as DisConnect and changes only when the client raises HostSetDialogEvent.
        /// </summary>
        public ConnectState ConState = ConnectState.DisConnect;
        
        /// <summary>
        /// Background thread running ThreadSendInfo; DigConnect replaces it and DigUnConnect waits
        /// for it and clears it.
        /// </summary>
        Thread threadAdd = null;
        ContextMenuStrip contextMenu = new ContextMenuStrip();

        /// <summary>
        /// Used by Clone: the object made here creates no network client, so clientIndex stays -1,
        /// and it builds no menu until OpenContextMenu finds the menu empty.
        /// </summary>
        public DrawHost()
        {

        }

        public override void OnDoubleClick(){}

        public DrawHost(float x, float y, float width, float height, DrawArea mcontrol)
        {
            ParentControl = mcontrol;
            
            // The size comes from the bitmap's pixel size, so only x and y from the arguments
            // affect the rectangle.
            Rectangle = new RectangleF(x, y, bm.Width , bm.Height);
            
            InitContextMenu();
                 
            // Registers a new client with the meeting; the returned index is the only link to that
            // client kept by this object.
            clientIndex = m_RootNodeSingle.CurMeet.CreateNetClient();

            MyNetClient client = m_RootNodeSingle.CurMeet.GetClientByIdx(clientIndex);
            
            // Copies the owner model's IsSignVote into the shared static flag when the host is
            // created.
            Common.WhetherToRegister = ParentControl.Owner.Model_mynode.IsSignVote;

           
            // Without a client no connection events arrive, and ConState stays DisConnect.
            if (client != null)
                client.HostSetDialogEvent += N_Client_HostSetDialogEvent;
            
           
           
        }

        /// <summary>
        /// Maps the client's event text to ConState; any other text leaves the state unchanged.
        /// </summary>
        void N_Client_HostSetDialogEvent(object sender, TEventArgs e) 
        {
            switch (e.EventInfo)
            {
                case "IsConnect":
                    ConState = ConnectState.Connect;
                    break;
                case "DisConnect":
                    ConState = ConnectState.DisConnect;
                    break;
                case "Connecting":
                    ConState = ConnectState.Connecting;
                    break;
            }
        }
        
        /// <summary>
        /// Connects the client, then starts a fresh sender thread; returns at once without
        /// connecting if the index no longer resolves to a client.
        /// </summary>
        public void DigConnect(string IP)
        {        
            MyNetClient client = m_RootNodeSingle.CurMeet.GetClientByIdx(clientIndex);                
            if (client == null)
                return;
            // A null or empty argument falls back to the ip field, so callers can pass "" to use
            // the stored address.
            if (string.IsNullOrEmpty(IP))
            {
                client.Ip = ip;
            }
            else
            {
                client.Ip = IP;
            }
            // The port written here is the literal 10166; the Port and PortBak fields are not read
            // on this path.
            client.Port = 10166;
            client.SocketConnect();
            // Sleeps for 200 ms on the calling thread after SocketConnect returns and before the
            // sender thread starts.
            Thread.Sleep(200);
            // Aborts a still-running sender thread and spins until it reports Aborted or Stopped,
            // so only one ThreadSendInfo runs at a time.
            if (threadAdd != null &&  ((threadAdd.ThreadState & ThreadState.Stopped) == 0))
            {
                while (true)
                {
                    threadAdd.Abort();
                    if (threadAdd == null || ((threadAdd.ThreadState & (ThreadState.Aborted | ThreadState.Stopped)) != 0))
                    {
                        break;
                    }
                }
            }
            // A new thread is created on every call, because a Thread object cannot be restarted
            // once it has run.
            threadAdd = new Thread(ThreadSendInfo);
            threadAdd.IsBackground = true;
            threadAdd.Start();
        }

        /// <summary>
        /// Closes the socket first, then interrupts the sender thread and blocks in Join until it
        /// finishes, so threadAdd is null afterwards and DigConnect will start a new one.
        /// </summary>
        public void DigUnConnect()
        {
            MyNetClient client = m_RootNodeSingle.CurMeet.GetClientByIdx(clientIndex);
            if (client != null)
                    client.SocketClose();
            
            if (threadAdd != null)
            {
                threadAdd.Interrupt();
                threadAdd.Join();
                threadAdd = null;
            }
        }

        /// <summary>
        /// Unlike DigUnConnect, this asks the meeting to disconnect the client and removes it from
        /// ClientList; clientIndex is left unchanged.
        /// </summary>
        public void DisConnect()
        {
            
            MyNetClient client = m_RootNodeSingle.CurMeet.GetClientByIdx(clientIndex);
            if (client != null)
            {
                m_RootNodeSingle.CurMeet.DisConnectFunc(clientIndex);
                m_RootNodeSingle.CurMeet.ClientList.Remove(client);
            }
        }

        /// <summary>
        /// Only sets the client's CancelConnect flag; nothing here waits for the attempt to stop.
        /// </summary>
        public void CancelConnect()
        {
            MyNetClient client = m_RootNodeSingle.CurMeet.GetClientByIdx(clientIndex);
            if (client != null)
                client.CancelConnect = true;
        }

        /// <summary>
        /// Runs on the background thread; it assumes the client exists, because GetClientByIdx is
        /// used without a null check.
        /// </summary>
        private void ThreadSendInfo()
        {
            MyNetClient client = m_RootNodeSingle.CurMeet.GetClientByIdx(clientIndex);
            // Assigns the reference rather than a copy, so the client and this object share one
            // list.
            client.HostConfigureList = SendConfigList;

            //判断有无权限
            if (!SelfRole.HasRole(MenuRole.设备管理))            
                m_RootNodeSingle.CurMeet.GetMikeTotal();            

            // GetMikeTotal runs first only for users without MenuRole.设备管理; the mic info list is
            // then fetched for every user.
            client.UnitDestopList = m_RootNodeSingle.CurMeet.GetMikeInfo();
        }

        /// <summary>
        /// Rebuilds the menu from scratch, so calling it again (for example from RefreshLanguage)
        /// leaves no duplicate items. Item order matters: OpenContextMenu keeps index 0, the
        /// network item, always visible.
        /// </summary>
        public override void InitContextMenu()
        {
            contextMenu.Items.Clear();
            ToolStripMenuItem itemIp = new ToolStripMenuItem(LanguageHelper.get("draw_host_right_menu_network_setting"));
            contextMenu.Items.Add(itemIp);
            itemIp.Click -= itemIP_Click;
            itemIp.Click += itemIP_Click;
            
            contextMenu.Items.Add(new ToolStripSeparator());
            
            ToolStripMenuItem itemSetBaseMode = new ToolStripMenuItem(LanguageHelper.get("draw_host_right_menu_base_setting"));
            contextMenu.Items.Add(itemSetBaseMode);
            itemSetBaseMode.Click -= itemsetmode_Click;
            itemSetBaseMode.Click += itemsetmode_Click;
            // The basic and advanced items start disabled; OpenContextMenu enables them only while
            // MyNetClient.isConnected2 is true.
            itemSetBaseMode.Enabled = false;
            basicBtn = itemSetBaseMode;

            ToolStripMenuItem itemSetAdvanceMode = new ToolStripMenuItem(LanguageHelper.get("draw_host_right_menu_high_level_setting"));
            contextMenu.Items.Add(itemSetAdvanceMode);
            itemSetAdvanceMode.Click -= itemAdvance_Click;
            itemSetAdvanceMode.Click += itemAdvance_Click;
            itemSetAdvanceMode.Enabled = false;
            advBtn = itemSetAdvanceMode;
        }

        /// <summary>
        /// Rebuilding the menu re-reads every caption from LanguageHelper in the current language.
        /// </summary>
        public override void RefreshLanguage()
        {
            InitContextMenu();
        }

        void itemSend_Click(object send, EventArgs e)
        {
            
            if (m_RootNodeSingle.CurMeet.GetClientByIdx(clientIndex)?.Client == null)
            {
                MessageBox.Show(LanguageHelper.get("draw_host_not_connect"), "Stop", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            
            string person = null;
            foreach (BDigForm bdig in m_RootNodeSingle.CurMeet.ListNodes)
            {
                person = bdig.OngetIDs(ref person);
            }

            if (person != null)
            {
                person = person.Remove(person.Length - 1, 1);
                List<string> ids = new List<string>();
                foreach (string part in person.Split(','))
                {
                    int id;
                    if (int.TryParse(part.Trim(), out id))
                        ids.Add(id.ToString());
                }
                DataTable dt = m_RootNodeSingle.CurMeet.Sqlite.GetDataTable(
                    "select id,name,job,sex from TB_PERSON_INFO where id in (" + string.Join(",", ids) + ")");
                foreach (BDigForm bdig in m_RootNodeSingle.CurMeet.ListNodes)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        bdig.OnUpdateRectangle(int.Parse(dt.Rows[i]["id"].ToString()), dt.Rows[i]["name"].ToString(),
                            dt.Rows[i]["job"].ToString(), dt.Rows[i]["sex"].ToString(), "");
                    }
                }
            }


            int index = 0;
            foreach (BDigForm bdig in m_RootNodeSingle.CurMeet.ListNodes)
            {
                index = bdig.OnUpDestCard(ref index);
            }


            MessageBox.Show(string.Format(LanguageHelper.get("draw_host_update_complete"), index), "Tip",
                MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Opens the advanced setup dialog modally; the dialog receives this object, so it can edit
        /// the settings fields directly.
        /// </summary>
        void itemAdvance_Click(object se, EventArgs ex)
        {

            HostAdvanceSetup advSetup = new HostAdvanceSetup(m_RootNodeSingle, this);
            advSetup.StartPosition = FormStartPosition.CenterScreen;
            advSetup.ShowDialog();

            return;
        }

        void itemsetmode_Click(object sen, EventArgs e)
        {

            HostSetup hostSetup = new HostSetup(m_RootNodeSingle, this);
            hostSetup.StartPosition = FormStartPosition.CenterScreen;
            hostSetup.ShowDialog();
           
        }


        /// <summary>
        /// Passes the live SendConfigList, the primary and backup addresses, and the canvas's host
        /// list to the network dialog.
        /// </summary>
        void itemIP_Click(object sender, EventArgs e)
        {
            HostSetupDialog setupDialog = new HostSetupDialog(this,SendConfigList,ip,ipBak,"",ParentControl.GetHostList());
            setupDialog.ShowDialog();
        }


        void itemMac_Click(object sender, EventArgs e)
        {
            NetWorkSet nInfo = new NetWorkSet();
            Point p = new Point((int)Math.Round(X), (int)Math.Round(Y));
            if (ParentControl != null)
            {
                p = ParentControl.PointToScreen(p);
            }

            nInfo.DesktopLocation = p;

            nInfo.StartPosition = FormStartPosition.Manual;
            nInfo.ShowDialog();
        }

        /// <summary>
        /// Builds the menu first if it is empty, which happens for objects made by the
        /// parameterless constructor; this also sets advBtn and basicBtn before they are used
        /// below.
        /// </summary>
        public override void OpenContextMenu(bool isMultiSelect, int permission, Point pos)
        {
            if (contextMenu.Items.Count == 0)
            {
                InitContextMenu();
            }

            //设置为只有管理员权限可以修改
            for (int i = 0; i < contextMenu.Items.Count; i++)
            {
                // Index 0 stays visible for everyone; with permission 2, for example, the
                // separator and both settings items are hidden.
                if (i != 0)
                {
                    contextMenu.Items[i].Visible = permission == 0;
                }
            }

            // The static connection flag applies to all clients, so both settings items follow it
            // together.
            if (MyNetClient.isConnected2)
            {
                advBtn.Enabled = true;
                basicBtn.Enabled = true;
            }
            else
            {
                advBtn.Enabled = false;
                basicBtn.Enabled = false;
            }

            //show it
            contextMenu.Show(pos);
        }

        /// <summary>
        /// The copy gets its own empty menu and no network client (clientIndex -1), but it shares
        /// prejectivepot and the rectangle value.
        /// </summary>
        public override DrawObject Clone()
        {
            DrawHost ctl = new DrawHost();
            ctl.Rectangle = Rectangle;
            SaveState(ctl);
            ctl.prejectivepot = prejectivepot;
            FillDrawObjectFields(ctl);
            return ctl;
        }

        /// <summary>
        /// Copies speech, display, voting, audio and card settings into hs. The addresses, ports,
        /// signnum, setbeginid, agentsign, iswater and the B-prefixed flags keep hs's defaults. It
        /// also writes three static Common flags as a side effect, and reading ParentControl.Owner
        /// requires this object to have a parent control.
        /// </summary>
        void SaveState(DrawHost hs)
        {
            hs.enablespeech = enablespeech;
            hs.forbidspeech = forbidspeech;
            hs.showname = showname;
            hs.showoffice = showoffice;
            hs.showboth = showboth;
            hs.mickmode = mickmode;
            hs.maxtall = maxtall;


            hs.mustsign = mustsign;
            Common.is_SignBeforeForm = hs.mustsign;
            hs.firstenable = firstenable;
            Common.ForTheFirstTime = hs.firstenable;



            hs.conference = conference;
            hs.vote = vote;
            hs.endvote = endvote;
            hs.election = election;
            hs.rating = rating;

            
            hs.inputvalue = inputvalue;
            hs.outputvalue = outputvalue;
            hs.hightvoice = hightvoice;
            hs.lowvoice = lowvoice;
            hs.infra = infra;


            hs.isenglish = isenglish;
            hs.ischinese = ischinese;
            hs.isafc = isafc;
            hs.isagc = isagc;
            hs.isanc = isanc;
            hs.icserver = icserver;


            hs.icupdown = icupdown;
            hs.speaker = speaker;

            hs.openrepresent = openrepresent;


            hs.isiccard = isiccard;
            hs.issign = issign;

            hs.isvote = isvote;

            // Reads the owner model again, so a clone refreshes the global register flag from the
            // source object's canvas.
            Common.WhetherToRegister = ParentControl.Owner.Model_mynode.IsSignVote;
        }
        /// <summary>
        /// Sends the start-sign event and clears Bstartsign, Btext and Bgroupbox4; QuitSign sets
        /// those same three back to true.
        /// </summary>
        public void SignMode()
        {
            ParentControl.Owner.Model_mynode.m_MyEvent.OnGetVote("HostStartSign");
            Bstartsign = false;
            Btext = false;
            Bgroupbox4 = false;
        }
        
        /// <summary>
        /// Clears Bgroupbox5, Bstart and SignOption before raising the start-vote event; QuitVote
        /// restores the same three.
        /// </summary>
        public void VoteMode()
        {
            Bgroupbox5 = false;
            Bstart = false;
            SignOption = false;

            ParentControl.Owner.Model_mynode.m_MyEvent.OnGetVote("HostStartVote");
        }

        /// <summary>
        /// Raises the end-vote event only; unlike QuitVote, it leaves the flags unchanged.
        /// </summary>
        public void EndVote()
        {
            ParentControl.Owner.Model_mynode.m_MyEvent.OnGetVote("HostEndVote");
        }

        public void QuitVote()
        {
            Bgroupbox5 = true;
            Bstart = true;
            SignOption = true;
            ParentControl.Owner.Model_mynode.m_MyEvent.OnGetVote("HostQuitVote");
        }
        public void QuitSign()
        {
            Bstartsign = true;
            Btext = true;
            Bgroupbox4 = true;
            ParentControl.Owner.Model_mynode.m_MyEvent.OnGetVote("HostEndSign");
        }
        /// <summary>
        /// Appends the basic commands first, then the advanced ones; nothing is sent from here, and
        /// the client reads the list through the shared reference.
        /// </summary>
        public void SendHostConfigure()
        {
            HostSetUpConfigure();
            HostAdvanceSetUpConfi();
        }
        
        /// <summary>
        /// Appends the basic-settings commands. Each display flag adds its own command, so several
        /// can be sent at once, and enablespeech and forbidspeech are checked separately.
        /// </summary>
        void HostSetUpConfigure()
        {
            string mickString = string.Empty;
            string moreThanString = string.Empty;

            if (enablespeech)
            {
                //enable all microphone
                SendConfigList.Add(ProtocolAssembly.EnableOpenMic);
            }

            if (forbidspeech)
            {
                SendConfigList.Add(ProtocolAssembly.Forbident);
            }


            // Besides building commands, this copies mustsign onto the meeting's IsVoteMuteSign.
            if (m_RootNodeSingle.CurMeet != null)
            {
                m_RootNodeSingle.CurMeet.IsVoteMuteSign = mustsign;
            }

            // The two flags form a two-character code, first-enable digit then must-sign digit;
            // for example, firstenable true with mustsign false gives "10".
            if (firstenable == true)
            {
                //mustsignvote and miketakingfirst
                if (mustsign)
                {
                    SendConfigList.Add(ProtocolAssembly.VotingSet("11"));
                }
                else
                {
                    SendConfigList.Add(ProtocolAssembly.VotingSet("10"));
                }
            }
            else
            {
                if (mustsign)
                {
                    //current is must vote
                    SendConfigList.Add(ProtocolAssembly.VotingSet("01"));
                }
                else
                {
                    SendConfigList.Add(ProtocolAssembly.VotingSet("00"));
                }
            }

            if (showname)
            {
                SendConfigList.Add(ProtocolAssembly.ShowName);
            }

            if (showoffice)
            {
                SendConfigList.Add(ProtocolAssembly.ShowOffice);
            }

            if (showboth)
            {
                SendConfigList.Add(ProtocolAssembly.ShowBoth);
            }

            // mickmode gives the first digit and maxtall the second; for example, mickmode 2 with
            // maxtall 1 yields "21". A value outside 0–3 adds no digit, so the string sent is
            // shorter.
            switch (mickmode.ToString())
            {
                case "0":
                    moreThanString = "0";
                    break;
                case "1":
                    moreThanString = "1";
                    break;
                case "2":
                    moreThanString = "2";
                    break;
                case "3":
                    moreThanString = "3";
                    break;
            }

            switch (maxtall.ToString())
            {
                case "0":
                    moreThanString += "0";
                    break;
                case "1":
                    moreThanString += "1";
                    break;
                case "2":
                    moreThanString += "2";
                    break;
                case "3":
                    moreThanString += "3";
                    break;
            }
            // Exactly one mic attribute command is added per call, whatever the two values were.
            SendConfigList.Add(ProtocolAssembly.MikeAttribute(moreThanString));
        }
        
        /// <summary>
        /// Appends the advanced commands. Each audio value is shifted by its offset and sent only
        /// when the result is above zero, so the default field values send no level command at all.
        /// </summary>
        void HostAdvanceSetUpConfi()
        {

            //输入增益 -40
            if (inputvalue + 6 > 0)
            {
                // For example, inputvalue -3 becomes 3 and is converted to hex with width 2; the
                // default -40 becomes -34 and is skipped.
                string strinput = ConverHex.ConverToHex(2, inputvalue + 6);
                SendConfigList.Add(ProtocolAssembly.Voice_Infrared(strinput, "1"));
            }

            //输出增益 -40
            if (outputvalue + 6 > 0)
            {
                string strinput = ConverHex.ConverToHex(2, outputvalue + 6);
                SendConfigList.Add(ProtocolAssembly.Voice_Infrared(strinput, "4"));
            }

            //设置低频-12
            if (lowvoice + 12 > 0)
            {
                // lowvoice at its default of -12 shifts to 0 and is skipped; the same holds for
                // hightvoice below, and for infra with its offset of 6.
                string strinput = ConverHex.ConverToHex(2, lowvoice + 12);
                SendConfigList.Add(ProtocolAssembly.Voice_Infrared(strinput, "3"));

            }

            //设置高频-12
            if (hightvoice + 12 > 0)
            {
                string strinput = ConverHex.ConverToHex(2, hightvoice + 12);
                SendConfigList.Add(ProtocolAssembly.Voice_Infrared(strinput, "2"));
            }

            //设置红外强度-6
            if (infra + 6 > 0)
            {
                string strinput = ConverHex.ConverToHex(2, infra + 6);
                SendConfigList.Add(ProtocolAssembly.Voice_Infrared(strinput, "5"));
            }

            //启用英文
            if (isenglish)
            {
                SendConfigList.Add(ProtocolAssembly.LanguageSet("1"));
            }
            // Both language flags are checked independently, so two language commands, or none,
            // can be added.
            if (ischinese)
            {
                SendConfigList.Add(ProtocolAssembly.LanguageSet("0"));
            }

            // Each of AFC, AGC and ANC always adds exactly one command, on or off, unlike the
            // level settings above.
            if (isafc)
            {
                SendConfigList.Add(ProtocolAssembly.AgnfC("5"));
            }
            else
            {
                SendConfigList.Add(ProtocolAssembly.AgnfC("6"));
            }

            if (isagc)
            {
                SendConfigList.Add(ProtocolAssembly.AgnfC("1"));
            }
            else
            {
                SendConfigList.Add(ProtocolAssembly.AgnfC("2"));
            }

            if (isanc)
            {
                SendConfigList.Add(ProtocolAssembly.AgnfC("3"));
            }
            else
            {
                SendConfigList.Add(ProtocolAssembly.AgnfC("4"));
            }

            //启用服务器
            if (icupdown)
            {
                SendConfigList.Add(ProtocolAssembly.OpenICUpdate);
            }
            else
            {
                SendConfigList.Add(ProtocolAssembly.ICServer);
            }

            // Both the sign and the vote mic rights are sent with the "FFF" argument, and only the
            // second code differs by flag.
            if (issign)
            {
                SendConfigList.Add(ProtocolAssembly.MikeRight("FFF", "A"));
            }
            else
            {
                SendConfigList.Add(ProtocolAssembly.MikeRight("FFF", "B"));
            }



            //voted
            if (isvote)
            {
                SendConfigList.Add(ProtocolAssembly.MikeRight("FFF", "8"));
            }
            else
            {
                SendConfigList.Add(ProtocolAssembly.MikeRight("FFF", "9"));
            }

            //带发言人卡
            if (isiccard)
            {
                SendConfigList.Add(ProtocolAssembly.NeedICCard);
            }
            else
            {
                SendConfigList.Add(ProtocolAssembly.NoNeedICCard);
            }

            //启动水位服务器
            if (iswater)
            {
                SendConfigList.Add(ProtocolAssembly.OpenWaterServer);
            }
            else
            {
                SendConfigList.Add(ProtocolAssembly.CloseWaterServer);
            }


            if (speaker)
            {
                SendConfigList.Add(ProtocolAssembly.OpenSpeaker);
            }
            else
            {
                SendConfigList.Add(ProtocolAssembly.CloseSpeaker);
            }
        }

        /// <summary>
        /// Draws the bitmap scaled to the normalized rectangle, so the drawn size follows Rectangle
        /// rather than the image.
        /// </summary>
        public override void Draw(Graphics g)
        {
            g.DrawImage(bm, DrawRectangleBase.GetNormalizedRectangle(Rectangle));
        }

        /// <summary>
        /// The setter lets callers replace the menu; InitContextMenu then fills whatever strip is
        /// assigned.
        /// </summary>
        public override ContextMenuStrip ContextMenu
        {
            get
            {
                return contextMenu;
            }
            set
            {
                contextMenu = value;
            }
        }


        /// <summary>
        /// Always "Host", taken from entryHost.
        /// </summary>
        public override string Type
        {
            get
            {
                return entryHost;
            }
        }

        /// <summary>
        /// Builds one parameterized INSERT for TB_UNIT_HOST and queues it on msqlite's command
        /// list; it is not executed here.
        /// </summary>
        public override void SaveToDataBase(DigSqlite msqlite)
        {
            GSQLiteCommand sqCommand = new GSQLiteCommand();
            //存储Host
            sqCommand.GCommandText =
                @"INSERT INTO TB_UNIT_HOST(PAGE_ID,X,Y,WIDTH,HEIGHT,TAB_INDEX,ADDR,PORT,BAK_ADDR,BAK_PORT,
                  ENGLISH,CHINESE,AGC,ANC,AFC,INPUT_VOICE,OUTPUT_VOICE,HIGHT_VOICE,LOWER_VOICE,INFRIA,SPEAKER,NEED_ICCARD,FORBID_VOTE,FORBID_SIGN,OPEN_IC_SERVER,SHOW_VERSION,WATERSERVER,
                  ENABLE_SPEECH,FORBID_SPEECH,MUST_SIGN,FIRST_VALID,VOTE,ELECTION,RATING,SIGN_NUMBER,SHOW_NAME,SHOW_OFFICE,SHOW_BOTH,SET_BEGIN_ID,AGENT_SIGN,MIKE_MODE,MAX_TALL) 
           VALUES (@PAGE_ID, @x, @y,@width,@height,@tabindex,@addr, @port,@bak_addr,@bak_port,
                    @english,@chinese,@agc,@anc,@afc,@input,@output,@hightvoice,@lowervoice,@infria,@speaker,@needic,@notvote,@notsign,@openicserver,@showversion,@waterserver,
                    @speech,@notspeech,@sign,@valid,@vote,@election,@rating,@signnum,@showname,@showoffice,@showboth,@beginid,@agentsign,@mikemode,@maxtall);";

            sqCommand.ParametersAddWithValue("@PAGE_ID", pageid);
            // Coordinates are truncated by the int cast, so X 12.7 is stored as 12.
            sqCommand.ParametersAddWithValue("@x", (int)Rectangle.X);
            sqCommand.ParametersAddWithValue("@y", (int)Rectangle.Y);
            sqCommand.ParametersAddWithValue("@width", (int)Rectangle.Width);
            sqCommand.ParametersAddWithValue("@height", (int)Rectangle.Height);
            sqCommand.ParametersAddWithValue("@tabindex", TabIndex);
            sqCommand.ParametersAddWithValue("@addr", ip);
            sqCommand.ParametersAddWithValue("@port", Port);
            sqCommand.ParametersAddWithValue("@bak_addr", ipBak);
            sqCommand.ParametersAddWithValue("@bak_port", PortBak);
            sqCommand.ParametersAddWithValue("@english", isenglish);
            sqCommand.ParametersAddWithValue("@chinese", ischinese);
            sqCommand.ParametersAddWithValue("@agc", isagc);
            sqCommand.ParametersAddWithValue("@anc", isanc);
            sqCommand.ParametersAddWithValue("@afc", isafc);
            sqCommand.ParametersAddWithValue("@input", inputvalue);
            sqCommand.ParametersAddWithValue("@output", outputvalue);
            sqCommand.ParametersAddWithValue("@hightvoice", hightvoice);
            sqCommand.ParametersAddWithValue("@lowervoice", lowvoice);
            sqCommand.ParametersAddWithValue("@infria", infra);
            sqCommand.ParametersAddWithValue("@speaker", speaker);
            sqCommand.ParametersAddWithValue("@needic", isiccard);
            // Column mapping as bound: NOT_VOTE takes isvote, NOT_SIGN takes issign,
            // OPEN_IC_SERVER takes icupdown and SHOW_VERSION takes openrepresent.
            sqCommand.ParametersAddWithValue("@notvote", isvote);
            sqCommand.ParametersAddWithValue("@notsign", issign);
            sqCommand.ParametersAddWithValue("@openicserver", icupdown);
            sqCommand.ParametersAddWithValue("@showversion", openrepresent);
            sqCommand.ParametersAddWithValue("@waterserver", iswater);
            sqCommand.ParametersAddWithValue("@speech", enablespeech);
            sqCommand.ParametersAddWithValue("@notspeech", forbidspeech);
            sqCommand.ParametersAddWithValue("@sign", mustsign);
            sqCommand.ParametersAddWithValue("@valid", firstenable);
            sqCommand.ParametersAddWithValue("@vote", vote);
            sqCommand.ParametersAddWithValue("@election", election);
            sqCommand.ParametersAddWithValue("@rating", rating);
            sqCommand.ParametersAddWithValue("@signnum", signnum);
            sqCommand.ParametersAddWithValue("@showname", showname);
            sqCommand.ParametersAddWithValue("@showoffice", showoffice);
            sqCommand.ParametersAddWithValue("@showboth", showboth);
            sqCommand.ParametersAddWithValue("@beginid", setbeginid);
            sqCommand.ParametersAddWithValue("@agentsign", agentsign);
            sqCommand.ParametersAddWithValue("@mikemode", mickmode);
            sqCommand.ParametersAddWithValue("@maxtall", maxtall);

            // Queued after all 42 parameters are bound, so the command is complete when it is
            // added.
            msqlite.InsertIntoSQLiteCmdList(sqCommand);
        }

        /// <summary>
        /// Sets only the global register flag; no field of this object changes.
        /// </summary>
        public void setSignVote(bool state)
        {
            Common.WhetherToRegister = state;
        }
        
    }
}
