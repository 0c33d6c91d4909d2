/*
 * Holds the one root node of the project tree: the meeting nodes in ListNodes, the operator user
 * list, the current user and login type, and the root sqlite database. Saving takes
 * Common.PAIN_LOCKER and queues project and user rows into the root database. Each meeting then
 * saves itself and the images, the database folder is mirrored into DualBackup, and the copies are
 * packed into one .dig file: a four-byte big-endian length, a binary-serialized user block, then a
 * header line before each database's bytes. Loading reverses this. It resets the node, unpacks
 * every embedded database into the database folder, upgrades and initialises each meeting in a
 * fixed order, and builds pages from TB_PAGE. It also starts a background task, once only, that
 * reloads user data every second under the same lock, and a timer calls ClearMemory every ten
 * minutes.
 */
using Code.Sqlite;
using Microsoft.Win32;
using NetCommunicate;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Forms;

namespace Code
{
    // 根节点单例模式
    public class RootNodeSingle : DataInfo.BaseNode
    {
        // 根节点单例模式
        private static readonly RootNodeSingle instance = new RootNodeSingle();

        /// <summary>
        /// Public field separate from m_ProjectionFrm, the backing field of ProjectionFrm;
        /// assigning one leaves the other unchanged.
        /// </summary>
        public object FrmProjection;

        // 根节点为会议节点MeetNode模式
        private DataInfo.MeetNode m_CurMeet = null;
        /// <summary>
        /// Starts as project login. OnChageLoginStyle changes it only after a permission check,
        /// while the LoginType setter writes it with no check.
        /// </summary>
        private ELoginType m_loginType = ELoginType.PROJECT_USER_LOGIN;
        /// <summary>
        /// AddPage, DeletePage, SetUI and LoadFromSqliteDatabase use this without a null check, so
        /// it must be set before any of them runs.
        /// </summary>
        private BMainFrm m_mainFrm = null;
        /// <summary>
        /// SetUserlist replaces this with a new list, so a reference taken earlier from
        /// OperuserList keeps pointing at the old list.
        /// </summary>
        private List<DataInfo.OperUserInfo> m_operuserList = new List<DataInfo.OperUserInfo>();
        /// <summary>
        /// Null means nobody is logged in; OnChageLoginStyle then skips every permission check and
        /// SetUI falls back to project login.
        /// </summary>
        private DataInfo.OperUserInfo m_curOperUser = null;
        /// <summary>
        /// ProjectPath and ProjectName together give the archive path ProjectPath\ProjectName.dig,
        /// used by both save and load.
        /// </summary>
        private string m_ProjectName = string.Empty;
        private string m_projectPath = string.Empty;
        /// <summary>
        /// Saved as PROJECT_MEMO and read back from the third column of TB_PROJECT_INFO at the end
        /// of loading.
        /// </summary>
        private string m_projectMemo = string.Empty;
        //rootNode 的sqlite db，可以保存版本和当前会议结点
        private DigSqlite m_sqlite = new DigSqlite();
        //rootSingle的投影窗口
        private object m_ProjectionFrm;
        //投票出现错误时，弹窗只弹一次
        public int saveerr = 1;
        //投票工具
        private ValidObj validObj;
        //IC卡工具
        private ICInstanceClazz iCInstanceClazz;
        /// <summary>
        /// Only the private Config setter can assign it, so it can be changed only from inside this
        /// class.
        /// </summary>
        private INIFile config;

        /// <summary>
        /// Used by SaveReg after it writes a file association, so the shell reloads its
        /// associations.
        /// </summary>
        [DllImport("shell32.dll", EntryPoint = "SHChangeNotify")]
        public static extern void SHChangeNotify(uint wEventId, uint uFlags, IntPtr dwIem1, IntPtr dwItem2);

        /// <summary>
        /// ClearMemory passes -1 for both sizes, which asks Windows to trim the process working
        /// set.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "SetProcessWorkingSetSize")]
        public static extern int SetProcessWorkingSetSize(IntPtr process, int minSize, int maxSize);

        /// <summary>
        /// 立即权限信号
        /// </summary>
        private int defaultSignalVal;

        //用户信息刷新任务，只启动一次
        private Task m_userRefreshTask;

        //使用lambda表达式创建一个计时器，当计时器超过指定时间后会调用ClearMemory()方法
        private RootNodeSingle()
        {
            // Marks this node as the tree root; its children in ListNodes are treated as MeetNode
            // instances everywhere in this class.
            m_NodeType = DataInfo.EnumNoteType.ROOT_TYPE;
            TitleName = "Root";
            IsLock = true;

            // 600000 ms is ten minutes. System.Timers.Timer raises Elapsed on a thread-pool thread
            // and repeats by default, so ClearMemory runs regularly and off the UI thread.
            System.Timers.Timer timer_flushMemory = new System.Timers.Timer(600000); //定义一个 System.Timers.Timer 对象
            timer_flushMemory.Elapsed += (sender, e) =>
            {
                ClearMemory();
            };
            timer_flushMemory.Start(); //计时器 开始计数
        }
        /// <summary>
        /// LoadFromSqliteDatabase seeks to this byte offset before it reads header lines. To land
        /// on the first header it has to equal 4 plus the length of the serialized user block that
        /// SaveProjectDataToFile writes.
        /// </summary>
        public int userLength = 0;
        /// <summary>
        /// Returns the single instance, created eagerly when the type is initialised, so every
        /// caller shares the same meetings, users and databases.
        /// </summary>
        public static RootNodeSingle GetInstance()
        {
            return instance;
        }
        // 重建新建的根节点单例模式为关闭打开会议的，可用于其的保存和退出程序
        public void instanceReset()
        {
            // Deletes each meeting's database\<TitleName>.db before ListNodes is cleared, since
            // the names come from that list. CloseAll must run before CurMeet is set to null,
            // because it works through NowMeetNode, which reads CurMeet.
            foreach (DataInfo.IBaseNode m in ListNodes)
            {
                if (File.Exists(Application.StartupPath + "\\database\\" + m.TitleName + ".db"))
                {
                    File.Delete(Application.StartupPath + "\\database\\" + m.TitleName + ".db");
                }
            }
            instance.CloseAll();
            ListNodes.Clear();
            CurMeet = null;
        }

