/*
 * Records which page of the current meeting is linked to each of eleven vote, election, rating and
 * sign-in events, and persists those links through SQLite. Each event slot pairs a page title with
 * a page ID, and the ID starts at -1. Titles and IDs are matched against the nodes of the meeting
 * returned by the RootNodeSingle singleton. GetPageID and SetPageId select a slot by a mode string
 * equal to the title property's name. SaveProjectData sends all 22 values as one INSERT command to
 * the DigSqlite object. LoadProjectData reads them back from the table that object returns,
 * passing titles through the same setters.
 */
using Code.Sqlite;

namespace Code
{
    /// <summary>
    /// 每个投票页面的关联信息
    /// 投票，选举，评分，签到
    /// </summary>
   public class ProjectWindowInfo
    {
        /// <summary>
        /// Field initializers assign the localized label directly and bypass the setter. A fresh
        /// object therefore holds the localized text, while only a setter call with the fixed
        /// literal produces the text "null".
        /// </summary>
        private string m_StartVote = LanguageHelper.get("set_project_window_unactived_page");
        //默认页面-1
        private int m_StartVoteId=-1;
        /// <summary>
        /// 投票开始
        /// </summary>
        public string StartVotePage
        {
            get { return m_StartVote; }
            set
            {
                // The setter compares against a fixed literal and stores the four-letter string
                // "null", not a null reference. Any other value is stored unchanged, including the
                // localized default and null itself. For example, assigning "Welcome" makes the
                // getter return "Welcome".
                if (value == "未激活页面")
                    m_StartVote = "null";
                else
                    m_StartVote = value;
            }
        }

        /// <summary>
        /// 投票开始对应的PageId
        /// </summary>
        public int StartVotePageID
        {
            get { return m_StartVoteId; }
            set { m_StartVoteId = value; }
        }
        private string m_EndVote= LanguageHelper.get("set_project_window_unactived_page");
        //默认页面-1
        private int m_EndVoteId=-1;
        /// <summary>
        /// 投票结束
        /// </summary>
        public string EndVotePage
        {
            get { return m_EndVote; }
            set
            {
                // Same placeholder rule as the vote start setter: the fixed literal becomes the
                // text "null".
                if (value == "未激活页面")
                    m_EndVote = "null";
                else
                    m_EndVote = value;
            }
        }

        /// <summary>
        /// 投票结束对应的PageId
        /// </summary>
        public int EndVotePageID
        {
            get { return m_EndVoteId; }
            set { m_EndVoteId = value; }
        }
        private string m_QuitVote = LanguageHelper.get("set_project_window_unactived_page");
        //默认页面-1
        private int m_QuitVoteId = -1;
        /// <summary>
        /// 投票退出
        /// </summary>
        public string QuitVotePage
        {
            get { return m_QuitVote; }
            set
            {
                if (value == "未激活页面")
                    m_QuitVote = "null";
                else
                    m_QuitVote = value;
            }
        }
        /// <summary>
        /// 投票退出对应的PageId
        /// </summary>
        public int QuitVotePageID
        {
            get { return m_QuitVoteId; }
            set { m_QuitVoteId = value; }
        }

        /// <summary>
        /// 开始选举
        /// </summary>
        private string m_StartElection = LanguageHelper.get("set_project_window_unactived_page");
        //默认页面-1
        private int m_StartElectionId = -1;
        /// <summary>
        /// This property belongs to the election start slot documented on the field above. It
        /// follows the same placeholder rule as the vote properties.
        /// </summary>
        public string StartElectionPage
        {
            get { return m_StartElection; }
            set
            {
                if (value == "未激活页面")
                    m_StartElection = "null";
                else
                    m_StartElection = value;
            }
        }

        /// <summary>
        /// 开始选举对应的PageId
        /// </summary>
        public int StartElectionPageID
        {
            get { return m_StartElectionId; }
            set { m_StartElectionId = value; }
        }

