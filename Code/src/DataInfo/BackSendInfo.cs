/*
 * Keeps one instance per meeting node in a static map. getInstance creates the instance for the
 * current meeting on first request and calls its volume and signal-batch start methods. Most work
 * runs on background threads that build hex command frames for the MarkStart to MarkEnd unit range
 * and send each one with the current meeting's SendAll. Results are then pushed to every live
 * BDigForm through Invoke on the main form. Each loop is restarted by a Task that takes that
 * loop's own lock, stops the previous thread and starts a new one guarded by a flag. The class
 * also holds per-meeting settings such as IC sign and vote needs, channel languages, the apply
 * list and the IC auth map.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using Code;
using Code.DataInfo;

namespace Code.DataInfo
{
    public class BackSendInfo
    {
        /// <summary>
        /// Guards BackSendInfoMap while getInstance looks up or creates the current meeting's
        /// instance.
        /// </summary>
        private readonly static object lockObj = new object();

        /// <summary>
        /// getInstance only adds entries to this map, so each meeting keeps the same instance for
        /// as long as the process runs.
        /// </summary>
        private static Dictionary<MeetNode, BackSendInfo> BackSendInfoMap = new Dictionary<MeetNode, BackSendInfo>();

        /// <summary>
        /// Fixed at creation. The volume methods and SetBreakDown compare it with the live CurMeet
        /// and do nothing once their meeting is no longer current.
        /// </summary>
        public MeetNode currentMeet;

        public const string langeFullNameList = "Floor,Abkhazian,African,Albanian,Arabic,Armenian,Assamese,Aymara,Azerbaijani,Balinese,Basque,Belarusian,Bengali,Bosnian,Bulgarian,Burmese,Cantonese,Catalan,Cebuano,Chechen,Chinese,Croatian,Czech,Danish,Dari,Dutch,Dzongkha,English,Estonian,Filipino,Finnish,French,Galician,Georgian,German,Gujarati,Greek,Haitiian,Hebrew,Hindi,Hungarian,Icelandic,Indonesian,Irish,Italian,Japanese,Kannada,Kashmiri,Kazakh,Khmer,Kirghiz,Korean,Kurdish,Lao,Latvian,Lithuanian,Luxembourg,Macedonian,Malay,Malayalam,Maltese,Marathi,Modern Greek,Moldavian,Mongolian,Nepali,Norwegian,Oriya,Punjabi,Persian,Polish,Portuguese,Pushto,Quechua,Romanian,Russian,Sanskrit,Sepedi,Serbian,Serbo-Croat,Sicilian,Sindhi,Sinhala,Slovak,Slovenian,S.Ndebele,South.Sotho,Spanish,Swahili,Swati,Swedish,Tajiki,Tamil,Telugu,Thai,Tibetan,Tshivenda,Tsonga,Tswana,Turkish,Turkmen,Ukrainian,Urdu,Vietnamese,Welsh,Xhosa,Zulu,Null";

        public const string langShortNameList = "FLO,ABK,AFR,SQI,ARA,HYE,ASM,AYM,AZE,BAL,EUS,BEL,BEN,BOS,BUL,MYA,YUE,CAT,CEB,CHE,ZHO,HRV,CES,DAN,PRS,NLD,DZO,ENG,EST,FIL,FIN,FRA,GLG,KAT,DEU,GUJ,GRE,HAT,HEB,HIN,HUN,ISL,IND,GLE,ITA,JPN,KAN,KAS,KAZ,KHM,KIR,KOR,KUR,LAO,LAV,LIT,LTZ,MKD,MSA,MAL,MLT,MAR,ELL,MOL,MON,NEP,NOR,ORI,PAN,FAS,POL,POR,PUS,QUE,RON,RUS,SAN,NSO,SRP,HBS,SCN,SND,SIN,SLK,SLV,NBL,SOT,SPA,SAW,SSW,SWE,TGK,TAM,TEL,THA,BOD,VEN,SO,TSN,TUR,TUK,UKR,URD,VIE,CYM,XHO,ZUL, ";

        private bool isNeedICSign;

        private string lastVoteMode;

        private string lastDiscussionName;

        private bool isNeedICVote;

        private ConcurrentDictionary<string, ICAuth> icAuthMap = new ConcurrentDictionary<string, ICAuth>();

        private string tongdao = string.Empty;

        /// <summary>
        /// Captured once, but CurMeet is read through it at each use. Frames therefore go to
        /// whichever meeting is current at send time, not necessarily currentMeet.
        /// </summary>
        private RootNodeSingle m_RootNode = RootNodeSingle.GetInstance();

        private Thread th_backSend;

        private Thread th_backSendSignal;

        private Thread th_backSendVolume;

        private Thread th_backReceiveAndSetVolume;

        private Thread th_backSetSingalBatch;

        /// <summary>
        /// Loop flags: each Start method sets its flag to true before creating a thread, and the
        /// matching Stop method sets it to false so the loop ends.
        /// </summary>
        private bool backFlag = true;

        private bool backSignalFlag = true;

        private bool backVolumeFlag = true;

        private bool backReceiveAndSetVolumeFlag = true;

        /// <summary>
        /// Decimal text parsed with int.Parse on every poll. A non-numeric value throws inside the
        /// polling thread.
        /// </summary>
        private string markStart = "0";

        private string markEnd = "0";

        private BMainFrm mainfrm;

        private bool isInit = false;

        private bool isSingalBatch = false;

        /// <summary>
        /// There is one lock per loop, so restarts of the same loop cannot overlap while different
        /// loops restart independently.
        /// </summary>
        private readonly object backSendLock = new object();

        private readonly object backSendSignalLock = new object();

        private readonly object backSendVolumeLock = new object();

        private readonly object backReceiveAndSetVolumeLock = new object();

        public TimeSpan SpeakCloseTime
        {
            get;
            set;
        } = TimeSpan.FromSeconds(10.0);


        /// <summary>
        /// Rises by one per unit-scan cycle and falls back when no connection exists. SetBreakDown
        /// acts only while it is above zero, and setting IsInit to true resets it.
        /// </summary>
        private int checkCount = 0;

        /// <summary>
        /// Per-unit results keyed by unit id. SetBreakDown passes them to the forms, and any change
        /// to MarkStart or MarkEnd clears them.
        /// </summary>
        private Dictionary<int, BackSendObj> backSendObjDict = new Dictionary<int, BackSendObj>();

        private bool openBeep = false;

        private bool openSpeakCtrl = false;

        private ConcurrentDictionary<int, ApplyInfo> applyInfoMap = new ConcurrentDictionary<int, ApplyInfo>();


        private string units = string.Empty;

        /// <summary>
        /// Forwarded by SetVolume only when the array holds exactly 32 entries. Other lengths are
        /// ignored.
        /// </summary>
        private string[] volumeStrArr;

        /// <summary>
        /// Auto-reset: each Set releases one WaitOne in the receive loop and then closes again, so
        /// several Sets made before the loop waits lead to a single SetVolume.
        /// </summary>
        private AutoResetEvent volumeResetEvent = new AutoResetEvent(initialState: false);

        /// <summary>
        /// Passed to the forms and then cleared by SetBreakDown on the UI thread.
        /// </summary>
        private List<string> micSignalBatchList = new List<string>();

        private AutoResetEvent signalBatchAutoResetEvent = new AutoResetEvent(initialState: false);
        public Stopwatch sw = new Stopwatch();
        /// <summary>
        /// Counts scan attempts made with no connection. It is reset to zero each time the unit
        /// scan restarts.
        /// </summary>
        private int clientIsNullCount = 0;

        private BackSendInfo()
        {
        }

        /// <summary>
        /// CurMeet must be non-null: with no meeting the final dictionary lookup throws. The whole
        /// check-and-create runs under lockObj, so concurrent callers for one meeting get the same
        /// instance.
        /// </summary>
        public static BackSendInfo getInstance()
        {
            lock (lockObj)
            {
                if (RootNodeSingle.GetInstance().CurMeet != null)
                {
                    if (!BackSendInfoMap.ContainsKey(RootNodeSingle.GetInstance().CurMeet))
                    {
                        BackSendInfo backSendInfo = new BackSendInfo();
                        // 先记下所属会议：音量轮询只为当前会议启动
                        backSendInfo.currentMeet = RootNodeSingle.GetInstance().CurMeet;
                        backSendInfo.StartBackSendVolumeMechineid();
                        backSendInfo.StartBackReceiveAndSetVolume();
                        backSendInfo.startSignalBatch();
                        BackSendInfoMap.Add(RootNodeSingle.GetInstance().CurMeet, backSendInfo);
                    }
                }
                // Looks up CurMeet as it stands at this moment, so after a meeting switch callers
                // receive that meeting's instance.
                return BackSendInfoMap[RootNodeSingle.GetInstance().CurMeet];
            }
        }

        public bool IsNeedICSign
        {
            get
            {
                return isNeedICSign;
            }
            set
            {
                isNeedICSign = value;
                // The command goes through getInstance(), which is the current meeting's instance
                // and not necessarily this one.
                getInstance().sendNotTouchICCmd(isNeedICSign);
            }
        }

        public string LastVoteMode
        {
            get
            {
                return lastVoteMode;
            }
            set
            {
                lastVoteMode = value;
            }
        }

        public string LastDiscussionName
        {
            get
            {
                return lastDiscussionName;
            }
            set
            {
                lastDiscussionName = value;
            }
        }

        public bool IsNeedICVote
        {
            get
            {
                return isNeedICVote;
            }
            set
            {
                isNeedICVote = value;
            }
        }

        public ConcurrentDictionary<string, ICAuth> ICAuthMap
        {
            get
            {
                return icAuthMap;
            }
            private set
            {
                icAuthMap = value;
            }
        }

        public string TongDao
        {
            get
            {
                return tongdao;
            }
            set
            {
                tongdao = value;
            }
        }

        public bool IsInit
        {
            get
            {
                return isInit;
            }
            set
            {
                isInit = value;
                // Starting over from zero means SetBreakDown waits until a new scan cycle has
                // counted up.
                if (IsInit)
                    CheckCount = 0;
            }
        }

        public BMainFrm Mainfrm
        {
            private get
            {
                // Reads always come from RootNodeSingle's MainFrm. The getter is private, so only
                // this class reads it.
                return m_RootNode.MainFrm;
            }
            set
            {
                mainfrm = value;
            }
        }

        public int CheckCount
        {
            get
            {
                return checkCount;
            }
            set
            {
                checkCount = value;
            }
        }

        public Dictionary<int, BackSendObj> BackSendObjDict
        {
            get
            {
                return backSendObjDict;
            }
            private set
            {
                backSendObjDict = value;
            }
        }

        public string MarkStart
        {
            get
            {
                return markStart;
            }
            set
            {
                markStart = value;
                // Results collected for the old range are dropped whenever the range changes.
                BackSendObjDict.Clear();
            }
        }

        public string MarkEnd
        {
            get
            {
                return markEnd;
            }
            set
            {
                markEnd = value;
                BackSendObjDict.Clear();
            }
        }

        public bool OpenBeep
        {
            get
            {
                return openBeep;
            }
            set
            {
                openBeep = value;
            }
        }

        public bool OpenSpeakCtrl
        {
            get
            {
                return openSpeakCtrl;
            }
            set
            {
                openSpeakCtrl = value;
            }
        }

        public ConcurrentDictionary<int, ApplyInfo> ApplyInfoMap
        {
            get
            {
                return applyInfoMap;
            }
            private set
            {
                applyInfoMap = value;
            }
        }

        public string Units
        {
            get
            {
                return units;
            }
            set
            {
                units = value;
            }
        }

        public string[] VolumeStrArr
        {
            get
            {
                return volumeStrArr;
            }
            set
            {
                volumeStrArr = value;
            }
        }

        public AutoResetEvent VolumeResetEvent
        {
            get
            {
                return volumeResetEvent;
            }
            set
            {
                volumeResetEvent = value;
            }
        }

        /// <summary>
        /// Does not abort the thread. The loop ends at its next check, so a cycle already in
        /// progress first finishes its sleeps and sends.
        /// </summary>
        public void StopSendMechineid()
        {
            backFlag = false;
            if (th_backSend != null)
            {
                try
                {
                }
                finally
                {
                    th_backSend = null;
                }
            }
        }

        public void StopSendSignalid()
        {
            backSignalFlag = false;
            if (th_backSendSignal != null)
            {
                try
                {
                    // Abort interrupts the loop even in the middle of a sleep. The finally block
                    // nulls the field even if Abort throws.
                    th_backSendSignal.Abort();
                }
                finally
                {
                    th_backSendSignal = null;
                }
            }
        }

        public void StopSendVolumeMechineid()
        {
            backVolumeFlag = false;
            if (th_backSendVolume != null)
            {
                try
                {
                    // Aborts the 300 ms volume poll. The field is nulled in the finally block
                    // either way.
                    th_backSendVolume.Abort();
                }
                finally
                {
                    th_backSendVolume = null;
                }
            }
        }

        public void StopBackReceiveAndSetVolume()
        {
            backReceiveAndSetVolumeFlag = false;
            if (th_backReceiveAndSetVolume != null)
            {
                try
                {
                    // Abort also breaks a thread blocked in VolumeResetEvent.WaitOne, which a
                    // cleared flag alone could not.
                    th_backReceiveAndSetVolume.Abort();
                }
                finally
                {
                    th_backReceiveAndSetVolume = null;
                }
            }
        }

        public List<string> MicSignalBatchList
        {
            get
            {
                return micSignalBatchList;
            }
            set
            {
                micSignalBatchList = value;
            }
        }

        public void startSignalBatch()
        {
        }

        /// <summary>
        /// The Task serialises restarts under backSendLock: the old loop is stopped first and ends
        /// once it sees that th_backSend is no longer its own thread, so only one polling thread
        /// runs this path. Each cycle lasts about seven seconds plus send time.
        /// </summary>
        public void StartBackSendMechineid()
        {
            Task.Factory.StartNew(delegate
            {
                lock (backSendLock)
                {
                    StopSendMechineid();
                    // Each restart begins a fresh count of connectionless attempts.
                    ClientIsNullCount = 0;
                    backFlag = true;
                    th_backSend = new Thread(delegate ()
                    {
                        while (backFlag && th_backSend == Thread.CurrentThread)
                        {
                            // Counted before sending. backSendMechineid takes it back when there
                            // is no connection, so only cycles that reached units stay counted.
                            CheckCount++;
                            // Mainfrm.canrecive stays true from the send through SetBreakDown and
                            // one second beyond, then false for the last second of each cycle.
                            Mainfrm.canrecive = true;
                            backSendMechineid();
                            // The signal scan runs in this loop only for roles without
                            // Role.MenuRole.会议记录仪.
                            if (!Role.SelfRole.HasRole(Role.MenuRole.会议记录仪))
                            {
                                backSendSignalid();
                            }
                            // SetBreakDown runs five seconds after the frames have been sent.
                            Thread.Sleep(5000);
                            SetBreakDown();
                            Thread.Sleep(1000);
                            Mainfrm.canrecive = false;
                            Thread.Sleep(1000);
                        }
                    });
                    th_backSend.IsBackground = true;
                    th_backSend.Start();
                }
            }, TaskCreationOptions.LongRunning);
        }

        /// <summary>
        /// Repeats roughly every five seconds plus send time (3 + 1 + 1 s of sleep). Unlike the
        /// unit loop it checks only its flag, and StopSendSignalid aborts it.
        /// </summary>
        public void StartBackSendSignalid()
        {
            Task.Factory.StartNew(delegate
            {
                lock (backSendSignalLock)
                {
                    StopSendSignalid();
                    backSignalFlag = true;
                    th_backSendSignal = new Thread(delegate ()
                    {
                        while (backSignalFlag)
                        {
                            backSendSignalid();
                            Thread.Sleep(3000);
                            startSignalBatch();
                            Thread.Sleep(1000);
                            Thread.Sleep(1000);
                        }
                    });
                    th_backSendSignal.IsBackground = true;
                    th_backSendSignal.Start();
                }
            }, TaskCreationOptions.LongRunning);
        }

        public void StartBackSendVolumeMechineid()
        {

            // Runs only for the Role.MenuRole.会议记录仪 role and only on the instance whose meeting is
            // current.
            if (!Role.SelfRole.HasRole(Role.MenuRole.会议记录仪))
            {
                return;
            }
            if (RootNodeSingle.GetInstance().CurMeet != currentMeet)
            {
                return;
            }
            Task.Factory.StartNew(delegate
            {
                lock (backSendVolumeLock)
                {
                    StopSendVolumeMechineid();
                    backVolumeFlag = true;
                    th_backSendVolume = new Thread(delegate ()
                    {
                        while (backVolumeFlag)
                        {
                            // Each pass sends one fixed frame built by change_msg(4002), then
                            // waits 300 ms.
                            backSendVolumeMechineid();
                            Thread.Sleep(300);
                        }
                    });
                    th_backSendVolume.IsBackground = true;
                    th_backSendVolume.Start();
                }
            }, TaskCreationOptions.LongRunning);
        }

        public void StartBackReceiveAndSetVolume()
        {
            // This loop does no meeting check itself, because SetVolume performs that check on
            // each wake-up.
            if (!Role.SelfRole.HasRole(Role.MenuRole.会议记录仪))
            {
                return;
            }
            Task.Factory.StartNew(delegate
            {
                lock (backReceiveAndSetVolumeLock)
                {
                    StopBackReceiveAndSetVolume();
                    backReceiveAndSetVolumeFlag = true;
                    th_backReceiveAndSetVolume = new Thread(delegate ()
                    {
                        while (backReceiveAndSetVolumeFlag)
                        {
                            // Blocks until someone sets VolumeResetEvent, so SetVolume runs once
                            // per signal rather than on a timer.
                            VolumeResetEvent.WaitOne();
                            SetVolume();
                        }
                    });
                    th_backReceiveAndSetVolume.IsBackground = true;
                    th_backReceiveAndSetVolume.Start();
                }
            }, TaskCreationOptions.LongRunning);
        }

        public void SetVolume()
        {
            if (!Role.SelfRole.HasRole(Role.MenuRole.会议记录仪))
            {
                return;
            }
            if (RootNodeSingle.GetInstance().CurMeet != currentMeet)
            {
                return;
            }
            if (VolumeStrArr != null && VolumeStrArr.Length == 32)
            {
                ((System.Windows.Forms.Control)Mainfrm)?.Invoke(new System.EventHandler((object b, EventArgs e) =>     
                {
                    try
                    {
                        if (!Mainfrm.isActive) return;
                        if (Mainfrm.RootNodeSingle.CurMeet.ListNodes != null)
                        {
                            foreach (IBaseNode o in Mainfrm.RootNodeSingle.CurMeet.ListNodes)
                            {
                                if (o is BDigForm)
                                {
                                    BDigForm bDigForm = o as BDigForm;
                                    if (bDigForm.Disposing || bDigForm.IsDisposed)
                                    {
                                        continue;
                                    }
                                    bDigForm.OnAudioVolume("", VolumeStrArr);
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                }));
            }
        }

        public void SetBreakDown()
        {
            if (RootNodeSingle.GetInstance().CurMeet != currentMeet)
            {
                return;
            }
            // Acts only when some unit results exist and at least one connected scan cycle has
            // been counted.
            if (BackSendObjDict.Count > 0 && CheckCount > 0)
            {
                ((System.Windows.Forms.Control)Mainfrm).Invoke((System.Delegate)new System.EventHandler((object b, EventArgs e) =>
                {
                    try
                    {
                        if (Mainfrm.RootNodeSingle.CurMeet.ListNodes != null)
                        {
                            foreach (IBaseNode o in Mainfrm.RootNodeSingle.CurMeet.ListNodes)
                            {
                                if (o is BDigForm)
                                {
                                    BDigForm bDigForm = o as BDigForm;
                                    if (bDigForm.Disposing || bDigForm.IsDisposed)
                                    {
                                        continue;
                                    }
                                    bDigForm.MikeBreakdown(true, BackSendObjDict);
                                    bDigForm.OnSignalBatch(micSignalBatchList);
                                }
                            }
                            // Cleared only after every form has received the batch, and only when
                            // the meeting has a node list.
                            micSignalBatchList.Clear();
                        }
                    }
                    catch (InvalidOperationException)
                    {
                    }
                }));

            }
        }

        public void SetNormal()
        {

            ((System.Windows.Forms.Control)Mainfrm).Invoke((System.Delegate)new System.EventHandler((object b, EventArgs e) =>
            {
                Mainfrm.exitbreakdown();
            }));
        }

        public int ClientIsNullCount
        {
            get { return clientIsNullCount; }
            set { clientIsNullCount = value; }
        }

        private bool backSendMechineid()
        {
            if (m_RootNode.CurMeet == null) return false;
            int num = int.Parse(MarkStart);
            int num2 = int.Parse(MarkEnd);
            if (!m_RootNode.CurMeet.ExistConnecton())
            {
                // Undoes the cycle's earlier increment, so cycles without a connection do not
                // enable SetBreakDown.
                CheckCount--;
                ClientIsNullCount++;
                return false;
            }

            // Empty when Common.AutomaticCheckMicrophone is off, and then nothing is sent.
            List<string> list = BatchScanOnline(num, num2);
            foreach (string item in list)
            {
                m_RootNode.CurMeet?.SendAll(item);
                // Frames go out 11 ms apart. The ?. re-reads CurMeet on each send.
                Thread.Sleep(11);
            }
            return true;
        }

        private bool backSendSignalid()
        {
            if (m_RootNode.CurMeet == null) return false;
            int num = int.Parse(MarkStart);
            int num2 = int.Parse(MarkEnd);
            // Only the unit scan, whose cycle counted up, counts down when there is no connection.
            if (!m_RootNode.CurMeet.ExistConnecton())
            {
                ClientIsNullCount++;
                return false;
            }
            if (num < num2)
            {
                // Both bounds are capped at 240 and the range is checked again. For example,
                // 200..300 becomes 200..240, while 250..300 becomes 240..240 and sends nothing.
                if (num >= 240)
                    num = 240;
                if (num2 >= 240)
                    num2 = 240;
                if (num < num2)
                {
                    List<string> list = BatchScanSingal(num, num2);
                    foreach (string item in list)
                    {
                        m_RootNode.CurMeet?.SendAll(item);
                        Thread.Sleep(11);
                    }
                }
            }
            return true;
        }

        private bool backSendVolumeMechineid()
        {
            if (m_RootNode.CurMeet == null) return false;
            if (!m_RootNode.CurMeet.ExistConnecton())
            {
                return false;
            }
            // 4002 is fa2 in hex, so X becomes F and YY becomes A2, giving 00060020F0A2FCFC.
            string str = change_msg(4002);
            m_RootNode.CurMeet?.SendAll(str);
            return true;
        }

        public void backSendTongdaoCode()
        {
            if (string.IsNullOrEmpty(TongDao))
            {
                return;
            }
            // Unlike the other senders, this uses no ?., so CurMeet must be non-null.
            if (!m_RootNode.CurMeet.ExistConnecton())
            {
                return;
            }
            // TongDao is a '/'-separated list of decimals. The first is the channel count and
            // entries 1 to 31 are the languages for channels 2 to 32, so at least 32 entries are
            // needed.
            string[] array = TongDao.Split('/');
            int tongdaonum = int.Parse(array[0]);
            // The count is sent as one more than stored. For example, "3/..." sends
            // change_tongdao_num_msg(4), which is 0006000B0504FCFC.
            string text = change_tongdao_num_msg(tongdaonum + 1);
            Console.WriteLine("总通道数:" + text);
            m_RootNode.CurMeet?.SendAll(text);

            // Index 0 holds the count, so only indices 1 to 31 become language frames.
            for (int num = 0; num < 32; num++)
            {
                if (num != 0)
                {
                    int languagenum = int.Parse(array[num]);
                    int tongdaonum2 = num + 1;
                    string text2 = change_language_msg(tongdaonum2, languagenum);
                    // Frames that are null or still hold a placeholder are skipped. For example, a
                    // language of 256 or more leaves YY unreplaced.
                    if (!string.IsNullOrEmpty(text2) && text2.IndexOf("YY") < 0 && text2.IndexOf("X") < 0)
                    {
                        Console.WriteLine(num + "通道语言:" + text2);
                        m_RootNode.CurMeet?.SendAll(text2);
                    }
                }
            }
        }

        public void sendNotTouchICCmd(bool isOepn)
        {
            string msg = string.Empty;
            if (isOepn)
            {
                // Opening sends only this frame. Closing first sends an auth frame with id 4095
                // and then the close frame.
                msg = "000600000701FCFC";
            }
            else
            {
                msg = "000600000700FCFC";
                // 4095 is fff in hex, which fills the template to 00060021F0FFFCFC.
                sendICAuthCode(isPostback: false, 4095);
            }
            m_RootNode?.CurMeet?.SendAll(msg);
        }

        public void sendICAuthCode(bool isPostback, int id)
        {
            string newValue;
            if (isPostback)
            {
                newValue = "00060019X0YYFCFC";
            }
            else
            {
                newValue = "00060021X0YYFCFC";
            }
            string msg = change_ic_auth_msg(newValue, id);
            m_RootNode?.CurMeet?.SendAll(msg);
            // The pause follows every auth frame, so back-to-back calls are spaced at least 4 ms
            // apart.
            Thread.Sleep(4);
        }

        private string change_tongdao_num_msg(int tongdaonum)
        {
            string strhex;
            string code = "0006000BX5YYFCFC";
            // The hex digits fill the frame as follows: with three, the first goes to X and the
            // rest to YY; with two, X is 0; with one, X is 0 and YY is zero-padded. A negative
            // value or one above 4095 matches no branch and keeps both placeholders.
            strhex = Convert.ToString(tongdaonum, 16);
            if (strhex.Length == 3)
            {
                code = code.Replace("X", strhex.Substring(0, 1));
                code = code.Replace("YY", strhex.Substring(1, 2));
            }
            else if (strhex.Length == 2)
            {
                code = code.Replace("X", "0");
                code = code.Replace("YY", strhex);
            }
            else if (strhex.Length == 1)
            {
                code = code.Replace("X", "0");
                code = code.Replace("YY", "0" + strhex);
            }
            code = code.ToUpper();
            return code;
        }

        /// <summary>
        /// Channels 1..16 map to nibble 0..15 in the X7 frame; higher channels use the XE frame
        /// with tongdaonum-17, so 17 gives nibble 0 (interpretation channel 16, 0x0E in
        /// DigMenuControl) and 32 gives F. Returns null for channel 0 or a negative language.
        /// </summary>
        private string change_language_msg(int tongdaonum, int languagenum)
        {
            if (languagenum < 0 || tongdaonum == 0)
                return null;
            string strhex, strhexLanguageNum, code1;
            string code2 = "0006000BX7YYFCFC";
            string code3 = "0006000BXEYYFCFC";
            int temTongdao = 0;
            if (tongdaonum <= 16)
            {
                temTongdao = tongdaonum - 1;
                code1 = code2;
            }
            else
            {
                temTongdao = tongdaonum - 17;
                code1 = code3;
            }
            // Channels above 32 give a two-digit temTongdao (33 gives 10), which skips filling and
            // returns the frame with X and YY still in it.
            strhex = Convert.ToString(temTongdao, 16);
            strhexLanguageNum = Convert.ToString(languagenum, 16);
            // For example, channel 2 with language 5 gives temTongdao 1 and the X7 frame,
            // producing 0006000B1705FCFC.
            if (strhex.Length == 1)
            {
                code1 = code1.Replace("X", strhex);
                if (strhexLanguageNum.Length == 1)
                {
                    code1 = code1.Replace("YY", "0" + strhexLanguageNum);
                }
                else if (strhexLanguageNum.Length == 2)
                {
                    code1 = code1.Replace("YY", strhexLanguageNum);
                }
            }
            code1 = code1.ToUpper();
            return code1;
        }

        private string change_msg(int id)
        {
            string strhex;
            string code = "00060020X0YYFCFC";
            // Same digit layout as change_tongdao_num_msg, but in the 00060020 template.
            strhex = Convert.ToString(id, 16);
            if (strhex.Length == 3)
            {
                code = code.Replace("X", strhex.Substring(0, 1));
                code = code.Replace("YY", strhex.Substring(1, 2));
            }
            else if (strhex.Length == 2)
            {
                code = code.Replace("X", "0");
                code = code.Replace("YY", strhex);
            }
            else if (strhex.Length == 1)
            {
                code = code.Replace("X", "0");
                code = code.Replace("YY", "0" + strhex);
            }
            code = code.ToUpper();
            return code;
        }

        private string change_ic_auth_msg(string msg, int id)
        {
            string strhex;
            // Fills a caller-chosen template in the same three-, two- or one-digit way. Ids above
            // 4095 or below zero leave the placeholders in place.
            strhex = Convert.ToString(id, 16);
            if (strhex.Length == 3)
            {
                msg = msg.Replace("X", strhex.Substring(0, 1));
                msg = msg.Replace("YY", strhex.Substring(1, 2));
            }
            else if (strhex.Length == 2)
            {
                msg = msg.Replace("X", "0");
                msg = msg.Replace("YY", strhex);
            }
            else if (strhex.Length == 1)
            {
                msg = msg.Replace("X", "0");
                msg = msg.Replace("YY", "0" + strhex);
            }

            msg = msg.ToUpper();
            return msg;
        }

        public static List<string> BatchScanSingal(int start, int end)
        {
            List<string> list = new List<string>();
            // Returns an empty list when Common.WirelesscodeStatus is off.
            if (!Common.WirelesscodeStatus)
            {
                return list;
            }

            string text = "0006002BX0YYFCFC";
            // Units are grouped in blocks of 16. end is rounded up to whole blocks and start is
            // rounded down, so start 20 begins at the block for units 16 to 31.
            int num = end / 16;
            int num2 = end % 16;
            if (num2 > 0)
                num++;
            int num3 = start / 16;
            int num4 = num3 / 2;
            // YY starts at 1 for an even first block and at 17 for an odd one. X takes only the
            // low hex digit of num4.
            int num5 = ((num3 % 2 != 0) ? 17 : 1);
            while (num3 < num)
            {
                string text2 = num4.ToString("X2");
                string text3 = num5.ToString("X2");
                string newValue = text;
                if (text2.Length == 0)
                {
                    newValue = newValue.Replace("X", "0");
                }
                else if (text2.Length == 1)
                {
                    newValue = newValue.Replace("X", text2);
                }
                else if (text2.Length == 2)
                {
                    newValue = newValue.Replace("X", text2.Substring(1, 1));
                }

                if (text3.Length == 0)
                {
                    newValue = newValue.Replace("YY", "00");
                }
                else if (text3.Length == 1)
                {
                    newValue = newValue.Replace("YY", "0" + text3);
                }
                else if (text3.Length == 2)
                {
                    newValue = newValue.Replace("YY", text3);
                }
                list.Add(newValue);
                // For example, start 0 and end 40 give three blocks and frames with YY of 01, 11
                // and 21. The final step's change to num5 has no effect because the loop then
                // ends.
                if (num3 + 1 == num)
                {
                    num5 += num2;
                }
                else if (num5 <= 255)
                {
                    num5 += 16;
                }
                else
                {
                    num5 = 1;
                    num4++;
                }
                num3++;
            }
            return list;

        }

        public static List<string> BatchScanOnline(int start, int end)
        {
            List<string> list = new List<string>();
            if (!Common.AutomaticCheckMicrophone)
            {
                return list;
            }
            string text = "0006002AX0YYFCFC";
            // Units are grouped in blocks of 128. YY alternates between 1 and 129, and num4, which
            // feeds X, rises after every second block.
            int num = end / 128;
            int num2 = end % 128;
            if (num2 > 0)
                num++;
            int num3 = start / 128;
            int num4 = num3 / 2;
            int num5 = ((num3 % 2 != 0) ? 129 : 1);
            while (num3 < num)
            {
                string text2 = num4.ToString("X2");
                string text3 = num5.ToString("X2");
                string newValue = text;
                if (text2.Length == 0)
                {
                    newValue = newValue.Replace("X", "0");
                }
                else if (text2.Length == 1)
                {
                    newValue = newValue.Replace("X", text2);
                }
                else if (text2.Length == 2)
                {
                    newValue = newValue.Replace("X", text2.Substring(1, 1));
                }
                if (text3.Length == 0)
                {
                    newValue = newValue.Replace("YY", "00");
                }
                else if (text3.Length == 1)
                {
                    newValue = newValue.Replace("YY", "0" + text3);
                }
                else if (text3.Length == 2)
                {
                    newValue = newValue.Replace("YY", text3);
                }
                list.Add(newValue);
                // For example, start 0 and end 300 give three blocks and the frames
                // 0006002A0001FCFC, 0006002A0081FCFC and 0006002A1001FCFC.
                if (num3 + 1 == num)
                {
                    num5 += num2;
                }
                else if (num5 == 1)
                {
                    num5 += 128;
                }
                else
                {
                    num5 = 1;
                    num4++;
                }
                num3++;
            }
            return list;
        }

        public void clear()
        {
            // Resets the breakdown results, the IC auth map and the beep flag, and leaves the
            // running threads and all other settings as they are.
            BackSendObjDict.Clear();
            ICAuthMap.Clear();
            OpenBeep = false;
        }
    }
}
