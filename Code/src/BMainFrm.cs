/*
 * Provides the base main window that pages and the solution explorer refer back to. The
 * constructor links everything both ways: the explorer receives this window and the root node
 * singleton, and the singleton records this window as MainFrm, through which pages reach
 * SolutionExplorer. Every virtual member is either an empty hook or returns null, so page
 * creation, display, login-dependent layout and status countdowns come from a derived main window.
 */
using System;
using System.Windows.Forms;

namespace Code
{
    public partial class BMainFrm : Form
    {
        public String NAME;
        public String TEXT;
        public Frm_IsOnline frm;
        public String VoteMode;//投票方式
        public bool canrecive = false;//是否允许接收
        public bool IsSave = false;//是否保存了Excel的数据
        /// <summary>
        /// volatile keeps reads and writes of this flag from being cached, so a change made on one
        /// thread is seen by the others.
        /// </summary>
        public volatile bool isActive = false; // 是否激活
        private RootNodeSingle m_RootNodeSingle = RootNodeSingle.GetInstance();


        /// <summary>
        /// Created by the field initializer, before the constructor body links it to this window
        /// and the root node.
        /// </summary>
        private Code.DigFrm.SolutionExplorer m_solutionExplorer = new Code.DigFrm.SolutionExplorer();
        
        public BMainFrm()
        {
            this.InitializeComponent();

            m_solutionExplorer.BMainFrm = this;
            m_solutionExplorer.RootNode = m_RootNodeSingle;

            // Must be set before any page runs code that uses m_RootNode.MainFrm, such as the tree
            // refresh after a rename.
            m_RootNodeSingle.MainFrm = this;
        }

        public RootNodeSingle RootNodeSingle
        {
            get { return m_RootNodeSingle; }
        }

        public Code.DigFrm.SolutionExplorer SolutionExplorer
        {
            get { return m_solutionExplorer; }
        }

        //----------------------------------------------------------
        // 供具体界面类实习接口

        /// <summary>
        /// 通知改改变Title
        /// </summary>
        public virtual void OnChangeMainTitleText()
        {

        }

        /// <summary>
        /// 更换为另一套菜单
        /// </summary>
        public virtual void Onchangetoolbutton()
        {
        }

        /// <summary>
        /// 显示一个页面
        /// </summary>
        /// <param name="pageFrm"></param>
        public virtual void OnShowBDigFrm(BDigForm pageFrm)
        {

        }

        public virtual void enablebtn(bool key)
        {

        }

        /// <summary>
        /// 根据登录人员的权限更改主窗口的界面信息。
        /// </summary>
        public virtual void OnChageMainUIOfLoginType()
        {

        }

        /// <summary>
        /// 打开模版文件
        /// </summary>
        /// <param name="templateFilePath"></param>
        public virtual void OpenDig(string templateFilePath)
        {

        }

        /// <summary>
        /// 响应打开浏览页面
        /// </summary>
        /// <param name="pageFrm"></param>
        public virtual void OnOpenViewPage(BDigForm pageFrm)
        {

        }

        public virtual void OnShowErrorMsg(string emsg)
        {

        }

        /// <summary>
        /// 创建一个页面
        /// </summary>
        /// <param name="mNode"></param>
        /// <returns></returns>
        public virtual BDigForm CreateNewDigFrm(Code.DataInfo.MeetNode mNode, EPageType pageType)
        {
            // The base window creates no page, so callers get null unless a derived window
            // overrides this.
            return null;
        }
        /// <summary>
        /// Same contract as the overload above, here keyed by a new page name instead of a page
        /// type.
        /// </summary>
        public virtual BDigForm CreateNewDigFrm(Code.DataInfo.MeetNode mNode, String newpagename)
        {
            return null;
        }

        public virtual BDigForm LoadNewDigFrm(Code.DataInfo.MeetNode mNode, EPageType pageType)
        {
            return null;
        }

        /// <summary>
        /// 显示密码锁定返回的界面
        /// </summary>
        /// <param name="islock"></param>
        public virtual void encryption(bool islock)
        {

        }

        /// <summary>
        /// 显示下载进度条
        /// </summary>
        /// <param name="on"></param>
        public virtual void showtool(bool on)
        { }

        /// <summary>
        /// 在线脱机读秒
        /// </summary>
        public virtual void exitonline()
        {

        }

        /// <summary>
        /// 单元机故障读秒
        /// </summary>
        public virtual void exitbreakdown()
        {
        }

        /// <summary>
        /// IC单元机触发定时器退出
        /// </summary>
        public virtual void exiticsign()
        {

        }

        public virtual void RefreshMain()
        {

        }

        public virtual void WaterEvent()
        { }

        public virtual void ProjectControlButton(bool Open, bool Cancel)
        {

        }
        public virtual void WaterCloseEvent()
        { }

    } // end of class

} // end of namespace