        /// <summary>
        /// 关闭选举
        /// </summary>
        private string m_EndElection = LanguageHelper.get("set_project_window_unactived_page");
        //默认页面-1
        private int m_EndElectionId = -1;
        public string EndElectionPage
        {
            get { return m_EndElection; }
            set
            {
                if (value == "未激活页面")
                    m_EndElection = "null";
                else
                    m_EndElection = value;
            }
        }

        /// <summary>
        /// 关闭选举对应的PageId
        /// </summary>
        public int EndElectionPageID
        {
            get { return m_EndElectionId; }
            set { m_EndElectionId = value; }
        }
        /// <summary>
        /// 选举退出
        /// </summary>
        private string m_QuitElection = LanguageHelper.get("set_project_window_unactived_page");
        //默认页面-1
        private int m_QuitElectionId= -1;
        public string QuitElectionPage
        {
            get { return m_QuitElection; }
            set
            {
                // Election quit title; its ID is stored under the QUIT_ELECTON column names in the
                // database.
                if (value == "未激活页面")
                    m_QuitElection = "null";
                else
                    m_QuitElection = value;
            }
        }

        /// <summary>
        /// 退出选举对应的PageId
        /// </summary>
        public int QuitElectionPageID
        {
            get { return m_QuitElectionId; }
            set { m_QuitElectionId = value; }
        }
        /// <summary>
        /// 开始评分
        /// </summary>
        private string m_StartRating = LanguageHelper.get("set_project_window_unactived_page");
        //默认页面-1
        private int m_StartRatingId = -1;
        public string StartRatingPage
        {
            get { return m_StartRating; }
            set
            {
                if (value == "未激活页面")
                    m_StartRating = "null";
                else
                    m_StartRating = value;
            }
        }

        /// <summary>
        /// 开始评分对应的PageId
        /// </summary>
        public int StartRatingPageID
        {
            get { return m_StartRatingId; }
            set { m_StartRatingId = value; }
        }
        /// <summary>
        /// 评分结束
        /// </summary>
        private string m_EndRating = LanguageHelper.get("set_project_window_unactived_page");
        //默认页面-1
        private int m_EndRatingId = -1;
        public string EndRatingPage
        {
            get { return m_EndRating; }
            set
            {
                if (value == "未激活页面")
                    m_EndRating = "null";
                else
                    m_EndRating = value;
            }
        }

        /// <summary>
        /// 评分结束对应的PageId
        /// </summary>
        public int EndRatingPageID
        {
            get { return m_EndRatingId; }
            set { m_EndRatingId = value; }
        }
        /// <summary>
        /// 评分退出
        /// </summary>
        private string m_QuitRating = LanguageHelper.get("set_project_window_unactived_page");
        //默认页面-1
        private int m_QuitRatingId = -1;
        public string QuitRatingPage
        {
            get { return m_QuitRating; }
            set
            {
                if (value == "未激活页面")
                    m_QuitRating = "null";
                else
                    m_QuitRating = value;
            }
        }

        /// <summary>
        /// 评分退出对应的PageId
        /// </summary>
        public int QuitRatingPageID
        {
            get { return m_QuitRatingId; }
            set { m_QuitRatingId = value; }
        }
        /// <summary>
        /// 开始签到
        /// </summary>
        private string m_StartSign = LanguageHelper.get("set_project_window_unactived_page");
        //默认页面-1
        private int m_StartSignId = -1;
        public string StartSignPage
        {
            get { return m_StartSign; }
            set
            {
                // The sign-in slots have start and end only, so GetPageID and SetPageId recognise
                // eleven modes in all.
                if (value == "未激活页面")
                    m_StartSign = "null";
                else
                    m_StartSign = value;
            }
        }

