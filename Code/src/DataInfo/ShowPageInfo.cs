/*
 * Carries a page's title and numeric id as a settable pair; the id defaults to zero.
 */
namespace Code.DataInfo
{
    public class ShowPageInfo
    {
        public string TitleName
        {
            get { return m_titleName; }
            set { m_titleName = value; }
        }

        public int PageId
        {
            get { return m_pageId; }
            set { m_pageId = value; }
        }

        string m_titleName;
        int m_pageId;
    }
}