        public DataInfo.MeetNode CurMeet
        {
            get { return m_CurMeet; }
            set
            {
                // Clears IsCurrent on every child, then sets it only on the child equal to the new
                // value, so at most that one is marked. Assigning null leaves all of them
                // unmarked. Each child is cast to MeetNode, so children are expected to be
                // meetings.
                foreach (DataInfo.BaseNode node in DictValueEnumes)
                {
                    DataInfo.MeetNode mNode = node as DataInfo.MeetNode;
                    mNode.IsCurrent = false;
                    if (mNode.Equals(value))
                    {
                        mNode.IsCurrent = true;
                    }
                }

                // The field is written after the flags, so the getter and the IsCurrent flags
                // agree once the setter returns.
                m_CurMeet = value;
            }
        }
        //获取 设置 当前登录类型
        public ELoginType LoginType
        {
            get { return m_loginType; }
            set { m_loginType = value; }
        }
        //获取 设置 主界面窗体
        public BMainFrm MainFrm
        {
            get { return m_mainFrm; }
            set { m_mainFrm = value; }
        }
        //获取 用户列表
        public List<DataInfo.OperUserInfo> OperuserList
        {
            get { return m_operuserList; }
        }
        //获取 设置 当前用户
        public DataInfo.OperUserInfo CurOperUser
        {
            get { return m_curOperUser; }
            set
            {
                // Refreshes the main window title on every assignment when a main form exists.
                m_curOperUser = value;
                if (MainFrm != null)
                {
                    MainFrm.OnChangeMainTitleText();
                }
            }
        }
        //获取 会议数量  没有隐藏
        public int PageSize
        {
            // Counts meetings (direct children), not the pages inside them.
            get { return ListNodes.Count; }
        }
        //获取 前会议节点
        DataInfo.MeetNode NowMeetNode
        {
            // Read-only alias of CurMeet; CloseAll reaches the current meeting through it.
            get { return CurMeet; }
        }
        /// <summary>
        /// 获取 设置当前工程名
        /// </summary>
        public string ProjectName
        {
            get { return m_ProjectName; }
            set { m_ProjectName = value; }
        }
        /// <summary>
        /// 获取 设置当前路径
        /// </summary>
        public string ProjectPath
        {
            get { return m_projectPath; }
            set { m_projectPath = value; }
        }
        /// <summary>
        /// 获取 设置当前工程备注
        /// </summary>
        public string ProjectMemo
        {
            get { return m_projectMemo; }
            set { m_projectMemo = value; }
        }
        /// <summary>
        /// 获取当前Sqlite
        /// </summary>
        public DigSqlite Sqlite
        {
            get { return m_sqlite; }
        }
        /// <summary>
        /// 获取或设置 投影窗口
        /// </summary>
        public object ProjectionFrm
        {
            get { return m_ProjectionFrm; }
            set { m_ProjectionFrm = value; }
        }
        public ValidObj ValidObj
        {
            get { return validObj; }
            set { validObj = value; }
        }
        public ICInstanceClazz ICInstanceClazz
        {
            get { return iCInstanceClazz; }
            set { iCInstanceClazz = value; }
        }

        public INIFile Config
        {
            get
            {
                return config;
            }
            private set
            {
                config = value;
            }
        }

        /// <summary>
        /// 立即权限信号量
        /// </summary>
        public int DefaultSignalVal
        {
            get
            {
                return defaultSignalVal;

            }
            set
            {
                defaultSignalVal = value;
            }
        }

