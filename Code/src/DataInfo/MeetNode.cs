/*
 * Acts as one meeting: it listens on TCP port 10166 for connections from a separate dialogue
 * system, and it creates and tracks the MyNetClient device connections whose events drive most of
 * the class. Hex messages from devices are parsed to keep vote and sign-in tallies, IC-card
 * authorisations in BackSendInfo's ICAuthMap, microphone online state, the speaking queue and
 * wireless sensitivity data. Results are pushed to every BDigForm page on the main form's UI
 * thread. NetClient_ReceiveEvent handles most device frames: each branch sets the shared
 * action/action_num pair, and a switch at the end uses that pair to choose which page update runs
 * before Refresh clears the flag. SaveDataBase writes the whole meeting into the per-meeting
 * SQLite file, and ThreadEndVoteNote and ThreadEndSignNote record each finished vote or sign-in.
 * Indices returned by CreateNetClient address ClientList and Common.Common.ClientList together.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Code.Sqlite;
using NetCommunicate;

namespace Code.DataInfo
{
    using Common = Code; // 本文件以 Common.Common.X 访问 Code.Common
    /// <summary>
    /// The loops below are written as foreach (BDigForm form in ListNodes), which casts each
    /// element explicitly, so every node in ListNodes must be a BDigForm or the loop throws
    /// InvalidCastException.
    /// </summary>
    public class MeetNode : BaseNode
    {
        #region 成员变量和属性

        //@@@ 标记符
        public readonly string signTag;
        /// <summary>
        /// 提供给签到系统广播消息
        /// </summary>
        private Socket TcpServer;

        /// <summary>
        /// 签到和投票标记符
        /// </summary>
        private bool isSignVote;
        /// <summary>
        /// Raised only by the IsSignVote setter, and only when the value changes; the constructor
        /// subscribes OnSignVoteValueChanged so each change is written to the signTag file.
        /// </summary>
        public event SignVoteChanged OnSignVoteChanged;
        /// <summary>
        /// Maps a device id to the option it last voted (1 to 5), so a changed vote can take its
        /// weight off the old option before adding it to the new one; cleared by the vote-reset
        /// frame and by ModeSwitching.
        /// </summary>
        private Dictionary<int, int> listVoteInfo=new Dictionary<int, int>();
        /// <summary>
        /// Ids that have already signed in during the current sign-in; a repeated sign frame from
        /// the same id is ignored instead of counted twice.
        /// </summary>
        private List<int> listSignInfo=new List<int>();
        /// <summary>
        /// Weighted total for option 1 while voting, and the plain count of signed devices during
        /// sign-in.
        /// </summary>
        public int one=0;
        /// <summary>
        /// two to five hold the weighted totals for options 2 to 5 and change only on vote frames
        /// or when counters are reset.
        /// </summary>
        public int two=0;
        public int three=0;
        public int four=0;
        public int five=0;
        /// <summary>
        /// Denominator shown with the tallies; recomputed from Common.Common.SignedNum,
        /// TotalPeople, mNumToSign or the pages' microphone counts, depending on the current mode.
        /// </summary>
        public int people=0;
        /// <summary>
        /// Compared with "签到", "ICSign" and "投票" in NetClient_WaterEvent and setNotTouchICCard; any
        /// other value, including the initial empty string, takes their default path.
        /// </summary>
        public string currentMod="";//当前模式  主要是ic卡签到使用
        public event EventHandler ICSign_Event = null;
        /// <summary>
        /// When true and IC sign-in is required, vote frames from devices that Sqlite.isICSign
        /// reports as not signed are dropped before they reach the tallies.
        /// </summary>
        public bool IsVoteMuteSign=false;//投票静音后  IC卡签到失效

        #region 私有字段

        /// <summary>
        /// Checked by each ReceiveSource loop before each Receive; a loop blocked inside Receive
        /// only sees a cancellation once that call returns.
        /// </summary>
        private CancellationTokenSource cts = new CancellationTokenSource();

        /// <summary>
        /// Serialises setNotTouchICCard across all clients' NotTouchICCard events, so two card
        /// events cannot interleave their map updates and image swaps.
        /// </summary>
        private readonly object lockSetNotTouchICCard = new object();
        /// <summary>
        /// Supplies MainFrm, whose Invoke moves page updates onto the UI thread, plus CurMeet and
        /// FrmProjection.
        /// </summary>
        private RootNodeSingle m_RootNode = RootNodeSingle.GetInstance();
        /// <summary>
        /// Saved through ProjectWindowPage.SaveProjectData at the end of SaveDataBase.
        /// </summary>
        private ProjectWindowInfo m_projectpage = new ProjectWindowInfo();
        /// <summary>
        /// WaterCloseEvent is wired to the main form in the constructor; ChangeImage raises
        /// OnChangeUserInf and OnChangePic on the current meeting's instance.
        /// </summary>
        public MyEvent m_MyEvent = new MyEvent();
        /// <summary>
        /// Writes its own rows into the database during SaveDataBase; its SignVoteList is keyed by
        /// result time and blocks duplicate result records.
        /// </summary>
        private ComArgs m_Comargs = new ComArgs();
        /// <summary>
        /// Positions here match the indices returned by CreateNetClient and are kept parallel with
        /// Common.Common.ClientList.
        /// </summary>
        public List<MyNetClient> ClientList = new List<MyNetClient>();

        /// <summary>
        /// 禁止ID签到
        /// </summary>
        private bool m_IsForbidenIDSign = false;
        /// <summary>
        /// Stored as the Iscurrmeet column of TB_MEET_INFO when the meeting is saved.
        /// </summary>
        private bool m_IsCurrent = false;
        /// <summary>
        /// Start and end times both default to the moment the node is constructed until they are
        /// set.
        /// </summary>
        private DateTime m_MeetStartTime = DateTime.Now;
        private DateTime m_MeetEndTime = DateTime.Now;
        private string m_MeetMemo = string.Empty;
        /// <summary>
        /// The per-meeting database; its Filename is set from TitleName by the titled constructor
        /// and again in SaveDataBase. The Sqlite property returns this same object.
        /// </summary>
        private DigSqlite m_sqlite = new DigSqlite();

        /// <summary>
        /// 单位权限命令码
        /// </summary>
        private string[] IdMsg = new string[] { "2", "3", "4", "5", "6", "7", "8", "9", "A", "B" };

        #endregion

        #endregion

        /// <summary>
        /// 窗口接收数据计数
        /// </summary>
        private int action_num = 0;

        /// <summary>
        /// 窗体接收到服务器数据判断
        /// </summary>
        private bool action = false;

        #region 构造函数
        /// <summary>
        /// IsSignVote is loaded before the change handler is attached, so reading the flag file
        /// never writes it back; the listener and the device-send delegate are set up on every
        /// construction.
        /// </summary>
        public MeetNode()
        {
            // The flag file sits in the process's current directory, which need not be the
            // application startup folder used for the database.
            signTag = Path.Combine(Environment.CurrentDirectory, ".01");
            if (File.Exists(signTag))
            {
                // The file holds bool.ToString() output, so "True" lowercases to "true" and sets
                // the flag; any text containing "true" counts as true, and other or empty text
                // gives false.
                string str = File.ReadAllText(signTag);
                if (!string.IsNullOrEmpty(str))
                    IsSignVote = str.ToLower().Contains("true");
                else
                    IsSignVote = false;
            }
            else
            {
                IsSignVote = false;
            }
            // Subscribed only after the initial load, because the setter raises OnSignVoteChanged
            // on any change.
            OnSignVoteChanged += OnSignVoteValueChanged;
            m_NodeType = EnumNoteType.MEET_TYPE;
            m_MyEvent.WaterCloseEvent += m_MyEvent_WaterCloseEvent;
            // If Bind fails, for example because the port is already taken by an earlier instance,
            // CreateTcpServer returns and no listener runs for this node.
            CreateTcpServer();
            // The shared send delegate is pointed at this instance, so the most recently
            // constructed MeetNode receives every Common.Common.SendtoDeviceStr call.
            Common.Common.SendtoDeviceStr = ForEachSocketSendStr;

        }

        //从Tcp客户端将数据转发给小系统
        private void ForEachSocketSendStr(string SendStrData)
        {
            // Sends the same hex string to each connected device client in list order.
            if (ClientList.Count > 0)
            {
                for (int num = 0; num < ClientList.Count; num++)
                {
                    ClientList[num].SendData(SendStrData);
                }
            }
        }

        /// <summary>
        /// Tcp技术侦听
        /// </summary>
        private void CreateTcpServer()
        {
            // IPv4 TCP listener used by the dialogue system to reach the devices through this
            // node.
            TcpServer = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            string iPAddress = "";
            // The loop keeps overwriting iPAddress, so the last IPv4 address in the host's list is
            // used; with no IPv4 address the empty string reaches IPAddress.Parse, which throws
            // FormatException outside the try block.
            IPHostEntry hostEntry = Dns.GetHostEntry(Dns.GetHostName());
            foreach (IPAddress address in hostEntry.AddressList)
            {
                if (address.AddressFamily == AddressFamily.InterNetwork)
                {
                    iPAddress = address.ToString();
                }
            }
            // Fixed port 10166 on the chosen local address.
            EndPoint localEP = new IPEndPoint(IPAddress.Parse(iPAddress), 10166);
            try
            {
                TcpServer.Bind(localEP);
            }
            catch (Exception ex)
            {
                return;
            }
            // A backlog of 999 pending connections; the accept loop then runs on its own
            // long-running task so the constructor returns immediately.
            TcpServer.Listen(999);
            Task.Factory.StartNew(() =>
            {
                ListenConnection();
            },TaskCreationOptions.LongRunning);
        }

        //后台对话系统侦听连接
        private void ListenConnection()
        {
            while (true)
            {
                // Accept blocks until a peer connects; the loop has no exit, and each accepted
                // socket gets its own receive task and is registered in ByteBuffer.PC_ClientList.
                Socket tcpClient = TcpServer.Accept();
                ByteBuffer.PC_ClientList.Add(tcpClient);
                Task.Factory.StartNew(() =>
                {
                    ReceiveSource(tcpClient);
                }, TaskCreationOptions.LongRunning);
            }
        }

        //对话系统数据接收
        private void ReceiveSource(Socket tcpClient)
        {
            while (!cts.IsCancellationRequested)
            {
                // A fresh 10 KiB buffer per read; bytes beyond one Receive are not joined to the
                // next one.
                byte[] ReceiveBuffer = new byte[1024 * 10];
                int length = -1;
                try
                {
                    // Flags 0 is SocketFlags.None; any socket error closes the socket, unregisters
                    // it and ends this client's loop.
                    length = tcpClient.Receive(ReceiveBuffer, 0);
                }
                catch (Exception ex)
                {
                    tcpClient.Close();
                    ByteBuffer.PC_ClientList.Remove(tcpClient);
                    return;
                }
                // A zero-length read means the peer closed the connection, so the socket is closed
                // and unregistered.
                if (length == 0)
                {
                    tcpClient.Close();
                    ByteBuffer.PC_ClientList.Remove(tcpClient);
                    return;
                }
                if (length > 0)
                {
                    byte[] result = new byte[length];
                    Buffer.BlockCopy(ReceiveBuffer, 0, result, 0, length);
                    // Converts the bytes to an uppercase hex string with no separators, e.g. bytes
                    // 00 06 00 11 12 34 FC FC become "000600111234FCFC".
                    string msg = BitConverter.ToString(result, 0, length).Replace("-", "");
                    // Scans for 8-byte frames, 16 hex characters, whose first 8 characters are a
                    // known header and whose characters 12 to 15 are "FCFC". With
                    // "AB000600111234FCFC" the first two checks fail twice, one character is
                    // dropped each time, and then the frame is found. Whatever remains when fewer
                    // than 10 characters are left is discarded along with this read.
                    while (msg.Length >= 10)
                    {

                        if (msg.Length >= 16 && msg.Substring(0, 8) == "00060011" && msg.Substring(12, 4) == "FCFC")
                        {
                            ReceiveDataDisplay(msg.Substring(0, 16));
                            msg = msg.Substring(16);
                        }
                        else if (msg.Length >= 16 && msg.Substring(0, 8) == "0006002A" && msg.Substring(12, 4) == "FCFC")
                        {
                            ReceiveDataDisplay(msg.Substring(0, 16));
                            msg = msg.Substring(16);
                        }
                        else
                        {
                            msg = msg.Substring(1);
                        }
                    }

                }
            }
        }
        //后台数据控制显示发送
        private void ReceiveDataDisplay(byte[] result)
        {
            // Sends the raw bytes to every device client on a background task.
            if (ClientList.Count > 0)
            {
                Task.Factory.StartNew(() =>
                {
                    for (int i = 0; i < ClientList.Count; i++)
                    {
                        ClientList[i].SendByteData(result);
                    }
                },TaskCreationOptions.LongRunning);

            }

        }
        //后台数据控制显示发送
        private void ReceiveDataDisplay(string result)
        {
            // Only frames beginning "00060011" are forwarded, as hex text, to every device client
            // on a background task.
            if (result.Substring(0, 8) == "00060011")
            {
                if (ClientList.Count > 0)
                {
                    Task.Factory.StartNew(() =>
                    {
                        for (int i = 0; i < ClientList.Count; i++)
                        {
                            ClientList[i].SendData(result);
                        }
                    },TaskCreationOptions.LongRunning);

                }
            }
        }
        
        #endregion

        #region 辅助函数


        /// <summary>
        /// Writes "True" or "False", which the constructor's Contains("true") test reads back on
        /// the next start.
        /// </summary>
        public void OnSignVoteValueChanged(object sender, ValueEventArgs e)
        {
            File.WriteAllText(signTag, e.State.ToString());
        }


        /// <summary>
        /// Wires all of the client's events to this node before storing it; the returned index is
        /// the new last position, so the first client gets 0 and the third gets 2.
        /// </summary>
        public int CreateNetClient()
        {
            MyNetClient n_Client = new MyNetClient();
            n_Client.ConnectionEvent += net_ConnectionEvent;

            n_Client.WaterEvent += NetClient_WaterEvent;
            n_Client.ReceiveEvent += NetClient_ReceiveEvent;
   
            n_Client.FirstMessageEvent += N_Client_FirstMessageEvent;
            n_Client.SetBreakdownCount_Event += Client_SetBreakdownCount_Event;
            n_Client.NotTouchICCard_Event += NotTouchICCard_Event;
            n_Client.CancelICCard_Event += Client_CancelICCard_Event;
            n_Client.SignalBatch_Event += SignalBatch_Event;
            n_Client.SetBreakDownCountLongMsg_Event += Client_SetBreakDownCountLongMsg_Event;
            n_Client.FirstConnectionParam_Event += Client_FirstConnectionParam_Event;
            // Log events are consumed by an empty handler.
            n_Client.Log_Event += (sender, e) => { };
            // The client is added to both lists so that the two keep the same indices;
            // RemoveClientByIdx relies on this.
            ClientList.Add(n_Client);
            Common.Common.ClientList.Add(n_Client);
            return ClientList.Count - 1;
        }

        /// <summary>
        /// Only unsubscribes the handlers; the client stays in both lists until RemoveClientByIdx
        /// is called with the same index.
        /// </summary>
        public void DisConnectFunc(int idx)
        {
            if (idx < 0)
                return;
            if (ClientList.Count > idx)
            {
                ClientList[idx].ConnectionEvent -= net_ConnectionEvent;
                ClientList[idx].WaterEvent -= NetClient_WaterEvent;
                ClientList[idx].ReceiveEvent -= NetClient_ReceiveEvent;
                ClientList[idx].FirstMessageEvent -= N_Client_FirstMessageEvent;
                ClientList[idx].SetBreakdownCount_Event -= Client_SetBreakdownCount_Event;
                ClientList[idx].NotTouchICCard_Event -= NotTouchICCard_Event;
                ClientList[idx].CancelICCard_Event -= Client_CancelICCard_Event;
                ClientList[idx].SignalBatch_Event -= SignalBatch_Event;
                ClientList[idx].SetBreakDownCountLongMsg_Event -= Client_SetBreakDownCountLongMsg_Event;
                ClientList[idx].FirstConnectionParam_Event -= Client_FirstConnectionParam_Event;
            }
        }

        /// <summary>
        /// Takes 56 hex characters from character 16 onwards, 28 bytes, and turns each pair into an
        /// int, so "0A" gives 10. The last 8 values and the first 20 then become synthetic FE11
        /// frames that each page receives after FirstHostArgs.
        /// </summary>
        private void Client_FirstConnectionParam_Event(object sender, MsgEventArgs e)
        {
            if (e.Msg.Length < 56)
                return;
            string mm = e.Msg.Substring(16,56);
            List<int> lstParam = new List<int>();
            
            for (int i = 0; i <mm.Length; i+=2)
            {
                string sstr = mm.Substring(i,2);
                int nn = Convert.ToInt32(sstr,16);
                lstParam.Add(nn);
            }

            // Pages that are being or have been disposed are skipped, so a closed page is never
            // handed the frame.
            foreach (BDigForm form in ListNodes)
            {
                if (form.Disposing || form.IsDisposed)
                {
                    continue;
                }
                form.FirstHostArgs(e.Msg);
                // The same split is recomputed for each page: 20 leading values and 8 trailing
                // values of the 28.
                List<int> lbcOpen = lstParam.GetRange(0,lstParam.Count - 8);
                List<int> lascOpen = lstParam.GetRange(lstParam.Count-8,8);
                //打开常规
                foreach (int i in lascOpen)
                {
                    // Zero entries are empty slots and produce no frame.
                    if (i<=0)
                        continue;
                    // The first character of the three-character hex from ConverHex.ConverToHex
                    // replaces X and the next two replace YY; frames built from the last eight
                    // values carry '2' after X and the others carry '0', the codes listed above
                    // UpdateApplyInfo.
                    string sasc = NetCommunicate.ConverHex.ConverToHex(3,i);
                    form.OnDataRecv("FE11X2YYFC".Replace("X",sasc[0].ToString()).Replace("YY",sasc[1].ToString() + sasc[2].ToString()));
                }
                foreach (int i in lbcOpen)
                {
                    if (i <= 0)
                        continue;
                    string sbc = NetCommunicate.ConverHex.ConverToHex(3, i);
                    form.OnDataRecv("FE11X0YYFC".Replace("X", sbc[0].ToString()).Replace("YY", sbc[1].ToString() + sbc[2].ToString()));
                }
            }
        }

        private void Client_ConnectSuccess_Event(object sender,EventArgs e)
        {
            string sendMsg = "1100X0YY";

        }

        #region 数据库备份

        /// <summary>
        /// Rewrites the meeting into its own database file: it clears every table except the result
        /// and person tables, then queues insert commands for the meeting record, breakdown, IC
        /// settings, each page, global lists, window size and speech style, and finally hands over
        /// project data and images. this.Sqlite and m_sqlite are the same object, so all commands
        /// land in one list.
        /// </summary>
        public void SaveDataBase(BMainFrm frm)
        {
            Common.Common.DLG_OneMomentPlease.Refresh();
            // Backslashes are doubled in the string literal; the Replace collapses the double
            // separator that appears when StartupPath already ends with a backslash.
            this.Sqlite.Filename = Application.StartupPath + "\\database\\" + TitleName + ".db";
            this.Sqlite.Filename = this.Sqlite.Filename.Replace("\\\\", "\\");
            this.Sqlite.deletecmd();
            DataTable dt = new DataTable();
            dt = this.Sqlite.GetTableList();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // TB_RESULT_INFO, TB_RESULT, TB_PERSON_INFO and TB_PERSON_IMG keep their rows
                // across saves; every other listed table is emptied.
                if (dt.Rows[i]["table_name"].ToString() == "TB_RESULT_INFO" || dt.Rows[i]["table_name"].ToString() == "TB_RESULT"
                    || dt.Rows[i]["table_name"].ToString() == "TB_PERSON_INFO" || dt.Rows[i]["table_name"].ToString() == "TB_PERSON_IMG")
                {
                    continue;
                }
              
                    // Each table name comes straight from GetTableList's table_name column.
                    this.Sqlite.ExecuteSql("delete FROM " + dt.Rows[i]["table_name"].ToString());
                  
            }
            // Commands from here on are queued with InsertIntoSQLiteCmdList rather than executed
            // immediately.
            GSQLiteCommand sqlcmda = new GSQLiteCommand();
            sqlcmda.GCommandText = "INSERT INTO TB_MEET_INFO(MeetName,MeetMemo,MeetStartTime,MeetEndTime,Iscurrmeet) \r\n                                VALUES (@MeetName,@MeetMemo, @MeetStartTime, @MeetEndTime,@IsCurrent);";
            sqlcmda.ParametersAddWithValue("@MeetName", TitleName);
            sqlcmda.ParametersAddWithValue("@MeetMemo", MeetMemo);
            sqlcmda.ParametersAddWithValue("@MeetStartTime", MeetStartTime);
            sqlcmda.ParametersAddWithValue("@MeetEndTime", MeetEndTime);
            sqlcmda.ParametersAddWithValue("@IsCurrent", IsCurrent);
            this.Sqlite.InsertIntoSQLiteCmdList(sqlcmda);
            // The delete is queued ahead of the insert, so after the list runs TB_BREAKDOWN_INFO
            // holds exactly one row built from BackSendInfo's marks, units and channels.
            GSQLiteCommand commandDelbreakDownInfo = new GSQLiteCommand();
            commandDelbreakDownInfo.GCommandText = "DELETE FROM TB_BREAKDOWN_INFO";
            this.Sqlite.InsertIntoSQLiteCmdList(commandDelbreakDownInfo);
            GSQLiteCommand sqlcmdBreakDownInfo = new GSQLiteCommand();
            sqlcmdBreakDownInfo.GCommandText = "INSERT INTO TB_BREAKDOWN_INFO(Start,End,UNITS,TongDaos) VALUES(@start,@end,@units,@tongdaos)";
            sqlcmdBreakDownInfo.ParametersAddWithValue("@start", BackSendInfo.getInstance().MarkStart);
            sqlcmdBreakDownInfo.ParametersAddWithValue("@end", BackSendInfo.getInstance().MarkEnd);
            sqlcmdBreakDownInfo.ParametersAddWithValue("@units",BackSendInfo.getInstance().Units);
            sqlcmdBreakDownInfo.ParametersAddWithValue("@tongdaos",BackSendInfo.getInstance().TongDao);
            this.Sqlite.InsertIntoSQLiteCmdList(sqlcmdBreakDownInfo);

            // A failure while building the IC-setting commands is logged, and saving continues
            // with the remaining data.
            try
            {
                
                GSQLiteCommand commandDelICSetting = new GSQLiteCommand();
                commandDelICSetting.GCommandText = "DELETE FROM TB_IC_SETTING";
                this.Sqlite.InsertIntoSQLiteCmdList(commandDelICSetting);
                GSQLiteCommand commandInsertICSetting = new GSQLiteCommand();
                commandInsertICSetting.GCommandText = "INSERT INTO TB_IC_SETTING(VOTE_NEED_ISSIGN,NEED_IC_SIGN) VALUES(@voteneedsign,@needicsign)";
                // The two IC flags are stored as 1 or 0.
                commandInsertICSetting.ParametersAddWithValue("@voteneedsign", BackSendInfo.getInstance().IsNeedICVote ? 1 : 0);
                commandInsertICSetting.ParametersAddWithValue("@needicsign", BackSendInfo.getInstance().IsNeedICSign ? 1 : 0);
                this.Sqlite.InsertIntoSQLiteCmdList(commandInsertICSetting);
            }
            catch (Exception ec)
            {
                Console.WriteLine(ec.ToString());
                LogHelper.WriteLog(ec);
            }
            // The wait dialog is refreshed before each page adds its own insert commands, so it
            // keeps repainting during a long save.
            foreach (BDigForm form in ListNodes)
            {
                Common.Common.DLG_OneMomentPlease.Refresh();
                form.AddInsertCommand(m_sqlite);
            }
            // ComArgs queues its own data into the same command list.
            m_Comargs.SaveData(m_sqlite);


            //保存其他数据到数据库 1 当前测试单位权限信息
            foreach (PersonnelPermissionInformation data in Common.Common.ListUnitPermissions)
            {
                GSQLiteCommand commandinsert = new GSQLiteCommand();
                // One row per unit permission record, its ID followed by the six flags in the
                // order listed.
                commandinsert.GCommandText = "INSERT INTO UnitStatusTable (ID,Forbidden,CanTalk,CanVote,CanCheck,CanLaunchCheck,CanLaunchVote)VALUES(@ID,@Forbidden,@CanTalk,@CanVote,@CanCheck,@CanLaunchCheck,@CanLaunchVote)";
                commandinsert.ParametersAddWithValue("@ID", data.Unit_ID);
                commandinsert.ParametersAddWithValue("@Forbidden", data.Unit_DisableID);
                commandinsert.ParametersAddWithValue("@CanTalk", data.Unit_DisableSpeak);
                commandinsert.ParametersAddWithValue("@CanVote", data.Unit_DisableVote);
                commandinsert.ParametersAddWithValue("@CanCheck", data.Unit_DisableSignIn);
                commandinsert.ParametersAddWithValue("@CanLaunchCheck", data.Unit_DisableInitiateSign);
                commandinsert.ParametersAddWithValue("@CanLaunchVote", data.Unit_DisableInitiateVoting);
                m_sqlite.InsertIntoSQLiteCmdList(commandinsert);
            }

            //保存其他数据到数据库 2 发言顺序信息
            for (int i = 0; i < Common.Common.TabSequential.Count; i++)
            {
                string data = Common.Common.TabSequential[i];
                GSQLiteCommand commandinsert = new GSQLiteCommand();
                commandinsert.GCommandText = "INSERT INTO QueueReorganization (ID,MeetingName) VALUES (@ID,@MeetingName)";
                // The list position is stored as ID, so the speaking order can be rebuilt by
                // sorting on it.
                commandinsert.ParametersAddWithValue("@ID", i);
                commandinsert.ParametersAddWithValue("@MeetingName", data);
                m_sqlite.InsertIntoSQLiteCmdList(commandinsert);
            }

            //保存其他数据到数据库 3 麦克风定义状态
            for (int i = 0; i < Common.Common.MicroDefinitionStatusesData.Count; i++)
            {
                MicroDefinitionStatus data = Common.Common.MicroDefinitionStatusesData[i];
                GSQLiteCommand commandinsert = new GSQLiteCommand();
                commandinsert.GCommandText = "INSERT INTO MicroDefinitionStatus (Number,MicID,MicStatus,MicStatusSetting) VALUES (@Number,@MicID,@MicStatus,@MicStatusSetting)";
                // Number records the list position of each microphone status entry.
                commandinsert.ParametersAddWithValue("@Number", i);
                commandinsert.ParametersAddWithValue("@MicID", data.MicID);
                commandinsert.ParametersAddWithValue("@MicStatus", data.MicStatus);
                commandinsert.ParametersAddWithValue("@MicStatusSetting", data.MicStatusSetting);
                m_sqlite.InsertIntoSQLiteCmdList(commandinsert);
            }

            //保存其他数据到数据库4 工作人员权限数据
            for (int i = 0; i < Common.Common.UserAuthorityStructureData.Count; i++)
            {
                UserAuthorityStructureClass data = Common.Common.UserAuthorityStructureData[i];
                GSQLiteCommand commandinsert = new GSQLiteCommand();
                commandinsert.GCommandText = "INSERT INTO userlistdata (NUMBER,MAXIMUM,USERNAME,PASSWORD,PROJECT,ADMIN,USER) VALUES (@NUMBER,@MAXIMUM,@USERNAME,@PASSWORD,@PROJECT,@ADMIN,@USER)";
                commandinsert.ParametersAddWithValue("@NUMBER", i);
                commandinsert.ParametersAddWithValue("@MAXIMUM", data.Maximum);
                commandinsert.ParametersAddWithValue("@USERNAME", data.UserName);
                commandinsert.ParametersAddWithValue("@PASSWORD", data.Password);
                commandinsert.ParametersAddWithValue("@PROJECT", data.CurrentOperation_PROJECT);
                commandinsert.ParametersAddWithValue("@ADMIN", data.CurrentOperation_ADMIN);
                commandinsert.ParametersAddWithValue("@USER", data.CurrentOperation_USER);
                m_sqlite.InsertIntoSQLiteCmdList(commandinsert);
            }

            //保存其他数据到数据库5  触屏管理中人员独数据结构
            for (int i = 0; i < Common.Common.TouchScreenManagementData.Count; i++)
            {
                TouchScreenManagement data = Common.Common.TouchScreenManagementData[i];
                GSQLiteCommand commandinsert = new GSQLiteCommand();
                commandinsert.GCommandText = "INSERT INTO touchscreenmanagement (MicID,MicName,Gender,Area,MicAvatar,MicNation,MicBackground) VALUES (@MicID,@MicName,@Gender,@Area,@MicAvatar,@MicNation,@MicBackground)";
                commandinsert.ParametersAddWithValue("@MicID", data.MicID);
                commandinsert.ParametersAddWithValue("@MicName", data.MicName);
                commandinsert.ParametersAddWithValue("@Gender", data.Gender);
                commandinsert.ParametersAddWithValue("@Area", data.Area);
                commandinsert.ParametersAddWithValue("@MicAvatar", data.MicAvatar);
                commandinsert.ParametersAddWithValue("@MicNation", data.MicNation);
                commandinsert.ParametersAddWithValue("@MicBackground", data.MicBackground);
                m_sqlite.InsertIntoSQLiteCmdList(commandinsert);
            }

            //保存其他数据到数据库6 头像图库数据
            for (int i = 0; i < Common.Common.AvatarImageClassData.Count; i++)
            {
                AvatarImageClass data = Common.Common.AvatarImageClassData[i];
                GSQLiteCommand commandinsert = new GSQLiteCommand();

                commandinsert.GCommandText = "INSERT INTO Avatarimage (avatarimageid,avatarimagename,avatardefault) VALUES (@avatarimageid,@avatarimagename,@avatardefault)";
                commandinsert.ParametersAddWithValue("@avatarimageid", data.AvatarImageID);
                commandinsert.ParametersAddWithValue("@avatarimagename", data.ImageName);
                commandinsert.ParametersAddWithValue("@avatardefault", data.AvatarDefault);
                m_sqlite.InsertIntoSQLiteCmdList(commandinsert);
            }

            //保存其他数据到数据库7 背景图库数据
            for (int i = 0; i < Common.Common.BackgroundImageClassData.Count; i++)
            {
                BackgroundImageClass data = Common.Common.BackgroundImageClassData[i];
                GSQLiteCommand commandinsert = new GSQLiteCommand();
                commandinsert.GCommandText = "INSERT INTO Backgroundimage (backgroundimageid,backgroundimagename,backgrounddefault) VALUES (@backgroundimageid,@backgroundimagename,@backgrounddefault)";
                commandinsert.ParametersAddWithValue("@backgroundimageid", data.BackgroundImageID);
                commandinsert.ParametersAddWithValue("@backgroundimagename", data.ImageName);
                commandinsert.ParametersAddWithValue("@backgrounddefault", data.BackgroundDefault);
                m_sqlite.InsertIntoSQLiteCmdList(commandinsert);
            }

            //保存其他数据到数据库8 无线控制信息表
            for (int i = 1; i <= 2; i++)
            {
                // Writes exactly two rows: number and type 1 hold WirelesscodeStatus, number and
                // type 2 hold AutomaticCheckMicrophone.
                GSQLiteCommand commandinsert = new GSQLiteCommand();
                commandinsert.GCommandText = "INSERT INTO microrelatedquerycontrol (NUMBER,TYPE,SWITCH) VALUES (@number,@type,@switch)";
                commandinsert.ParametersAddWithValue("@number", i);
                commandinsert.ParametersAddWithValue("@type", i);
                if (i == 1)
                    commandinsert.ParametersAddWithValue("@switch", Common.Common.WirelesscodeStatus);
                else if (i == 2)
                    commandinsert.ParametersAddWithValue("@switch", Common.Common.AutomaticCheckMicrophone);
                m_sqlite.InsertIntoSQLiteCmdList(commandinsert);
            }

            //[麦克风状态尺寸]
            GSQLiteCommand sqlSize = new GSQLiteCommand();
            // A single row with Number 0 holds the saved window width and height.
            sqlSize.GCommandText = "INSERT INTO WinFormSize (Number,width,height) VALUES (@Number,@width,@height)";
            sqlSize.ParametersAddWithValue("@Number", 0);
            sqlSize.ParametersAddWithValue("@width", Common.Common.WinFormSize.Width);
            sqlSize.ParametersAddWithValue("@height", Common.Common.WinFormSize.Height);
            m_sqlite.InsertIntoSQLiteCmdList(sqlSize);

            GSQLiteCommand sqlStyle=new GSQLiteCommand();
            sqlStyle.GCommandText = "INSERT INTO ApplicationSpeechStyle (NUMBER,ISSHOWID,ISSHOWNAME) VALUES (@NUMBER,@ISSHOWID,@ISSHOWNAME)";
            sqlStyle.ParametersAddWithValue("@NUMBER",1);

            // The two display flags are stored as 0 or 1.
            int isshowid = 0;
            int isshowname = 0;

            if (Common.Common.SpeakingListSettingsData.IsShowID)
            {
                isshowid = 1;
            }

            if (Common.Common.SpeakingListSettingsData.IsShowName)
            {
                isshowname = 1;
            }
          

            sqlStyle.ParametersAddWithValue("@ISSHOWID",isshowid);
            sqlStyle.ParametersAddWithValue("@ISSHOWNAME",isshowname);

            this.m_sqlite.InsertIntoSQLiteCmdList(sqlStyle);

            Common.Common.DLG_OneMomentPlease.Refresh();
            // Project window data is queued last among the table rows, and images are saved
            // through SaveAllIMG with the calling main form.
            ProjectWindowPage.SaveProjectData(m_sqlite);
            this.Sqlite.SaveAllIMG(frm);
        }

        /// <summary>
        /// Encodes the image as JPEG into memory and returns the bytes; the stream is rewound to 0
        /// before Read because Save leaves the position at the end.
        /// </summary>
        public byte[] PhotoImageInsert(Image imgPhoto)
        {
            MemoryStream mstream = new MemoryStream();
            imgPhoto.Save(mstream, ImageFormat.Jpeg);
            byte[] byData = new Byte[mstream.Length];
            mstream.Position = 0;
            mstream.Read(byData, 0, byData.Length);
            mstream.Close();
            return byData;
        }
        #endregion

        #region 提供外操作的函数

       /// <summary>
       /// Every node is used as a BDigForm. Only the exit-vote message sent to a page whose Text is
       /// "Template1" is passed with true; every other combination gets false.
       /// </summary>
       public void m_MyEvent_GetVoteEvent(string GetMsg)
        {
            foreach (IBaseNode node in DictValueEnumes)
            {
                if (GetMsg.Equals("退出投票") && (node as BDigForm).Text.Equals("Template1"))
                {
                    (node as BDigForm).OnVoteStatis(GetMsg, true);
                }
                else
                {
                    (node as BDigForm).OnVoteStatis(GetMsg, false);
                }
            }
        }


        /// <summary>
        /// Left-pads a binary string with zeros to eight characters, e.g. "11000" becomes
        /// "00011000"; strings of eight or more characters come back unchanged, and an empty string
        /// is returned as it is.
        /// </summary>
        private string ConverSecondary(string sHex)
        {
            if (sHex.Length == 1)
            {
                return string.Format("0000000{0}", sHex);
            }
            if (sHex.Length == 2)
            {
                return string.Format("000000{0}", sHex);
            }
            if (sHex.Length == 3)
            {
                return string.Format("00000{0}", sHex);
            }
            if (sHex.Length == 4)
            {
                return string.Format("0000{0}", sHex);
            }
            if (sHex.Length == 5)
            {
                return string.Format("000{0}", sHex);
            }
            else if (sHex.Length == 6)
            {
                return string.Format("00{0}", sHex);
            }
            else if (sHex.Length == 7)
            {
                return string.Format("0{0}", sHex);
            }
            else
                return sHex;
        }

        /// <summary>
        /// Water events are ignored during sign-in, IC sign-in and voting; otherwise the main
        /// form's handler runs on the UI thread.
        /// </summary>
        private void NetClient_WaterEvent(object sender, EventArgs e)
        {
            if (currentMod == "签到" || currentMod == "ICSign" || currentMod == "投票")
            {
                return;
            }
            m_RootNode.MainFrm.Invoke(new EventHandler((o, ex) =>
            {
                m_RootNode.MainFrm.WaterEvent();
            }));
        }



        /// <summary>
        /// Handles an IC card touch: the device id is built from character 8 and characters 10 to
        /// 11, and the card id is the 8 characters from position 12. With '1' and "2A" the device
        /// id is hex "12A", 298. The swap and authorisation steps then depend on currentMod.
        /// </summary>
        private void setNotTouchICCard(string msg)
        {
            // The message is parsed before the IC-sign check, so a message too short for these
            // substrings throws even when IC sign-in is off.
            string headDevaid = msg.Substring(8, 1) + msg.Substring(10, 2);
            int micId = Convert.ToInt32(headDevaid, 16);
            string icId = msg.Substring(12, 8);
            // Nothing changes unless IC sign-in is required.
            if (!BackSendInfo.getInstance().IsNeedICSign) { return; }
            switch (this.currentMod)
            {
                case "ICSign":
                case "签到":
                    {
                        int old1 = -1;
                        // exchangeID reports, through old1, which id the card previously sat on; a
                        // false result stops all further handling.
                        if (!this.Sqlite.exchangeID(micId, icId, out old1)) { return; }
                        ChangeImage(micId, old1);
                        changePosition(micId, old1);
                        addAuth(icId, micId);
                        addAuthBySign(icId, micId);
                        break;
                    }
                // During voting, a card that already voted (VoteNum above 0) is tied to the device
                // it voted from: another device is refused, and the same device only gets its
                // authorisation code again.
                case "投票":
                    if (BackSendInfo.getInstance().ICAuthMap.ContainsKey(icId))
                    {
                        //如果同账号的人已经先拿起话筒投票。
                        ICAuth oldAuth = BackSendInfo.getInstance().ICAuthMap[icId];
                        // Equivalent to oldAuth.VoteNum > 0 && oldAuth.MicId != micId; VoteNum is
                        // -1 after setDefaultVote, so cards that have not voted fall through to
                        // the swap.
                        if (oldAuth.VoteNum > 0 ? oldAuth.MicId != micId : false) { return; }

                        //账号和话筒相同，给话筒一个授权码。
                        if (oldAuth.VoteNum > 0 ? oldAuth.MicId == micId : false)
                        {
                            BackSendInfo.getInstance().sendICAuthCode(true, micId);
                            return;
                        }
                    }
                    int old2 = -1;
                    if (!this.Sqlite.exchangeID(micId, icId, out old2)) { return; }
                    ChangeImage(micId, old2);
                    changePosition(micId, old2);
                    addAuth(icId, micId);
                    break;
                // Any other mode swaps and authorises like sign-in but skips addAuthBySign.
                default:
                    int old = -1;
                    if (!this.Sqlite.exchangeID(micId, icId, out old))
                    { return; }
                    ChangeImage(micId, old);
                    changePosition(micId, old);
                    addAuth(icId, micId);
                    break;
            }
        }

        /// <summary>
        /// Swaps what is shown for two ids: builds "name\r\njob" for each, raises OnChangeUserInf
        /// with {new, old} and then with null, and exchanges the stored pictures so each id
        /// receives the other's image.
        /// </summary>
        private void ChangeImage(int micID, int old1)
        {
            DataTable dt = RootNodeSingle.GetInstance().CurMeet.Sqlite.GetTableTB_PERSON_INFO("");
            // Filters are built from int ids, e.g. "ID = 298".
            DataRow[] ri = dt.Select("ID = " + micID);
            DataRow[] rio = dt.Select("ID = " + old1);
            string newText = "";
            string oldText = "";
            if (ri != null && ri.Length > 0)
            {
                newText = Convert.ToString(ri[0]["name"]) + "\r\n" + Convert.ToString(ri[0]["job"]);

            }

            if (rio != null && rio.Length > 0)
            {
                oldText = Convert.ToString(rio[0]["name"]) + "\r\n" + Convert.ToString(rio[0]["job"]);
            }

            // When both texts match, including when neither id has a person row and both stay
            // empty, nothing is raised and no pictures move.
            if (newText.Equals(oldText))
            {
                return;
            }
            RootNodeSingle.GetInstance().CurMeet.m_MyEvent.OnChangeUserInf(new string[] { newText, oldText });
            RootNodeSingle.GetInstance().CurMeet.m_MyEvent.OnChangeUserInf(null);

            // The connection is opened before the image table is read and closed after both
            // pictures are saved.
            var sqlmanage = RootNodeSingle.GetInstance().CurMeet.Sqlite;
            sqlmanage.connectSqlite();
            DataTable imgdt = sqlmanage.GetTableTB_PERSON_IMG("");

            DataRow[] rpic = imgdt.Select("ID = " + micID);
            DataRow[] rpicio = imgdt.Select("ID = " + old1);

            if (rpic != null && rpic.Length > 0)
            {
                if (rpic[0]["picture"] != DBNull.Value)
                {
                    byte[] result1 = (byte[])rpic[0]["picture"];

                    // The picture of micID is assigned to old1 and the picture of old1 to micID;
                    // rows whose picture is DBNull leave that side untouched.
                    RootNodeSingle.GetInstance().CurMeet.m_MyEvent.OnChangePic(new Bitmap(new MemoryStream(result1)), old1);
                    sqlmanage.SaveLst_bmp(result1, old1, true);
                }
            }

            if (rpicio != null && rpicio.Length > 0)
            {
                if (rpicio[0]["picture"] != DBNull.Value)
                {
                    byte[] result2 = (byte[])rpicio[0]["picture"];
                    RootNodeSingle.GetInstance().CurMeet.m_MyEvent.OnChangePic(new Bitmap(new MemoryStream(result2)), micID);
                    sqlmanage.SaveLst_bmp(result2, micID, true);
                }
            }
            sqlmanage.closeSqlite();
            // Forces a collection after the Bitmap objects built from the picture bytes.
            GC.Collect();

        }

        /// <summary>
        /// Marks the first card whose MicId matches as signed, iterating under a lock on ICAuthMap;
        /// when no card matches, nothing changes.
        /// </summary>
        public void setICSign(int micId)
        {
            bool isVote = false;
            lock (BackSendInfo.getInstance().ICAuthMap)
            {
                foreach (KeyValuePair<string, ICAuth> pair in BackSendInfo.getInstance().ICAuthMap)
                {
                    if (pair.Value.MicId == micId)
                    {
                        pair.Value.IsSign = true;
                        break;
                    }
                }
            }
            if (!isVote) { }

        }

        /// <summary>
        /// Stores the chosen option (1 to 5 from the vote frame) as VoteNum of the first card
        /// mapped to micId; setNotTouchICCard then keeps that card on this device for the rest of
        /// the vote.
        /// </summary>
        public void setICVote(int micId, int ticktype)
        {
            bool isVote = false;
            lock (BackSendInfo.getInstance().ICAuthMap)
            {
                foreach (KeyValuePair<string, ICAuth> pair in BackSendInfo.getInstance().ICAuthMap)
                {
                    if (pair.Value.MicId == micId)
                    {
                        pair.Value.VoteNum = ticktype;
                        isVote = true;
                        break;
                    }
                }
            }
            if (!isVote) { }
        }

        /// <summary>
        /// Drops every card authorisation; setSignFirst calls this at the start of each sign-in.
        /// </summary>
        public void setDefaultSign()
        {
            lock (BackSendInfo.getInstance().ICAuthMap)
            {
                BackSendInfo.getInstance().ICAuthMap.Clear();
            }
        }

        /// <summary>
        /// Keeps the card-to-device mapping but marks every card as not yet voted (-1).
        /// </summary>
        public void setDefaultVote()
        {
            lock (BackSendInfo.getInstance().ICAuthMap)
            {
                foreach (KeyValuePair<string, ICAuth> pair in BackSendInfo.getInstance().ICAuthMap)
                {
                    pair.Value.VoteNum = -1;
                }
            }
        }



        /// <summary>
        /// Runs synchronously on the UI thread so that every page moves the seat shown for the two
        /// ids before the caller continues.
        /// </summary>
        private void changePosition(int newMicId, int oldMicId)
        {
            m_RootNode.MainFrm.Invoke(new EventHandler((o, e) => {
                foreach (IBaseNode node in ListNodes)
                {
                    if (node is BDigForm)
                    {
                        BDigForm form = (node as BDigForm);
                        form.SingChangeMicId(newMicId, oldMicId, "");
                    }
                }
            }));


        }

        /// <summary>
        /// Acts only on a card already in the map. If it is signed on another device nothing
        /// happens; if it is signed on this device the authorisation code is resent; an unsigned
        /// entry is left alone.
        /// </summary>
        public void addAuthBySign(string icId, int micId)
        {
            if (BackSendInfo.getInstance().ICAuthMap.ContainsKey(icId))
            {
                //如果已经授权过投票了。
                ICAuth oldAuth = BackSendInfo.getInstance().ICAuthMap[icId];
                if (oldAuth.MicId != micId && oldAuth.IsSign)
                {
                    //如果账号和话筒不相同，已经授权过的话筒，与授权过的话筒不配。
                    return;
                }
                if (oldAuth.MicId == micId && oldAuth.IsSign)
                {
                    //如果账号和话筒相同，给话筒一个授权码
                    BackSendInfo.getInstance().sendICAuthCode(true, micId);
                    return;
                }
                return;
            }
        }

        private void Client_CancelICCard_Event(object sender, MsgEventArgs e)
        {
        }

        /// <summary>
        /// The long online-status message is handled by LongCharacterParsing.
        /// </summary>
        private void Client_SetBreakDownCountLongMsg_Event(object sender, MsgEventArgs e)
        {
            LongCharacterParsing(e.Msg);
        }

        /// <summary>
        /// 解析批量在线状态消息
        /// </summary>
        /// <param name="msg"></param>
        public void LongCharacterParsing(string msg)
        {
            // The scan range comes from the MarkStart and MarkEnd strings; int.Parse throws on
            // empty or non-numeric values.
            int markEnd = int.Parse(BackSendInfo.getInstance().MarkEnd);
            int markStart = int.Parse(BackSendInfo.getInstance().MarkStart);
            // The base id is character 9 as a high nibble plus characters 10 to 11 as a byte: '1'
            // and "0A" give 1*256+10 = 266.
            int high = Convert.ToInt32(msg.Substring(9, 1), 16);
            int low = Convert.ToInt32(msg.Substring(10, 2), 16);
            int baseId = high * 256 + low;
            int pos = 12;
            int offset = 0;
            // Reads 16 bytes, 32 hex characters from position 12, which is 128 consecutive ids
            // starting at baseId.
            for (int n = 0; n < 16; n++)
            {
                int value = Convert.ToInt32(msg.Substring(pos, 2), 16);
                string bits = Convert.ToString(value, 2).PadLeft(8, '0');
                char[] bitArr = bits.ToCharArray();
                // Bits are read from the least significant end, so byte "05" (00000101) marks
                // baseId+0 and baseId+2 online, and the next byte starts at baseId+8.
                for (int k = bitArr.Length - 1; k >= 0; k--)
                {
                    int micID = baseId + offset;
                    bool online = bitArr[k] == '1';
                    offset++;
                    if (micID >= markStart && micID <= markEnd && online)
                    {
                        // While the scan is initialised, online ids only update the
                        // BackSendObjDict counters; otherwise the online list and the pages are
                        // updated on the UI thread.
                        if (BackSendInfo.getInstance().IsInit)
                        {
                            if (BackSendInfo.getInstance().BackSendObjDict.ContainsKey(micID))
                            {
                                BackSendObj newInfo = BackSendInfo.getInstance().BackSendObjDict[micID];
                                // SuccCount never ends below CheckCount: with CheckCount 3, a
                                // count of 0 jumps to 3, 2 becomes 3, and 5 becomes 6.
                                if (newInfo.SuccCount + 1 < BackSendInfo.getInstance().CheckCount)
                                {
                                    newInfo.SuccCount = BackSendInfo.getInstance().CheckCount;
                                }
                                else
                                {
                                    newInfo.SuccCount++;
                                }
                            }
                            else
                            {
                                // An id seen for the first time starts at CheckCount successes and
                                // no errors.
                                BackSendInfo.getInstance().BackSendObjDict.Add(micID, new BackSendObj()
                                {
                                    ID = micID,
                                    SuccCount = BackSendInfo.getInstance().CheckCount,
                                    ErrorCount = 0
                                });
                            }
                        }
                        else
                        {
                            // micID is declared inside the loop, so each Invoke closure keeps its
                            // own id; Invoke also waits for the UI work before the next bit is
                            // read.
                            m_RootNode.MainFrm.Invoke(new EventHandler((o, e) =>
                            {
                                if (Frm_IsOnline.lst_contaner == null)
                                    return;
                                if (!Frm_IsOnline.lst_contaner.ContainsKey(micID))
                                {
                                    Frm_IsOnline.lst_contaner.Add(micID, Frm_IsOnline.OnlineStr);
                                    Frm_IsOnline.newdata = true;
                                }
                                string onlineMsg = "FE18X6YYFC";
                                // "X2" gives at least two digits: 42 becomes "2A", producing
                                // "FE18062AFC", and 266 becomes "10A", producing "FE18160AFC".
                                string hexId = micID.ToString("X2");
                                if (hexId.Length == 3)
                                {
                                    onlineMsg = onlineMsg.Replace("X", hexId.Substring(0, 1));
                                    onlineMsg = onlineMsg.Replace("YY", hexId.Substring(1, 2));
                                }
                                else if (hexId.Length == 2)
                                {
                                    onlineMsg = onlineMsg.Replace("X", "0");
                                    onlineMsg = onlineMsg.Replace("YY", hexId.Substring(0, 2));
                                }
                                else if (hexId.Length == 1)
                                {
                                    onlineMsg = onlineMsg.Replace("X", "0");
                                    onlineMsg = onlineMsg.Replace("YY", "0" + hexId.Substring(0, 1));
                                }
                                foreach (BDigForm form in ListNodes)
                                {
                                    if (form.Disposing || form.IsDisposed)
                                    {
                                        continue;
                                    }
                                    form.OnMiconline(true, onlineMsg);
                                }
                            }));
                        }
                    }
                }
                // Moves to the next two hex characters, the next eight ids.
                pos += 2;
            }
        }

        /// <summary>
        /// Removes the card and sends a revoke to the device it was mapped to; an unknown card
        /// changes nothing.
        /// </summary>
        public void cancelICAuth(string icId)
        {
            ICAuth value = null;
            if (BackSendInfo.getInstance().ICAuthMap.ContainsKey(icId))
            {
                BackSendInfo.getInstance().ICAuthMap.TryRemove(icId, out value);
                BackSendInfo.getInstance().sendICAuthCode(false, value.MicId);
            }
        }
        /// <summary>
        /// Gives micId the card's authorisation and keeps each card and each device in at most one
        /// entry. A known card on the same device only gets the code resent. A known card on
        /// another device revokes the old device, and its entry is replaced with isSign and vn, by
        /// default false and -1. An unknown card first takes micId away from any other card,
        /// revoking it, then is added.
        /// </summary>
        public void addAuth(string icId, int micId, bool isSign = false, int vn = -1)
        {
            if (BackSendInfo.getInstance().ICAuthMap.ContainsKey(icId))
            {
                ICAuth oldAuth = BackSendInfo.getInstance().ICAuthMap[icId];
                // When the device changes, the replacement entry does not keep the old IsSign or
                // VoteNum.
                if (oldAuth.MicId != micId)
                {
                    oldAuth = null;
                    lock (BackSendInfo.getInstance().ICAuthMap)
                    {
                        BackSendInfo.getInstance().ICAuthMap.TryRemove(icId, out oldAuth);
                        BackSendInfo.getInstance().sendICAuthCode(false, oldAuth.MicId);
                        BackSendInfo.getInstance().ICAuthMap.TryAdd(icId, new ICAuth() { IcId = icId, MicId = micId, IsSign = isSign, VoteNum = vn });
                    }
                }
                BackSendInfo.getInstance().sendICAuthCode(true, micId);
                return;
            }
            // Finds at most one other card holding this device; the loop stops after the first
            // match.
            ICAuth remove = null;
            foreach (KeyValuePair<string, ICAuth> pair in BackSendInfo.getInstance().ICAuthMap)
            {
                if (pair.Value.MicId == micId)
                {
                    lock (BackSendInfo.getInstance().ICAuthMap)
                    {
                        BackSendInfo.getInstance().ICAuthMap.TryRemove(pair.Key, out remove);
                    }
                    BackSendInfo.getInstance().sendICAuthCode(false, remove.MicId);
                    break;
                }
            }
            // The grant is sent before the new entry is added to the map.
            BackSendInfo.getInstance().sendICAuthCode(true, micId);
            lock (BackSendInfo.getInstance().ICAuthMap)
            {
                BackSendInfo.getInstance().ICAuthMap.TryAdd(icId, new ICAuth() { IcId = icId, MicId = micId, IsSign = isSign, VoteNum = vn });
            }
        }

        /// <summary>
        /// Handles a single-device status message: empty messages and any message containing "FE00"
        /// are ignored, and one message is swallowed each time IsForbidenIDSign is set, after which
        /// the flag clears.
        /// </summary>
        private void setBreakdownCount(MyNetClient client, string msg)
        {
            if (string.IsNullOrEmpty(msg) || msg.IndexOf("FE00") >= 0)
                return;
            if (m_IsForbidenIDSign)
            {
                m_IsForbidenIDSign = false;
                return;
            }
            long micID;
            // The device id is character 4 plus characters 6 to 7: "FE18312AFC" gives hex "32A",
            // 810.
            string headDevaid = msg.Substring(4, 1) + msg.Substring(6, 2);
            micID = Convert.ToInt32(headDevaid, 16);
            // The same counter rule as LongCharacterParsing: during a scan SuccCount ends at
            // CheckCount or above.
            if (BackSendInfo.getInstance().IsInit)
            {
                if (BackSendInfo.getInstance().BackSendObjDict.ContainsKey((int)micID))
                {
                    BackSendObj newInfo = BackSendInfo.getInstance().BackSendObjDict[(int)micID];
                    if (newInfo.SuccCount + 1 < BackSendInfo.getInstance().CheckCount)
                    {
                        newInfo.SuccCount = BackSendInfo.getInstance().CheckCount;
                    }
                    else
                    {
                        newInfo.SuccCount++;
                    }
                }
                else
                {
                    BackSendInfo.getInstance().BackSendObjDict.Add((int)micID, new BackSendObj()
                    {
                        ID = (int)micID,
                        SuccCount = BackSendInfo.getInstance().CheckCount,
                        ErrorCount = 0
                    });
                }
            }
            else
            {
                // Characters 2 to 3 become an eight-bit string for each page, so "18" gives 24 and
                // then "00011000".
                m_RootNode.MainFrm.Invoke(new EventHandler((o, e) =>
                {
                    int b = Convert.ToInt32(msg.Substring(2, 2), 16);
                    string sS = ConverSecondary(Convert.ToString(b, 2));
                    foreach (BDigForm node in ListNodes)
                    {
                        if (node.Disposing || node.IsDisposed)
                        {
                            continue;
                        }
                        node.OnMickFunction(sS, (int)micID);
                    }
                    // CanRefresh is one-shot per client: the first message after it is set
                    // refreshes every page's area and raises action.
                    if (client.CanRefresh)
                    {
                        foreach (BDigForm form in ListNodes)
                        {
                            if (form.Disposing || form.IsDisposed)
                            {
                                continue;
                            }
                            form.OnRefreshArea();
                        }
                        action = true;
                        client.CanRefresh = false;
                    }
                    if (m_RootNode.MainFrm.canrecive)
                    {
                        if (msg.Substring(0, 4) == "FE00")
                        {
                            return;
                        }
                        // The device is added to the online list once, and each live page gets
                        // OnMiconline on its own long-running task instead of on the UI thread.
                        if (!BackSendInfo.getInstance().IsInit && Frm_IsOnline.lst_contaner != null)
                        {
                            if (!Frm_IsOnline.lst_contaner.ContainsKey((int)micID))
                            {
                                Frm_IsOnline.lst_contaner.Add((int)micID, Frm_IsOnline.OnlineStr);
                                Frm_IsOnline.newdata = true;
                            }
                            foreach (var node in ListNodes)
                            {
                                BDigForm form=(BDigForm)(node);
                                if (form.Disposing || form.IsDisposed)
                                {
                                    continue;
                                }
                                Task.Factory.StartNew(() =>
                                {
                                    form.OnMiconline(true, msg);

                                }, TaskCreationOptions.LongRunning);
                            }
                        }
                    }
                }));
                
            }
        }

        private void Client_SetBreakdownCount_Event(object sender, MsgEventArgs e)
        {
            setBreakdownCount(sender as MyNetClient, e.Msg);
        }

        /// <summary>
        /// Returns null for a negative or out-of-range index instead of throwing.
        /// </summary>
        public MyNetClient GetClientByIdx(int idx)
        {
            if (idx < 0)
                return null;
            else if (ClientList.Count > idx)
                return ClientList[idx];
            else
                return null;
        }

        /// <summary>
        /// Removes the same position from both lists, which shifts every later client down by one,
        /// so indices handed out earlier for those clients now point one place too far.
        /// </summary>
        public void RemoveClientByIdx(int idx)
        {
            if (idx < 0)
                return;
            if (ClientList.Count > idx)
            {
                ClientList.RemoveAt(idx);
                Common.Common.ClientList.RemoveAt(idx);
            }
        }

        /// <summary>
        /// Skips null entries and clients without an underlying connection.
        /// </summary>
        public void SendAll(string data)
        {
            foreach (MyNetClient client in ClientList)
            {
                if (client == null || client.Client == null)
                    continue;
                client.SendData(data);
            }
        }

        public void Send(string pageId)
        {

            foreach (MyNetClient client in ClientList)
            {
                if (client == null || client.Client == null)
                    continue;
                List<int> mikeIds = client.TotalMikeID;
            }
        }

        /// <summary>
        /// Only an upper bound is checked; a negative index throws ArgumentOutOfRangeException.
        /// </summary>
        public void SendOne(int i, string data)
        {
            if (ClientList.Count > i)
            {
                ClientList[i].SendData(data);
            }
        }



        /// <summary>
        /// True as soon as any client has an underlying connection.
        /// </summary>
        public bool ExistConnecton()
        {
            foreach (MyNetClient client in ClientList)
            {
                if (client.Client != null && client.Client != null)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// MeetNode构造函数
        /// </summary>
        /// <param name="TitleName">数据表名</param>
        public MeetNode(string TitleName)
            : this()
        {
            // The chained parameterless constructor runs first, so the flag file and listener are
            // set up before the database file is created.
            this.Sqlite.Filename = Application.StartupPath + "\\database\\" + TitleName + ".db";
            this.Sqlite.Filename = this.Sqlite.Filename.Replace("\\\\", "\\");
            this.Sqlite.CreateNewDataBase();
        }

        public ProjectWindowInfo ProjectWindowPage
        {
            get { return m_projectpage; }
        }

        public ComArgs Comargs
        {
            get { return m_Comargs; }
        }

        /// <summary>
        /// 是否禁止ID签到
        /// </summary>
        public bool IsForbidenIDSign
        {
            get { return m_IsForbidenIDSign; }
            set { m_IsForbidenIDSign = value; }
        }

        /// <summary>
        /// 是否为当前会议标记
        /// </summary>
        public bool IsCurrent
        {
            get { return m_IsCurrent; }
            set { m_IsCurrent = value; }
        }

        public DateTime MeetStartTime
        {
            get { return m_MeetStartTime; }
            set { m_MeetStartTime = value; }
        }

        public DateTime MeetEndTime
        {
            get { return m_MeetEndTime; }
            set { m_MeetEndTime = value; }
        }

        public string MeetMemo
        {
            get { return m_MeetMemo; }
            set { m_MeetMemo = value; }
        }

        /// <summary>
        /// The same object as m_sqlite; code here uses both names interchangeably.
        /// </summary>
        public DigSqlite Sqlite
        {
            get { return m_sqlite; }
        }

        /// <summary>
        /// 签到与编辑标记识
        /// 0代表签到
        /// 1代表表决
        /// </summary>
        public bool IsSignVote
        {
            get
            {
                return isSignVote;
            }
            // The change event is raised only when the value differs, and before the field is
            // stored, so a handler reading IsSignVote still sees the old value while e.State
            // carries the new one.
            set
            {
                if (isSignVote != value)
                {
                    ValueEventArgs e = new ValueEventArgs();
                    e.State = value;
                    if (OnSignVoteChanged != null)
                        OnSignVoteChanged(this, e);
                }
                isSignVote = value;
            }
        }

        public delegate void SignVoteChanged(object sender, ValueEventArgs e);

        /// <summary>
        /// Carries the new flag value to OnSignVoteChanged handlers.
        /// </summary>
        public class ValueEventArgs : EventArgs
        {
            private bool state;

            public bool State
            {
                get { return state; }
                set { state = value; }
            }


        }
        #endregion

        #region IC卡点名器投票修改

        #region IC卡点名器投票修改

        /// <summary>
        /// Each batch message is appended as raw text to BackSendInfo's MicSignalBatchList.
        /// </summary>
        private void SignalBatch_Event(object sender, MsgEventArgs e)
        {
            BackSendInfo.getInstance().MicSignalBatchList.Add(e.Msg);
        }

        /// <summary>
        /// Every card-touch event waits for the previous one to finish setNotTouchICCard.
        /// </summary>
        private void NotTouchICCard_Event(object sender, MsgEventArgs e)
        {
                lock (lockSetNotTouchICCard)
                    setNotTouchICCard(e.Msg);
        }

        #endregion

        #region IC卡点名器修改

        /// <summary>
        /// Rebuilds the scan set and starts it, but only when start and end are both set, neither
        /// is "0" and they differ.
        /// </summary>
        private void StartScanTask()
        {
            Console.WriteLine("StartScanTask  ----start----");
            string start = BackSendInfo.getInstance().MarkStart;
            string end = BackSendInfo.getInstance().MarkEnd;
            if (!string.IsNullOrEmpty(start)&&!string.IsNullOrEmpty(end)&&end!="0"&&start!="0" && start!=end)
            {
                // IsInit is false while the dictionary is rebuilt, so status messages arriving
                // meanwhile take the UI path.
                BackSendInfo.getInstance().IsInit = false;
                BackSendInfo.getInstance().BackSendObjDict.Clear();
                if (!string.IsNullOrEmpty(BackSendInfo.getInstance().Units))
                {
                    // Units is a '/'-separated list; "3/7/x/12" adds 3, 7 and 12 and skips "x".
                    string[] units = BackSendInfo.getInstance().Units.Split('/');
                    int unitmic = 0;
                    foreach (var v in units)
                    {
                        if (!int.TryParse(v, out unitmic))
                        {
                            continue;
                        }
                        BackSendInfo.getInstance()?.BackSendObjDict?.Add(unitmic, new BackSendObj() { ErrorCount = 0, ID = unitmic });
                    }
                }

                // Scanning is marked initialised only after the dictionary is filled, and then the
                // background sender starts.
                BackSendInfo.getInstance().IsInit = true;
                BackSendInfo.getInstance().StartBackSendMechineid();
            }
            Console.WriteLine("StartScanTask  ----end----");
        }

        #endregion
        #endregion

        #region 投票情况

        public void setSignResult()
        {
            // This time string becomes the key in ComArgs.SignVoteList, so a second result
            // recorded within the same second is skipped by the end-note methods.
            string currTime = DateTime.Now.ToString("yyyy-MM-dd HH.mm.ss");
            EndVoteOrSign sendmsg = new EndVoteOrSign();
            sendmsg.CurruntTime = currTime;
            sendmsg.CurMode = "签到";
            ThreadEndSignNote(sendmsg);
            foreach (BDigForm form in ListNodes)
            {
                form.OnChangetype("会议");
            }
        }

        /// <summary>
        /// Starts a sign-in: the sign count is zeroed, people is set to the expected number, card
        /// authorisations and the signed list are cleared, and every page is reset before any page
        /// is switched to sign view.
        /// </summary>
        public void setSignFirst(int signNum)
        {
            one = 0;
            people = signNum;
            setDefaultSign();
            listSignInfo.Clear();
            foreach (BDigForm form in ListNodes)
            {
                form.InitTicket();
            }
            foreach (BDigForm form in ListNodes)
            {
                form.OnChangetype("签到");
            }
        }

        /// <summary>
        /// Pushes the current tallies to each page; the dynamic text receives true and the
        /// statistics false.
        /// </summary>
        public void setSignView()
        {
            foreach (BDigForm form in ListNodes)
            {
                form.OnUpdeDynamicText(one, two, three, four, five, people, true);
                form.OnUpdeStatis(one, two, three, four, five, false);
            }
        }
        #endregion
        #region 正式版的函数
        //接收到的消息内容处理
        private void NetClient_ReceiveEvent(object sen, Excel.EventClass.REventArgs e)
        {
            // Handles a device message: people is chosen first, then on the UI thread a chain of
            // string tests picks one branch, the first match winning, which sets action and
            // action_num. A few prefix checks run after the chain, and the action switch picks the
            // page update before Refresh.
            MyNetClient client = sen as MyNetClient;
            // Outside sign-in, people is the signed count when sign-in comes before voting and the
            // total otherwise; during sign-in it is the number expected to sign.
            if(Common.Common.CurrentMode!="签到")
            {
                if(Common.Common.is_SignBeforeForm)
                {
                    people = Common.Common.SignedNum;
                }
                else
                {
                people = Common.Common.TotalPeople;
                }
            }
            else
            {
                people = Common.Common.mNumToSign;
            }
          
            try
            {
                // Invoke runs the block synchronously on the UI thread, and exceptions thrown
                // inside it come back here to be logged.
                m_RootNode.MainFrm.Invoke(new EventHandler((o, eve) =>
                {
                    // These two frames are ignored entirely.
                    if (e.ReceInfo == "FE000E00FC" || e.ReceInfo == "0000000000")
                        return;
                    // The order of tests matters: any message with '6' at index 5 stops at the
                    // empty branch further down, before the FE12 vote test.
                    if (e.ReceInfo == "FE020700FC")
                    {
                        foreach (BDigForm node in ListNodes)
                        {
                   

                                node.CheckVoteResult();
                            
                        }
                    }
                    else if (e.ReceInfo == "FE020200FC")
                    {
                        // Vote reset: tallies and per-device votes are cleared, people is first
                        // summed from each page's microphone count, and outside sign-in it is then
                        // replaced as at the top of this method.
                        listVoteInfo.Clear();
                        one = 0; two = 0; three = 0; four = 0; five = 0;
                        people = 0;

                        //更改总的人数，，
                        foreach (BDigForm form in ListNodes)
                        {   
                            // Every page is reset with InitTicket while its microphone count is
                            // added.
                            people = people + form.Pagegetmicnum();
                            form.InitTicket();
                        }
                        if(Common.Common.CurrentMode!="签到")
                        {
                            if(Common.Common.is_SignBeforeForm)
                            {
                                people = Common.Common.SignedNum;
                            }
                            else
                            {
                            people = Common.Common.TotalPeople;
                            }
                        }
                        
                        // Cards keep their device mapping but lose their vote; action_num 1
                        // redraws the tallies.
                        setDefaultVote();
                        action = true;
                        action_num = 1;
                    }
                    else if (e.ReceInfo == "FE020100FC")
                    {
                        // Vote end: the result is recorded under the current time with the last
                        // vote mode and topic, and pages return to meeting view; action_num 0 has
                        // no case, so only Refresh runs.
                        string currTime = DateTime.Now.ToString("yyyy-MM-dd HH.mm.ss");
                        EndVoteOrSign sendmsg = new EndVoteOrSign();
                        sendmsg.CurruntTime = currTime;
                        sendmsg.CurMode = BackSendInfo.getInstance().LastVoteMode;
                        sendmsg.discussionName = BackSendInfo.getInstance().LastDiscussionName;
                        //投票结束写表
                        ThreadEndVoteNote(sendmsg);
                        foreach (BDigForm form in ListNodes)
                        {
                            form.OnChangetype("会议");
                        }
                        action = true;
                        action_num = 0;
                    }
                    else if (e.ReceInfo == "FE030100FC")
                    {
                        //签到写表
                        setSignResult();
                        // Sign-in end is recorded by setSignResult, and only Refresh follows.
                        action = true;
                        action_num = 0;
                    }

                    else if (e.ReceInfo.Substring(5, 1) == "6")
                    {
                    }
                    else if(e.ReceInfo.Substring(0,4) == "FE12")
                    {
                        //表决投票
                        int mMode = int.Parse(e.ReceInfo.Substring(5, 1));
                        // The option is the digit at index 5 and the id is character 4 plus
                        // characters 6 to 7: "FE12031AFC" is option 3 from device 0x01A, 26.
                        int headDevaid = Convert.ToInt32(e.ReceInfo.Substring(4, 1) + e.ReceInfo.Substring(6, 2), 16);
                        // With vote-mute sign-in on and IC sign-in required, devices whose card
                        // has not signed cannot vote.
                        if(IsVoteMuteSign && BackSendInfo.getInstance().IsNeedICSign && !RootNodeSingle.GetInstance().CurMeet.Sqlite.isICSign(headDevaid))
                        {
                            return;
                        }

                        // A device's weight comes from its person row and is never below 1.
                        int w_num = GetWeightById(headDevaid); //获取权重数

                        // On a repeated vote the previous option loses the weight first. With
                        // weight 3, voting 1 then 2 leaves one unchanged, two increased by 3, and
                        // moves 2 from One_weight to Two_weight, since the *_weight counters hold
                        // only the weight above 1.
                        if (!listVoteInfo.ContainsKey(headDevaid))
                        {
                            listVoteInfo.Add(headDevaid, mMode);

                        }
                        else
                        {
                           

                            switch (listVoteInfo[headDevaid])
                            {
                                case 1:
                                    one = one - w_num;
                                    Common.Common.One_weight -= (w_num - 1);
                                    break;
                                case 2:
                                    two = two - w_num;
                                    Common.Common.Two_weight -= (w_num - 1);
                                    break;
                                case 3:
                                    three = three - w_num;
                                    Common.Common.Three_weight -= (w_num - 1);
                                    break;
                                case 4:
                                    four = four - w_num;
                                    Common.Common.Four_weight -= (w_num - 1);
                                    break;
                                case 5:
                                    five = five - w_num;
                                    Common.Common.Five_weight -= (w_num - 1);
                                    break;
                            }

                            // Remove and Add together replace the stored option for this device.
                            listVoteInfo.Remove(headDevaid);
                            listVoteInfo.Add(headDevaid, mMode);
                        }
                        // Options outside 1 to 5 are stored but change no tally.
                        switch (mMode)
                        {
                            case 1:
                                one = one + w_num;
                                Common.Common.One_weight += (w_num - 1);
                                
                                break;
                            case 2:
                                two = two + w_num;
                                Common.Common.Two_weight += (w_num - 1);
                                break;
                            case 3:
                                three = three + w_num;
                                Common.Common.Three_weight += (w_num - 1);
                                break;
                            case 4:
                                four = four + w_num;
                                Common.Common.Four_weight += (w_num - 1);
                                break;
                            case 5:
                                five = five + w_num;
                                Common.Common.Five_weight += (w_num - 1);
                                break;
                        }

                        // The vote is recorded on the device's card, which locks that card to this
                        // device for the rest of the vote.
                        setICVote(headDevaid, mMode);
                        action = true;
                        action_num = 6;
                    }
                    else if (e.ReceInfo.Substring(0, 4) == "FE03" && e.ReceInfo.Substring(5, 1) == "3")
                    {
                        //签到
                        int mMode = int.Parse(e.ReceInfo.Substring(5, 1));
                        // Sign-in frames count 1 each, with no weight, and a device is counted
                        // only once per sign-in.
                        int headDevaid = Convert.ToInt32(e.ReceInfo.Substring(4, 1) + e.ReceInfo.Substring(6, 2), 16);
                        if (mMode == 3)
                        {
                            if (listSignInfo.Contains(headDevaid))
                                return;
                            {
                                // one is the sign count here and is copied into
                                // Common.Common.SignedNum when the action_num 7 case runs.
                                one++;
                                listSignInfo.Add(headDevaid);
                                setICSign(headDevaid);
                                action = true;
                                action_num = 7;
                            }
                        }
                    }
                    else if (e.ReceInfo.Substring(0, 10) == "FE020000FC")
                    {
                        //改变投票模式数理统计视图为表决
                        foreach (BDigForm form in ListNodes)
                        {
                            form.OnChangetype("投票");
                        }
                        // Cleared here, but ModeSwitching sets action again with action_num 1, so
                        // the tallies are redrawn.
                        action = false;
                        ModeSwitching();
                    }
                    else if (e.ReceInfo.Substring(0, 10) == "FE020001FC")
                    {
                        //改变投票模式数理统计视图为选举
                        foreach (BDigForm form in ListNodes)
                        {
                            form.OnChangetype("选举");
                        }
                        action = false;
                        ModeSwitching();
                    }
                    else if (e.ReceInfo.Substring(0, 10) == "FE020002FC")
                    {
                        //改变投票模式数理统计视图为评级
                        foreach (BDigForm form in ListNodes)
                        {
                            form.OnChangetype("评级");
                        }
                        action = false;
                        ModeSwitching();
                    }
                    else if (e.ReceInfo.Substring(0, 4) == "FE03" && e.ReceInfo.Substring(5, 1) == "2")
                    {
                        //改变签到模式数理统计视图为签到实时统计
                        int signTest = Convert.ToInt32(e.ReceInfo.Substring(4, 1) + e.ReceInfo.Substring(6, 2), 16);
                        // The id field of this frame is read as the number of people expected to
                        // sign.
                        setSignFirst(signTest);
                        // ModeSwitching then resets the tallies and recomputes people from the
                        // pages or the totals.
                        ModeSwitching(true);
                        action = true;
                        // Set after ModeSwitching so that the setSignView case runs instead of
                        // ModeSwitching's 1.
                        action_num = 11;
                    }
                    else if (e.ReceInfo.Substring(0, 10) == "FE000001FC")
                    {
                        foreach (BDigForm form in ListNodes)
                        {
                            form.OnChangetype("会议");
                        }
                        // Meeting view without a tally refresh.
                        action = false;
                    }
                    else if (e.ReceInfo.Substring(0, 10) == "FE020100FC")
                    {
                        foreach (BDigForm form in ListNodes)
                        {
                            form.OnChangetype("会议");
                        }
                        action = true;
                        action_num = 0;
                    }
                    else if (e.ReceInfo.Substring(0, 2) == "03")
                    {
                        //ic卡点名的改变
                        foreach (BDigForm form in ListNodes)
                        {
                            // Characters 5 to 7 are read as a hex id for each page's IC card
                            // handling.
                            form.OnIcCardHandle(Convert.ToInt32(e.ReceInfo.Substring(5, 3), 16));
                        }
                    }
                    else if (e.ReceInfo.Substring(0, 6) == "FE0000")
                    {
                        // Handled by the action_num 13 case, which replies once per client
                        // depending on characters 6 to 7.
                        action = true;
                        action_num = 13;
                    }
                    else if (e.ReceInfo.Substring(0, 4) == "0016")
                    {
                        //音量返回消息
                        if (m_RootNode.MainFrm.ActiveMdiChild == null)
                            return;
                        // Volume replies need an active MDI child and a connected client.
                        if (client == null || client.Client == null)
                            return;
                        int len = 12;
                        int len0 = 0;

                        //记录字符串数组
                        string[] strValue = new string[32];
                        // Reads 32 single hex characters from position 12, one volume digit per
                        // entry.
                        for (int i = 0; i < strValue.Length; i++)
                        {
                            strValue[i] = e.ReceInfo.Substring(len, 1);
                            if (strValue[i] == "0")
                                len0++;
                            len++;
                        }
                        string ip = client.Ip;
                        BackSendInfo.getInstance().VolumeStrArr = strValue;
                        // Publishes the array and then signals VolumeResetEvent, so a waiting
                        // sender wakes only after the new values are in place.
                        BackSendInfo.getInstance().VolumeResetEvent.Set();
                    }
                    else if (e.ReceInfo.Substring(0, 8) == "000A0300")
                    {
                    }
                    else if (e.ReceInfo.Substring(0, 8) == "000A0400")
                    {
                    }
                    else
                    {
                        // Any frame not matched above goes raw to every page through OnDataRecv by
                        // way of action_num 9.
                        action = true;
                        action_num = 9;
                    }
                    // These prefix checks run after the chain whatever branch matched, so "0002"
                    // and "FE11" frames are also forwarded raw by the last branch.
                    if (e.ReceInfo.Substring(0, 4) == "0002")
                    {
                        FirstOpenMike(e.ReceInfo);
                    }
                    // FE11 frames also update the speaking-queue map.
                    if (e.ReceInfo.Substring(0, 4) == "FE11")
                    {
                        UpdateApplyInfo(e.ReceInfo);
                    }

                    //[无线查询返回]
                    if (e.ReceInfo.Substring(0, 8) == "00161400" && e.ReceInfo.Length == 48)
                    {
                        //获取当前麦克风是哪一段的。

                        int MicStart = AalysisStartID(e.ReceInfo.Substring(8, 4));
                       
                        // Replaces the 16 entries for ids MicStart to MicStart+15 under the shared
                        // lock, so readers never see a half-replaced block.
                        lock (Common.Common.MicrophoneSensitivity_locker)
                        {
                            if (MicStart != -1)
                            {
                                for (int i = 0; i < Common.Common.MicrophoneSensitivityData.Count; i++)
                                {
                                    MicrophoneSensitivityClass wirelessData = Common.Common.MicrophoneSensitivityData[i];
                                    if (wirelessData.MicID >= MicStart && wirelessData.MicID < MicStart + 16)
                                    {
                                        Common.Common.MicrophoneSensitivityData.Remove(wirelessData);
                                        // Stepping back after Remove keeps the element that slid
                                        // into position i from being skipped.
                                        i--;
                                    }
                                }
                                List<string> strValue = new List<string>();

                                // Characters 12 to 43 hold 16 bytes, one per microphone starting
                                // at MicStart.
                                string strSub = e.ReceInfo.Substring(12, 32);
                                for (int i = 0; i < strSub.Length; i += 2)
                                {
                                    strValue.Add(strSub.Substring(i, 2));
                                }
                                for (int i = 0; i < strValue.Count; i++)
                                {
                                    MicrophoneSensitivityClass wirelessData = new MicrophoneSensitivityClass();
                                    wirelessData.MicID = MicStart + i;
                                    wirelessData.Sensitivity = 0;
                                    wirelessData.WhetherToEnableAdjustment = 0;
                                    wirelessData.Available = 0;
                                    // Each byte splits as: bit 7 available, bit 6 adjustment
                                    // enabled, bits 5 to 0 sensitivity. "C5" is 11000101, giving
                                    // both flags set and sensitivity 5; "3F" gives sensitivity 63
                                    // with both flags clear.
                                    string sstr = HexStrtoBinarySystem(strValue[i]);
                                    wirelessData.Sensitivity = Convert.ToInt32(sstr.Substring(2, 6), 2);
                                    if (sstr.Substring(1, 1) == "1")
                                        wirelessData.WhetherToEnableAdjustment = 1;
                                    if (sstr.Substring(0, 1) == "1")
                                        wirelessData.Available = 1;

                                    Common.Common.MicrophoneSensitivityData.Add(wirelessData);


                                }
                            }

                        }
                    }

                    // When action is false, neither a page update nor Refresh runs for this
                    // message.
                    if (action)
                    {
                        // Cases exist for 1, 2, 6, 7, 9, 11 and 13; any other value, such as 0,
                        // reaches only Refresh.
                        switch (action_num)
                        {
                            case 1:
                                foreach (BDigForm form in ListNodes)
                                {
                                    form.OnUpdeDynamicText(one, two, three, four, five, people, true);//投票表决
                                    form.OnUpdeStatis(one, two, three, four, five, false);
                                }
                                break;
                            case 2:
                                foreach (BDigForm form in ListNodes)
                                {
                                    form.OnChangetype("会议");
                                }
                                
                                break;
                            case 6:
                                // isVote becomes true when the current mode is voting, election or
                                // rating and at least one page exists, since the test sits inside
                                // the page loop.
                                bool isVote = false;
                                foreach (BDigForm form in ListNodes)
                                {
                                    if (Common.Common.CurrentMode == "投票" || Common.Common.CurrentMode == "选举" || Common.Common.CurrentMode == "评级")
                                    {
                                        isVote = true;
                                    }
                                }
                                // people is recomputed before display, as at the top of this
                                // method.
                                if(Common.Common.CurrentMode!="签到")
                                {
                                    if(Common.Common.is_SignBeforeForm)
                                    {
                                        people = Common.Common.SignedNum;
                                    }
                                    else
                                    {
                                    people = Common.Common.TotalPeople;
                                    }
                                }
                                foreach (BDigForm form in ListNodes)
                                {
                                    form.OnUpdeDynamicText(one, two, three, four, five, people, true);//投票表决
                                    form.OnUpdeStatis(one, two, three, four, five, isVote);


                                }
                                // Every page receives the updated statistics before the raw vote
                                // frame.
                                foreach (BDigForm form in ListNodes)
                                {
                                    form.OnMicAction(e.ReceInfo);
                                }
                                break;
                            case 7:
                                // SignedNum is set to the sign count before each page is redrawn.
                                foreach (BDigForm form in ListNodes)
                                {Common.Common.SignedNum = one;

                                    form.OnUpdeDynamicText(one, two, three, four, five, people, true);
                                    form.OnUpdeStatis(one, two, three, four, five, false);
                                }
                                foreach (BDigForm form in ListNodes)
                                {
                                    form.OnMicAction(e.ReceInfo);
                                }
                                break;
                            case 9:
                                foreach (BDigForm form in ListNodes)
                                {
                                    form.OnDataRecv(e.ReceInfo);
                                }
                                break;
                            case 11:
                                setSignView();
                                break;
                            case 13:
                                // Runs once per client: CurrentMode is cleared on first use, and a
                                // reconnecting client only has its IsReConnect flag cleared
                                // instead of being sent the query frames.
                                if (client.CurrentMode)
                                {
                                    client.CurrentMode = false;
                                    string currentMode = "";
                                    if (e.ReceInfo.Substring(6, 2) == "02")
                                    {
                                        currentMode = "Vote";
                                        if (!client.IsReConnect)
                                        {
                                            client.SendData("000600020700FCFC");
                                            client.SendData("000600020100FCFC");

                                        }
                                        else if (client.IsReConnect)
                                        {
                                            client.IsReConnect = false;
                                        }
                                    }
                                    else if (e.ReceInfo.Substring(6, 2) == "03")
                                    {
                                        currentMode = "Sign";
                                        if (!client.IsReConnect)
                                        {
                                            client.SendData("000600030100FCFC");
                                        }
                                        else if (client.IsReConnect)
                                        {
                                            client.IsReConnect = false;
                                        }

                                    }
                                }
                                break;

                        }
                        // Refresh also clears action, so the next message starts from a clean
                        // flag.
                        Refresh();
                    }

                }));
            }
            catch (Exception ex)
            {
                // Exceptions from the UI block are printed and logged; the message is then
                // dropped.
                Console.WriteLine(ex.ToString());
                LogHelper.WriteLog(ex);
            }


        }

        //发言队列：FE11 X0YY 开话筒，X1YY 关话筒，X2YY 申请发言，X3YY 取消申请
        private void UpdateApplyInfo(string hex)
        {
            // The id is character 4 plus characters 6 to 7, and the action is character 5:
            // "FE11203CFC" opens microphone 0x23C, 572.
            int micId = Convert.ToInt32(hex.Substring(4, 1) + hex.Substring(6, 2), 16);
            var applyMap = BackSendInfo.getInstance().ApplyInfoMap;
            ApplyInfo info;
            switch (hex.Substring(5, 1))
            {
                case "0":
                    // Opening creates the entry if needed and marks it speaking rather than
                    // waiting.
                    info = applyMap.GetOrAdd(micId, id => new ApplyInfo { ApplyId = id });
                    info.IsWait = false;
                    info.IsSpeaking = true;
                    break;
                case "2":
                    // An apply request marks the entry waiting without changing IsSpeaking.
                    applyMap.GetOrAdd(micId, id => new ApplyInfo { ApplyId = id }).IsWait = true;
                    break;
                case "1":
                case "3":
                    // Closing or cancelling removes the entry, and the removed object is marked
                    // not speaking for any code still holding it.
                    if (applyMap.TryRemove(micId, out info))
                        info.IsSpeaking = false;
                    break;
            }
        }

        //模式的切换需要注意，
        private void ModeSwitching(bool Sign = false)
        {
            // Resets all vote state for a new mode and leaves action_num 1, so the caller's action
            // switch redraws the tallies.
            listVoteInfo.Clear();
            one = 0; two = 0; three = 0; four = 0; five = 0;
            people = 0;
            foreach (BDigForm form in ListNodes)
            {   
                people = people + form.Pagegetmicnum();
                form.InitTicket();
            }

            // Outside sign-in, people becomes the signed count only when sign-in comes before
            // voting and this is not a sign-in switch; otherwise it is the total.
            if(Common.Common.CurrentMode!="签到")
            {
                if(Common.Common.is_SignBeforeForm&&!Sign)
                {
                    people = Common.Common.SignedNum;
                }
                else
                {
                people = Common.Common.TotalPeople;
                }
            }
            
            setDefaultVote();
            action = true;
            action_num = 1;
        }


        /// <summary>
        /// 解析整数
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private int AalysisStartID(string str)
        {
            //FF 0000 12 001A 170401170501170601170701170801170901170A01170B01170C01170D01170E01170F01171001171101171201 FCFC
            int resultid = int.Parse(str, System.Globalization.NumberStyles.AllowHexSpecifier);
            // Four hex characters as an int, e.g. "0010" gives 16; non-hex input throws
            // FormatException.
            return resultid;
        }

        /// <summary>
        /// 16进制转二进制String
        /// </summary>
        /// <param name="HexStr"></param>
        /// <returns></returns>
        private string HexStrtoBinarySystem(string HexStr)
        {
            // "A5" gives 165 and then "10100101"; padding to eight characters keeps the bit
            // positions used by the sensitivity parser fixed.
            int dec2 = int.Parse(HexStr, System.Globalization.NumberStyles.AllowHexSpecifier);
            string dec22 = System.Convert.ToString(dec2, 2).PadLeft(8, '0');
            return dec22;
        }

      
        //定义刷新备用麦克风数据
        private void Refresh()
        {
            // Nothing is refreshed, and action stays set, when no MDI child is active.
            if (m_RootNode.MainFrm.ActiveMdiChild != null)
            {
                BDigForm form = m_RootNode.MainFrm.ActiveMdiChild as BDigForm;
                form.OnRefresh();
                action = false;
                // Pages currently on the projection screen are redrawn there as well.
                foreach (BDigForm proform in this.ListNodes)
                {
                    if (proform.ProjectionState)
                    {
                        proform.ProjectRefresh();
                    }
                }
            }
        }
        #endregion

        #region 连接类回调函数
  

        private void N_Client_FirstMessageEvent(object sender, Excel.EventClass.TEventArgs e)
        {

        }


        private void net_ConnectionEvent(object sen, Excel.EventClass.TEventArgs e)
        {
       
            // The connection text goes to the status bar, and ConnectionStatus is recomputed from
            // all clients.
            m_RootNode.MainFrm.TEXT = e.EventInfo;
            Showinfo._showinf.OnSetMainStatusBarLabel("Net", m_RootNode.MainFrm.TEXT);
            Common.Common.ConnectionStatus = ExistConnecton();
            
            // Only a successful connection starts the setup sequence, which runs on a background
            // task.
            if (e.EventInfo.IndexOf("Successful connection") >= 0)
            {
                
                Task.Factory.StartNew(new Action(() =>
                {
                    // The delays space out the setup commands: channel codes first, then the IC
                    // sign-in switch, and after a further pause the unit permissions and the scan.
                    System.Threading.Thread.Sleep(1000);
                    Console.WriteLine("启动后台发送通道");
                    BackSendInfo.getInstance().backSendTongdaoCode();
                    Console.WriteLine("发送后台IC卡签到功能");
                    // With IC sign-in required, touch mode is turned on and a revoke is sent with
                    // id 4095; otherwise touch mode is turned off.
                    if (BackSendInfo.getInstance().IsNeedICSign)
                    {
                        BackSendInfo.getInstance().sendNotTouchICCmd(true);
                        BackSendInfo.getInstance().sendICAuthCode(false, 4095);
                    }
                    else
                    {
                        BackSendInfo.getInstance().sendNotTouchICCmd(false);
                    }
                    System.Threading.Thread.Sleep(500);
                    init_unit_permissions();
                    StartScanTask();
                }),TaskCreationOptions.LongRunning);
            }
        }

        /// <summary>
        /// 发送单位权限信息
        /// </summary>
        public void init_unit_permissions()
        {
            // Reads permission.ini from the application base folder; when the file does not exist
            // nothing is sent.
            string infofile = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "permission.ini");
            if (File.Exists(infofile))
            {
                File.ReadLines(infofile).ToList().ForEach(item =>
                {
                        int num;
                        // The unit number is every digit in the whole line joined together:
                        // "unit=12=false,true,true,false" gives 12, and a line with no digits
                        // gives 0.
                        int.TryParse(System.Text.RegularExpressions.Regex.Replace(item, @"[^0-9]+", ""), out num);

                        var cont = item.Split(new char[] { '=' });
                        // A line needs at least three '='-separated parts and at least four
                        // comma-separated flags in the third part, or it is skipped.
                        if (cont.Length > 2)
                        {
                            var pers = cont[2].Split(new char[] { ',' });
                            if (pers.Length > 3)
                            {
                                int num1 = num;

                                // Flags count as true only when they read "true" after trimming
                                // and lowercasing. For the sample line, speaking and the third
                                // flag send IdMsg[0] and IdMsg[2], and no vote permission is sent.
                                Boolean forbid = pers[0].ToLower().Trim().Equals("true");
                                Boolean canSpeek = pers[1].ToLower().Trim().Equals("true");
                                Boolean isfree = pers[2].ToLower().Trim().Equals("true");
                                Boolean canVote = pers[3].ToLower().Trim().Equals("true");

                                var unitIdHex = ConverHex.ConverToHex(3, num1); //单位编号
                                // A forbidden unit gets only the "0" right, and its other flags
                                // are ignored.
                                if (forbid)//禁止
                                {
                                    m_RootNode.CurMeet?.SendAll(ProtocolAssembly.MikeRight(unitIdHex, "0"));//禁止单位使用  
                                }
                                else
                                {
                                    if (canSpeek)
                                    {
                                        var str = ProtocolAssembly.MikeRight(unitIdHex, IdMsg[0]);//1允许单位发言
                                        m_RootNode.CurMeet?.SendAll(str);                  //允许单位发言
                                    }
                                    if (isfree)
                                    {
                                        var str = ProtocolAssembly.MikeRight(unitIdHex, IdMsg[2]);//3允许单位签到
                                        m_RootNode.CurMeet?.SendAll(str);                  //允许单位签到
                                    }
                                    if (canVote)
                                    {
                                        var str = ProtocolAssembly.MikeRight(unitIdHex, IdMsg[4]);//5允许单位投票
                                        m_RootNode.CurMeet?.SendAll(str);                  //允许单位投票
                                    }
                                }
                            }
                        }
                });
            }
        }
        private void m_MyEvent_WaterCloseEvent(object sender, EventArgs e)
        {
            m_RootNode.MainFrm.WaterCloseEvent();
        }

        /// <summary>
        /// 批量删除DataTable某些重复行
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        private DataTable DeleteSaveRow(DataTable dt)
        {
            // Returns a copy of the table sorted by ONE ascending; no rows are removed.
            DataView dv = dt.DefaultView;
            dv.Sort = "ONE asc";
            DataTable dt2 = dv.ToTable();
            return dt2;
        }
        #endregion
        public List<ShowData> GetMikeInfo()
        {
            // Each non-WORDPDF page receives the list built so far and returns it extended, so the
            // result accumulates over the pages in order.
            List<ShowData> datas = new List<ShowData>();
            foreach (var node in ListNodes)
            {
                if (!((node as BDigForm).PageType == EPageType.WORDPDF_PAGE))
                {
                    datas = (node as BDigForm).GetMikeInfo(datas);


                }
            }
            return datas;
        }

        /// <summary>
        /// Asks every page except WORDPDF pages to compute its microphone total.
        /// </summary>
        public void GetMikeTotal()
        {
            List<int> datas = new List<int>();
            foreach (var node in ListNodes)
            {
                if (!((node as BDigForm).PageType == EPageType.WORDPDF_PAGE))
                {
                     (node as BDigForm).MikeTotal();
                }
            }
        }

        /// <summary>
        /// Passes the frame to each page except WORDPDF pages.
        /// </summary>
        public void FirstOpenMike(string Recmsg)
        {
            foreach (var node in ListNodes)
            {
                if (!((node as BDigForm).PageType == EPageType.WORDPDF_PAGE))
                {
                    (node as BDigForm).FirstMikeState(Recmsg);


                }
            }
        }


        /// <summary>
        /// Clears projection on every page first, then projects and redraws only the first page
        /// whose PageId matches; when none matches, nothing is projected.
        /// </summary>
        public void StartProject(int pageid)
        {
            foreach (var node in ListNodes)
            {
                (node as BDigForm).ProjectionState = false;
            }

            foreach (var node in ListNodes)
            {
                if ((node as BDigForm).PageId == pageid)
                {
                    (node as BDigForm).ProjectionState = true;

                    (node as BDigForm).OnRefresh();
                    break;
                }
            }
        }

        public void CloseProject(int id)
        {
            // Every page with this id stops projecting: the projection form is hidden and the main
            // form's projection buttons are reset on the UI thread.
            foreach (var node in ListNodes)
            {
                if ((node as BDigForm).PageId == id)
                {
                    (node as BDigForm).ProjectionState = false;
                    (m_RootNode.FrmProjection as Form).Hide();
                    m_RootNode.MainFrm.Invoke(new EventHandler((o, e) => {
                        m_RootNode.MainFrm.ProjectControlButton(true, false);
                    }));
                    (node as BDigForm).OnRefresh();
                }
            }
        }


        /// <summary>
        /// 投票结束之后存储投票相关部分数据
        /// </summary>
        /// <param name="sender">
        /// </param>
        private void ThreadEndVoteNote(object sender)
        {
            // Records a finished vote: page tables are merged into one table with ONE, TWO and
            // THREE columns, a report entry and TB_RESULT row are written, and detail rows are
            // stored under that row's id. Nothing is recorded when no page returns rows or this
            // time is already in SignVoteList.
            var vote = ((EndVoteOrSign)sender);
            string mode = vote.CurMode;
            DataTable dt = new DataTable();
            dt.Columns.Add("ONE", typeof(int));
            dt.Columns.Add("TWO");
            dt.Columns.Add("THREE");
            foreach (BDigForm node in ListNodes)
            {
                DataTable dtform = node.OnEndVote(mode);
                if (dtform != null)
                    dt.Merge(dtform);
            }
            // An empty merge or an already recorded time ends here without writing anything.
            if (dt.Rows.Count > 0)
            {
                //数据存在当前测试列表中
                #region 只是存在投票结束消息
                if (Comargs.SignVoteList.ContainsKey(vote.CurruntTime))
                {
                    dt.Dispose();
                    return;

                }
                //获取会议应到人数

                int ComplianceWithTheLaw = Common.Common.TotalPeople;

                // The expected attendance stored with the result is the signed count when sign-in
                // comes before voting, and the total otherwise.
                if (Common.Common.is_SignBeforeForm)
                {
                    ComplianceWithTheLaw = Common.Common.SignedNum;
                }

                // The pass status is kept only for the "投票" mode and blanked for others.
                if(mode!="投票") { Common.Common.CurrentPassStatus = ""; }
                Common.Common.CurrentMeetingName = TitleName;
                Comargs.SignVoteList.Add(vote.CurruntTime, new VoteInfomation()
                {
                    mode = mode,
                    discussionName = vote.discussionName,
                    time = vote.CurruntTime,
                    MEETINGNAME = Common.Common.CurrentMeetingName,
                    SHOULDARRIVE = ComplianceWithTheLaw,
                    PASSSTATUS = Common.Common.CurrentPassStatus,
                    TionName_1 = Common.Common.OneSignIndicates,
                    TionName_2 = Common.Common.TwoSignIndicates,
                    TionName_3 = Common.Common.ThreeSignIndicates,
                    TionName_4=Common.Common.FourSignIndicates,
                    TionName_5=Common.Common.FiveSignIndicates

                });
                // A report entry is created when the list is empty; otherwise the last entry is
                // overwritten with this vote.
                if (Common.Common.ReportListInformation.Count < 1)
                    Common.Common.ReportListInformation.Add(new ApieceOfData());
                Common.Common.ReportListInformation[Common.Common.ReportListInformation.Count - 1].MeetingName = TitleName;
                Common.Common.ReportListInformation[Common.Common.ReportListInformation.Count - 1].TopicName = vote.discussionName;
                Common.Common.ReportListInformation[Common.Common.ReportListInformation.Count - 1].VotingDetails.VotingMode = mode;
                Common.Common.ReportListInformation[Common.Common.ReportListInformation.Count - 1].VotingTime = vote.CurruntTime;
                Common.Common.ReportListInformation[Common.Common.ReportListInformation.Count - 1].PassStatus = Common.Common.CurrentPassStatus;
                Common.Common.ReportListInformation[Common.Common.ReportListInformation.Count - 1].DenotesTheName_1 = Common.Common.OneSignIndicates;
                Common.Common.ReportListInformation[Common.Common.ReportListInformation.Count - 1].DenotesTheName_2 = Common.Common.TwoSignIndicates;
                Common.Common.ReportListInformation[Common.Common.ReportListInformation.Count - 1].DenotesTheName_3 = Common.Common.ThreeSignIndicates;
                Common.Common.ReportListInformation[Common.Common.ReportListInformation.Count - 1].DenotesTheName_4 = Common.Common.FourSignIndicates;
                Common.Common.ReportListInformation[Common.Common.ReportListInformation.Count - 1].DenotesTheName_5 = Common.Common.FiveSignIndicates;

                #endregion

                //表决信息存数据库
                Sqlite.ExecuteSql("insert into TB_RESULT (mode,time) values('" + (mode ?? "").Replace("'", "''") + "','" + (vote.CurruntTime ?? "").Replace("'", "''") +","+(vote.discussionName ?? "").Replace("'", "''")+ "')");//投票结果
                DataTable dtable = new DataTable();
                // The last row returned is used as the id of the result just inserted and becomes
                // the parent of every detail row.
                dtable = Sqlite.GetDataTable("select rowid from TB_RESULT");
                if (dtable.Rows.Count > 0)
                {
                    int rowid = int.Parse(dtable.Rows[dtable.Rows.Count - 1][0].ToString());
                    foreach (DataRow d in dt.Rows)
                    {
                        // In sign-vote mode an empty result becomes "未表决"; otherwise empty results
                        // stay empty and the first pass below stores and counts them as cast.
                        if (IsSignVote)
                        {
                        if (string.IsNullOrEmpty(d[2].ToString()))
                            d[2] = "未表决";
                        }
                    }

                    // With sign-in before voting, only devices that signed in earlier are stored,
                    // whatever they voted.
                    if (Common.Common.is_SignBeforeForm)
                    {
                        foreach (DataRow d in dt.Rows)
                        {
                            if (Common.Common.SignBefore.Contains(int.Parse(d[0].ToString())))
                            {
                                Sqlite.insert_tb_result(int.Parse(d[0].ToString()), d[1].ToString(), d[2].ToString(), rowid,IsSignVote);
                            }
                        }
                        Common.Common.ReportListInformation[Common.Common.ReportListInformation.Count - 1].ActualNumber = Common.Common.SignedNum.ToString();
                    }
                    else
                    {
                        //最后导入行统计数目
                        int num9=0;
                        // First pass: every row with a real vote is stored and counted in num9.
                        foreach (DataRow d in dt.Rows)
                        {
                            if (d[2].ToString() != "未表决"&& d[2].ToString() != "禁止投票")
                            {
                                
                                Sqlite.insert_tb_result(int.Parse(d[0].ToString()), d[1].ToString(), d[2].ToString(), rowid,IsSignVote);
                                num9++;
                            }
                        }

                        //如果Vote已经导入的数目不够 则手动增加人名
                        int max = 0;
                        foreach (DataRow d in dt.Rows)
                        {
                            if (int.Parse(d[0].ToString()) > max)
                            {
                                max = int.Parse(d[0].ToString());
                            }
                        }
                        // Second pass pads with not-voted or forbidden rows in ascending id order
                        // until num9 reaches TotalPeople. With TotalPeople 5 and ids 1 to 8 where
                        // only 2 and 5 voted, ids 1, 3 and 4 are added and the loop stops at 5.
                        for (int i = 1; i <= max; i++)
                        {
                            if (num9 >= Common.Common.TotalPeople)
                            {
                                break;
                            }
                            foreach (DataRow d in dt.Rows)
                            {
                                // For each id only the first matching row is considered: a
                                // not-voted row is stored, and a voted row ends the inner loop.
                                if ((d[2].ToString() == "禁止投票"||d[2].ToString() == "未表决") && num9 < Common.Common.TotalPeople && int.Parse(d[0].ToString()) == i)
                                {
                                    Sqlite.insert_tb_result(int.Parse(d[0].ToString()), d[1].ToString(), d[2].ToString(), rowid,IsSignVote);
                                    num9++;
                                }
                                else if (int.Parse(d[0].ToString()) == i)
                                {
                                    break;
                                }
                            }
                        }
                        Common.Common.ReportListInformation[Common.Common.ReportListInformation.Count - 1].ActualNumber = Common.Common.SignedNum.ToString();
                    }
                    // The queued detail rows are written with insert_db, then TallyReport counts
                    // them into the last report entry.
                    Sqlite.insert_db(Sqlite.m_sqliteCmdList2);
                    TallyReport(rowid);
                }
                else
                {
                    Console.WriteLine("dt RowCount<=0");
                }
            }
            else
            {
                Console.WriteLine("DTable RowCount<=0");
            }
        }


        /// <summary>
        /// 报表的最后一项按刚存的明细计数，与打开工程时（ComArgs.LodeData）相同
        /// </summary>
        private void TallyReport(int rowid)
        {
            // Each stored detail row whose Pid is this result's row id is tallied into the last
            // report entry.
            foreach (DataRow row in Sqlite.DatabasePopulate_Data().Select("Pid=" + rowid))
                ComArgs.TallyRow(Common.Common.ReportListInformation[Common.Common.ReportListInformation.Count - 1], row);
        }

        /// <summary>
        /// //投票结束之后存储签到相关部分数据
        /// </summary>
        /// <param name="sender">参数</param>
        private void ThreadEndSignNote(object sender)
        {
            // Records a finished sign-in the same way as a vote: signed rows are stored and added
            // to SignBefore and numBeradd, then unsigned rows pad the result up to the expected
            // count.
            var sign = ((EndVoteOrSign)sender);
            DataTable dt = new DataTable();
            dt.Columns.Add("ONE", typeof(int));
            dt.Columns.Add("TWO");
            dt.Columns.Add("THREE");
            foreach (BDigForm node in ListNodes)
            {
                DataTable dtform = node.OnEndSign();                //将签到统计存储到数据库中
                if (dtform != null)
                    dt.Merge(dtform);
            }
            if (dt.Rows.Count > 0)
            {
#region 其他数据结构的存储
                // A time already in SignVoteList means this sign-in was recorded and is skipped.
                if (Comargs.SignVoteList.ContainsKey(sign.CurruntTime))
                {
                    return;
                }
                int ComplianceWithTheLaw = Common.Common.TotalPeople;
                if (Common.Common.is_SignBeforeForm)
                {
                    ComplianceWithTheLaw = Common.Common.SignedNum;
                }
                Common.Common.CurrentMeetingName = TitleName;

                // The sign mode string also serves as the topic, and the pass status comes from
                // Common.Common.ComplianceWithTheLaw.
                Comargs.SignVoteList.Add(sign.CurruntTime, new VoteInfomation()
                {
                    mode = sign.CurMode,
                    discussionName = sign.CurMode,
                    time = sign.CurruntTime,
                    MEETINGNAME = Common.Common.CurrentMeetingName,
                    SHOULDARRIVE = ComplianceWithTheLaw,
                    PASSSTATUS = Common.Common.ComplianceWithTheLaw
                });
                if (Common.Common.ReportListInformation.Count < 1)
                    Common.Common.ReportListInformation.Add(new ApieceOfData());
                Common.Common.ReportListInformation[Common.Common.ReportListInformation.Count - 1].MeetingName = TitleName;
                Common.Common.ReportListInformation[Common.Common.ReportListInformation.Count - 1].TopicName = sign.CurMode;
                Common.Common.ReportListInformation[Common.Common.ReportListInformation.Count - 1].VotingDetails.VotingMode = sign.CurMode;
                Common.Common.ReportListInformation[Common.Common.ReportListInformation.Count - 1].VotingTime = sign.CurruntTime;
                Common.Common.ReportListInformation[Common.Common.ReportListInformation.Count - 1].PassStatus = Common.Common.ComplianceWithTheLaw;


#endregion
                //签到信息存数据库
                Sqlite.ExecuteSql("insert into TB_RESULT (mode,time) values('" + sign.CurMode + "','" + sign.CurruntTime + "')");
                DataTable dtable = new DataTable();
                dtable = Sqlite.GetDataTable("select rowid from TB_RESULT");
                if (dtable.Rows.Count > 0)
                {
                    // The last returned rowid becomes the parent id of every sign detail row.
                    int rowid = int.Parse(dtable.Rows[dtable.Rows.Count - 1][0].ToString());
                    if (Common.Common.is_SignBeforeForm)
                    {
                        foreach (DataRow d in dt.Rows)
                        {
                            if (d[2].ToString() == "已签到")
                            {
                                // Signed devices are remembered in SignBefore, which
                                // ThreadEndVoteNote uses to filter later votes; numBeradd is not
                                // reset here, so it keeps counting from its current value.
                                Common.Common.SignBefore.Add(int.Parse(d[0].ToString()));
                                Sqlite.insert_tb_result(int.Parse(d[0].ToString()), d[1].ToString(), d[2].ToString(), rowid,IsSignVote);
                                Common.Common.numBeradd++;
                            }
                        }
                        Common.Common.ReportListInformation[Common.Common.ReportListInformation.Count - 1].ActualNumber = Common.Common.numBeradd.ToString();
                        Common.Common.ReportListInformation[Common.Common.ReportListInformation.Count - 1].NumberPWSA = Common.Common.mNumToSign.ToString();

                        int max = 0;
                        foreach (DataRow d in dt.Rows)
                        {
                            if (int.Parse(d[0].ToString()) > max)
                            {
                                max = int.Parse(d[0].ToString());
                            }
                        }

                        // Pads with "未签到" rows in id order until numBeradd reaches mNumToSign.
                        // With mNumToSign 4, numBeradd starting at 0 and ids 2 and 3 signed, ids 1
                        // and 4 are added.
                        for (int i = 1; i <= max; i++)
                        {
                            if (Common.Common.numBeradd >= Common.Common.mNumToSign)
                            {
                                break;
                            }
                            foreach (DataRow d in dt.Rows)
                            {
                                if (Common.Common.numBeradd < Common.Common.mNumToSign && int.Parse(d[0].ToString()) == i)
                                {
                                    if (d[2].ToString() == "未签到")
                                    {
                                        Sqlite.insert_tb_result(int.Parse(d[0].ToString()), d[1].ToString(), d[2].ToString(), rowid,IsSignVote);
                                        Common.Common.numBeradd++;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Without sign-in before voting, signed rows are stored the same way;
                        // padding below also accepts "禁止签到" rows.
                        foreach (DataRow d in dt.Rows)
                        {
                            if (d[2].ToString() == "已签到")
                            {
                                Common.Common.SignBefore.Add(int.Parse(d[0].ToString()));
                                Sqlite.insert_tb_result(int.Parse(d[0].ToString()), d[1].ToString(), d[2].ToString(), rowid,IsSignVote);
                                Common.Common.numBeradd++;
                            }
                        }
                        Common.Common.ReportListInformation[Common.Common.ReportListInformation.Count - 1].ActualNumber = Common.Common.numBeradd.ToString();
                        Common.Common.ReportListInformation[Common.Common.ReportListInformation.Count - 1].NumberPWSA = Common.Common.TotalPeople.ToString();
                        int max = 0;
                        foreach (DataRow d in dt.Rows)
                        {
                            if (int.Parse(d[0].ToString()) > max)
                            {
                                max = int.Parse(d[0].ToString());
                            }
                        }
                        for (int i = 1; i <= max; i++)
                        {
                            if (Common.Common.numBeradd >= Common.Common.mNumToSign)
                            {
                                break;
                            }
                            foreach (DataRow d in dt.Rows)
                            {
                                // Each padded row needs numBeradd below TotalPeople, while the
                                // outer loop stops at mNumToSign.
                                if (Common.Common.numBeradd < Common.Common.TotalPeople && int.Parse(d[0].ToString()) == i)
                                {
                                    if (d[2].ToString() == "禁止签到" || d[2].ToString() == "未签到")
                                    {
                                        Sqlite.insert_tb_result(int.Parse(d[0].ToString()), d[1].ToString(), d[2].ToString(), rowid,IsSignVote);
                                        Common.Common.numBeradd++;
                                    }
                                }
                            }
                        }

                    }

                    // Queued detail rows are written, then counted into the last report entry.
                    Sqlite.insert_db(Sqlite.m_sqliteCmdList2);
                    TallyReport(rowid);
                }
            }
        }
        
        /// <summary>
        /// 显示投票信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public int GetWeightById(int id)
        {
            // Looks up the person row for the id and reads column 4 as the weight; a missing row
            // or a weight of 0 both give 1.
            int ret = 1;
            DataTable dt = Sqlite.GetTableTB_PERSON_INFO("(id =" + id.ToString() + ")");

            if (dt != null && dt.Rows.Count > 0)
            {
                ret = Convert.ToInt32(dt.Rows[0][4]);
                return ret == 0 ? 1 : ret;
            }
            else
            {
                if (ret == 0)
                {
                    ret = 1;
                }
                return ret;
            }
        }

        public bool CurMeetButtonState()
        {
            // True as soon as any page reports an active draw button; later pages are not asked.
            foreach (BDigForm form in ListNodes)
            {
                if (form.DrawButtonState())
                {
                    return true;
                }
            }
            return false;
        }

        public bool CurMeetHostState(string mode)
        {
            // True as soon as any page reports the host state for this mode.
            foreach (BDigForm form in ListNodes)
            {
                if (form.DrawHostState(mode))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
#endregion
