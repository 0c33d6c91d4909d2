/*
 * Shows the meeting and page tree held by a RootNodeSingle model in a dockable TreeView, and
 * passes the user's tree actions back to that model and to the page forms. Tree nodes and model
 * nodes are matched only by title text. FindBaseNode and FindTreeNode walk the chain of titles
 * from the top level down, so each handler first resolves the selected TreeNode to an IBaseNode
 * and then branches on its NodeType. UpdateTreeNode rebuilds the whole tree from the model and
 * restores a current meeting. QueueReorganization reapplies the page order saved in
 * Common.TabSequential after the tree changes. RootNode must be assigned before the window loads,
 * because loading and most handlers read it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Code.DataInfo;
using Code.Sqlite;
using System.IO;
using System.Diagnostics;

namespace Code.DigFrm
{
    #region SolutionExplorer
    /// <summary>
    /// SolutionExplorer
    /// </summary>
    public class SolutionExplorer : ToolWindow
    {
        #region ViewControl
        /// <summary>
        /// Controls created and wired to their handlers in InitializeComponent; the constructor
        /// calls that first, so none of these is null afterwards.
        /// </summary>
        private Panel panel1;
        public TreeView treeViewList;
        private GroupBox groupBox1;
        private ImageList imageList1;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripBtnShowLock;
        private ToolStripSeparator toolStripButton3;
        private ContextMenuStrip MeetContexMenu;
        private ToolStripMenuItem ContextNewPage;
        private ToolStripMenuItem ContextLoadPdf;
        private ContextMenuStrip PageContextMenu;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem ContextDeleteMeet;
        private ToolStripMenuItem ContextMeetInfo;
        private ToolStripMenuItem contextSetCurrent;
        private ToolStripMenuItem pageContextEditTitle;
        private ToolStripMenuItem pageContextShow;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem pageContextDelete;
        private ToolStripMenuItem pageContextOption;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem ContextLockUnLockMeet;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem CopyToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem PastToolStripMenuItem;
        public ToolStripButton toolStripBtnAddMeetNode;
		/// <summary>
		/// Taken from RootNodeSingle.GetInstance when the window is built. The login-type checks
		/// and meeting deletion read this field, while tree building and lookups go through
		/// m_RootNodeSingle, which is set only through the RootNode property.
		/// </summary>
		private RootNodeSingle m_RootNode = RootNodeSingle.GetInstance();
		
		/// <summary>
		/// Set from outside through the BMainFrm property; used to create new page forms and to
		/// switch the main frame's buttons on or off.
		/// </summary>
		private BMainFrm m_BMainFrm = null;
		private RootNodeSingle m_RootNodeSingle = null;
		#endregion
		/// <summary>
		/// Filled by Copy_ToolStripMenuItem_Click with the parent meeting title and the page title;
		/// paste does nothing while pagename is still null.
		/// </summary>
		private string meetname = null;
		private string 	pagename =null;
	
		/// <summary>
		/// Resolves the selected tree node and returns it as a page form. Returns null when nothing
		/// is selected, when the title path no longer matches the model, or when the node is a
		/// meeting.
		/// </summary>
		public BDigForm CurrentIssues()
		{
		    BDigForm bForm = null;
            IBaseNode baseNode = FindBaseNode(treeViewList.SelectedNode);
            if (baseNode != null)
            {
                if (baseNode.NodeType == EnumNoteType.PAGE_TYPE)
                {
                    bForm = baseNode as BDigForm;
                    return bForm;
                }
            }
            return bForm;
		}
        #region 构造... Dispose

        /// <summary>
        /// Registers GetSelectName as Common.GetCurrentTopicName, so other code can read the
        /// selected node's text through that delegate.
        /// </summary>
        public SolutionExplorer()
        {
            InitializeComponent();
            //如果从配置文件加载窗体时，
            LanguageHelper.SetLang(LanguageHelper.LANG, this, GetType(), false);
			Common.GetCurrentTopicName = GetSelectName;
			treeViewList.HideSelection = false;
        }

        /// <summary>
        /// Returns an empty string rather than null when the tree or its selection is missing, so
        /// callers can compare the result without a null check.
        /// </summary>
        public string GetSelectName()
        {
            if (treeViewList != null && treeViewList.SelectedNode != null)
            {
                return treeViewList.SelectedNode.Text;
            }
            else
            {
                return "";
            }
        }
        /// <summary>
        /// 界面元素翻译
        /// </summary>
        public void refreshLanguage()
        {
            // Reapplies the localized texts to the tab, the menus, the toolbar and the group box;
            // call it again after the language changes.
            TabText = LanguageHelper.get("solution_explore_meeting_manager");

            ContextDeleteMeet.Text = LanguageHelper.get("solution_explore_delete_meeting");
            ContextLoadPdf.Text = LanguageHelper.get("solution_explore_import_pdf");
            ContextLockUnLockMeet.Text = LanguageHelper.get("solution_explore_lock_unlock");
            ContextMeetInfo.Text = LanguageHelper.get("solution_explore_meeting_attr");
            ContextNewPage.Text = LanguageHelper.get("solution_explore_newpage");
            contextSetCurrent.Text = LanguageHelper.get("solution_explore_set_current");
            CopyToolStripMenuItem.Text = LanguageHelper.get("solution_explore_copy");
            groupBox1.Text = LanguageHelper.get("solution_explore_meeting_control");
            pageContextDelete.Text = LanguageHelper.get("solution_explore_deletepage");
            pageContextEditTitle.Text = LanguageHelper.get("solution_explore_update_title");
            pageContextOption.Text = LanguageHelper.get("solution_explore_page_attr");
            pageContextShow.Text = LanguageHelper.get("solution_explore_show_page");
            PastToolStripMenuItem.Text = LanguageHelper.get("solution_explore_past");
            toolStripBtnAddMeetNode.Text = LanguageHelper.get("solution_explore_new_meeting");
            toolStripBtnShowLock.Text = LanguageHelper.get("solution_explore_lock_meeting");
			// Copy and paste are hidden on every language refresh, and the right-click handler
			// keeps Copy hidden for each known login type.
			CopyToolStripMenuItem.Visible = false;
			PastToolStripMenuItem.Visible = false;
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the container that owns the image list and both context menus; the base
            // class disposes the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region MyRegion

        /// <summary>
        /// 交互对象 主窗体
        /// </summary>
        public BMainFrm BMainFrm
        {
            get
            {
                return m_BMainFrm;
            }
            set
            {
                m_BMainFrm = value;
            }
        }
        /// <summary>
        /// 根节点单例
        /// </summary>
        public RootNodeSingle RootNode
        {
            get
            {
                return m_RootNodeSingle;
            }
            set
            {
                m_RootNodeSingle = value;
            }
        }

        /// <summary>
        /// 鼠标选中的DigBaseNode结构中相同的节点
        /// </summary>
        public IBaseNode MineSelectNode
        {
            // Computed on every read from the current TreeView selection, so it reflects whatever
            // UpdateTreeNode or a click last left selected.
            get
            {
                return FindBaseNode(treeViewList.SelectedNode);
            }
            set
            {
                // When value is null or its title chain no longer exists in the tree, the first
                // top-level node is selected instead; with an empty tree the selection is cleared.
                TreeNode tNode = FindTreeNode(value);
                if (tNode == null)
                {
                    if (treeViewList.Nodes.Count > 0)
                    {
                        tNode = treeViewList.Nodes[0];
                    }
                }
                treeViewList.SelectedNode = tNode;
            }
        }

        private IBaseNode SubFindBaseNode(string name, System.Collections.IEnumerable iTable)
        {
            // Linear search that returns the first child whose TitleName equals name; a later
            // sibling with the same title can never be reached this way.
            foreach (IBaseNode bNode in iTable)
            {
                if (bNode.TitleName.Equals(name))
                {
                    return bNode;
                }
            }
            return null;
        }

        /// <summary>
        /// 根据TreeNode查找==DigBaseNode
        /// </summary>
        /// <param name="tNode"></param>
        /// <returns></returns>
        public IBaseNode FindBaseNode(TreeNode tNode)
        {
            // Collects the titles from the node up to its top-level ancestor, so list[0] is the
            // node itself, then walks down the model from the root's children. Example: page "P1"
            // under meeting "M" gives [P1, M]; the loop first finds "M" among the root's children,
            // then "P1" among M's children. Any level without a match returns null.
            if (tNode == null) return null;
            List<string> list = new List<string>(); // 存放节点的路径
            for (; tNode != null; tNode = tNode.Parent)
            {
                list.Add(tNode.Text);
            }
            int size = list.Count;
            IBaseNode cNode = null;
            // The search starts at the root's children, not at the root itself, because top-level
            // tree nodes correspond to the root's direct children.
            System.Collections.IEnumerable iTable = m_RootNodeSingle.DictValueEnumes;
            while (size-- > 0)
            {
                cNode = SubFindBaseNode(list[size], iTable);
                if (cNode == null)
                {
                    return null;
                }

                iTable = cNode.DictValueEnumes;
            }
            return cNode;
        }

        private TreeNode SubFindTreeNode(string name, TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                if (node.Text.Equals(name))
                {
                    return node;
                }
            }
            return null;
        }

        /// <summary>
        /// 根据DigBaseNode查找TreeNode
        /// </summary>
        /// <param name="bNode"></param>
        /// <returns></returns>
        public TreeNode FindTreeNode(IBaseNode bNode)
        {
            // Mirrors FindBaseNode in the other direction. Titles are gathered while NodeParent is
            // non-null, so the model root itself is never part of the path. Passing the root gives
            // an empty path and a null result.
            if (bNode == null) return null;
            List<string> namelist = new List<string>();
            IBaseNode cNode = bNode;
            for (; cNode.NodeParent != null; cNode = cNode.NodeParent)
            {
                namelist.Add(cNode.TitleName);
            }
            int size = namelist.Count;
            TreeNode tNode = null;
            TreeNodeCollection nodes = treeViewList.Nodes;
            while (size-- > 0)
            {
                tNode = SubFindTreeNode(namelist[size], nodes);
                if (tNode == null)
                {
                    return null;
                }
                nodes = tNode.Nodes;
            }
            return tNode;
        }
        #endregion

        private void SolutionExplorer_Load(object sender, EventArgs e)
        {
            // The lock icon has to match the root lock state before the first build, because
            // UpdateTreeNode hides locked meetings while that state is on.
            if (RootNode.IsLock)
            {
                toolStripBtnShowLock.Image = Properties.Resources.锁定;
            }
            else
            {
                toolStripBtnShowLock.Image = Properties.Resources.解锁;
            }
            UpdateTreeNode();
        }

        #region Events
        /// <summary>
        /// SolutionExplorer回传事件
        /// </summary>
        public event MeetInfoEventHandler MeetInfoSelectChanged;

        /// <summary>
        /// Raises MeetInfoSelectChanged with the given meeting, and only when at least one handler
        /// is attached.
        /// </summary>
        private void OnMeetInfoSelectChanged(MeetNode meetInfo)
        {
            if (MeetInfoSelectChanged != null)
            {
                MeetInfoSelectChanged(this, new MeetInfoEventArgs(meetInfo));
            }
        }
        #endregion

        /// <summary>
        /// Depth-first copy of the model under bNote into chirds. curFlag is set to true once any
        /// added meeting is marked current. A locked child is skipped together with its whole
        /// subtree while the root lock is on; otherwise it is added underlined.
        /// </summary>
        private void AddNodeToTreeView(TreeNodeCollection chirds, IBaseNode bNote, ref bool curFlag)
        {
            foreach (IBaseNode cNote in bNote.DictValueEnumes)
            {
                if (cNote.IsLock && RootNode.IsLock)
                {
                    continue;
                }
                // The TreeNode comes from the model node's own TreeNodeClone, so its Text is the
                // title that the lookup methods later match on.
                TreeNode node = cNote.TreeNodeClone;
                if (cNote.IsLock)
                {
                    node.NodeFont = new System.Drawing.Font(treeViewList.Font, System.Drawing.FontStyle.Underline);
                }

                if (cNote.NodeType == EnumNoteType.MEET_TYPE)
                {
                    if ((cNote as MeetNode).IsCurrent)
                    {
                        // The bold font replaces any underline set just above, so a locked current
                        // meeting shows bold only.
                        node.NodeFont = new System.Drawing.Font(treeViewList.Font, System.Drawing.FontStyle.Bold);
                        curFlag = true;
                    }
                }
                switch (cNote.NodeType)
                {
                    case EnumNoteType.MEET_TYPE:
                        break;
                    case EnumNoteType.PAGE_TYPE:
                        // Image index 1 of imageList1 marks pages; meeting nodes keep the image
                        // that TreeNodeClone gives them.
                        node.ImageIndex = 1;
                        node.SelectedImageIndex = 1;
                        break;
                }
                chirds.Add(node);
                // Recursion fills the new node's children from the same model node, which rebuilds
                // meetings with their pages beneath them.
                AddNodeToTreeView(node.Nodes, cNote, ref curFlag);
            }
        }

        /// <summary>
        /// 更新treeView列表
        /// </summary>
        public void UpdateTreeNode()
        {
            // Clears and rebuilds every tree node, so any TreeNode reference held before the call
            // is detached afterwards. Callers that need a selection restore it through
            // MineSelectNode.
            bool CurrentMeeting = false;
            // BeginUpdate and EndUpdate keep the view from repainting once per added node during
            // the rebuild.
            treeViewList.BeginUpdate();
            treeViewList.Nodes.Clear();
            AddNodeToTreeView(treeViewList.Nodes, m_RootNodeSingle, ref CurrentMeeting);
            treeViewList.EndUpdate();
            treeViewList.ExpandAll();
            // When no visible meeting is marked current, for example because the current meeting
            // is locked and hidden, CurMeet is cleared. The first top-level node then becomes
            // current, but only if it resolves to a meeting.
            if (!CurrentMeeting)
            {
                m_RootNodeSingle.CurMeet = null;
                if (treeViewList.Nodes.Count > 0)
                {
                    IBaseNode mNode = FindBaseNode(treeViewList.Nodes[0]);
                    if (mNode == null) return;
                    if (mNode.NodeType != EnumNoteType.MEET_TYPE)
                    {
                        return;
                    }
                    m_RootNodeSingle.CurMeet = mNode as MeetNode;
                    treeViewList.Nodes[0].NodeFont = new System.Drawing.Font(treeViewList.Font, System.Drawing.FontStyle.Bold);
                }
            }
        }

        /// <summary>
        /// Flips the global lock, swaps the icon and rebuilds, so locked meetings disappear from
        /// the tree or reappear.
        /// </summary>
        private void toolStripBtnShowLock_Click(object sender, EventArgs e)
        {
            if (RootNode.IsLock)
            {
                RootNode.IsLock = false;
                toolStripBtnShowLock.Image = Properties.Resources.解锁;
            }
            else
            {
                RootNode.IsLock = true;
                toolStripBtnShowLock.Image = Properties.Resources.锁定;
            }
            UpdateTreeNode();
        }
        /// <summary>
        /// 删除页面
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Delete anywhere inside this window is sent to the page-delete handler, which runs
            // its own checks, so Delete on a meeting node changes nothing. The Ctrl+C and Ctrl+V
            // cases do nothing here, and every key still goes on to base processing.
            switch (keyData)
            {
                case Keys.Delete:
                    pageContextDelete_Click(null, null);
                    break;
                case (Keys.Control|Keys.C):
                    break;
                case (Keys.Control | Keys.V):
                    break;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        private void treeViewList_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
				// Sets item visibility by login type before either menu opens; any other login
				// type leaves the visibility from the previous right-click.
				switch(m_RootNode.LoginType)
				{
					case ELoginType.PROJECT_USER_LOGIN:
						pageContextDelete.Visible = true;
						CopyToolStripMenuItem.Visible = false;
						ContextDeleteMeet.Visible = true;
						break;
					case ELoginType.ADMIN_USER_LOGIN:
						pageContextDelete.Visible = false;
						CopyToolStripMenuItem.Visible = false;
						ContextDeleteMeet.Visible = false;
						break;
					case ELoginType.COMMAND_USER_LOGIN:
						pageContextDelete.Visible = false;
						CopyToolStripMenuItem.Visible = false;
						ContextDeleteMeet.Visible = false;
						break;
					default:
						break;
				}
                #region RightOption
                // Uses the current cursor position rather than the event location, and selects the
                // node under it, so the menu handlers act on the node that was right-clicked.
                Point xy = treeViewList.PointToClient(Cursor.Position);
                TreeViewHitTestInfo test = treeViewList.HitTest(xy.X, xy.Y);//确定鼠标位置
                TreeNode tNode = test.Node;//找出节点
                treeViewList.SelectedNode = tNode;//由鼠标右击事件选中树型上的结点
                IBaseNode tbNode = FindBaseNode(tNode);
                // A click on empty space selects nothing, resolves to null and opens no menu.
                if (tbNode == null)
                {
                    return;
                }
                switch (tbNode.NodeType)
                {
                    case EnumNoteType.MEET_TYPE:
                        #region 会议类型
                        //默认权限管理员
                        MeetContexMenu.Show(treeViewList, xy);
                        #endregion
                        break;
                    case EnumNoteType.PAGE_TYPE:
                        #region 页面类型
                        // The page options item is shown again on every page right-click, and the
                        // Word/PDF check that follows hides it once more for imported pages.
                        pageContextOption.Visible = true;
                        toolStripSeparator4.Visible = false;
						if ((tbNode as BDigForm).PageType == EPageType.WORDPDF_PAGE)
						{
							toolStripSeparator4.Visible = false;
							CopyToolStripMenuItem.Visible=false;
							pageContextOption.Visible = false;
						}
                        PageContextMenu.Show(treeViewList, xy);
                        #endregion
                        break;
                    default:
                        break;
                }
                #endregion
            }
            else if (e.Button == MouseButtons.Left)
            {
            }
        }

        /// <summary>
        /// 添加临时会议
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ContextMeetAdd_Click(object sender, EventArgs e)
        {
            // Opens the meeting dialog with no node. On OK with a node, the meeting is added to
            // the model, the tree is rebuilt and the meeting's pages receive its title, time and
            // memo.
            MeetInfoFrm mFrm = new MeetInfoFrm(BMainFrm, null);
            if (mFrm.ShowDialog(this) == DialogResult.OK)
            {
                if (mFrm.CurNode != null)
                {
                    m_RootNodeSingle.ListNodeAdd(mFrm.CurNode);
                    UpdateTreeNode();
                    UpdateMeetingInfo(mFrm);
                }
            }
        }

        private void ContextMeetDelete_Click(object sender, EventArgs e)
        {
            // Writes the selected node's text to the trace output and changes nothing else.
            Trace.WriteLine(treeViewList.SelectedNode.Text);
        }

        /// <summary>
        /// Handler of the add-meeting toolbar button. The seed files are copied first, then the
        /// template list is read; the meeting and template files are overwritten on every click.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
			// Seed files are copied from NewEmptyFollow with overwrite, relative to the program's
			// folder, before the template list is read.
			string CDebugDefault = Application.StartupPath;		
			FileInfo DefaultLocationMeetDigDataFile  = new FileInfo(CDebugDefault+"\\NewEmptyFollow\\Meeting.data");
			DefaultLocationMeetDigDataFile.CopyTo(CDebugDefault+"\\FollowTemp\\Meeting.dig",true);
			//模板文件 Demo.data复制出来已显示
			FileInfo DefaultDigTemplateDataFile  = new FileInfo(CDebugDefault+"\\NewEmptyFollow\\Demo.data");
			DefaultDigTemplateDataFile.CopyTo(CDebugDefault +"\\templates\\Demo.dig",true);
			// With no templates found, an error box is shown and the plain new-meeting dialog
			// opens instead.
			List<FileInfo> bfileList = Utility.getDigTemplateFileList();
            if (bfileList.Count == 0)
            {
				System.Windows.Forms.MessageBox.Show("error:File Null");
                createNewMeet();
            }
            else
            {
                TemplateFrm tFrm = new TemplateFrm(bfileList);
                if (tFrm.ShowDialog() == DialogResult.OK)
                {
					// Common.EntityStatus is cleared before the chosen template is opened, in both
					// the empty-template and the normal branch.
					Common.EntityStatus = false;
                    if (tFrm.IsEmptyTemplate)
                    {
						if (!String.IsNullOrEmpty(tFrm.TemplateFilePath))
                        {
							// After OpenDig returns, each top-level node in the tree gets the
							// meeting properties dialog, opened with its third argument true; a
							// node that does not resolve ends the whole handler.
							m_RootNodeSingle.MainFrm.OpenDig(tFrm.TemplateFilePath);
							foreach	(TreeNode tn in treeViewList.Nodes)
							{
								IBaseNode tbNode = FindBaseNode(tn);
								if (tbNode == null) return;
			                    switch (tbNode.NodeType)
				                {
					                case EnumNoteType.MEET_TYPE:
						                MeetInfoFrm mFrm = new MeetInfoFrm(BMainFrm, tbNode as MeetNode, true);
                                        if (mFrm.ShowDialog(this) == DialogResult.OK)
                                        {
                                            if (mFrm.CurNode != null && !mFrm.FlagNewMeet)
                                            {
                                                    UpdateTreeNode();
                                                    MineSelectNode = mFrm.CurNode;
                                            }
                                                UpdateMeetingInfo(mFrm);
                                        }
                                        break;
			                        case EnumNoteType.PAGE_TYPE:
				                        break;        
				                    default:
					                        break;
                                    }
							}
                        }
                    }
                    else
                    {
						if (!String.IsNullOrEmpty(tFrm.TemplateFilePath))
                        {
							// Runs the same steps as the empty-template branch: open the chosen
							// file, then show the properties dialog for each top-level meeting.
							m_RootNodeSingle.MainFrm.OpenDig(tFrm.TemplateFilePath);
							foreach	(TreeNode tn in treeViewList.Nodes)
							{
								IBaseNode tbNode = FindBaseNode(tn);
								if (tbNode == null) return;
			                    switch (tbNode.NodeType)
				                {
					                case EnumNoteType.MEET_TYPE:
						                MeetInfoFrm mFrm = new MeetInfoFrm(BMainFrm, tbNode as MeetNode, true);
                                        if (mFrm.ShowDialog(this) == DialogResult.OK)
                                        {
                                            if (mFrm.CurNode != null && !mFrm.FlagNewMeet)
                                            {
                                                    UpdateTreeNode();
                                                    MineSelectNode = mFrm.CurNode;
                                            }
                                                UpdateMeetingInfo(mFrm);
                                        }
                                        break;
			                        case EnumNoteType.PAGE_TYPE:
				                        break;        
				                    default:
					                        break;
                                    }
							}
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds the meeting only when the dialog reports FlagNewMeet. A new meeting also gets a
        /// default user list. Page info is pushed on any OK.
        /// </summary>
        private void createNewMeet()
        {
            MeetInfoFrm mFrm = new MeetInfoFrm(BMainFrm, null);
            if (mFrm.ShowDialog(this) == DialogResult.OK)
            {
                if (mFrm.CurNode != null && mFrm.FlagNewMeet)
                {
                    m_RootNodeSingle.ListNodeAdd(mFrm.CurNode);
                    m_RootNodeSingle.SetUserlist(OperUserInfo.createDefaultUser());
                    UpdateTreeNode();
                    MineSelectNode = mFrm.CurNode;
                    // UpdateTreeNode may have made the first meeting current, and only in that
                    // case are the main frame's buttons enabled.
                    if (m_RootNodeSingle.CurMeet != null)
                    {
                        BMainFrm.enablebtn(true); 
                    }
                }
                UpdateMeetingInfo(mFrm);
            }
        }
        
		private void treeViewList_DoubleClick(object sender, EventArgs e)
        {
			// Double-clicking a node runs the same path as the Show page menu item, so
			// double-clicking a meeting does nothing.
			pageContextShow_Click(sender,e);
        }

        /// <summary>
        /// 各类左键、右键反应
        /// </summary>
        #region NodeList Add, Delete
        /// <summary>
        /// 更新会议信息
        /// </summary>
        /// <param name="mFrm"></param>
        private void UpdateMeetingInfo(MeetInfoFrm mFrm)
        {
            // Sends the meeting's fields to each of its page forms. Slot 0 gets the title, slot 1
            // the range "【yyyy-MM-dd HH:mm】-【yyyy-MM-dd HH:mm】" and slot 2 the memo. Children that
            // are not BDigForm, and forms that are disposing or disposed, are skipped.
            if (mFrm.CurNode != null)
            {
                foreach (IBaseNode bNode in mFrm.CurNode.ListNodes)
                {
                    if (bNode is BDigForm)
                    {
                        BDigForm bForm = bNode as BDigForm;
                        if (bForm.Disposing || bForm.IsDisposed)
                        {
                            continue;
                        }
                        bForm.OnUpdatDynamicMeetingInfo(0, mFrm.CurNode.TitleName);
                        bForm.OnUpdatDynamicMeetingInfo(1, mFrm.CurNode.MeetStartTime.ToString("【yyyy-MM-dd HH:mm】") + "-" +
                            mFrm.CurNode.MeetEndTime.ToString("【yyyy-MM-dd HH:mm】"));
                        bForm.OnUpdatDynamicMeetingInfo(2, mFrm.CurNode.MeetMemo);
                    }
                }
            }
        }


        /// <summary>
        /// 会议属性
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ContextMeetInfo_Click(object sender, EventArgs e)
        {
            // Opens the properties dialog for the selected meeting. Only an edit of an existing
            // meeting rebuilds the tree and then reselects the meeting, because the rebuild
            // discards the old nodes.
            IBaseNode tbNode = FindBaseNode(treeViewList.SelectedNode);
            if(tbNode==null) return;
            switch (tbNode.NodeType)
            {
                case EnumNoteType.MEET_TYPE:
                    MeetInfoFrm mFrm = new MeetInfoFrm(BMainFrm, tbNode as MeetNode);
                    if (mFrm.ShowDialog(this) == DialogResult.OK)
                    {
                        if (mFrm.CurNode != null && !mFrm.FlagNewMeet)
                        {
                            UpdateTreeNode();
                            MineSelectNode = mFrm.CurNode;
                        }
                        UpdateMeetingInfo(mFrm);
                    }
                    break;
            }
        }

        /// <summary>
        /// 用户正在访问的会议为当前会议
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void contextSetCurrent_Click(object sender, EventArgs e)
        {
          
            // Switching is refused while the current meeting reports a connection. CurMeet must
            // already be non-null here, because it is read before anything else is checked.
            if(m_RootNodeSingle.CurMeet.ExistConnecton()){
                MessageBox.Show(LanguageHelper.get("solution_explorer_meeting_not_allow_change"));
                return;
            }
            IBaseNode tbNode = FindBaseNode(treeViewList.SelectedNode);
            if (tbNode == null) return;
            if (tbNode.NodeType != EnumNoteType.MEET_TYPE)
            {
                return;
            }
            // Every child of the old current meeting is cast to BDigForm and hidden before the
            // switch, so its pages are no longer shown.
            foreach (BDigForm form in m_RootNodeSingle.CurMeet.ListNodes)
            {
                form.Hide();
            }
            m_RootNodeSingle.CurMeet = tbNode as MeetNode;
            // The rebuild shows the new current meeting in bold.
            UpdateTreeNode();
        }

        /// <summary>
        /// 会议删除Page
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pageContextDelete_Click(object sender, EventArgs e)
        {
            // Checks run in this order: model present, no live connection, a login type that
            // allows deleting, and a page selected. The form's own OnDeletePage does the deletion,
            // and the saved tab order is reapplied afterwards.
            if (m_RootNodeSingle == null || m_RootNodeSingle.CurMeet == null)
            {
                return;
            }
            if (m_RootNodeSingle.CurMeet.ExistConnecton())
            {
                MessageBox.Show(LanguageHelper.get("solution_explorer_meeting_not_allow_delete"));
                return;
            }
			// Admin and command logins stop here; project login and any other login type go on to
			// the delete.
			switch(m_RootNode.LoginType)
			{
				case ELoginType.PROJECT_USER_LOGIN:
					break;
				case ELoginType.ADMIN_USER_LOGIN:
					return;
				case ELoginType.COMMAND_USER_LOGIN:
					return;
			}
            if (treeViewList == null) return;
            IBaseNode tbNode = FindBaseNode(treeViewList.SelectedNode);
            if (tbNode == null) return;
            if (tbNode.NodeType != EnumNoteType.PAGE_TYPE)
            {
                return;
            }
            (tbNode as BDigForm).OnDeletePage(sender, e);
            QueueReorganization();
        }
        /// <summary>
        /// 页面选项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pageContextOption_Click(object sender, EventArgs e)
        {
            // Hands the selected page over to its own options handler; for any other node type
            // nothing happens.
            IBaseNode tbNode = FindBaseNode(treeViewList.SelectedNode);
            if (tbNode == null) return;
            if (tbNode.NodeType != EnumNoteType.PAGE_TYPE)
            {
                return;
            }
            (tbNode as BDigForm).OnPageOption(sender, e);
        }
        /// <summary>
        /// 常设列表的页内容右键添加会议页面
        /// 添加新页面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ContextNewPage_Click(object sender, EventArgs e)
        {
            // Creates a scene page under the selected meeting and then reapplies the saved order.
            // A page whose name is not in TabSequential ends up after the named pages.
            IBaseNode tbNode = FindBaseNode(treeViewList.SelectedNode);
            if (tbNode == null)return;
            if (tbNode.NodeType != EnumNoteType.MEET_TYPE)
            {
                return;
            }
            m_BMainFrm.CreateNewDigFrm(tbNode as MeetNode,EPageType.SCENE_PAGE);
            QueueReorganization();
        }

        /// <summary>
        /// 通过word/pdf导入页面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ContextLoadPdf_Click(object sender, EventArgs e)
        {
            // Same as adding a new page, but with the Word/PDF page type and without reordering
            // afterwards.
            IBaseNode tbNode = FindBaseNode(treeViewList.SelectedNode);
            if (tbNode == null) return;
            if (tbNode.NodeType != EnumNoteType.MEET_TYPE)
            {
                return;
            }
            m_BMainFrm.CreateNewDigFrm(tbNode as MeetNode, EPageType.WORDPDF_PAGE);
        }
        #endregion

        #region RootNode
        /// <summary>
        /// 删除会议 Dig On Dig Contex Menu Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ContextDeleteMeet_Click(object sender, EventArgs e)
        {
            // The connection check applies to the current meeting, not to the selected one. A
            // confirmed delete closes every page form of the meeting through its dock handler
            // before the meeting is removed from the root and the tree is rebuilt.
            if (m_RootNodeSingle.CurMeet.ExistConnecton())
            {
                MessageBox.Show(LanguageHelper.get("solution_explorer_meeting_not_allow_delete"));
                return;
            }
            IBaseNode tbNode = FindBaseNode(treeViewList.SelectedNode);
            if (tbNode == null) return;
            if (tbNode.NodeType != EnumNoteType.MEET_TYPE)
            {
                return;
            }
            string strQuerstion = String.Format(LanguageHelper.get("solution_explorer_current_meet"), tbNode.TitleName);
            string strCaption = LanguageHelper.get("solution_explorer_confirm_delete");
            MessageBoxButtons mBoxB = MessageBoxButtons.YesNo;
            DialogResult dResult = MessageBox.Show(strQuerstion, strCaption, mBoxB);
            if (dResult == DialogResult.Yes)
            {
                foreach (BDigForm bdform in tbNode.ListNodes)
                {
                    bdform.DockHandler.Close();
                }
                m_RootNode.ListNodes.Remove(tbNode);
                UpdateTreeNode();
            }
            // Checked whether or not the user confirmed; once no meetings remain, the main frame's
            // buttons are disabled.
            if (m_RootNode.ListNodes.Count == 0)
            {
                this.BMainFrm.enablebtn(false);
            }
        }

        /// <summary>
        /// 显示页面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pageContextShow_Click(object sender, EventArgs e)
        {
            // A page is shown only when its parent meeting's title equals the current meeting's
            // title; otherwise a warning asks to make that meeting current first.
            IBaseNode tbNode = FindBaseNode(treeViewList.SelectedNode);
            if (tbNode == null) return;
            if (tbNode.NodeType != EnumNoteType.PAGE_TYPE)
            {
                return;
            }
            BDigForm bdFrm = tbNode as BDigForm;
            if (bdFrm.NodeParent.TitleName != m_RootNodeSingle.CurMeet.TitleName)
            {
                MessageBox.Show(LanguageHelper.get("solution_explorer_set_as_current_meet"), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // Activate brings the form forward, then OnPaint and OnRefreshSize redraw it at
                // its current size.
                bdFrm.Activate();
                bdFrm.OnPaint();
                bdFrm.OnRefreshSize();
            }
        }

		/// <summary>
		/// Shows every page under the first top-level node, which must exist, and then activates
		/// one "topic" page last. With FLAG false the topic is the first child; with FLAG true it
		/// is the child whose text equals Common.CurrentTopicStringName. Example: children A, B, C,
		/// FLAG true, topic "B": the order is A, B, C, then B again.
		/// </summary>
		public void PageContextAllShow(bool FLAG = false)
        {
            bool checkTopic = false;
            IBaseNode Toppic = null;
            string curTopic = Common.CurrentTopicStringName;
            foreach (TreeNode tn in treeViewList.Nodes[0].Nodes)
            {
                // The wait dialog is refreshed on each pass so it keeps repainting during the
                // loop.
                Common.DLG_OneMomentPlease.Refresh();
                IBaseNode tbNode = FindBaseNode(tn);
                if (!checkTopic)
                {
                    if (!FLAG)
                    {
                        Toppic = tbNode;
                        checkTopic = true;
                    }
                    else if (tn.Text == curTopic)
                    {
                        Toppic = tbNode;
                        checkTopic = true;
                    }
                }
                // An unresolved node, a non-page child or a page outside the current meeting ends
                // the whole method. The final topic activation and the last dialog refresh are
                // then skipped.
                if (tbNode == null) return;
                if (tbNode.NodeType != EnumNoteType.PAGE_TYPE)
                {
                    return;
                }
                BDigForm bdFrm = tbNode as BDigForm;
                if (bdFrm.NodeParent.TitleName != m_RootNodeSingle.CurMeet.TitleName)
                {
                    MessageBox.Show(LanguageHelper.get("solution_explorer_set_as_current_meet"), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                bdFrm.Activate();
                bdFrm.OnPaint();
                bdFrm.OnRefreshSize();
            }
            // checkTopic stays false when FLAG is true and no child matches the topic name; the
            // pages are then left in loop order.
            if (checkTopic)
            {
                if (Toppic == null) return;
                if (Toppic.NodeType != EnumNoteType.PAGE_TYPE)
                {
                    return;
                }
                BDigForm bdFrm = Toppic as BDigForm;
                if (bdFrm.NodeParent.TitleName != m_RootNodeSingle.CurMeet.TitleName)
                {
                    MessageBox.Show(LanguageHelper.get("solution_explorer_set_as_current_meet"), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                bdFrm.Activate();
                bdFrm.OnPaint();
                bdFrm.OnRefreshSize();
            }
            Common.DLG_OneMomentPlease.Refresh();
        }
        #endregion

        #region
        /// <summary>
        /// 锁定会议
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ContextLockUnLockMeet_Click(object sender, EventArgs e)
        {
            // Toggles the lock of the selected meeting only. While the global lock is on, the
            // rebuild removes the meeting from view.
            IBaseNode tbNode = FindBaseNode(treeViewList.SelectedNode);
            if (tbNode == null) return;
            if (tbNode.NodeType != EnumNoteType.MEET_TYPE)
            {
                return;
            }
            if (tbNode.IsLock)
            {
                tbNode.IsLock = false;
            }
            else
            {
                tbNode.IsLock = true;
            }
            UpdateTreeNode();
        }
        #endregion

        /// <summary>
        /// 编辑页面名称
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pageContextEditTitle_Click(object sender, EventArgs e)
        {
            // Renames through the page form's own handler and then reapplies the saved order.
            // TabSequential still holds the old title, so the renamed page counts as unnamed and
            // moves after the named pages.
            IBaseNode tbNode = FindBaseNode(treeViewList.SelectedNode);
            if (tbNode == null) return;
            if (tbNode.NodeType != EnumNoteType.PAGE_TYPE)
            {
                return;
            }
            (tbNode as BDigForm).ToolStripEditTitle_Click(sender, e);
            QueueReorganization();
        }

        private void Copy_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only a page can be copied, and only with a project login. The parent meeting's text
            // and the page's text are stored for a later paste, and Showinfo is told about the
            // copy.
            IBaseNode tbNode = FindBaseNode(treeViewList.SelectedNode);
            if (tbNode == null) return;
            if (tbNode.NodeType != EnumNoteType.PAGE_TYPE)
            {
                return;
            }
			switch(m_RootNode.LoginType)
			{
				case ELoginType.PROJECT_USER_LOGIN:
					break;
				case ELoginType.ADMIN_USER_LOGIN:
					return;
				case ELoginType.COMMAND_USER_LOGIN:
					return;
			}
            meetname = treeViewList.SelectedNode.Parent.Text;
			pagename = treeViewList.SelectedNode.Text;
            Showinfo._showinf.OnCopyMeetPage(meetname, pagename);
            PastToolStripMenuItem.Enabled = false;
			SelectMeetName = meetname;
        }
        private string SelectMeetName = null;
		
        private void Past_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Needs an earlier copy and a selected meeting as the target, and, like copy, a
            // project login.
            if (pagename == null)
            {
                return;
            }
			
			
            IBaseNode tbNode = FindBaseNode(treeViewList.SelectedNode);
            if (tbNode == null)
            {
                return;
            }
            if (tbNode.NodeType != EnumNoteType.MEET_TYPE)
            {
                return;
            }
			switch(m_RootNode.LoginType)
			{
				case ELoginType.PROJECT_USER_LOGIN:
					break;
				case ELoginType.ADMIN_USER_LOGIN:
					return;
				case ELoginType.COMMAND_USER_LOGIN:
					return;
			}
            #region 会议命名重复判断
            // Picks the first name that is free in the target meeting. Example for page "Intro"
            // with localized prefix P: if "Intro" exists, try P+"Intro"; if that exists too, try
            // P+"(2)Intro", then P+"(3)Intro", and so on.
            string parseName = pagename;
            int index = 1;

            while (tbNode.ListNodeFindChirdByName(parseName) != null)
            {
                if (index == 1)
                {
                    parseName = LanguageHelper.get("solution_explorer_past_file") + pagename;
                }
                else
                {
                    parseName = LanguageHelper.get("solution_explorer_past_file") + "(" + index.ToString() + ")" + pagename;
                }
                index++;
            }
            #endregion
            //创建新的Dig newPage
            m_BMainFrm.CreateNewDigFrm(tbNode as MeetNode, parseName);
        }

        /// <summary>
        /// Opens the database file named after the copied meeting in the database folder under the
        /// program folder, reads the TB_PAGE rows whose title equals the copied page name, and
        /// passes them to Insert_tb.
        /// </summary>
        private void updatadb()
        {
            DigSqlite newsqlite = new DigSqlite();
			//meetname 的值在这
            newsqlite.Filename = Application.StartupPath + "\\database\\" + meetname + ".db";
            string strSQL = string.Empty;

            // Single quotes in the page name are doubled so the title stays inside the SQL string
            // literal; a null name is treated as empty.
            strSQL = "select * from TB_PAGE where title='"+ (pagename ?? string.Empty).Replace("'", "''") + "'";

            DataTable DT = ACTION_DB(newsqlite, strSQL, "select");
            Insert_tb(newsqlite, "", DT);
        }

//执行数据库动作

        private DataTable ACTION_DB(DigSqlite sqlite, string sql, string action)
		{
            // "select" returns the query result and "insert" runs the statement and returns an
            // empty table. Any other action string, including a different letter case, returns an
            // empty table without touching the database.
            DataTable dt = new DataTable();
            if (action == "select") {
                dt = sqlite.GetDataTable(sql);
            }
            if (action == "insert") {
                sqlite.ExecuteSql(sql);
            }
		    return dt;
        }

        private void Insert_tb(DigSqlite sqlite, string sql, DataTable dt)
        {
        }
        private void treeViewList_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // The node whose text equals the first top-level node, the meeting, cannot be dragged.
            // DoDragDrop returns only after the drop is done, so the selection is cleared after
            // the drop handler has run.
            TreeNode node = e.Item as TreeNode;
            if (treeViewList.Nodes[0].Text==node.Text) return;
            
            treeViewList.DoDragDrop(e.Item, DragDropEffects.Copy);

            treeViewList.SelectedNode = null;
        }

        private void treeViewList_DragEnter(object sender, DragEventArgs e)
        {
            // Only TreeNode data is accepted, and the Copy effect matches what ItemDrag offers, so
            // the drop event can fire.
            TreeNode node = (TreeNode)e.Data.GetData(typeof(TreeNode));
            if (node != null)
            {
                e.Effect = DragDropEffects.Copy;
            }
        }
        //把拖运的节点拖到目标节点中
        private void treeViewList_DragDrop(object sender, DragEventArgs e)
        {
            // Reorders pages inside the first top-level node only. The dragged node is removed,
            // and its clone goes after the drop target, or at the end when dropped on empty space.
            // Example: children A, B, C, D, drag A onto C: after removing A, C has index 1, so the
            // clone goes to index 2, giving B, C, A, D.
            TreeNode meetnode = null;
            if (treeViewList.Nodes.Count > 0) {
                meetnode = treeViewList.Nodes[0];
            }
            if (meetnode == null) return;
            TreeNode node = (TreeNode)e.Data.GetData(typeof(TreeNode));
            TreeNode newNode = (TreeNode)node.Clone();
            Point pt = treeViewList.PointToClient(new Point(e.X, e.Y));
            //获取拖到的目标节点
            TreeNode dropNode = treeViewList.GetNodeAt(pt);
            //如果拖到的目标节点不为空
            if (dropNode != null)
            {
               //表示是拖动操作，即删除原有节点
                meetnode.Nodes.Remove(node);
                int index = dropNode.Index + 1;
                meetnode.Nodes.Insert(index, newNode);
            }
            else
            {
                //删除原有节点
                meetnode.Nodes.Remove(node);
                meetnode.Nodes.Add(newNode);
            }
            // The new order is saved to Common.TabSequential, so QueueReorganization can restore
            // it after later changes and rebuilds.
            Common.TabSequential.Clear();
            foreach (TreeNode n in treeViewList.Nodes[0].Nodes)
            {
                Common.TabSequential.Add(n.Text);
            }
            treeViewList.ExpandAll();
            treeViewList.Focus();//响应页签的切换
            treeViewList.SelectedNode = newNode;
        }

        public void QueueReorganization()
        {
            TreeNode meetnode = null;
            if (treeViewList.Nodes.Count > 0)
            {
                meetnode = treeViewList.Nodes[0];
            }
            if (meetnode == null) return;
            // When no order has been saved yet, the current order of the pages under the first
            // top-level node becomes the saved order, and nothing is moved.
            if (Common.TabSequential.Count <= 0)
            {
                Common.TabSequential.Clear();
                foreach (TreeNode n in treeViewList.Nodes[0].Nodes)
                {
                    Common.TabSequential.Add(n.Text);
                }
            }
            else
            {
                // Moves each node named in Common.TabSequential, in saved order, to the next free
                // position after the nodes already placed. The break
                // is required because the collection was just changed inside the foreach. Names no
                // longer in the tree are skipped, and nodes not named in the list end up after the
                // named ones. Example: a saved order of C,A,B applied to A,B,C,D gives C,A,B,D.
                int pos = 0;
                for (int i = 0; i < Common.TabSequential.Count; i++)
                {
                    string str = Common.TabSequential[i];
                    foreach (TreeNode t in treeViewList.Nodes[0].Nodes)
                    {
                        if (t.Text == str)
                        {
                            meetnode.Nodes.Remove(t);
                            meetnode.Nodes.Insert(pos++, t);
                            break;
                        }
                    }
                }
            }
            // Always ends with everything expanded and the first top-level node selected, whatever
            // was selected before.
            treeViewList.ExpandAll();
            treeViewList.Focus();//响应页签的切换
            treeViewList.SelectedNode = treeViewList.Nodes[0];//主题
        }

        /// <summary>
        /// With OwnerDrawText, each node's text area is cleared to white first. Only a state
        /// exactly equal to Selected gets the blue box 5 pixels wider and red text. A state that
        /// combines Selected with Focused falls through to default drawing, like every other node.
        /// </summary>
        private void treeViewList_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            e.Graphics.FillRectangle(Brushes.White, e.Node.Bounds);
            if (e.State == TreeNodeStates.Selected)
            {
                e.Graphics.FillRectangle(Brushes.CornflowerBlue, new Rectangle(e.Node.Bounds.Left, e.Node.Bounds.Top, e.Node.Bounds.Width + 5, e.Node.Bounds.Height));
                RectangleF str = new RectangleF(e.Bounds.X, e.Bounds.Y, e.Bounds.Width + 5, e.Bounds.Height);
                e.Graphics.DrawString(e.Node.Text, treeViewList.Font, Brushes.Red, str);
                return;
            }
            e.DrawDefault = true;
        }
        #region 组件初始话
        /// <summary>
        /// Owns the image list and both context menus, and is disposed in Dispose.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Designer setup. The resource manager applies localized layout, the three image keys are
        /// set (index 1 is the page icon used by AddNodeToTreeView) and each handler is wired here.
        /// The add-meeting toolbar button runs toolStripButton1_Click, and the TabText set here is
        /// replaced when refreshLanguage runs.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SolutionExplorer));
            this.panel1 = new System.Windows.Forms.Panel();
            this.treeViewList = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripBtnShowLock = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripBtnAddMeetNode = new System.Windows.Forms.ToolStripButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.MeetContexMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextSetCurrent = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.ContextNewPage = new System.Windows.Forms.ToolStripMenuItem();
            this.ContextLoadPdf = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.ContextLockUnLockMeet = new System.Windows.Forms.ToolStripMenuItem();
            this.ContextDeleteMeet = new System.Windows.Forms.ToolStripMenuItem();
            this.ContextMeetInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.PastToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PageContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.pageContextShow = new System.Windows.Forms.ToolStripMenuItem();
            this.pageContextEditTitle = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.pageContextDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.pageContextOption = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.CopyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.MeetContexMenu.SuspendLayout();
            this.PageContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.panel1.Controls.Add(this.treeViewList);
            this.panel1.Controls.Add(this.toolStrip1);
            this.panel1.Controls.Add(this.groupBox1);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // treeViewList
            // 
            this.treeViewList.AllowDrop = true;
            this.treeViewList.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.treeViewList, "treeViewList");
            this.treeViewList.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.treeViewList.FullRowSelect = true;
            this.treeViewList.HideSelection = false;
            this.treeViewList.ImageList = this.imageList1;
            this.treeViewList.Name = "treeViewList";
            this.treeViewList.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.treeViewList_DrawNode);
            this.treeViewList.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.treeViewList_ItemDrag);
            this.treeViewList.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeViewList_DragDrop);
            this.treeViewList.DragEnter += new System.Windows.Forms.DragEventHandler(this.treeViewList_DragEnter);
            this.treeViewList.DoubleClick += new System.EventHandler(this.treeViewList_DoubleClick);
            this.treeViewList.MouseClick += new System.Windows.Forms.MouseEventHandler(this.treeViewList_MouseClick);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "会议标识.png");
            this.imageList1.Images.SetKeyName(1, "01.png");
            this.imageList1.Images.SetKeyName(2, "48x48.png");
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.SystemColors.Control;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripBtnShowLock,
            this.toolStripButton3,
            this.toolStripBtnAddMeetNode});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // toolStripBtnShowLock
            // 
            this.toolStripBtnShowLock.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtnShowLock.Image = global::Code.Properties.Resources.锁定;
            resources.ApplyResources(this.toolStripBtnShowLock, "toolStripBtnShowLock");
            this.toolStripBtnShowLock.Name = "toolStripBtnShowLock";
            this.toolStripBtnShowLock.Click += new System.EventHandler(this.toolStripBtnShowLock_Click);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.Name = "toolStripButton3";
            resources.ApplyResources(this.toolStripButton3, "toolStripButton3");
            // 
            // toolStripBtnAddMeetNode
            // 
            this.toolStripBtnAddMeetNode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripBtnAddMeetNode, "toolStripBtnAddMeetNode");
            this.toolStripBtnAddMeetNode.Name = "toolStripBtnAddMeetNode";
            this.toolStripBtnAddMeetNode.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // MeetContexMenu
            // 
            this.MeetContexMenu.BackColor = System.Drawing.SystemColors.Control;
            this.MeetContexMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.MeetContexMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextSetCurrent,
            this.toolStripSeparator3,
            this.ContextNewPage,
            this.ContextLoadPdf,
            this.toolStripSeparator1,
            this.ContextLockUnLockMeet,
            this.ContextDeleteMeet,
            this.ContextMeetInfo,
            this.toolStripSeparator5,
            this.PastToolStripMenuItem});
            this.MeetContexMenu.Name = "MeetContexMenu";
            resources.ApplyResources(this.MeetContexMenu, "MeetContexMenu");
            // 
            // contextSetCurrent
            // 
            this.contextSetCurrent.Name = "contextSetCurrent";
            resources.ApplyResources(this.contextSetCurrent, "contextSetCurrent");
            this.contextSetCurrent.Click += new System.EventHandler(this.contextSetCurrent_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // ContextNewPage
            // 
            this.ContextNewPage.Name = "ContextNewPage";
            resources.ApplyResources(this.ContextNewPage, "ContextNewPage");
            this.ContextNewPage.Click += new System.EventHandler(this.ContextNewPage_Click);
            // 
            // ContextLoadPdf
            // 
            this.ContextLoadPdf.Name = "ContextLoadPdf";
            resources.ApplyResources(this.ContextLoadPdf, "ContextLoadPdf");
            this.ContextLoadPdf.Click += new System.EventHandler(this.ContextLoadPdf_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // ContextLockUnLockMeet
            // 
            this.ContextLockUnLockMeet.Name = "ContextLockUnLockMeet";
            resources.ApplyResources(this.ContextLockUnLockMeet, "ContextLockUnLockMeet");
            this.ContextLockUnLockMeet.Click += new System.EventHandler(this.ContextLockUnLockMeet_Click);
            // 
            // ContextDeleteMeet
            // 
            this.ContextDeleteMeet.Name = "ContextDeleteMeet";
            resources.ApplyResources(this.ContextDeleteMeet, "ContextDeleteMeet");
            this.ContextDeleteMeet.Click += new System.EventHandler(this.ContextDeleteMeet_Click);
            // 
            // ContextMeetInfo
            // 
            this.ContextMeetInfo.Name = "ContextMeetInfo";
            resources.ApplyResources(this.ContextMeetInfo, "ContextMeetInfo");
            this.ContextMeetInfo.Click += new System.EventHandler(this.ContextMeetInfo_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // PastToolStripMenuItem
            // 
            resources.ApplyResources(this.PastToolStripMenuItem, "PastToolStripMenuItem");
            this.PastToolStripMenuItem.Name = "PastToolStripMenuItem";
            this.PastToolStripMenuItem.Click += new System.EventHandler(this.Past_ToolStripMenuItem_Click);
            // 
            // PageContextMenu
            // 
            this.PageContextMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.PageContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pageContextShow,
            this.pageContextEditTitle,
            this.toolStripSeparator2,
            this.pageContextDelete,
            this.pageContextOption,
            this.toolStripSeparator4,
            this.CopyToolStripMenuItem});
            this.PageContextMenu.Name = "PageContextMenu";
            resources.ApplyResources(this.PageContextMenu, "PageContextMenu");
            // 
            // pageContextShow
            // 
            this.pageContextShow.Name = "pageContextShow";
            resources.ApplyResources(this.pageContextShow, "pageContextShow");
            this.pageContextShow.Click += new System.EventHandler(this.pageContextShow_Click);
            // 
            // pageContextEditTitle
            // 
            this.pageContextEditTitle.Name = "pageContextEditTitle";
            resources.ApplyResources(this.pageContextEditTitle, "pageContextEditTitle");
            this.pageContextEditTitle.Click += new System.EventHandler(this.pageContextEditTitle_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // pageContextDelete
            // 
            this.pageContextDelete.Name = "pageContextDelete";
            resources.ApplyResources(this.pageContextDelete, "pageContextDelete");
            this.pageContextDelete.Click += new System.EventHandler(this.pageContextDelete_Click);
            // 
            // pageContextOption
            // 
            this.pageContextOption.Name = "pageContextOption";
            resources.ApplyResources(this.pageContextOption, "pageContextOption");
            this.pageContextOption.Click += new System.EventHandler(this.pageContextOption_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // CopyToolStripMenuItem
            // 
            this.CopyToolStripMenuItem.Name = "CopyToolStripMenuItem";
            resources.ApplyResources(this.CopyToolStripMenuItem, "CopyToolStripMenuItem");
            this.CopyToolStripMenuItem.Click += new System.EventHandler(this.Copy_ToolStripMenuItem_Click);
            // 
            // SolutionExplorer
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.Controls.Add(this.panel1);
            this.DockAreas = ((WeifenLuo.WinFormsUI.Docking.DockAreas)((((WeifenLuo.WinFormsUI.Docking.DockAreas.DockLeft | WeifenLuo.WinFormsUI.Docking.DockAreas.DockRight)
                        | WeifenLuo.WinFormsUI.Docking.DockAreas.DockTop)
                        | WeifenLuo.WinFormsUI.Docking.DockAreas.DockBottom)));
            this.HideOnClose = true;
            this.MinimizeBox = false;
            this.Name = "SolutionExplorer";
            this.ShowHint = WeifenLuo.WinFormsUI.Docking.DockState.DockLeft;
            this.TabText = "会议管理";
            this.Load += new System.EventHandler(this.SolutionExplorer_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.MeetContexMenu.ResumeLayout(false);
            this.PageContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
    #endregion

}