        //增加默认或其他用户
        public void UserAdd(DataInfo.OperUserInfo uInfo)
        {
            // Does no duplicate check, so two users can share a name; lookups by name then find
            // only the first.
            m_operuserList.Add(uInfo);
        }
        //根据用户名找用户
        public DataInfo.OperUserInfo FindOperUserInfoByName(string name)
        {
            // Linear, case-sensitive search; it returns the first user whose UserName equals name
            // exactly, or null when none matches.
            foreach (DataInfo.OperUserInfo user in m_operuserList)
            {
                if (user.UserName.Equals(name))
                {
                    return user;
                }
            }
            return null;
        }
        //删除用户
        public void UserDelete(DataInfo.OperUserInfo user)
        {
            // Matches by name, not by reference, and removes only the first match. The break is
            // required because removing from the list and then continuing the foreach would throw.
            foreach (DataInfo.OperUserInfo CurOperUser in m_operuserList)
            {
                if (CurOperUser.UserName.Equals(user.UserName))
                {
                    m_operuserList.Remove(CurOperUser);
                    break;
                }
            }
        }
        //增加界面
        public bool AddPage(DataInfo.MeetNode mNode, BDigForm page, out string errMsg)
        {
            // Gives the page the current login type before it is added, so a new page opens in the
            // active mode. If the meeting refuses the page, a message with the page title is
            // returned and the tree is not touched.
            errMsg = string.Empty;
            page.LoginType = m_loginType;//默认获取 当前登录者的登录类型
            bool addresult = mNode.ListNodeAdd(page);
            if (!addresult)
            {
                errMsg = string.Format(LanguageHelper.get("root_node_single_exist_name"), page.TitleName);
                return false;
            }
            // Only after a successful add are the tree rebuilt and the new page selected in it.
            MainFrm.SolutionExplorer.UpdateTreeNode();
            MainFrm.SolutionExplorer.MineSelectNode = page;
            return true;
        }
        //删除界面
        public void DeletePage(BDigForm page)
        {
            //从数据表中删除的
            DataInfo.IBaseNode node = page.NodeParent;
            // A page without a parent skips the detach but is still flushed, and the tree is still
            // refreshed.
            if (node != null)
            {
                node.ListNodeRemove(page.TitleName);
            }

            page.FlushMemory();
            MainFrm.SolutionExplorer.UpdateTreeNode();

            //该会议的page页（指sqlist数据类）在sqlist.closeSqlDB()中已删除，不需要再此删除
        }
        public void CloseAllPage()
        {
        }
        // 更新整个工程的所有窗口的登录类型，一般是会议切换串报界面切换
        public void UpdateLoginType()
        {
            // Writes m_loginType onto every page of every meeting; each meeting child is cast to
            // BDigForm. The main form then switches its own UI.
            foreach (DataInfo.MeetNode mNode in ListNodes)
            {
                foreach (BDigForm page in mNode.ListNodes)
                {
                    page.LoginType = m_loginType;
                }
            }
            if (MainFrm != null)//整体type的切换
            {
                MainFrm.OnChageMainUIOfLoginType();
            }
        }
        //切换登录类型
        public void OnChageLoginStyle(ELoginType mLoginType)
        {
            // For each requested mode, the matching flag (IsProj, IsAdmin, IsCommon) is checked
            // only when a user is logged in. On refusal a message is shown and nothing changes.
            // For example, a user with IsAdmin false asking for ADMIN_USER_LOGIN keeps the old
            // type and the old Common.CurrentOperationMode.
            switch (mLoginType)
            {
                case ELoginType.PROJECT_USER_LOGIN:
                    if (CurOperUser != null)
                    {
                        if (!CurOperUser.IsProj)
                        {
                            string strSure = string.Format(LanguageHelper.get("root_node_single_user_not_auth_project"), CurOperUser.UserName);
                            MessageBox.Show(strSure);
                            return;
                        }
                    }
                    Common.CurrentOperationMode = "PROJECT";
                    break;
                case ELoginType.ADMIN_USER_LOGIN:
                    if (CurOperUser != null)
                    {
                        if (!CurOperUser.IsAdmin)
                        {
                            string strSure = string.Format(LanguageHelper.get("root_node_single_user_not_auth_manager"), CurOperUser.UserName);
                            MessageBox.Show(strSure);
                            return;
                        }
                    }
                    Common.CurrentOperationMode = "ADMIN";
                    break;
                case ELoginType.COMMAND_USER_LOGIN:
                    if (CurOperUser != null)
                    {
                        if (!CurOperUser.IsCommon)
                        {
                            string strSure = string.Format(LanguageHelper.get("root_node_single_user_not_auth_user"), CurOperUser.UserName);
                            MessageBox.Show(strSure);
                            return;
                        }
                    }
                    Common.CurrentOperationMode = "USER";
                    break;
                // An unlisted enum value returns before any state is touched.
                default:
                    return;
            }
            // Stored only after a check has passed, then pushed to every page and the main UI.
            m_loginType = mLoginType;
            UpdateLoginType();
        }
        /// <summary>
        /// 将程序保存信息修改到跟sqlite文件中，实际的工程保存
        /// 根节点保存到sqlite中
        /// 工程
        /// OperUserinfo
        /// </summary>
        public void SaveAllToSqliteDataBase(bool _islock)
        {
            //界面窗体数据，需要root sqlite保存页面数量及类型，会议列表。
            //会议sqlite保存会议的基本信息
            //会议窗体sqlite保存窗体的链接信息
            lock (Common.PAIN_LOCKER)
            {
                // TitleName is "Root" from the constructor, which gives database\Root.db, the name
                // the loader looks for. The Replace collapses doubled backslashes, such as one
                // produced when StartupPath already ends in a separator.
                Sqlite.Filename = Application.StartupPath + "\\database\\" + TitleName + ".db";
                Sqlite.Filename = Sqlite.Filename.Replace("\\\\", "\\");
                // The root database schema has to exist before the project and user commands are
                // queued against it.
                Sqlite.CreateRootDataBase();

                //工程xml ismodify unlock
                GSQLiteCommand cmd = new GSQLiteCommand();
                // Commands are queued with InsertIntoSQLiteCmdList rather than executed on this
                // line.
                cmd.GCommandText = @"INSERT INTO TB_PROJECT_INFO(PROJECT_NAME,PROJECT_PATH,PROJECT_MEMO,PROJECT_ISLOCK) 
                                VALUES (@prjname, @prjpath, @prjmemo,@islock);";

                cmd.ParametersAddWithValue("@prjname", ProjectName);
                cmd.ParametersAddWithValue("@prjpath", ProjectPath);
                cmd.ParametersAddWithValue("@prjmemo", ProjectMemo);
                // The loader later reads this flag back from the fourth column of TB_PROJECT_INFO
                // as a bool and passes it to the main form's encryption method.
                cmd.ParametersAddWithValue("@islock", _islock);
                Sqlite.InsertIntoSQLiteCmdList(cmd);

                // A locked project stores its users. If there are none, the list from
                // createDefaultUser is installed first, so the user table is never left empty.
                // Flags are stored as 1 or 0.
                if (_islock)
                {
                    if (OperuserList.Count == 0)
                    {
                        SetUserlist(DataInfo.OperUserInfo.createDefaultUser());

                    }
                    foreach (DataInfo.OperUserInfo cur in OperuserList)
                    {
                        cmd = new GSQLiteCommand();
                        cmd.GCommandText = @"INSERT INTO TB_OPER_USER(USER_NAME,PASSWD,ISPROJ,ISADMIN,ISCOMMON) 
                                    VALUES (@username, @passwd, @isproj,@isadmin,@iscommon);";

                        cmd.ParametersAddWithValue("@username", cur.UserName);
                        cmd.ParametersAddWithValue("@passwd", cur.Passwd);
                        cmd.ParametersAddWithValue("@isproj", (cur.IsProj == true ? 1 : 0));
                        cmd.ParametersAddWithValue("@isadmin", (cur.IsAdmin == true ? 1 : 0));
                        cmd.ParametersAddWithValue("@iscommon", (cur.IsCommon == true ? 1 : 0));
                        Sqlite.InsertIntoSQLiteCmdList(cmd);
                    }
                }
                else
                {
                    // An unlocked project drops all in-memory users. This happens before
                    // SaveProjectDataToFile, so the .dig then carries an empty user block.
                    SetUserlist(new List<DataInfo.OperUserInfo>());
                }
                //界面xml 
                foreach (DataInfo.MeetNode session in ListNodes)
                {
                    // Refreshes the wait dialog before each meeting, since each save can take a
                    // while.
                    Common.DLG_OneMomentPlease.Refresh();
                    session.SaveDataBase(MainFrm);
                }
                //外部图片数据保存进sqlite
                Sqlite.SaveAllIMG(MainFrm);
                // Packing has to follow all database and image writes, because it copies the files
                // as they sit in the database folder. Registering the file type comes last.
                SaveProjectDataToFile();//保存为当前环境下.dig文件
                FileInline();
            }
        }