        /// <summary>
        /// 开始签到对应的PageId
        /// </summary>
        public int StartSignPageID
        {
            get { return m_StartSignId; }
            set { m_StartSignId = value; }
        }
        /// <summary>
        /// 结束签到
        /// </summary>
        private string m_EndSign = LanguageHelper.get("set_project_window_unactived_page");
        //默认页面-1
        private int m_EndSignId = -1;
        public string EndSignPage
        {
            get { return m_EndSign; }
            set
            {
                if (value == "未激活页面")
                    m_EndSign = "null";
                else
                    m_EndSign = value;
            }
        }

        /// <summary>
        /// 结束签到对应的PageId
        /// </summary>
        public int EndSignPageID
        {
            get { return m_EndSignId; }
            set { m_EndSignId = value; }
        }
        /// <summary>
        /// The singleton is fetched once when the object is built. CurMeet is read at every lookup,
        /// so lookups see whichever meeting is current at call time.
        /// </summary>
        RootNodeSingle m_RootNodeSingle = RootNodeSingle.GetInstance();

        /// <summary>
        /// Mode strings are the title property names and are matched case-sensitively. For example,
        /// "EndRatingPage" returns EndRatingPageID. Any other string returns -1, which cannot be
        /// told apart from an unset slot.
        /// </summary>
        public int GetPageID(string mode)
        {
            switch (mode)
            {
                case "StartVotePage":
                    return StartVotePageID;
                case "EndVotePage":
                    return EndVotePageID;
                case "QuitVotePage":
                    return QuitVotePageID;
                case "StartElectionPage":
                    return StartElectionPageID;
                case "EndElectionPage":
                    return EndElectionPageID;
                case "QuitElectionPage":
                    return QuitElectionPageID;
                case "StartRatingPage":
                    return StartRatingPageID;
                case "EndRatingPage":
                    return EndRatingPageID;
                case "QuitRatingPage":
                    return QuitRatingPageID;
                case "StartSignPage":
                    return StartSignPageID;
                case "EndSignPage":
                    return EndSignPageID;
                default:
                    return -1;
            }
        }
        /// <summary>
        /// 设置对应title的页面ID
        /// </summary>
        /// <param name="mode">模式</param>
        /// <param name="titlename">Title名</param>
        public void SetPageId(string mode,string titlename)
        {
            // Only the ID is updated; the slot's title property keeps its value. If the title is
            // not found, the ID is overwritten with -1 and any earlier link is lost. An unknown
            // mode changes nothing.
            switch (mode)
            {
                case "StartVotePage":
                    StartVotePageID= GetProjectPageID(titlename);
                    break;
                case "EndVotePage":
                    EndVotePageID= GetProjectPageID(titlename);
                    break;
                case "QuitVotePage":
                    QuitVotePageID= GetProjectPageID(titlename);
                    break;
                case "StartElectionPage":
                    StartElectionPageID= GetProjectPageID(titlename);
                    break;
                case "EndElectionPage":
                    EndElectionPageID= GetProjectPageID(titlename);
                    break;
                case "QuitElectionPage":
                    QuitElectionPageID= GetProjectPageID(titlename);
                    break;
                case "StartRatingPage":
                    StartRatingPageID= GetProjectPageID(titlename);
                    break;
                case "EndRatingPage":
                    EndRatingPageID= GetProjectPageID(titlename);
                    break;
                case "QuitRatingPage":
                    QuitRatingPageID= GetProjectPageID(titlename);
                    break;
                case "StartSignPage":
                    StartSignPageID= GetProjectPageID(titlename);
                    break;
                case "EndSignPage":
                    EndSignPageID= GetProjectPageID(titlename);
                    break;
                default:
                    break;
            }
        }
     
        /// <summary>
        /// 根据页面title名获取页面的唯一标识PageID
        /// </summary>
        /// <param name="titlename">Title名</param>
        /// <returns>页面ID，找不到时为-1</returns>

