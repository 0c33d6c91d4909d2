/*
 * Holds a result table together with its discussion name, time and mode.
 */
using System.Data;

namespace Code.DataInfo
{
    class EndVoteOrSign
    {
        public string discussionName = "";
        public string CurruntTime;
        public string CurMode;
        public DataTable Table;
    }
}