        /// <summary>
        /// 重载保存话筒定义界面的画面。
        /// </summary>
        public void Reload_TouchScreenManagementData() //触摸屏管理
        {
            // Same clear-then-rewrite pair that loading runs, applied to every meeting.
            foreach (DataInfo.MeetNode session in ListNodes)
            {
                session.Sqlite.InitTouchScreenManagementData(); //先清空数据库
                session.Sqlite.DataInputTouchScreenManagementData(); //重新写入数据库
            }
        }
        /// <summary>
        /// 设置.dig文件的图标和打开的程序的路径
        /// </summary>
        private void FileInline()
        {
            // The association command is built from this executable path in the startup folder.
            string exePath = Application.StartupPath + "\\PRISANIX SYSTEM.exe";
            RegistryKey _RegKey = Registry.ClassesRoot.OpenSubKey("", true);
            RegistryKey _VRPkey = _RegKey.OpenSubKey(".dig");
            // The association is created only when no .dig key exists, so an existing one is never
            // overwritten.
            if (_VRPkey == null)
                SaveReg(exePath, ".dig", _RegKey, _VRPkey);

        }
        /// <summary>
        /// 注册表中设置软件图标和读取程序的路劲
        /// </summary>
        /// <param name="p_Filename"></param>寻找翻开程序的路径，然后通过exe程序开打开
        /// <param name="p_FileTypeName"></param>
        /// <param name="_RegKey"></param>
        /// <param name="_VRPkey"></param>
        public static void SaveReg(string p_Filename, string p_FileTypeName, RegistryKey _RegKey, RegistryKey _VRPkey)
        {
            // Builds <type>\Shell\Open\Command and sets its default value to "exe" "%1". The
            // quotes keep paths with spaces intact, and the shell puts the opened file in place of
            // %1. The _VRPkey argument is overwritten at once, so its incoming value is never
            // used.
            _RegKey.Flush();
            _RegKey.CreateSubKey(p_FileTypeName);
            _VRPkey = _RegKey.OpenSubKey(p_FileTypeName, true);
            _VRPkey.CreateSubKey("Shell");
            _VRPkey = _VRPkey.OpenSubKey("Shell", true);
            _VRPkey.CreateSubKey("Open");
            _VRPkey = _VRPkey.OpenSubKey("Open", true);
            _VRPkey.CreateSubKey("Command");
            _VRPkey = _VRPkey.OpenSubKey("Command", true);
            string LastPath = "\"" + p_Filename + "\" \"%1\"";
            _VRPkey.SetValue("", LastPath);
            _VRPkey.Flush();
            _RegKey.Flush();
            // SHCNE_ASSOCCHANGED, so the shell picks up the new association without a restart.
            // The shell call exists only on the NT family of Windows.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                SHChangeNotify(0x8000000, 0, IntPtr.Zero, IntPtr.Zero);
        }