        public int GetProjectPageID(string titlename)
        {
            // The scan is linear and stops at the first node whose title is equal under ordinal,
            // case-sensitive string comparison. If two pages share a title, the earlier page's ID
            // is always returned.
            foreach (BDigForm child in m_RootNodeSingle.CurMeet.ListNodes)
            {
                if (child.TitleName == titlename)
                {
                    return child.PageId;
                }
            }
            return -1;
        }
        /// <summary>
        /// 根据唯一标识PageID获取页面的title名
        /// </summary>
        /// <param name="id">页面ID</param>
        /// <returns>Title名，找不到时为null</returns>
        public string GetProjectTitleName(int id)
        {
            
            // This is the reverse of GetProjectPageID and also keeps the first match. Passing -1
            // returns null unless some node actually has PageId -1.
            foreach (BDigForm child in m_RootNodeSingle.CurMeet.ListNodes)
            {
                if (child.PageId == id)
                {
                    return child.TitleName;
                }
            }
            return null;
        }
        /// <summary>
        /// 保存投票，选举，评分和签到的信息
        /// </summary>
        public void SaveProjectData(DigSqlite sqlite)
        {
            // Builds one INSERT that carries both the title and the ID of every slot, 22
            // parameters in all. Each executed save adds a row, and LoadProjectData keeps the
            // values of the last row it reads.
            GSQLiteCommand gSQLiteCommand = new GSQLiteCommand();
            // These column names must stay identical to the ones LoadProjectData reads, including
            // QUIT_ELECTON_PAGE and QUIT_ELECTON_PAGE_ID. Otherwise the reload fails on a missing
            // column.
            gSQLiteCommand.GCommandText = @"INSERT INTO TB_PROJECT_PAGE(START_VOTE_PAGE,START_VOTE_PAGE_ID,END_VOTE_PAGE,END_VOTE_PAGE_ID,QUIT_VOTE_PAGE,QUIT_VOTE_PAGE_ID,START_ELECTION_PAGE,START_ELECTION_PAGE_ID,END_ELECTION_PAGE,END_ELECTION_PAGE_ID,QUIT_ELECTON_PAGE,QUIT_ELECTON_PAGE_ID,START_RATING_PAGE,START_RATING_PAGE_ID,
            END_RATING_PAGE,END_RATING_PAGE_ID,QUIT_RATING_PAGE,QUIT_RATING_PAGE_ID,START_SIGN_PAGE,START_SIGN_PAGE_ID,END_SIGN_PAGE,END_SIGN_PAGE_ID) VALUES(@startvote,@startvoteid,@endvote,@endvoteid,@quitvote,@quitvoteid,@startelection,@startelectionid,@endelection,@endelectionid,@quitelection,@quitelectionid,@startrating,@startratingid,@endrating,@endratingid,@quitrating,@quitratingid,
            @startsign,@startsignid,@endsign,@endsignid)";
            // Fields are written as held. A title that is still the localized default is saved as
            // that text, and one set from the literal is saved as "null".
            gSQLiteCommand.ParametersAddWithValue("@startvote", m_StartVote);
            gSQLiteCommand.ParametersAddWithValue("@startvoteid", m_StartVoteId);
            gSQLiteCommand.ParametersAddWithValue("@endvote", m_EndVote);
            gSQLiteCommand.ParametersAddWithValue("@endvoteid", m_EndVoteId);
            gSQLiteCommand.ParametersAddWithValue("@quitvote", m_QuitVote);
            gSQLiteCommand.ParametersAddWithValue("@quitvoteid", m_QuitVoteId);
            gSQLiteCommand.ParametersAddWithValue("@startelection", m_StartElection);
            gSQLiteCommand.ParametersAddWithValue("@startelectionid", m_StartElectionId);
            gSQLiteCommand.ParametersAddWithValue("@endelection", m_EndElection);
            gSQLiteCommand.ParametersAddWithValue("@endelectionid", m_EndElectionId);
            gSQLiteCommand.ParametersAddWithValue("@quitelection", m_QuitElection);
            gSQLiteCommand.ParametersAddWithValue("@quitelectionid", m_QuitElectionId);
            gSQLiteCommand.ParametersAddWithValue("@startrating", m_StartRating);
            gSQLiteCommand.ParametersAddWithValue("@startratingid", m_StartRatingId);
            gSQLiteCommand.ParametersAddWithValue("@endrating", m_EndRating);
            gSQLiteCommand.ParametersAddWithValue("@endratingid", m_EndRatingId);
            gSQLiteCommand.ParametersAddWithValue("@quitrating", m_QuitRating);
            gSQLiteCommand.ParametersAddWithValue("@quitratingid", m_QuitRatingId);
            gSQLiteCommand.ParametersAddWithValue("@startsign", m_StartSign);
            gSQLiteCommand.ParametersAddWithValue("@startsignid", m_StartSignId);
            gSQLiteCommand.ParametersAddWithValue("@endsign", m_EndSign);
            gSQLiteCommand.ParametersAddWithValue("@endsignid", m_EndSignId);
            // The command is passed to sqlite.InsertIntoSQLiteCmdList; this method does not
            // execute it itself.
            sqlite.InsertIntoSQLiteCmdList(gSQLiteCommand);

        }
        /// <summary>
        /// 读取投票，选举，评分和签到的信息
        /// </summary>
        public void LoadProjectData(DigSqlite sqlite)
        {
            System.Data.DataTable sqlQueryResults = sqlite.GetTabelProject_Page();
            // With zero rows every slot keeps its current title and ID.
            if (sqlQueryResults.Rows.Count > 0)
            {
                // Each row overwrites all 22 values, so when several rows exist the last row read
                // determines the result.
                foreach (System.Data.DataRow row in sqlQueryResults.Rows)
                {
                    // Titles go through the setters, so a stored copy of the fixed literal is
                    // turned into "null" on load.
                    StartVotePage = row["START_VOTE_PAGE"].ToString();
                    // int.Parse runs on the column's text. A DBNull value yields "" and throws
                    // FormatException, and so does non-numeric text. If that happens midway, the
                    // fields already assigned from this row keep their new values.
                    StartVotePageID = int.Parse(row["START_VOTE_PAGE_ID"].ToString());
                    EndVotePage = row["END_VOTE_PAGE"].ToString();
                    EndVotePageID = int.Parse(row["END_VOTE_PAGE_ID"].ToString());
                    QuitVotePage = row["QUIT_VOTE_PAGE"].ToString();
                    QuitVotePageID = int.Parse(row["QUIT_VOTE_PAGE_ID"].ToString());
                    StartElectionPage = row["START_ELECTION_PAGE"].ToString();
                    StartElectionPageID = int.Parse(row["START_ELECTION_PAGE_ID"].ToString());
                    EndElectionPage = row["END_ELECTION_PAGE"].ToString();
                    EndElectionPageID = int.Parse(row["END_ELECTION_PAGE_ID"].ToString());
                    QuitElectionPage = row["QUIT_ELECTON_PAGE"].ToString();
                    QuitElectionPageID = int.Parse(row["QUIT_ELECTON_PAGE_ID"].ToString());
                    StartRatingPage = row["START_RATING_PAGE"].ToString();
                    StartRatingPageID = int.Parse(row["START_RATING_PAGE_ID"].ToString());
                    EndRatingPage = row["END_RATING_PAGE"].ToString();
                    EndRatingPageID = int.Parse(row["END_RATING_PAGE_ID"].ToString());
                    QuitRatingPage = row["QUIT_RATING_PAGE"].ToString();
                    QuitRatingPageID = int.Parse(row["QUIT_RATING_PAGE_ID"].ToString());
                    StartSignPage = row["START_SIGN_PAGE"].ToString();
                    StartSignPageID = int.Parse(row["START_SIGN_PAGE_ID"].ToString());
                    EndSignPage = row["END_SIGN_PAGE"].ToString();
                    EndSignPageID = int.Parse(row["END_SIGN_PAGE_ID"].ToString());
                }
            }
        }
    }
}
