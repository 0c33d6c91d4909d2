/*
 * Provides the base page that is docked in the main window's multi-document area and that is also
 * a node in the meeting tree through IBaseNode. As a node it keeps child nodes with unique titles
 * and a parent link, and its title is the form's Text. Nearly all behaviour members are empty
 * virtual hooks or return defaults, and derived page types override them. The tab context menu
 * built by the designer renames the page, hides it, hides all pages or switches to full screen,
 * and the KeyDown handler undoes full screen on Escape. A user closing the page only hides it,
 * while OnDeletePage removes its title from Common.TabSequential and hands the page to the root
 * node for deletion.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using Code.DataInfo;
using System.Runtime.InteropServices;
using Code.Sqlite;
using NetCommunicate;

namespace Code
{
    public partial class BDigForm : DockContent, IBaseNode
    {
        /// <summary>
        /// Called only from FlushMemory, and only on Win32NT platforms; passing -1 for both sizes
        /// asks Windows to trim the process working set.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "SetProcessWorkingSetSize")]
        private static extern bool SetProcessWorkingSetSize(IntPtr process, int minSize, int maxSize);

        //变量定义――――――――――――――――――――――――――――――――――――――――――――――――――――――――――
        /// <summary>
        /// 页面显示区域
        /// </summary>
        private Rectangle m_pageRect;

        /// <summary>
        /// 缩放系数
        /// </summary>
        private string m_pageZoom;

        //记录页面显示图片个数的变量
        private int showCount;

        /// <summary>
        /// Process-wide singleton shared with the main window; rename and delete reach the current
        /// meet, the main window and DeletePage through it.
        /// </summary>
        public RootNodeSingle m_RootNode = RootNodeSingle.GetInstance();

        /// <summary>
        /// Set only by the one-argument constructor or the ParentWin setter, so it stays null for
        /// pages built with the parameterless constructor.
        /// </summary>
        private BMainFrm m_ParentWin = null;//父窗口

        private EPageType m_pageType = EPageType.SCENE_PAGE;

        private bool isShowPictrue1 = true;

        private bool isRun = true;

        private ELoginType m_loginType = ELoginType.INVALID_USER_LOGIN;

        private bool m_ProjectionState = false;

        /// <summary>
        /// One context per page, never replaced; the two buffers below are created from it
        /// elsewhere and owned by this page.
        /// </summary>
        private BufferedGraphicsContext m_Buffcontext = new BufferedGraphicsContext();

        private BufferedGraphics m_BuffGraphics = null;

        private BufferedGraphics m_BuffGraphics2 = null;
        /// <summary>
        /// Unlike the other constructor, this one does not attach the tab context menu, so such a
        /// page has no right-click tab menu; ChangeLangeage must follow InitializeComponent because
        /// it writes to menu items created there.
        /// </summary>
        public BDigForm()
        {
            InitializeComponent();
            this.ChangeLangeage();
        }

        public BDigForm(BMainFrm parentWin)
        {
            InitializeComponent();
            m_ParentWin = parentWin;
            // Assigning the designer menu here is what lets the docking tab show rename, close,
            // close-all and full-screen on right click.
            this.TabPageContextMenuStrip = this.contextMenuStripTab;
            this.ChangeLangeage();
        }

        public BMainFrm ParentWin
        {
            get { return m_ParentWin; }
            set { m_ParentWin = value; }
        }

        /// <summary>
        /// 页面类型
        /// </summary>
        public virtual EPageType PageType
        {
            get { return m_pageType; }
            set { m_pageType = value; }
        }

        /// <summary>
        /// 页面显示区域
        /// </summary>
        public Rectangle PageRect
        {
            get { return m_pageRect; }
            set { m_pageRect = value; }
        }

        /// <summary>
        /// 缩放系数
        /// </summary>
        public string PageZoom
        {
            get { return m_pageZoom; }
            set { m_pageZoom = value; }
        }

        public virtual bool IsShowPictrue1
        {
            get { return isShowPictrue1; }
            set { isShowPictrue1 = value; }
        }

        public virtual int ShowCount
        {
            get { return showCount; }
            set { showCount = value; }
        }

        public virtual bool IsRun
        {
            get { return isRun; }
            set { isRun = value; }
        }

        /// <summary>
        /// Every assignment calls SetToolBar, even when the value is unchanged; the base SetToolBar
        /// is empty, so only derived pages react to the login type.
        /// </summary>
        public ELoginType LoginType
        {
            get { return m_loginType; }
            set
            {
                m_loginType = value;
                this.SetToolBar();
            }
        }

        public bool ProjectionState
        {
            get { return m_ProjectionState; }
            set { m_ProjectionState = value; }
        }

        public BufferedGraphicsContext Buffcontext
        {
            get { return m_Buffcontext; }
        }

        public BufferedGraphics BuffGraphics
        {
            get { return m_BuffGraphics; }
            set
            {
                // The page owns the current buffer: replacing it disposes the old one first, and
                // setting null disposes the current buffer and clears the field.
                if (m_BuffGraphics != null)
                {
                    m_BuffGraphics.Dispose();
                }
                m_BuffGraphics = value;
            }
        }

        public BufferedGraphics BuffGraphics2
        {
            get { return m_BuffGraphics2; }
            set
            {
                // Same ownership rule as BuffGraphics: the previous buffer is disposed before the
                // new value is stored.
                if (m_BuffGraphics2 != null)
                {
                    m_BuffGraphics2.Dispose();
                }
                m_BuffGraphics2 = value;
            }
        }


        //----------------------------------------------------------
        //IBaseNode接口 属性
        //----------------------------------------------------------
        public string TitleName
        {
            get { return this.Text; }
            // The title doubles as the node's identity key for ListNodeFindChirdByName and
            // Common.TabSequential; Update repaints at once so the new text shows without waiting
            // for the next paint.
            set
            {
                this.Text = value;
                base.Update();
            }
        }

        /// <summary>
        ///  IBaseNode 属性
        /// </summary>
        private int m_pageid;
        /// <summary>
        /// A stored number only; it is independent of GetPageId, which reads the tab position from
        /// the docking pane.
        /// </summary>
        public int PageId
        {
            get { return m_pageid; }
            set { m_pageid = value; }
        }

        /// <summary>
        /// Protected so derived node types can assign a different kind; pages keep PAGE_TYPE.
        /// </summary>
        protected EnumNoteType m_NodeType = EnumNoteType.PAGE_TYPE;

        public EnumNoteType NodeType
        {
            get { return m_NodeType; }
        }

        private bool m_IsLock = false;
        public bool IsLock
        {
            get { return m_IsLock; }
            set { m_IsLock = value; }
        }

        /// <summary>
        /// ListNodes exposes this live list, so code that adds to it directly skips the
        /// duplicate-title check and parent assignment done by ListNodeAdd.
        /// </summary>
        private List<IBaseNode> m_ListNodes = new List<IBaseNode>();
        public List<IBaseNode> ListNodes
        {
            get { return m_ListNodes; }
        }

        private IBaseNode m_NodeParent = null;
        public IBaseNode NodeParent
        {
            get { return m_NodeParent; }
            set { m_NodeParent = value; }
        }

        public System.Collections.IEnumerable DictValueEnumes
        {
            get
            {
                // Yields lazily from the live list; adding or removing children while a caller is
                // still enumerating makes the List enumerator throw InvalidOperationException.
                foreach (IBaseNode bh in m_ListNodes)
                {
                    yield return bh;
                }
            }
        }

        //----------------------------------------------------------
        //IBaseNode接口 方法
        //----------------------------------------------------------
        public virtual TreeNode TreeNodeClone
        {
            get
            {
                // Builds a fresh TreeNode on each call carrying only the title; child nodes are
                // not added here.
                TreeNode node = new TreeNode(TitleName);
                return node;
            }
        }
        //----------------------------------------------------------

        //一下为BaseNode基类中的方法

        /// <summary>
        /// 节点个数
        /// </summary>
        public System.Int32 DectNodeCount
        {
            get { return m_ListNodes.Count; }
        }

        /// <summary>
        /// 根据序号获得节点
        /// </summary>
        public IBaseNode ListNodeAt(System.Int32 index)
        {
            // On a List this uses the indexer, so an index outside 0 to Count-1 throws
            // ArgumentOutOfRangeException.
            return m_ListNodes.ElementAt<IBaseNode>(index);
        }

        /// <summary>
        /// 添加节点
        /// </summary>
        public System.Boolean ListNodeAdd(IBaseNode node)
        {
            // Titles must be unique among siblings: with a child titled "Vote" already present,
            // adding another "Vote" returns false and leaves the new node's parent untouched.
            if (null != this.ListNodeFindChirdByName(node.TitleName))
            {
                return false;
            }

            node.NodeParent = this;
            m_ListNodes.Add(node);
            return true;
        }

        /// <summary>
        /// 根据名字获得节点
        /// </summary>
        public IBaseNode ListNodeFindChirdByName(String name)
        {
            foreach (IBaseNode item in m_ListNodes)
            {
                // Case-sensitive ordinal comparison; the first child with that title is returned,
                // and null when none matches.
                if (item.TitleName.Equals(name))
                {
                    return item;
                }
            }

            return null;
        }

        /// <summary>
        /// 根据对象获得节点
        /// </summary>
        public IBaseNode ListNodeFindChirdByObj(IBaseNode bNode)
        {
            foreach (IBaseNode item in m_ListNodes)
            {
                // Uses the child's own Equals, which for forms is reference equality unless a
                // derived type overrides it.
                if (item.Equals(bNode))
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// 根据名字删除节点
        /// </summary>
        public IBaseNode ListNodeRemove(String name)
        {
            // Removes only the first child with that title and leaves its NodeParent as it was;
            // returns null when nothing matched.
            IBaseNode node = this.ListNodeFindChirdByName(name);
            if (null != node)
            {
                m_ListNodes.Remove(node);
            }

            return node;
        }

        #region 右键菜单返回内容修改
        /// <summary>
        /// 更改语言环境后动态改变右键菜单返回的信息
        /// </summary>
        public void ChangeLangeage()
        {
            // Reads each menu label by resource key, so calling this again after a language switch
            // relabels the tab menu.
            ToolStripEditTitle.Text = LanguageHelper.get("b_dig_form_title_edit");
            ToolStripClose.Text = LanguageHelper.get("b_dig_form_close_current");
            ToolStripCloseAll.Text = LanguageHelper.get("b_dig_form_close_all");
            ToolStripFull.Text = LanguageHelper.get("b_dig_form_funll_all");
        }
        #endregion

        //-----------------------------------------------------------------

        public virtual void AddInsertCommand(DigSqlite msqlite)
        {

        }

        public virtual void LoadDataFromSqlite(MeetNode meet, DataRow dRow)
        {

        }

        /// <summary>
        /// Null means the page has no toolbar for the main window to merge.
        /// </summary>
        public virtual ToolStrip GetMergeToolStrip()
        {
            return null;
        }

        //-----------------------------------------------------------------
        public virtual void OnDataRecv(string hex)
        {
        }
        public virtual void HiddenToolBarVersionVis() { }
        public virtual void OnMicAction(string hex)
        {
        }

        public virtual void OnMicSignAction(int micId)
        {

        }

        public virtual void OnMicUnSignAction(int micId)
        {

        }



        public virtual void OnChangetype(string model)
        {
        }

        public virtual void OnRefresh()
        {
        }

        public virtual void OnMiconline(bool flag, string hex)
        {
        }
        public virtual void OnMiconline(bool flag, int micId, bool online)
        {
        }
        /// <summary>
        /// Base pages report zero microphones.
        /// </summary>
        public virtual int Pagegetmicnum()
        {
            int count = 0;
            return count;

        }
        /// <summary>
        /// 初始化摇签界面
        /// </summary>
        public virtual void InitTicket()
        {

        }
        public virtual void EnterSign()
        {

        }

        public virtual void OnEndVoteChangeImage()
        {

        }
        public virtual void CheckVoteResult()
        {

        }
        public virtual DataTable OnEndVote(string msg)
        {
            return null;
        }
        public virtual DataTable OnEndSign()
        {
            return null;
        }
        public virtual void SingChangeMicId(int newId, int oldId, string cuinfo)
        {

        }

        public virtual void SingleChangeImage(int oldId, int Id)
        {

        }

        public virtual void SendPicture(Bitmap image)
        {

        }

        public virtual void OnUpdeStatis(int one, int two, int three, int four, int five, bool is_CurrentRe = false)
        {

        }
        public virtual void OnUpdateRectangle(int id, string name, string position, string sex, string oldinfo)
        {

        }
        public virtual void OnUpdatDynamicMeetingInfo(int idx, string text)
        {

        }
        public virtual void OnUpdatDynamicVoteCountdown(string discussion, string text)
        {

        }
        /// <summary>
        /// 会议发言统计
        /// </summary>
        /// <param name="updatacount">总会议刷卡数</param>
        /// <returns></returns>
        public virtual int OnUpDestCard(ref int updatacount)
        {
            // Base pages return the passed count unchanged.
            return updatacount;
        }
        /// <summary>
        /// 会议申请发言麦克风
        /// </summary>
        /// <param name="idlst">申请麦克风集合</param>
        /// <returns></returns>
        public virtual string OngetIDs(ref string idlst)
        {
            // Base pages return null and leave idlst unchanged.
            return null;
        }
        /// <summary>
        /// 操作动态条
        /// </summary>
        public virtual void OnUpdeDynamicText(int one, int two, int three, int four, int five, int people, bool flag = true)
        {

        }

        public virtual int OnHostIsonly()
        {
            return 0;
        }
        public virtual int OnApplyListIsonly()
        {
            return 0;
        }
        public virtual void OnPaint() { }

        public virtual void OnRefreshSize() { }
        public virtual void OnVoteStatis(string msg, bool 显示投票结果 = false)
        {
        }
        public virtual void OnMickFunction(string msg, int n)
        {
        }
        //---------------------------------------------------------
        /// <summary>
        /// 设置菜单栏信息
        /// </summary>
        protected virtual void SetToolBar()
        {

        }

        /// <summary>
        /// 联动界面各模块的右键菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void OnPageOption(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// 匹配逻辑单元，如果函数参数为利用id名还是name名
        /// </summary>
        /// <param name="Arg">true为name名</param>
        /// <param name="id_name"></param>
        /// <returns></returns>
        public virtual string MatchUnit(bool Arg, string id_name)
        {
            return null;

        }

        public virtual void ChangeWaterImage(String id)
        {
        }

        public virtual List<ShowData> GetMikeInfo(List<ShowData> listinfo)
        {
            return null;
        }

        public virtual void MikeTotal()
        {

        }

        public virtual int GetUnitTotal()
        {
            return 0;
        }

        public virtual void ShowNameOrPosition(bool showName, bool showPos)
        {

        }

        public virtual void SetMicNameToDynamicText(bool open, int micId, string name, string sex, bool isMaster)
        {

        }

        /// <summary>
        /// 设置指定端口的旧页面名称
        /// </summary>
        public virtual void SetButtonPageName(string oldName, string newName)
        {
        }

        public virtual void MikeBreakdown(bool flag, Dictionary<int, BackSendObj> breakDownMicDict)
        {

        }

        public virtual void ICSign(bool flag, bool isSign, int micID)
        {

        }

        public virtual List<String> GetStaticTextList()
        {
            return new List<String>();
        }

        public virtual void RefreshLanauge()
        {

        }

        public virtual void AutoConnect(String ip)
        {

        }

        public virtual void OnAudioVolume(string ip, string[] volumes)
        {

        }

        public virtual void OnAudioVolume(string ip, string volume)
        {
        }

        public virtual void OnSignalBatch(List<string> singalBatchList)
        {

        }

        public virtual void UpdateApplyList()
        {

        }

        public virtual void OnIcCardHandle(int id)
        {

        }

        public virtual void FirstMikeState(string msg)
        {

        }

        public virtual void FirstHostMode(string msg)
        {

        }

        public virtual void FirstHostArgs(string msg)
        {

        }

        public virtual void CloseFile()
        {

        }

        public virtual void OnRefreshArea()
        {

        }
        public virtual bool DrawButtonState() { return false; }
        /// <summary>
        /// 绘制授权情况
        /// </summary>
        /// <param name="votemode"></param>
        /// <returns></returns>
        public virtual bool DrawHostState(string votemode) { return false; }

        public virtual void ProjectRefresh() { }

        public virtual void OpenProjectChangButtonState(int id) { }

        public virtual void CloseProjectChangeButtonState(int id) { }

        public virtual void WaterdealWith(string pro) { }

        public virtual void ClearGraphicsList() { }
        //---------------------------------------------------------

        //右键Tab页弹出菜单相应信息
        public void ToolStripEditTitle_Click(object sender, EventArgs e)
        {
            // The dialog starts with the current title; a rename applies only on OK, a changed
            // title and a parent without a sibling of that title.
            Code.DigFrm.TitleEditFrm dlg = new Code.DigFrm.TitleEditFrm();
            dlg.TitleName = this.TitleName;
            string oldname = this.TitleName;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // An unchanged title returns before any sibling lookup, so OK with the same name
                // does nothing.
                if (this.TitleName.Equals(dlg.TitleName))
                {
                    return;
                }

                // A page with no parent cannot be renamed: the dialog's result is dropped and the
                // title stays.
                IBaseNode father = this.NodeParent;
                if (null != father)
                {
                    // The duplicate check runs before TitleName changes, so a refused name leaves
                    // the page, the tree and TabSequential unchanged.
                    if (null != father.ListNodeFindChirdByName(dlg.TitleName))
                    {
                        MessageBox.Show(LanguageHelper.get("b_dig_form_exist_meet_name"));
                        return;
                    }
                    // The old title must be captured before assignment so each page's
                    // SetButtonPageName can find buttons that still use it.
                    string name = this.TitleName;
                    this.TitleName = dlg.TitleName;
                    //重设按钮要显示的页面名称
                    foreach (IBaseNode item in m_RootNode.CurMeet.ListNodes)
                    {
                        // Every page of the current meet is told, this one included; the loop
                        // walks m_RootNode.CurMeet, not the parent looked up above.
                        if (item is BDigForm)
                        {
                            (item as Code.BDigForm).SetButtonPageName(name, this.TitleName);
                        }
                    }
                    // Refreshes the explorer tree so it shows the new title.
                    m_RootNode.MainFrm.SolutionExplorer.UpdateTreeNode();

                    // Save dig tabpage order
                    for (int i = 0; i < Common.TabSequential.Count; i++)
                    {
                        // Replaces the first entry holding the old title so the saved tab order
                        // follows the rename; if the old title is absent the list is unchanged.
                        string item = Common.TabSequential[i];
                        if (item == oldname)
                        {
                            Common.TabSequential[i] = dlg.TitleName;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 显示并激活页面（主窗口的多文档子窗口，隐藏或尚未显示的页面先显示）
        /// </summary>
        public new void Activate()
        {
            // Declared with new, so only calls made through a BDigForm reference run this; a page
            // hidden by Hide must be shown before it can be restacked and activated.
            Show();
            // Mono leaves a page shown again under the others until it is restacked
            SendToBack();
            BringToFront();
            base.Activate();
        }

        /// <summary>
        /// 隐藏页面（主窗口的多文档子窗口，DockContent.Hide 没有停靠面板时什么也不做）
        /// </summary>
        public new void Hide()
        {
            // Sets Visible directly instead of calling DockContent.Hide, which does nothing when
            // there is no docking pane.
            Visible = false;
        }

        //重写关闭页面函数。
        protected virtual void DockCloseActivePageEvent(object sender, EventArgs e)
        {
            // Both the close menu item and the title-bar close reach this, so derived pages can
            // change what closing means in one place.
            Hide(); // 只是隐藏，方便恢复
        }
        /// <summary>
        /// 关闭所有页面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripCloseAll_Click(object sender, EventArgs e)
        {
            // MdiChildren gives a copy, so hiding pages cannot disturb the loop. Every page of the
            // main window is hidden, this one included.
            foreach (Form content in this.MdiParent.MdiChildren)
                content.Hide();  // 只是隐藏，方便恢复
        }

        /// <summary>
        /// The main window that entered full screen, kept so the Escape handler restores that
        /// window.
        /// </summary>
        Form FatherHandle = null;
        /// <summary>
        /// Holds only controls that were visible when full screen began, so Escape reshows exactly
        /// those and no others.
        /// </summary>
        List<Control> FullHidden = new List<Control>(); //全屏时隐藏的主窗口控件
        /// <summary>
        /// Gates the Escape handling in BDigForm_KeyDown; Common.FullScreenStatus mirrors it for
        /// other code.
        /// </summary>
        bool FullStatus = false; //是否全屏
        /// <summary>
        /// 全屏显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripFunll_Click(object sender, EventArgs e)
        {
            // A page outside a main window cannot enter full screen.
            if (this.MdiParent == null) return;
            FatherHandle = this.MdiParent;
            // Mono cannot make an MDI child top-level again (its MDI window manager throws once
            // MdiParent is null), so the main window goes full screen with only this page, maximised.
            foreach (Control control in FatherHandle.Controls)
                if (!(control is MdiClient) && control.Visible) { FullHidden.Add(control); control.Visible = false; }
            // A second click while already full screen adds nothing to FullHidden, because the
            // controls it would collect are already hidden.
            FatherHandle.FormBorderStyle = FormBorderStyle.None;
            FatherHandle.WindowState = FormWindowState.Maximized;
            this.WindowState = FormWindowState.Maximized;
            // TopMost keeps the borderless maximised main window above other windows until Escape
            // clears it.
            FatherHandle.TopMost = true;
            FullStatus = true;
            Code.Common.FullScreenStatus = true;
        }

        //重写双击Tab事件
        protected virtual void DockDoubleClickTabEvent(object sender, EventArgs e)
        {
            // A tab double-click opens the same rename dialog as the context menu, with the same
            // uniqueness checks.
            this.ToolStripEditTitle_Click(sender, e);
        }
        //清楚缓存，回收资源
        public void FlushMemory()
        {

            // Closes the page first so its objects can be collected, then runs a full collection
            // and waits for finalizers before the working set is trimmed.
            this.Close();
            GC.Collect();
            GC.WaitForPendingFinalizers();//强制释放内存
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                SetProcessWorkingSetSize(System.Diagnostics.Process.GetCurrentProcess().Handle, -1, -1);
            }
        }

        /// <summary>
        /// 删除一个页面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripDelete_Click(object sender, EventArgs e)
        {
            // Despite the menu item's name, this only hides the page through
            // DockCloseActivePageEvent.
            DockCloseActivePageEvent(sender, e);
        }

        /// <summary>
        /// 获得tabid
        /// </summary>
        /// <returns></returns>
        public int GetPageId()
        {
            // Returns -1 both when IndexOf finds no match and when the exception handler swallows
            // an exception, for example when the page is not in a pane.
            int id = -1;
            try
            {
                id = Pane.Contents.IndexOf(this);
            }
            catch (Exception)
            {

            }
            return id;
        }

        /// <summary>
        /// 设置tabid
        /// </summary>
        /// <returns></returns>
        public void SetPageId(int id)
        {
            // No guard: with no docking pane this throws instead of returning.
            Pane.SetContentIndex(this, id);
        }

        /// <summary>
        /// 删除页面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnDeletePage(object sender, EventArgs e)
        {
            // The localized template receives the page title at its {0} placeholder.
            string str = string.Format(LanguageHelper.get("b_dig_form_delete_page"), this.TitleName);
            string caption = LanguageHelper.get("b_dig_form_confirm_delete");
            MessageBoxButtons buttons = MessageBoxButtons.YesNo;
            DialogResult result = MessageBox.Show(str, caption, buttons);
            // Only Yes continues: the title leaves the saved tab order first, then the root node
            // deletes the page.
            if (result == DialogResult.Yes)
            {
                // Delete dig tabpage order
                for (int i = 0; i < Common.TabSequential.Count; i++)
                {
                    string item = Common.TabSequential[i];
                    // Matches on the current title and removes only the first entry.
                    if (item == this.TitleName)
                    {
                        Common.TabSequential.RemoveAt(i);
                        break;
                    }
                }
                m_RootNode.DeletePage(this);
            }

        }

        private void BDigForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 用户关闭显示中的页面（标题栏的关闭按钮）只是隐藏，方便恢复；已删除的页面与关闭工程、退出程序照常关闭
            if (e.CloseReason == CloseReason.UserClosing && Visible && NodeParent != null && NodeParent.ListNodes.Contains(this))
            {
                // Cancel must be set so the form is not closed and disposed; the page is then
                // hidden and can be shown again.
                e.Cancel = true;
                DockCloseActivePageEvent(sender, e);
            }
        }

        private void BDigForm_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview, set by the designer, lets the form see Escape even when a child control
            // has focus; other keys and non-full-screen states are ignored.
            if (FullStatus)
            {
                switch (e.KeyCode)
                {
                    case Keys.Escape:
                        // Undoes ToolStripFunll_Click step by step.
                        foreach (Control control in FullHidden) control.Visible = true;
                        FullHidden.Clear();
                        // The border returns to Sizable whatever it was before, and the main
                        // window's WindowState is left as it is; only this page returns to Normal.
                        FatherHandle.FormBorderStyle = FormBorderStyle.Sizable;
                        this.WindowState = FormWindowState.Normal;
                        FatherHandle.TopMost = false;
                        FullStatus = false;
                        Code.Common.FullScreenStatus = false;
                        break;
                }
            }
        }
    }
}