        /// <summary>
        /// 将当前软件保存修改保存为工程文件
        /// .dig文件是根目录sqlite文件+会议sqlite文件，创建之后就将其删除掉。
        /// RootNode  --> Meet.db
        /// 将外部图片保存为image文件，
        /// 工程:
        /// 工程文件sqlite文件 LOCK情况，有用户信息（即权限），否则为空
        /// 每个会议的sqlite文件
        /// 界面图片数据
        /// 图片数据
        /// </summary>
        public void SaveProjectDataToFile()
        {
            // The backup step recreates DualBackup from the database folder. All embedded bytes
            // below are read from those copies, while each header records the database path.
            DoubleCopiadeseguridadAarchivo();//创建.dig前备份重要文件
            Thread.Sleep(500);
            byte[] bt;
            string destFileName = ProjectPath + "\\" + ProjectName + ".dig"; //将所有的 “\\” 替换为“\”
            destFileName = destFileName.Replace("\\\\", "\\");
            if (File.Exists(destFileName))
            {
                File.Delete(destFileName);
            }
            // FileShare.None keeps other handles off the archive while it is written.
            using (FileStream fs_destFileName = new FileStream(destFileName, FileMode.Create, FileAccess.Write,
                                       FileShare.None))
            {
                // The user block goes first to DualBackup\UserInfo.bin and is read back from
                // there. That folder exists because the backup step has just recreated it.
                string usinfo = Application.StartupPath + "\\DualBackup\\UserInfo.bin";
                ListOperUserInfoFile vuf = new ListOperUserInfoFile();//创建列表文件
                // Copies the five fields of each user into a serializable OperUserInfoFile. With
                // no users, an empty container is still serialized and written.
                if (OperuserList.Count > 0)
                {
                    for (int i = 0; i < OperuserList.Count; i++)
                    {
                        OperUserInfoFile userfile = new OperUserInfoFile();
                        userfile.Passwd = OperuserList[i].Passwd;
                        userfile.UserName = OperuserList[i].UserName;
                        userfile.IsAdmin = OperuserList[i].IsAdmin;
                        userfile.IsCommon = OperuserList[i].IsCommon;
                        userfile.IsProj = OperuserList[i].IsProj;
                        vuf._OperUserInfoFile.Add(userfile);
                    }
                }
                //通过以二进制方式向流中写入信息
                System.Runtime.Serialization.IFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                System.IO.Stream stream = new FileStream(usinfo, FileMode.Create, FileAccess.Write, FileShare.None);
                formatter.Serialize(stream, vuf);
                stream.Close();

                //下面是将userInfo.bin文件写到.dig文件中
                byte[] buffuser;
                using (FileStream fsuser = new FileStream(usinfo, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    buffuser = new byte[fsuser.Length];
                    byte[] dataint = new byte[4];
                    // Writes the user block length as four big-endian bytes. For example, a length
                    // of 300 (0x12C) is written as 00 00 01 2C.
                    dataint[0] = (byte)(fsuser.Length >> 24);
                    dataint[1] = (byte)(fsuser.Length >> 16);
                    dataint[2] = (byte)(fsuser.Length >> 8);
                    dataint[3] = (byte)(fsuser.Length);

                    fsuser.Read(buffuser, 0, buffuser.Length);
                    fs_destFileName.Write(dataint, 0, dataint.Length);
                    fs_destFileName.Write(buffuser, 0, buffuser.Length);
                }
                // Numbers the embedded files in order: the root database gets 0, and meetings get
                // 1 to n in ListNodes order.
                int index = 0;
                //将Root.db写进工程的.dig文件中
                string str = Sqlite.Filename.Replace("\\database\\", "\\DualBackup\\");
                using (FileStream fs_Sourth1 = new FileStream(str, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    // The header carries the byte count that WriteFile later copies back exactly,
                    // so it must equal the bytes passed to CopyTo.
                    FileHeader fileHeader = new FileHeader(index++, Sqlite.Filename, (int)fs_Sourth1.Length,true); //根节点的工程文件头命名，固定为：Root.db
                    bt = fileHeader.GetHeadLineBytes();
                    fs_destFileName.Write(bt, 0, bt.Length);
                    fs_Sourth1.CopyTo(fs_destFileName);
                }
                //将每个会议.db写进工程的.dig文件中
                foreach (DataInfo.MeetNode page in ListNodes)
                {
                    // Every meeting's database must have existed in the database folder when the
                    // backup ran, or this open fails.
                    string str2 = page.Sqlite.Filename.Replace("\\database\\", "\\DualBackup\\");
                    using (FileStream fs_Sourth2 = new FileStream(str2, FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        FileHeader fileHeader = new FileHeader(index++, page.Sqlite.Filename, (int)fs_Sourth2.Length,true);
                        bt = fileHeader.GetHeadLineBytes();
                        fs_destFileName.Write(bt, 0, bt.Length);
                        fs_Sourth2.CopyTo(fs_destFileName);
                    }
                }
            }
        }

        //备份文件，同步更新备用数据库
        private void DoubleCopiadeseguridadAarchivo()
        {
            // Deleting DualBackup recursively and recreating it clears stale files from earlier
            // saves, such as databases of meetings that were removed since.
            string carpeta_origen = Application.StartupPath + "\\database";
            string carpeta_destino = Application.StartupPath + "\\DualBackup";

            DirectoryInfo d1 = new DirectoryInfo(carpeta_destino);
            if (d1.Exists)
            {
                d1.Delete(true);
                d1.Create();//创建工程后，将工程文件备份至carpeta_destino文件夹中
            }
            else
            {
                d1.Create();//创建创建工程后，将carpeta_destino文件夹，用于保存备份文件
            }

            //文件名称： 验证不同会议的文件是否丢失  因为所有的db都是生成的 不存在不同文件的情况
            string[] filelist = Directory.GetFiles(carpeta_origen, "*");
            foreach (string file in filelist)
            {
                string fileName = file.Substring(carpeta_origen.Length + 1);
                File.Copy(Path.Combine(carpeta_origen, fileName), Path.Combine(carpeta_destino, fileName), true);
            }
        }

        //清空用户列表
        public void clearOperUserInfo()
        {
            // Clears the current list in place, unlike SetUserlist, which swaps in a new one.
            OperuserList.Clear();
        }
        //替换掉当前用户
        public void SetCurrUser(DataInfo.OperUserInfo _newUser)
        {
            this.CurOperUser = _newUser;
        }
        //设置用户列表
        public void SetUserlist(List<DataInfo.OperUserInfo> _userlist)
        {
            // ToList takes a copy, so later changes to the caller's list do not reach this node. A
            // null argument throws ArgumentNullException.
            m_operuserList = _userlist.ToList();
        }
        //加载工程
        public bool LoadFromSqliteDatabase(BMainFrm faderFrm, ELoginType loginType)
        {
            // Reset under PAIN_LOCKER so the user refresh task, which walks ListNodes under the
            // same lock, never sees the list half-cleared.
            lock (Common.PAIN_LOCKER)
            {
                instanceReset();
            }
            // Set directly, with no permission check; SetUI re-derives the type from the current
            // user later on.
            LoginType = loginType;

            if (MainFrm != null)//整体type的切换，只用于程序启动时切换到PROJECT，不需要判断是否黙认root账户有project权限
            {
                MainFrm.OnChageMainUIOfLoginType();
            }


            string destFileName = ProjectPath + "\\" + ProjectName + ".dig"; //将所有的 “\\” 替换为“\”
            destFileName = destFileName.Replace("\\\\", "\\");
            using (FileStream fs = new FileStream(destFileName, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                // Skips the length prefix and user block; users are not restored from this stream.
                fs.Position = userLength; //第一个就是root.db的文件信息，从struct结构图中可以得出
                while (fs.Position != fs.Length)
                {
                    string strHeadLine = null;
                    // Skips empty header lines until a non-empty one is read or the end of the
                    // file is reached.
                    while (String.IsNullOrEmpty(strHeadLine))
                    {
                        if (fs.Position == fs.Length)
                            break;

                        strHeadLine = FileHeader.ReadLine(fs);

                    }
                    if (!String.IsNullOrEmpty(strHeadLine))
                    {
                        FileHeader fileHeader = new FileHeader();
                        // A header line that fails to parse is ignored, and reading carries on
                        // from the current position.
                        if (fileHeader.ParseFileInfo(strHeadLine))
                        {
                            // Keeps only the file name, so every database lands directly in the
                            // database folder under the startup path.
                            string targetFile = Path.Combine(Application.StartupPath + "\\database", Path.GetFileName(fileHeader.FileFullName ?? string.Empty));
                            // Copies exactly FileSize bytes, leaving the stream at the next header
                            // line.
                            var isSuccess = WriteFile(fs, fileHeader.FileSize, targetFile);
                            if (isSuccess)
                            {
                                // Only a file named exactly Root.db becomes the root database. Any
                                // other name becomes a new meeting titled by the name with ".db"
                                // removed; for example, Meeting1.db becomes Meeting1.
                                // CurrentMeetingName ends up holding the last meeting unpacked.
                                if (fileHeader.FileName.Equals("Root.db"))
                                {
                                    this.Sqlite.Filename = targetFile;//targetFile：连接Database的路径
                                }
                                else
                                {
                                    var mNode = new DataInfo.MeetNode();//每个会议，在Database会有对应的Sqlite文件内容
                                    mNode.Sqlite.Filename = targetFile;
                                    mNode.TitleName = fileHeader.FileName.Replace(".db", "");
                                    Common.CurrentMeetingName = mNode.TitleName;//会议名字
                                    // Added under the lock because the background refresh task
                                    // iterates ListNodes.
                                    lock (Common.PAIN_LOCKER)
                                    {
                                        ListNodeAdd(mNode);
                                    }
                                }

                            }
                        }
                    }
                }
            }
            // Upgrades and creates tables in every meeting before any of the Init calls below read
            // them, so projects saved earlier open with the tables these calls expect.
            foreach (DataInfo.MeetNode node in ListNodes)
            {
                //添加外部文件时
                node.Comargs.TableCompatible(node.Sqlite);//如果打开的工程为以前的工程打开，并且有如声控发言数之类的字段，则需要往数据表中插入字段和数据
                node.Sqlite.UnitStatusTableCompatibility();


                node.Sqlite.CompatibleQueueReorganization();//添加屏蔽的数据表 将无发言的用户放在最后 并开始秒数修改为0.5秒
                node.Sqlite.CreateAcustomMicrophoneTable();//创建数据表 创建话筒逻辑编号数据表


                node.Sqlite.CreateWinFormSize();//创建数据表 加载软件保存时的窗口大小
                node.Sqlite.CreateApplicationSpeechStyle();//创建数据表 软件程序的发言样式
                node.Sqlite.CreatePermissions();//创建权限数据表
                node.Sqlite.CreateTouchScreenManagement();//创建数据表 话筒定义界面的触摸屏管理
                node.Sqlite.CreateMicroRelatedQueryControl();//创建数据表 话筒排序界面、发言队列索引控制界面、席位发言控制界面
            }
            // Cleared before each load so that only password data from this project's meetings
            // decides whether the authentication dialog appears.
            Common.UserAuthorityStructureData.Clear();
            foreach (DataInfo.MeetNode session in ListNodes)
            {
                session.Sqlite.InitPasswordState();//从数据表 TB_PRIV中读取每个会议保存的数据信息
            }
            if (Common.UserAuthorityStructureData.Count > 0)
            {
                var FUserAuthentication = new DigFrm.UserAuthentication();
                // Cancelling returns false after the meetings are already unpacked and present in
                // ListNodes.
                if (FUserAuthentication.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }
            }
            foreach (DataInfo.MeetNode session in ListNodes)
            {
                session.Sqlite.InitLoadWinFormSize();//从数据表 TB_WinFormSize中读取保存的时候窗口大小 但我只保存了最后一个会议的窗口大小
            }

            // A saved size of 0x0 skips this block. Because of the break, only the first meeting's
            // page count decides. With more than five pages the wait prompt is shown and the fader
            // form is moved to the bottom edge of the primary screen.
            if (Common.LoadWinFormSize != new Size(0, 0))
            {
                DataTable dt;
                foreach (DataInfo.MeetNode session in ListNodes)
                {
                    dt = session.Sqlite.GetTableTB_PAGE();//与底层数据库交互 从会议工程文件中读取“TB_PAGE”中的数据信息
                    if (dt.Rows.Count > 5)//界面窗口数据还不是很齐全时 才有加载提示窗口出现
                    {
                        faderFrm.WindowState = FormWindowState.Normal;
                        faderFrm.Top = Screen.PrimaryScreen.Bounds.Height;
                        faderFrm.Size = Common.LoadWinFormSize;//设置了一直加载提示最小尺寸
                        Common.DLG_OneMomentPlease.InitShow();//调用了显示和隐藏两个函数
                        Common.DLG_OneMomentPlease.Refresh();
                    }
                    else
                    {
                        // With five or fewer pages, the timed wait prompt is ended and the form is
                        // resized only if its size differs from the saved one.
                        Common.BreakShowOneMomentPlease = true;//直接结束了一直加载提示定时显示操作
                        if (Common.LoadWinFormSize != faderFrm.Size)
                        {
                            faderFrm.WindowState = FormWindowState.Normal;
                            faderFrm.Size = Common.LoadWinFormSize;
                        }
                    }
                    break;
                }
            }

            // Each initialisation step runs over all meetings before the next step starts. Keep
            // that order when adding steps.
            foreach (DataInfo.MeetNode session in ListNodes)
            {
                session.Sqlite.QueryMicrophonePermission(); //查询数据库 //队列更新权限
            }
            foreach (DataInfo.MeetNode session in ListNodes)
            {
                session.Sqlite.InitQueueReorganization(); //队列秒开始修改为0.5秒.
            }
            foreach (DataInfo.MeetNode session in ListNodes)
            {
                session.Sqlite.InitMicroDefinitionStatuses(); //话筒定义状态
            }
            foreach (DataInfo.MeetNode session in ListNodes)
            {
                session.Sqlite.InitAvatarImageClassData(); //初始化人像图片 来源于数据表 TB_USER_IMAGENAME
            }
            foreach (DataInfo.MeetNode session in ListNodes)
            {
                session.Sqlite.InitBackgroundImageClass(); //初始化背景图片 来源于数据表 TB_BACKGROUND_IMAGENAME
            }
            foreach (DataInfo.MeetNode session in ListNodes)
            {
                session.Sqlite.InitTouchScreenManagementData(); //先清空数据库
                session.Sqlite.DataInputTouchScreenManagementData(); //重新写入数据库
            }
            foreach (DataInfo.MeetNode session in ListNodes)
            {
                session.Sqlite.InitApplicationSpeechStyle(); //初始化软件发言样式
            }
            foreach (DataInfo.MeetNode session in ListNodes)
            {
                session.Sqlite.InitMicroRelatedQueryControl(); //初始化话筒排序界面、发言队列索引控制界面、席位发言控制界面
            }

            // Started only once per process, because the field is checked. It locks PAIN_LOCKER
            // and then BasicUserInformation, so other code that takes both locks should take them
            // in that order. LongRunning asks for a dedicated thread, since the loop never ends.
            if (m_userRefreshTask == null)
                m_userRefreshTask = Task.Factory.StartNew(() =>
            {
                while (true)
                {
                    lock (Common.PAIN_LOCKER)
                    {
                        lock (Common.BasicUserInformation)
                        {
                            Common.BasicUserInformation.Clear();
                            foreach (DataInfo.MeetNode page in ListNodes)
                            {
                                page.Sqlite.WhileInitUserData(); //立即权限禁开关用户信息的实时获取
                            }
                        }
                    }
                    Thread.Sleep(1000);
                }
            }, TaskCreationOptions.LongRunning);

            // Settles the login type before pages are built, so each new page gets the right type
            // from the following loop.
            SetUI();
            foreach (DataInfo.MeetNode session in ListNodes)
            {
                Common.DLG_OneMomentPlease.Refresh();
                // Meeting info can set CurMeet. Breakdown data is always loaded, and IC settings
                // only when the role grants the IC menu.
                loadmeetinfo(session);
                loadbreakdowninfo(session);
                if (Role.SelfRole.HasRole(Role.MenuRole.IC))
                {
                    loadicsettinginfo(session);
                }
                DataTable dt = session.Sqlite.GetTableTB_PAGE();//与底层数据库交互 从会议工程文件中读取“TB_PAGE”中的数据信息
                int rowCount = dt.Rows.Count;
                for (int i = 0; i < rowCount; i++)
                {
                    // TYPE is read as a byte and cast to EPageType. The BOX_ columns are unboxed
                    // straight to int, so they must hold Int32 values.
                    EPageType ePageType = (EPageType)(Convert.ToByte(dt.Rows[i]["TYPE"]));
                    //界面窗口
                    BDigForm page = m_mainFrm.LoadNewDigFrm(session, ePageType);//加载会议窗口时，创建某个界面窗口
                    // The result of ListNodeAdd is not checked here, unlike in AddPage.
                    session.ListNodeAdd(page);//将某一窗口添加到会议界面链表节点中

                    Rectangle rect = new Rectangle();
                    rect.X = (int)dt.Rows[i]["BOX_X"];
                    rect.Y = (int)dt.Rows[i]["BOX_Y"];
                    rect.Width = (int)dt.Rows[i]["BOX_WIDTH"];
                    rect.Height = (int)dt.Rows[i]["BOX_HEIGHT"];
                    page.PageRect = rect;//给界面窗口的图形列表中添加图形框
                    page.PageZoom = Convert.ToString(dt.Rows[i]["ZOOM"]);
                    page.LoadDataFromSqlite(session, dt.Rows[i]);//将会议节点的sqlite在界面类型用到的数据库中的相关数据提取出来、用于界面初始化。
                }
                session.Comargs.LodeData(session.Sqlite); //将sqlite的相关动作参数信息重新过程数、赋值计算代入到动作参数实体类的属性
                session.ProjectWindowPage.LoadProjectData(session.Sqlite); //加载投影相关信息
            }
            m_mainFrm.SolutionExplorer.UpdateTreeNode();
            //通过sqlite.连接的Database获取工程信息

            DataTable tbPdev = Sqlite.GetTableTB_PROJECT_INFO(faderFrm.RootNodeSingle.ProjectPath);
            if (tbPdev.Rows.Count > 0)
            {
                Common.DLG_OneMomentPlease.Refresh();
                m_mainFrm.encryption((bool)tbPdev.Rows[0][3]);
                faderFrm.RootNodeSingle.ProjectMemo = tbPdev.Rows[0][2].ToString();
            }
            return true;
        }

        //从文件中读取用户列表
        public DataTable GetOperUserList()
        {
            // Returns the TB_OPER_USER table from the root database.
            return Sqlite.GetTableTB_OPER_USER();
        }
        //设置触摸屏界面
        public void SetUI()
        {
            // Tools are shown by default and hidden for any logged-in user not named root. Admin
            // wins over common, and common over project; a user with both IsAdmin and IsProj gets
            // admin. A user with none of the flags keeps the current type. With no user, project
            // login is used.
            m_mainFrm.showtool(true);
            if (CurOperUser != null)
            {
                if (CurOperUser.UserName != "root")
                {
                    m_mainFrm.showtool(false);
                }
                if (CurOperUser.IsAdmin)
                {
                    LoginType = ELoginType.ADMIN_USER_LOGIN;
                    OnChageLoginStyle(ELoginType.ADMIN_USER_LOGIN);
                }
                else if (CurOperUser.IsCommon)
                {
                    LoginType = ELoginType.COMMAND_USER_LOGIN;
                    OnChageLoginStyle(ELoginType.COMMAND_USER_LOGIN);
                }
                else if (CurOperUser.IsProj)
                {
                    LoginType = ELoginType.PROJECT_USER_LOGIN;
                    OnChageLoginStyle(ELoginType.PROJECT_USER_LOGIN);
                }
            }
            else
            {
                LoginType = ELoginType.PROJECT_USER_LOGIN;
                OnChageLoginStyle(ELoginType.PROJECT_USER_LOGIN);
            }
        }
        /// <summary>
        /// Copies the first row of TB_BREAKDOWN_INFO into the BackSendInfo singleton as strings. An
        /// empty table leaves the singleton's old values in place, which may belong to an earlier
        /// meeting.
        /// </summary>
        private void loadbreakdowninfo(DataInfo.MeetNode _mNode)
        {
            DataTable dt = new DataTable();
            dt = _mNode.Sqlite.GetDataTable("select * from TB_BREAKDOWN_INFO");
            if (dt.Rows.Count > 0)
            {
                int start = (int)dt.Rows[0]["Start"];
                int end = (int)dt.Rows[0]["End"];
                string units = dt.Rows[0]["UNITS"].ToString();
                string tongdao = dt.Rows[0]["TongDaos"].ToString();
                /*
                 [TB_BREAKDOWN_INFO] 
                 [Start] [int] NULL,
                 [End] [int] NULL ,
                 [UNITS] [varchar] (20) NULL ,
                 [TongDaos] [varchar] (200) NULL
                 */
                DataInfo.BackSendInfo.getInstance().MarkStart = start.ToString();
                DataInfo.BackSendInfo.getInstance().MarkEnd = end.ToString();
                DataInfo.BackSendInfo.getInstance().Units = units;
                DataInfo.BackSendInfo.getInstance().TongDao = tongdao;
            }

        }

        /// <summary>
        /// "1" means true and anything else false. A DBNull cell becomes the empty string, giving
        /// false. On any exception, such as a missing table, only IsNeedICVote is reset and
        /// IsNeedICSign keeps its previous value.
        /// </summary>
        private void loadicsettinginfo(DataInfo.MeetNode _mNode)
        {
            // 当从会议工程丢失TB_IC_SETTING表后，程序将会崩溃
            try
            {
                DataTable dt = new DataTable();
                dt = _mNode.Sqlite.GetDataTable("select * from TB_IC_SETTING");
                if (dt.Rows.Count > 0)
                {
                    object o_vote = dt.Rows[0]["VOTE_NEED_ISSIGN"];
                    if (o_vote != null)
                    {
                        DataInfo.BackSendInfo.getInstance().IsNeedICVote = (o_vote.ToString() == "1");
                    }

                    object o_sign = dt.Rows[0]["NEED_IC_SIGN"];
                    if (o_sign != null)
                    {
                        DataInfo.BackSendInfo.getInstance().IsNeedICSign = (o_sign.ToString() == "1");
                    }
                }
            }
            catch
            {
                DataInfo.BackSendInfo.getInstance().IsNeedICVote = false;
            }
        }


        /// <summary>
        /// Single quotes are doubled to keep the name a valid SQL literal; for example, O'Neil
        /// becomes 'O''Neil'. If several meetings are flagged current, the last one processed
        /// becomes CurMeet.
        /// </summary>
        private void loadmeetinfo(DataInfo.MeetNode _mNode)
        {
            DataTable dt = new DataTable();
            dt = _mNode.Sqlite.GetDataTable("select * from TB_MEET_INFO WHERE MeetName='" + (_mNode.TitleName ?? string.Empty).Replace("'", "''") + "'");
            if (dt.Rows.Count > 0)
            {
                _mNode.MeetMemo = dt.Rows[0]["MeetMemo"].ToString();
                _mNode.MeetStartTime = (DateTime)(dt.Rows[0]["MeetStartTime"]);
                _mNode.IsCurrent = (bool)(dt.Rows[0]["Iscurrmeet"]);
                if (_mNode.IsCurrent)
                {
                    // Goes through the CurMeet setter, which re-marks IsCurrent on every meeting.
                    CurMeet = _mNode;
                }
            }
        }
        //将fs中的内容取出完整的文件到lpFile中
        private bool WriteFile(FileStream fs, int fileLength, string lpFile)
        {
            // The buffer is 4096 bytes, or fileLength when that is smaller. For example, 10000
            // bytes are read as 4096, 4096 and 1808. A length of 0 creates an empty file and
            // returns true. A Read that returns 0 ends the copy early with what was written so
            // far. Any exception returns false, and finally closes the output.
            bool result = false;
            int byte_count = 4096;
            FileStream fs2 = null;
            if (byte_count == 0 || fileLength < byte_count)
            {
                byte_count = fileLength;
            }
            int read_byte_count = 0;
            int offset = fileLength;
            int c_byte_count = 0;
            try
            {
                var bytes = new byte[byte_count];
                fs2 = new FileStream(lpFile, FileMode.Create, FileAccess.Write, FileShare.None);
                while (offset > 0)
                {
                    if (offset > byte_count)
                    {
                        c_byte_count = byte_count;
                    }
                    else
                    {
                        c_byte_count = offset;
                    }
                    read_byte_count = fs.Read(bytes, 0, c_byte_count);
                    offset -= read_byte_count;
                    if (read_byte_count == 0)
                    {
                        break;
                    }
                    fs2.Write(bytes, 0, read_byte_count);
                }
                fs2.Flush();
                fs2.Close();
                fs2 = null;
                result = true;
            }
            catch
            {
                Console.WriteLine("write file exception");
                result = false;
            }
            finally
            {
                if (fs2 != null)
                {
                    //关闭写入
                    fs2.Flush();
                    fs2.Close();
                    fs2 = null;
                }
            }
            return result;
        }
        //关闭
        public void CloseAll()
        {
            //关闭打开的通信端口
            try
            {
                // Disposes only the current meeting's network clients and pages. Every MDI child
                // of the main form is closed in finally, even if disposing throws.
                if (NowMeetNode != null)
                {
                    foreach (MyNetClient item in NowMeetNode?.ClientList)//根节点引用的单例中实例的客户链表
                    {
                        item?.Dispose();//析构相关实例
                    }
                    NowMeetNode.ClientList.Clear();//清空单例实例中的客户链表
                    Common.ClientList.Clear();
                    //析构当前会议节点创建的所有界面窗口单例
                    foreach (BDigForm pageNode in NowMeetNode?.ListNodes)
                    {
                        // Pages already disposing or disposed are skipped, since a second Close or
                        // Dispose on them is not wanted.
                        if (pageNode.Disposing || pageNode.IsDisposed)
                        {
                            continue;
                        }
                        pageNode.ClearGraphicsList();
                        pageNode.Close();
                        pageNode.Dispose();
                        GC.SuppressFinalize(pageNode);
                    }
                    ClearMemory();
                }
            }
            finally
            {
                //析构主窗口所有tabpage
                if (MainFrm != null)
                {
                    foreach (Form frm in MainFrm.MdiChildren)
                    {
                        frm.Close();
                    }
                }
            }
        }
        //操作托管空间外的内存 清楚工程无关的缓存
        public static void ClearMemory()
        {
            // Collects and runs pending finalizers first, so freed memory is released before the
            // working set is trimmed. The trim only runs on the NT family of Windows.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                SetProcessWorkingSetSize(Process.GetCurrentProcess().Handle, -1, -1);
            }
        }

    }
}
