// DrawTools 的 SignDetailFrm 写作 Code.CommonStructure.ApieceOfData，其余处直接写 ApieceOfData
global using Code.CommonStructure;

using System.Collections.Generic;

namespace Code.CommonStructure
{
    /// <summary>
    /// 一次表决/选举/评级/签到的结果（相当于议程Excel中的一行），存于 Common.ReportListInformation
    /// </summary>
    public class ApieceOfData
    {
        /// <summary>
        /// 会议名称
        /// </summary>
        public string MeetingName;
        /// <summary>
        /// 议题名称
        /// </summary>
        public string TopicName;
        /// <summary>
        /// 表决时间，也是查找该行的键
        /// </summary>
        public string VotingTime;
        /// <summary>
        /// 应到人数
        /// </summary>
        public string NumberPWSA;
        /// <summary>
        /// 实到人数
        /// </summary>
        public string ActualNumber = "0";
        /// <summary>
        /// 通过状态
        /// </summary>
        public string PassStatus;
        /// <summary>
        /// 已表决人数
        /// </summary>
        public int Voted = 0;
        /// <summary>
        /// 未表决人数
        /// </summary>
        public int NotVoted = 0;
        /// <summary>
        /// 第一至第五项的表示名称（如 赞成/弃权/反对，第一候选人...）
        /// </summary>
        public string DenotesTheName_1;
        public string DenotesTheName_2;
        public string DenotesTheName_3;
        public string DenotesTheName_4;
        public string DenotesTheName_5;
        /// <summary>
        /// 表决明细
        /// </summary>
        public VotingDetailsStructure VotingDetails = new VotingDetailsStructure();
    }

    /// <summary>
    /// 表决明细：模式、各项票数与每人的表决
    /// </summary>
    public class VotingDetailsStructure
    {
        /// <summary>
        /// 投票、选举、评级、签到
        /// </summary>
        public string VotingMode;
        public int Votes_1 = 0;
        public int Votes_2 = 0;
        public int Votes_3 = 0;
        public int Votes_4 = 0;
        public int Votes_5 = 0;
        public List<UserInfoStructure> UserInfo = new List<UserInfoStructure>();
    }

    /// <summary>
    /// 参会人员的一次表决
    /// </summary>
    public class UserInfoStructure
    {
        public int UserID;
        public string User_Name;
        /// <summary>
        /// 记名为true，"不记名"为false
        /// </summary>
        public bool UserFlag;
        /// <summary>
        /// 表决内容，如 赞成、已签到、第一候选人
        /// </summary>
        public string UserVoting;
        public string User_Gender;
        public string User_Type;
        public string User_Delegation;
        public string User_UnitNumber;
        public string User_CardNumber;
        public string User_SeatNumber;
        public string User_Clan;
        public string User_Language;
        public int User_Weights;
    }
}
