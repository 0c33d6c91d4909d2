/*
 * Holds one vote's settings, the expected attendance and up to five option names in public fields,
 * without any validation.
 */
namespace Code
{
    public class VoteInfomation
    {
        //保存投票基本参数的结构
        public string discussionName;
        public string mode;
        public string time;
        public string MEETINGNAME;
        public int SHOULDARRIVE;
        public string PASSSTATUS;
        public string TionName_1;
        public string TionName_2;
        public string TionName_3;
        public string TionName_4;
        public string TionName_5;
    }
}
