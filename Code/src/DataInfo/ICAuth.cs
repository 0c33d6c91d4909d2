namespace Code.DataInfo
{
    /// <summary>
    /// IC卡授权：卡号与话筒的绑定
    /// </summary>
    public class ICAuth
    {
        public string IcId;
        public int MicId;
        public bool IsSign;
        /// <summary>
        /// 投票票型，-1为未投票
        /// </summary>
        public int VoteNum;
    }
}
