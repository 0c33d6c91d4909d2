/*
 * Reads and writes one SQLite file, either the project's root database or a meeting database.
 * Every call goes through Use, which runs under one per-instance lock on the connection opened by
 * connectSqlite, or on a temporary connection closed right afterwards. Creating a file runs the
 * CREATE TABLE IF NOT EXISTS lists, and the compatibility methods add tables or columns that older
 * files lack. The Init methods load tables into lists on Common. Saving queues parameterized
 * commands, which insert_db runs in one transaction and then disposes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.IO;

namespace Code.Sqlite
{
    /// <summary>
    /// 一个 sqlite 数据库文件（Root.db 或某个会议的 .db）的读写。
    /// 保存时各对象先把 INSERT 命令放进命令队列，最后 SaveAllIMG 在一个事务里统一写入。
    /// </summary>
    public class DigSqlite
    {
        #region 表结构

        // 页面上每个对象共有的列
        private const string UNIT = "PAGE_ID INT, X INT, Y INT, WIDTH INT, HEIGHT INT, TAB_INDEX INT, ";

        /// <summary>
        /// Only the root database uses these two tables. CreateRootDataBase creates them and then
        /// empties them, so a save can write fresh rows.
        /// </summary>
        private static readonly string[] RootTables =
        {
            "CREATE TABLE IF NOT EXISTS TB_PROJECT_INFO(PROJECT_NAME VARCHAR, PROJECT_PATH VARCHAR, PROJECT_MEMO VARCHAR, PROJECT_ISLOCK BIT)",
            "CREATE TABLE IF NOT EXISTS TB_OPER_USER(USER_NAME VARCHAR, PASSWD VARCHAR, ISPROJ INT, ISADMIN INT, ISCOMMON INT)",
        };

        /// <summary>
        /// Kept as a constant because both MeetTables and ToBeCompatible use it, so a new file and
        /// an upgraded older file get the same five content columns.
        /// </summary>
        private const string SQL_VOTE_NOTES = "CREATE TABLE IF NOT EXISTS VOTE_NOTES(DATETIME VARCHAR, VOTE_MODE VARCHAR, MEETINGNAME VARCHAR, SHOULDARRIVE VARCHAR, PASSSTATUS VARCHAR, "
            + "CONTENTREPSENSTATION_1 VARCHAR, CONTENTREPSENSTATION_2 VARCHAR, CONTENTREPSENSTATION_3 VARCHAR, CONTENTREPSENSTATION_4 VARCHAR, CONTENTREPSENSTATION_5 VARCHAR)";
        /// <summary>
        /// Each of these constants is used in MeetTables and also by its own create method. An
        /// older file therefore gains the table with the same columns a new file gets.
        /// </summary>
        private const string SQL_UnitStatusTable = "CREATE TABLE IF NOT EXISTS UnitStatusTable(ID INT, Forbidden VARCHAR, CanTalk VARCHAR, CanVote VARCHAR, CanCheck VARCHAR, CanLaunchCheck VARCHAR, CanLaunchVote VARCHAR)";
        private const string SQL_QueueReorganization = "CREATE TABLE IF NOT EXISTS QueueReorganization(ID INT, MeetingName VARCHAR)";
        private const string SQL_MicroDefinitionStatus = "CREATE TABLE IF NOT EXISTS MicroDefinitionStatus(Number INT, MicID INT, MicStatus INT, MicStatusSetting INT)";
        private const string SQL_WinFormSize = "CREATE TABLE IF NOT EXISTS WinFormSize(Number INT, width INT, height INT)";
        private const string SQL_ApplicationSpeechStyle = "CREATE TABLE IF NOT EXISTS ApplicationSpeechStyle(NUMBER INT, ISSHOWID INT, ISSHOWNAME INT)";
        private const string SQL_userlistdata = "CREATE TABLE IF NOT EXISTS userlistdata(NUMBER INT, MAXIMUM VARCHAR, USERNAME VARCHAR, PASSWORD VARCHAR, PROJECT VARCHAR, ADMIN VARCHAR, USER VARCHAR)";
        private const string SQL_touchscreenmanagement = "CREATE TABLE IF NOT EXISTS touchscreenmanagement(MicID INT, MicName VARCHAR, Gender VARCHAR, Area VARCHAR, MicAvatar INT, MicNation INT, MicBackground INT)";
        private const string SQL_Avatarimage = "CREATE TABLE IF NOT EXISTS Avatarimage(avatarimageid INT, avatarimagename VARCHAR, avatardefault BIT)";
        private const string SQL_Backgroundimage = "CREATE TABLE IF NOT EXISTS Backgroundimage(backgroundimageid INT, backgroundimagename VARCHAR, backgrounddefault BIT)";
        private const string SQL_microrelatedquerycontrol = "CREATE TABLE IF NOT EXISTS microrelatedquerycontrol(NUMBER INT, TYPE INT, SWITCH BIT)";

        /// <summary>
        /// Every statement uses IF NOT EXISTS, so running the list on an existing file adds only
        /// missing tables. Existing tables stay as they are, including any that lack newer columns;
        /// ALTER_TB_UNIT_TEXT_TYPE and ToBeCompatible add those columns.
        /// </summary>
        private static readonly string[] MeetTables =
        {
            "CREATE TABLE IF NOT EXISTS TB_MEET_INFO(MeetName VARCHAR, MeetMemo VARCHAR, MeetStartTime DATETIME, MeetEndTime DATETIME, Iscurrmeet BIT)",
            "CREATE TABLE IF NOT EXISTS TB_PAGE(PAGE_ID INT, title VARCHAR, TYPE INT, BOX_X INT, BOX_Y INT, BOX_WIDTH INT, BOX_HEIGHT INT, ZOOM VARCHAR, BACK_COLOR INT, BACK_IMAGE BLOB, IS_IMAGE INT)",
            // 与会人员：GraphicsList.getNameAndPosition 取第 2 列为姓名、第 9 列为职务，MeetNode.GetWeightById 取第 4 列为表决权重
            "CREATE TABLE IF NOT EXISTS TB_PERSON_INFO(ID INT, type VARCHAR, name VARCHAR, sex VARCHAR, vote_weight INT DEFAULT 1, language VARCHAR, nation VARCHAR, birthday VARCHAR, group_name VARCHAR, job VARCHAR, "
                + "education VARCHAR, us_graduate VARCHAR, major VARCHAR, region VARCHAR, religion VARCHAR, zhenghao VARCHAR, zuncheng VARCHAR, company VARCHAR, department VARCHAR, delegation VARCHAR, party VARCHAR, "
                + "introduction VARCHAR, bflag VARCHAR, head_pic VARCHAR)",
            "CREATE TABLE IF NOT EXISTS TB_PERSON_IMG(ID INT, picture BLOB)",
            "CREATE TABLE IF NOT EXISTS TB_RESULT(mode VARCHAR, time VARCHAR)",
            "CREATE TABLE IF NOT EXISTS TB_RESULT_INFO(pid INT, id INT, name VARCHAR, detail VARCHAR)",
            SQL_VOTE_NOTES,
            "CREATE TABLE IF NOT EXISTS TB_BREAKDOWN_INFO(Start INT, [End] INT, UNITS VARCHAR, TongDaos VARCHAR)",
            "CREATE TABLE IF NOT EXISTS TB_IC_SETTING(VOTE_NEED_ISSIGN INT, NEED_IC_SIGN INT)",
            "CREATE TABLE IF NOT EXISTS TB_PROJECT_PAGE(START_VOTE_PAGE VARCHAR, START_VOTE_PAGE_ID INT, END_VOTE_PAGE VARCHAR, END_VOTE_PAGE_ID INT, QUIT_VOTE_PAGE VARCHAR, QUIT_VOTE_PAGE_ID INT, "
                + "START_ELECTION_PAGE VARCHAR, START_ELECTION_PAGE_ID INT, END_ELECTION_PAGE VARCHAR, END_ELECTION_PAGE_ID INT, QUIT_ELECTON_PAGE VARCHAR, QUIT_ELECTON_PAGE_ID INT, "
                + "START_RATING_PAGE VARCHAR, START_RATING_PAGE_ID INT, END_RATING_PAGE VARCHAR, END_RATING_PAGE_ID INT, QUIT_RATING_PAGE VARCHAR, QUIT_RATING_PAGE_ID INT, "
                + "START_SIGN_PAGE VARCHAR, START_SIGN_PAGE_ID INT, END_SIGN_PAGE VARCHAR, END_SIGN_PAGE_ID INT)",
            SQL_UnitStatusTable,
            SQL_QueueReorganization,
            SQL_MicroDefinitionStatus,
            SQL_userlistdata,
            SQL_touchscreenmanagement,
            SQL_Avatarimage,
            SQL_Backgroundimage,
            SQL_microrelatedquerycontrol,
            SQL_WinFormSize,
            SQL_ApplicationSpeechStyle,
            "CREATE TABLE IF NOT EXISTS EXCEL_SETUP(ID VARCHAR, NAME VARCHAR, POS VARCHAR, ABOUT VARCHAR, ONE VARCHAR, TWO VARCHAR, THREE VARCHAR, FOUR VARCHAR, FIVE VARCHAR)",
            // 座位单元：NATIONALITY 存座位号，SHOWID/SHOWNAME 为 1 时显示
            "CREATE TABLE IF NOT EXISTS TB_UNIT_DIG(" + UNIT + "ID INT, ScaleVal FLOAT, name VARCHAR, job VARCHAR, NATIONALITY VARCHAR, NATION VARCHAR, BIRTH_PLACE VARCHAR, BIRTH_DAY VARCHAR, "
                + "GRADUATE_COLLEGE VARCHAR, introduction VARCHAR, MeetName VARCHAR, SHOWID INT, SHOWNAME INT)",
            "CREATE TABLE IF NOT EXISTS TB_UNIT_BUTTON(" + UNIT + "PUSH_CODE VARCHAR, RELEASE_CODE VARCHAR, B_DEFAULT BIT, B_DEFINE BIT, SIGN_NUM VARCHAR, PicPath VARCHAR, INTERVAL INT, "
                + "BUTTON_NAME VARCHAR, PROJECT_TITLE VARCHAR, PROJECT_PAGEID INT, START_PROJECT_NAME VARCHAR, END_PROJECT_NAME VARCHAR, COLOR_R INT, COLOR_G INT, COLOR_B INT)",
            "CREATE TABLE IF NOT EXISTS TB_UNIT_HOST(" + UNIT + "ADDR VARCHAR, PORT INT, BAK_ADDR VARCHAR, BAK_PORT INT, ENGLISH BIT, CHINESE BIT, AGC BIT, ANC BIT, AFC BIT, "
                + "INPUT_VOICE INT, OUTPUT_VOICE INT, HIGHT_VOICE INT, LOWER_VOICE INT, INFRIA INT, SPEAKER BIT, NEED_ICCARD BIT, FORBID_VOTE BIT, FORBID_SIGN BIT, OPEN_IC_SERVER BIT, "
                + "SHOW_VERSION BIT, WATERSERVER BIT, ENABLE_SPEECH BIT, FORBID_SPEECH BIT, MUST_SIGN BIT, FIRST_VALID BIT, VOTE BIT, ELECTION BIT, RATING BIT, SIGN_NUMBER VARCHAR, "
                + "SHOW_NAME BIT, SHOW_OFFICE BIT, SHOW_BOTH BIT, SET_BEGIN_ID INT, AGENT_SIGN INT, MIKE_MODE INT, MAX_TALL INT)",
            "CREATE TABLE IF NOT EXISTS TB_UNIT_TEXT(" + UNIT + "CONTEXT VARCHAR, FONT_NAME VARCHAR, FONT_SIZE FLOAT, FONT_STYLE INT, FONT_COLOR INT, ISVER INT, DY_TYPE1 INT)",
            "CREATE TABLE IF NOT EXISTS TB_UNIT_DYTEXT(" + UNIT + "CONTEXT VARCHAR, FONT_NAME VARCHAR, FONT_SIZE FLOAT, FONT_STYLE INT, FONT_COLOR INT, ISVER INT, "
                + "MAIN_TYPE VARCHAR, SUB_TYPE VARCHAR, TOTAL_PEOPLE INT, MICID INT)",
            "CREATE TABLE IF NOT EXISTS TB_UNIT_TITLE(" + UNIT + "TEXT_WIDTH INT, TEXT_HEIGHT INT, BOXNUM INT, CONTEXT VARCHAR, IP VARCHAR, COMPOSITION INT)",
            "CREATE TABLE IF NOT EXISTS TITLE_FONT_INFO(TEXT VARCHAR, FONT_STYLE INT, FONT_NAME VARCHAR, FONT_SIZE FLOAT, FONT_WIDTH FLOAT, FONT_HEIGHT FLOAT, TAB_INDEX INT, ID INT)",
            "CREATE TABLE IF NOT EXISTS TB_UNIT_VOLUME(" + UNIT + "CONTEXT VARCHAR, FONT_NAME VARCHAR, FONT_SIZE FLOAT, FONT_STYLE INT, FONT_COLOR INT, ISVER INT, IP VARCHAR, ISMASTER INT)",
            "CREATE TABLE IF NOT EXISTS TB_UNIT_IMAGE(" + UNIT + "IMAGE BLOB)",
            "CREATE TABLE IF NOT EXISTS TB_UNIT_DYIMAGE(" + UNIT + "MICID INT)",
            "CREATE TABLE IF NOT EXISTS TB_UNIT_HISTOGRAM(" + UNIT + "subtype VARCHAR, ONE INT, TWO INT, THREE INT, FOUR INT, FIVE INT)",
            "CREATE TABLE IF NOT EXISTS TB_UNIT_PIE(" + UNIT + "subtype VARCHAR, ONE INT, TWO INT, THREE INT, FOUR INT, FIVE INT)",
            "CREATE TABLE IF NOT EXISTS HISTOGARM_PILLAR_INFO(ID INT, TAB_INDEX INT, TEXT VARCHAR, SHOW VARCHAR, R INT, G INT, B INT)",
            "CREATE TABLE IF NOT EXISTS TB_UNIT_BEEP(" + UNIT + "OPEN INT)",
            // 以下两表与 DrawSpeakCtrl/DrawApplyList 按需建表的结构相同
            "CREATE TABLE IF NOT EXISTS TB_UNIT_SPEAK_CTRL (PAGE_ID INT NOT NULL, X INT NOT NULL, Y INT NOT NULL, WIDTH INT NOT NULL, HEIGHT INT NOT NULL, TAB_INDEX CHAR(1) NOT NULL, OPEN CHAR(1) NOT NULL, TS CHAR(20) NOT NULL)",
            "CREATE TABLE IF NOT EXISTS TB_UNIT_APPLY (PAGE_ID INT NOT NULL, X INT NOT NULL, Y INT NOT NULL, WIDTH INT NOT NULL, HEIGHT INT NOT NULL, TAB_INDEX CHAR(1) NOT NULL)",
        };

        #endregion

        /// <summary>
        /// m_conn is non-null only between connectSqlite and closeSqlite. m_locker guards it and
        /// orders every operation of this instance.
        /// </summary>
        private string m_Filename = string.Empty;
        private SQLiteConnection m_conn = null;
        private readonly object m_locker = new object();
        // 保存时排队的命令，SaveAllIMG 写入
        private List<GSQLiteCommand> m_sqliteCmdList = new List<GSQLiteCommand>();
        /// <summary>
        /// 表决、签到结果明细（TB_RESULT_INFO）的命令队列，由 insert_db 写入
        /// </summary>
        public List<GSQLiteCommand> m_sqliteCmdList2 = new List<GSQLiteCommand>();

        /// <summary>
        /// 数据库文件的完整路径
        /// </summary>
        public string Filename
        {
            get { return m_Filename; }
            // Changing the path while a connection is open does not affect that connection.
            // Temporary connections use the new path at once; the shared connection uses it only
            // after closeSqlite and a new connectSqlite.
            set { m_Filename = value; }
        }

        #region 连接与执行

        /// <summary>
        /// 打开一个连接，之后的操作都用它，直到 closeSqlite
        /// </summary>
        public void connectSqlite()
        {
            lock (m_locker)
            {
                // A second call while already connected keeps the existing connection.
                if (m_conn == null)
                {
                    m_conn = new SQLiteConnection(new SQLiteConnectionStringBuilder { DataSource = Filename }.ConnectionString);
                    m_conn.Open();
                }
            }
        }

        public void closeSqlite()
        {
            lock (m_locker)
            {
                if (m_conn != null)
                {
                    // Setting the field back to null makes later calls fall back to temporary
                    // connections.
                    m_conn.Close();
                    m_conn = null;
                }
            }
        }

        // 用 connectSqlite 打开的连接，没有则临时打开一个；同一文件的操作依次进行（后台线程也会读）
        private T Use<T>(Func<SQLiteConnection, T> work)
        {
            // The lock is held for the whole of work, so a query, or the transaction in insert_db
            // or exchangeID, never interleaves with another call on this object. Calls through a
            // different DigSqlite for the same file are not ordered by this lock.
            lock (m_locker)
            {
                if (m_conn != null)
                {
                    return work(m_conn);
                }
                // The temporary connection is closed as soon as work returns, so work must finish
                // reading before it returns.
                using (SQLiteConnection conn = new SQLiteConnection(new SQLiteConnectionStringBuilder { DataSource = Filename }.ConnectionString))
                {
                    conn.Open();
                    return work(conn);
                }
            }
        }

        private DataTable Query(string sql, params SQLiteParameter[] parameters)
        {
            return Use(conn =>
            {
                using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
                using (SQLiteDataAdapter adapter = new SQLiteDataAdapter(cmd))
                {
                    cmd.Parameters.AddRange(parameters);
                    DataTable dt = new DataTable();
                    // Fill reads every row into memory, so the table stays usable after a
                    // temporary connection closes.
                    adapter.Fill(dt);
                    return dt;
                }
            });
        }

        private int Execute(string sql, params SQLiteParameter[] parameters)
        {
            return Use(conn =>
            {
                using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
                {
                    cmd.Parameters.AddRange(parameters);
                    return cmd.ExecuteNonQuery();
                }
            });
        }

        private void CreateTables(params string[] sqls)
        {
            // Each statement runs on its own, with no transaction. If one fails, the rest are not
            // run and the earlier ones remain.
            foreach (string sql in sqls)
            {
                Execute(sql);
            }
        }

        private bool ColumnExist(string table, string column)
        {
            foreach (DataRow row in Query("PRAGMA table_info(" + table + ")").Rows)
            {
                // The comparison ignores case, so "dy_type1" counts as DY_TYPE1.
                if (string.Equals(row["name"].ToString(), column, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 查询，返回结果表
        /// </summary>
        public DataTable GetDataTable(string sql)
        {
            return Query(sql);
        }

        /// <summary>
        /// 执行一条不返回结果的 SQL，返回影响的行数
        /// </summary>
        public int ExecuteSql(string sql)
        {
            return Execute(sql);
        }

        /// <summary>
        /// 把命令放进保存队列，SaveAllIMG 时写入
        /// </summary>
        public void InsertIntoSQLiteCmdList(GSQLiteCommand cmd)
        {
            // Nothing runs here: the command waits for SaveAllIMG, or is dropped by deletecmd.
            m_sqliteCmdList.Add(cmd);
        }

        /// <summary>
        /// 清空保存队列
        /// </summary>
        public void deletecmd()
        {
            m_sqliteCmdList.Clear();
        }

        /// <summary>
        /// 在一个事务里依次执行队列中的命令，然后清空队列。有一条失败则整批回滚并抛出异常。
        /// </summary>
        public void insert_db(List<GSQLiteCommand> cmdList)
        {
            try
            {
                Use(conn =>
                {
                    // Each queued command is bound here to this connection and transaction, so
                    // commands can be built with no connection. If any command throws, the
                    // transaction is disposed without Commit and the whole batch is rolled back.
                    using (SQLiteTransaction tran = conn.BeginTransaction())
                    {
                        foreach (GSQLiteCommand cmd in cmdList)
                        {
                            cmd.SQLiteCommand.Connection = conn;
                            cmd.SQLiteCommand.Transaction = tran;
                            cmd.SQLiteCommand.ExecuteNonQuery();
                        }
                        tran.Commit();
                    }
                    // The count only gives Use a result and is not returned to the caller.
                    return cmdList.Count;
                });
            }
            finally
            {
                // 释放已执行的命令，关闭连接后数据库文件不再被占用
                foreach (GSQLiteCommand cmd in cmdList)
                {
                    // The finally block runs on success and on failure alike, so a failed batch is
                    // also disposed and cleared and cannot be run again from this list.
                    cmd.SQLiteCommand.Dispose();
                }
                cmdList.Clear();
            }
        }

        /// <summary>
        /// 把保存队列（页面对象、图片等）写入数据库。frm 为进行保存的主界面。
        /// </summary>
        public void SaveAllIMG(BMainFrm frm)
        {
            // Runs the queue built through InsertIntoSQLiteCmdList and leaves it empty.
            insert_db(m_sqliteCmdList);
        }

        /// <summary>
        /// 表决、签到结果的一行明细（id 单元号，name 姓名或“不记名”，detail 结果，rowid 所属 TB_RESULT 行）放进 m_sqliteCmdList2。
        /// 是否记名已由调用方写进 name，isSignVote 不再改动它。
        /// </summary>
        public void insert_tb_result(int id, string name, string detail, int rowid, bool isSignVote)
        {
            GSQLiteCommand cmd = new GSQLiteCommand();
            // Nothing is written here; the row is inserted when the caller passes m_sqliteCmdList2
            // to insert_db. pid holds the rowid of the TB_RESULT row, and isICSign uses it to find
            // the latest sign-in.
            cmd.GCommandText = "INSERT INTO TB_RESULT_INFO(pid,id,name,detail) VALUES(@pid,@id,@name,@detail)";
            cmd.ParametersAddWithValue("@pid", rowid);
            cmd.ParametersAddWithValue("@id", id);
            cmd.ParametersAddWithValue("@name", name);
            cmd.ParametersAddWithValue("@detail", detail);
            m_sqliteCmdList2.Add(cmd);
        }

        #endregion

        #region 表结构的创建与兼容

        /// <summary>
        /// 所有表，列 table_name
        /// </summary>
        public DataTable GetTableList()
        {
            return Query("select name as table_name from sqlite_master where type='table'");
        }

        public bool SchemaExist(string tableName)
        {
            // The name is compared with '=' under SQLite's default binary collation, so its case
            // must match the CREATE statement. count(*) always returns one row, so Rows[0][0]
            // exists.
            return Convert.ToInt32(Query("select count(*) from sqlite_master where type='table' and name=@name",
                new SQLiteParameter("@name", tableName)).Rows[0][0]) > 0;
        }

        public void CreateSchema(string sql)
        {
            Execute(sql);
        }

        /// <summary>
        /// 建立（或清空）工程的根数据库，随后由保存写入工程信息和用户
        /// </summary>
        public void CreateRootDataBase()
        {
            // Creates the file's folder first, so that the connection can create the database file
            // inside it.
            Directory.CreateDirectory(Path.GetDirectoryName(Filename));
            CreateTables(RootTables);
            // Tables are created before these DELETEs so that they also work on a brand-new file.
            // Afterwards the root database holds no project or user rows until a save adds them.
            Execute("DELETE FROM TB_PROJECT_INFO");
            Execute("DELETE FROM TB_OPER_USER");
        }

        /// <summary>
        /// 建立会议数据库的全部表（已有的表不动）
        /// </summary>
        public void CreateNewDataBase()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Filename));
            CreateTables(MeetTables);
        }

        /// <summary>
        /// 旧工程兼容：TB_UNIT_TEXT 补上 DY_TYPE1 列
        /// </summary>
        public void ALTER_TB_UNIT_TEXT_TYPE()
        {
            if (!ColumnExist("TB_UNIT_TEXT", "DY_TYPE1"))
            {
                // DEFAULT 0 gives rows that already exist the value 0 rather than NULL.
                Execute("ALTER TABLE TB_UNIT_TEXT ADD COLUMN DY_TYPE1 INT DEFAULT 0");
            }
        }

        /// <summary>
        /// 表决结果表 VOTE_NOTES 是否已有第一个结果内容列
        /// </summary>
        public bool IsItCompatible()
        {
            return ColumnExist("VOTE_NOTES", "CONTENTREPSENSTATION_1");
        }

        /// <summary>
        /// VOTE_NOTES 是否已有最后一个结果内容列
        /// </summary>
        public bool IsItCompatible_2()
        {
            return ColumnExist("VOTE_NOTES", "CONTENTREPSENSTATION_5");
        }

        /// <summary>
        /// 兼容旧的表决结果表：没有 VOTE_NOTES 时建表；否则补上 CONTENTREPSENSTATION_first 到 _5 中缺少的列
        /// </summary>
        public void ToBeCompatible(int first)
        {
            // Example: if VOTE_NOTES has only CONTENTREPSENSTATION_1 and first is 2, columns 2 to
            // 5 are added. With no VOTE_NOTES table at all, the full create already includes all
            // five columns, so the loop is skipped.
            if (!SchemaExist("VOTE_NOTES"))
            {
                Execute(SQL_VOTE_NOTES);
                return;
            }
            for (int i = first; i <= 5; i++)
            {
                if (!ColumnExist("VOTE_NOTES", "CONTENTREPSENSTATION_" + i))
                {
                    // The added columns have no default, so existing rows read NULL in them.
                    Execute("ALTER TABLE VOTE_NOTES ADD COLUMN CONTENTREPSENSTATION_" + i + " VARCHAR");
                }
            }
        }

        public void UnitStatusTableCompatibility()
        {
            // This and the create methods below add a table to files made before it existed and
            // leave an existing table and its rows untouched.
            CreateTables(SQL_UnitStatusTable);
        }

        public void CompatibleQueueReorganization()
        {
            CreateTables(SQL_QueueReorganization);
        }

        /// <summary>
        /// 话筒逻辑编号（定义状态）表
        /// </summary>
        public void CreateAcustomMicrophoneTable()
        {
            CreateTables(SQL_MicroDefinitionStatus);
        }

        public void CreateWinFormSize()
        {
            CreateTables(SQL_WinFormSize);
        }

        public void CreateApplicationSpeechStyle()
        {
            CreateTables(SQL_ApplicationSpeechStyle);
        }

        /// <summary>
        /// 工作人员权限表
        /// </summary>
        public void CreatePermissions()
        {
            CreateTables(SQL_userlistdata);
        }

        /// <summary>
        /// 触屏单元管理表及其头像、背景图库表
        /// </summary>
        public void CreateTouchScreenManagement()
        {
            CreateTables(SQL_touchscreenmanagement, SQL_Avatarimage, SQL_Backgroundimage);
            // 内置头像 0..8（程序目录 Built-in-avatar\N.jpg），触屏单元管理按序号画头像
            if (Query("select * from Avatarimage").Rows.Count == 0)
            {
                // Seeding runs only while Avatarimage is empty, so calling this again adds no
                // duplicates. IDs 0 to 8, named "0.jpg" to "8.jpg", match the nine default avatars
                // offered in TouchScreenAdvancedSettings.
                for (int i = 0; i <= 8; i++)
                {
                    Execute("INSERT INTO Avatarimage(avatarimageid, avatarimagename, avatardefault) VALUES(@id, @name, 1)",
                        new SQLiteParameter("@id", i), new SQLiteParameter("@name", i + ".jpg"));
                }
            }
        }

        public void CreateMicroRelatedQueryControl()
        {
            CreateTables(SQL_microrelatedquerycontrol);
        }

        #endregion

        #region 读入 Common

        /// <summary>
        /// 读入工作人员权限，同名用户只读一次（每个会议库保存的是同一份）
        /// </summary>
        public void InitPasswordState()
        {
            // The list is not cleared, so calling this for several databases adds up users from
            // all of them. The first row seen for a name wins, and names are compared exactly and
            // case-sensitively.
            foreach (DataRow row in Query("select * from userlistdata order by NUMBER").Rows)
            {
                string userName = row["USERNAME"].ToString();
                if (Common.UserAuthorityStructureData.Exists(u => u.UserName == userName))
                {
                    continue;
                }
                UserAuthorityStructureClass data = new UserAuthorityStructureClass();
                data.Maximum = row["MAXIMUM"].ToString();
                data.UserName = userName;
                data.Password = row["PASSWORD"].ToString();
                data.CurrentOperation_PROJECT = row["PROJECT"].ToString();
                data.CurrentOperation_ADMIN = row["ADMIN"].ToString();
                data.CurrentOperation_USER = row["USER"].ToString();
                Common.UserAuthorityStructureData.Add(data);
            }
        }

        /// <summary>
        /// 读入保存时的窗口大小
        /// </summary>
        public void InitLoadWinFormSize()
        {
            DataTable dt = Query("select width,height from WinFormSize where Number=0");
            // Only the row with Number 0 is read. Without that row, Common.LoadWinFormSize keeps
            // its current value.
            if (dt.Rows.Count > 0)
            {
                Common.LoadWinFormSize = new Size(Convert.ToInt32(dt.Rows[0]["width"]), Convert.ToInt32(dt.Rows[0]["height"]));
            }
        }

        /// <summary>
        /// 读入单元权限
        /// </summary>
        public void QueryMicrophonePermission()
        {
            // The list is cleared first, so it reflects only this file. A NULL ID makes
            // Convert.ToInt32 throw on DBNull.
            Common.ListUnitPermissions.Clear();
            foreach (DataRow row in Query("select * from UnitStatusTable").Rows)
            {
                PersonnelPermissionInformation data = new PersonnelPermissionInformation();
                data.Unit_ID = Convert.ToInt32(row["ID"]);
                data.Unit_DisableID = row["Forbidden"].ToString();
                data.Unit_DisableSpeak = row["CanTalk"].ToString();
                data.Unit_DisableVote = row["CanVote"].ToString();
                data.Unit_DisableSignIn = row["CanCheck"].ToString();
                data.Unit_DisableInitiateSign = row["CanLaunchCheck"].ToString();
                data.Unit_DisableInitiateVoting = row["CanLaunchVote"].ToString();
                Common.ListUnitPermissions.Add(data);
            }
        }

        /// <summary>
        /// 读入页面顺序
        /// </summary>
        public void InitQueueReorganization()
        {
            Common.TabSequential.Clear();
            // Rows are ordered by ID, so TabSequential follows the saved page order.
            foreach (DataRow row in Query("select MeetingName from QueueReorganization order by ID").Rows)
            {
                Common.TabSequential.Add(row["MeetingName"].ToString());
            }
        }

        public void InitMicroDefinitionStatuses()
        {
            Common.MicroDefinitionStatusesData.Clear();
            foreach (DataRow row in Query("select * from MicroDefinitionStatus order by Number").Rows)
            {
                MicroDefinitionStatus data = new MicroDefinitionStatus();
                data.MicID = Convert.ToInt32(row["MicID"]);
                data.MicStatus = Convert.ToInt32(row["MicStatus"]);
                data.MicStatusSetting = Convert.ToInt32(row["MicStatusSetting"]);
                Common.MicroDefinitionStatusesData.Add(data);
            }
        }

        public void InitAvatarImageClassData()
        {
            Common.AvatarImageClassData.Clear();
            // There is no ORDER BY, so the list follows the table's stored row order.
            foreach (DataRow row in Query("select * from Avatarimage").Rows)
            {
                AvatarImageClass data = new AvatarImageClass();
                data.AvatarImageID = Convert.ToInt32(row["avatarimageid"]);
                data.ImageName = row["avatarimagename"].ToString();
                // Convert.ToBoolean gives true for any non-zero value in the BIT column.
                data.AvatarDefault = Convert.ToBoolean(row["avatardefault"]);
                Common.AvatarImageClassData.Add(data);
            }
        }

        public void InitBackgroundImageClass()
        {
            Common.BackgroundImageClassData.Clear();
            foreach (DataRow row in Query("select * from Backgroundimage").Rows)
            {
                BackgroundImageClass data = new BackgroundImageClass();
                data.BackgroundImageID = Convert.ToInt32(row["backgroundimageid"]);
                data.ImageName = row["backgroundimagename"].ToString();
                data.BackgroundDefault = Convert.ToBoolean(row["backgrounddefault"]);
                Common.BackgroundImageClassData.Add(data);
            }
        }

        /// <summary>
        /// 清空触屏单元列表，从 touchscreenmanagement 重新读入
        /// </summary>
        public void InitTouchScreenManagementData()
        {
            Common.TouchScreenManagementData.Clear();
            foreach (DataRow row in Query("select * from touchscreenmanagement").Rows)
            {
                TouchScreenManagement data = new TouchScreenManagement();
                data.MicID = Convert.ToInt32(row["MicID"]);
                data.MicName = row["MicName"].ToString();
                data.Gender = row["Gender"].ToString();
                data.Area = row["Area"].ToString();
                data.MicAvatar = Convert.ToInt32(row["MicAvatar"]);
                data.MicNation = Convert.ToInt32(row["MicNation"]);
                data.MicBackground = Convert.ToInt32(row["MicBackground"]);
                Common.TouchScreenManagementData.Add(data);
            }
        }

        /// <summary>
        /// 把与会人员（TB_PERSON_INFO 的 ID、姓名、性别、地区）写进触屏单元列表：已有的单元更新这几项，没有的新增
        /// </summary>
        public void DataInputTouchScreenManagementData()
        {
            // Units are matched by MicID. An existing unit keeps its avatar, nation and background
            // and gets only a new name, gender and area. A unit with no person row is left alone.
            // For example, person ID 7 with no unit 7 adds a new entry with MicID 7.
            foreach (DataRow row in Query("select ID,name,sex,region from TB_PERSON_INFO order by ID").Rows)
            {
                int micId = Convert.ToInt32(row["ID"]);
                TouchScreenManagement data = Common.TouchScreenManagementData.Find(t => t.MicID == micId);
                if (data == null)
                {
                    data = new TouchScreenManagement();
                    data.MicID = micId;
                    Common.TouchScreenManagementData.Add(data);
                }
                data.MicName = row["name"].ToString();
                data.Gender = row["sex"].ToString();
                data.Area = row["region"].ToString();
            }
        }

        public void InitApplicationSpeechStyle()
        {
            DataTable dt = Query("select ISSHOWID,ISSHOWNAME from ApplicationSpeechStyle");
            // With no row, both settings keep their current values. Otherwise only the first row
            // counts, and only the value 1 turns an option on; any other number turns it off.
            if (dt.Rows.Count > 0)
            {
                Common.SpeakingListSettingsData.IsShowID = Convert.ToInt32(dt.Rows[0]["ISSHOWID"]) == 1;
                Common.SpeakingListSettingsData.IsShowName = Convert.ToInt32(dt.Rows[0]["ISSHOWNAME"]) == 1;
            }
        }

        /// <summary>
        /// TYPE 1 为无线密码开关，TYPE 2 为自动检查话筒开关
        /// </summary>
        public void InitMicroRelatedQueryControl()
        {
            // Rows of any other TYPE are ignored, and if a type appears twice the later row wins.
            foreach (DataRow row in Query("select TYPE,SWITCH from microrelatedquerycontrol").Rows)
            {
                int type = Convert.ToInt32(row["TYPE"]);
                bool on = Convert.ToBoolean(row["SWITCH"]);
                if (type == 1)
                    Common.WirelesscodeStatus = on;
                else if (type == 2)
                    Common.AutomaticCheckMicrophone = on;
            }
        }

        /// <summary>
        /// 把与会人员的 ID 和姓名加进 Common.BasicUserInformation（调用方先清空并加锁）
        /// </summary>
        public void WhileInitUserData()
        {
            // Rows are added in ID order without clearing the list first.
            foreach (DataRow row in Query("select ID,name from TB_PERSON_INFO order by ID").Rows)
            {
                PersonnelInformation data = new PersonnelInformation();
                data.ID = Convert.ToInt32(row["ID"]);
                data.Name = row["name"].ToString();
                Common.BasicUserInformation.Add(data);
            }
        }

        #endregion

        #region 与会人员、IC 卡

        public DataTable GetTableTB_PERSON_INFO(string where)
        {
            // The condition text is inserted into the SQL unchanged, not passed as a parameter.
            return Query("select * from TB_PERSON_INFO" + Where(where));
        }

        public DataTable GetTableTB_PERSON_IMG(string where)
        {
            return Query("select ID,picture from TB_PERSON_IMG" + Where(where));
        }

        public DataTable DatabasePopulation_Personnel()
        {
            return Query("select * from TB_PERSON_INFO");
        }

        // 调用方给出的条件，空则不加 where
        private static string Where(string where)
        {
            // Example: "ID=3" gives " where ID=3", while null or "" gives "", so the whole table
            // is read.
            return string.IsNullOrEmpty(where) ? "" : " where " + where;
        }

        /// <summary>
        /// 保存单元 micId 的头像；replace 时先删掉该单元原有的头像
        /// </summary>
        public void SaveLst_bmp(byte[] picture, int micId, bool replace)
        {
            // The delete and the insert are separate statements outside a transaction. Without
            // replace, a second call adds another picture row for the same ID.
            if (replace)
            {
                Execute("delete from TB_PERSON_IMG where ID=@id", new SQLiteParameter("@id", micId));
            }
            Execute("insert into TB_PERSON_IMG(ID,picture) values(@id,@picture)",
                new SQLiteParameter("@id", micId), new SQLiteParameter("@picture", picture));
        }

        /// <summary>
        /// 持 IC 卡 icId（TB_PERSON_INFO.zhenghao）的人在话筒 micId 上刷卡：把他的人员记录换到 micId，
        /// micId 原来的记录换到他原来的单元号 oldMicId。卡号不在人员表中时返回 false。
        /// </summary>
        public bool exchangeID(int micId, string icId, out int oldMicId)
        {
            oldMicId = -1;
            // COLLATE NOCASE matches the card number regardless of letter case. If several people
            // hold the card, the first row returned is used.
            DataTable dt = Query("select ID from TB_PERSON_INFO where zhenghao=@ic COLLATE NOCASE", new SQLiteParameter("@ic", icId));
            if (dt.Rows.Count == 0)
            {
                return false;
            }
            oldMicId = Convert.ToInt32(dt.Rows[0]["ID"]);
            // When the card holder already sits on micId, nothing changes and the result is still
            // true.
            if (oldMicId != micId)
            {
                // An out parameter cannot be used inside a lambda, so its value is copied into a
                // local first.
                int old = oldMicId;
                Use(conn =>
                {
                    // The three updates swap IDs through -1. With micId 5 and old 9, rows with ID
                    // 5 become -1, rows with 9 become 5, and then -1 becomes 9. This requires that
                    // no real row has ID -1. If a statement fails before Commit, disposing the
                    // transaction rolls it back.
                    using (SQLiteTransaction tran = conn.BeginTransaction())
                    using (SQLiteCommand cmd = new SQLiteCommand("update TB_PERSON_INFO set ID=-1 where ID=@mic; "
                        + "update TB_PERSON_INFO set ID=@mic where ID=@old; "
                        + "update TB_PERSON_INFO set ID=@old where ID=-1;", conn, tran))
                    {
                        cmd.Parameters.AddWithValue("@mic", micId);
                        cmd.Parameters.AddWithValue("@old", old);
                        cmd.ExecuteNonQuery();
                        tran.Commit();
                    }
                    return 0;
                });
            }
            return true;
        }

        /// <summary>
        /// 单元 micId 在最近一次签到结果中是否“已签到”
        /// </summary>
        public bool isICSign(int micId)
        {
            // The subquery picks the newest TB_RESULT row whose mode is '签到', by rowid. If there
            // is none it yields NULL, pid = NULL matches nothing, and the result is false. Only a
            // detail of exactly '已签到' counts.
            return Convert.ToInt32(Query("select count(*) from TB_RESULT_INFO where id=@id and detail='已签到' "
                + "and pid=(select max(rowid) from TB_RESULT where mode='签到')", new SQLiteParameter("@id", micId)).Rows[0][0]) > 0;
        }

        /// <summary>
        /// 改单元权限表中一个单元的一项（column 为 UnitStatusTable 的列名）
        /// </summary>
        public void UpdataUnitStatusTableItem(int id, string column, string value)
        {
            // SQL parameters cannot name a column, so the column is inserted into the text, while
            // the value and the ID are passed as parameters.
            Execute("update UnitStatusTable set " + column + "=@value where ID=@id",
                new SQLiteParameter("@value", value), new SQLiteParameter("@id", id));
        }

        #endregion

        #region 读表

        /// <summary>
        /// 工程信息。根库只有最近一次保存写入的一行，不按路径筛选，工程文件移动后也能读到。
        /// </summary>
        public DataTable GetTableTB_PROJECT_INFO(string projectPath)
        {
            return Query("select PROJECT_NAME,PROJECT_PATH,PROJECT_MEMO,PROJECT_ISLOCK from TB_PROJECT_INFO");
        }

        public DataTable GetTableTB_OPER_USER()
        {
            return Query("select * from TB_OPER_USER");
        }

        public DataTable GetTableTB_PAGE()
        {
            return Query("select * from TB_PAGE");
        }

        public DataTable GetTabelProject_Page()
        {
            return Query("select * from TB_PROJECT_PAGE");
        }

        public DataTable GetTableVote_Notes(string where)
        {
            return Query("select * from VOTE_NOTES" + Where(where));
        }

        /// <summary>
        /// 表决、签到结果明细
        /// </summary>
        public DataTable DatabasePopulate_Data()
        {
            return Query("select * from TB_RESULT_INFO");
        }

        /// <summary>
        /// 页面上已有的文字内容（去掉换行），加载座位时据此不重复添加“姓名+职务”文字
        /// </summary>
        public List<string> QUERY_NAME_List()
        {
            List<string> list = new List<string>();
            foreach (DataRow row in Query("select CONTEXT from TB_UNIT_TEXT").Rows)
            {
                // Only "\r\n" pairs are removed, so a lone "\n" stays in the text.
                list.Add(row["CONTEXT"].ToString().Replace("\r\n", ""));
            }
            return list;
        }

        /// <summary>
        /// 全部座位单元，列顺序与导入 Excel 的列（ID、姓名、职位、简介、座位号、民族、籍贯、出生日期、毕业院校）相同，用于导出
        /// </summary>
        public DataTable GetTableTB_UNIT_DIG()
        {
            // The explicit column list, not the table's own column order, decides the export
            // order.
            return Query("select ID,name,job,introduction,NATIONALITY,NATION,BIRTH_PLACE,BIRTH_DAY,GRADUATE_COLLEGE from TB_UNIT_DIG order by ID");
        }

        public DataTable GetTableTB_UNIT_DIG(int pageid) { return GetPageTable("TB_UNIT_DIG", pageid); }
        public DataTable GetTableTB_UNIT_HOST(int pageid) { return GetPageTable("TB_UNIT_HOST", pageid); }
        public DataTable GetTableTB_UNIT_VOLUME(int pageid) { return GetPageTable("TB_UNIT_VOLUME", pageid); }
        public DataTable GetTableTB_UNIT_BEEP(int pageid) { return GetPageTable("TB_UNIT_BEEP", pageid); }
        public DataTable GetTableTB_UNIT_TEXT(int pageid) { return GetPageTable("TB_UNIT_TEXT", pageid); }
        public DataTable GetTableTB_UNIT_SPEAK_CTRL(int pageid) { return GetPageTable("TB_UNIT_SPEAK_CTRL", pageid); }
        public DataTable GetTableTB_UNIT_APPLY(int pageid) { return GetPageTable("TB_UNIT_APPLY", pageid); }
        public DataTable GetTableTB_UNIT_DYTEXT(int pageid) { return GetPageTable("TB_UNIT_DYTEXT", pageid); }
        public DataTable GetTableTB_UNIT_TITLE(int pageid) { return GetPageTable("TB_UNIT_TITLE", pageid); }
        public DataTable GetTableTB_UNIT_HISTOGRAM(int pageid) { return GetPageTable("TB_UNIT_HISTOGRAM", pageid); }
        public DataTable GetTableTB_UNIT_PIE(int pageid) { return GetPageTable("TB_UNIT_PIE", pageid); }
        public DataTable GetTableTB_UNIT_BUTTON(int pageid) { return GetPageTable("TB_UNIT_BUTTON", pageid); }
        public DataTable GetTableTB_UNIT_DYIMAGE(int pageid) { return GetPageTable("TB_UNIT_DYIMAGE", pageid); }
        public DataTable GetTableTB_UNIT_IMAGE(int pageid) { return GetPageTable("TB_UNIT_IMAGE", pageid); }

        // 某一页面上的某类对象
        private DataTable GetPageTable(string table, int pageid)
        {
            // The table name comes from the fixed names in the wrappers above, and only the page
            // ID is passed as a parameter.
            return Query("select * from " + table + " where PAGE_ID=@pageid", new SQLiteParameter("@pageid", pageid));
        }

        /// <summary>
        /// 标题的各行字体，tab 为标题的 TAB_INDEX
        /// </summary>
        public DataTable GetTableTITLE_FONT_INFO(int tab)
        {
            return Query("select * from TITLE_FONT_INFO where TAB_INDEX=@tab order by ID", new SQLiteParameter("@tab", tab));
        }

        /// <summary>
        /// 统计图的各柱（扇区），tab 为统计图的 TAB_INDEX
        /// </summary>
        public DataTable GetTableHISTOGARM_PILLAR_INFO(int tab)
        {
            return Query("select * from HISTOGARM_PILLAR_INFO where TAB_INDEX=@tab order by ID", new SQLiteParameter("@tab", tab));
        }

        /// <summary>
        /// Excel 导入导出的列名，列顺序即 OfficeFileManage.excelColumnNames 的顺序
        /// </summary>
        public DataTable GetTableEXCEL_SETUP()
        {
            return Query("select ID,NAME,POS,ABOUT,ONE,TWO,THREE,FOUR,FIVE from EXCEL_SETUP");
        }

        #endregion
    }
}
