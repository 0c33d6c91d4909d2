/*
 * Runs the main MDI window that hosts the solution explorer, the page windows and the project
 * menus, and answers the BMainFrm calls made on it. Opening a .dig file reads its user-list header
 * and then lets RootNodeSingle load the meeting databases. New pages go through NewPage and then
 * AddNewPage, which registers them with RootNodeSingle and shows them. Project name, path, users
 * and the current meeting all live in RootNodeSingle. The IsSave flag is cleared by page creation,
 * set by saving or loading, and decides whether closing asks for confirmation.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Code;
using Code.DataInfo;
using Code.DigFrm;

namespace DrawTools
{
    /// <summary>
    /// 主窗口：多文档窗口，左侧为解决方案资源管理器，页面作为子窗口显示
    /// </summary>
    public partial class MainFrm : BMainFrm
    {
        /// <summary>
        /// 工程是否加密（保存时写入TB_PROJECT_INFO）
        /// </summary>
        private bool m_isLock = false;
        /// <summary>
        /// Tea-service window. WaterEvent creates it on first use and creates a new one once the
        /// old one is disposed.
        /// </summary>
        private ShortMsgForm m_shortMsgForm = null;

        public MainFrm()
        {
            InitializeComponent();
            RootNodeSingle.FrmProjection = new FrmProjection();
            // A form must stop being top-level before it can be added to Controls; WinForms
            // rejects a top-level form as a child control.
            SolutionExplorer.TopLevel = false;
            SolutionExplorer.FormBorderStyle = FormBorderStyle.None;
            SolutionExplorer.Dock = DockStyle.Left;
            SolutionExplorer.Width = 260;
            Controls.Add(SolutionExplorer);
            SolutionExplorer.Show();
            // Index 0 puts the explorer at the front of the main window's z-order.
            Controls.SetChildIndex(SolutionExplorer, 0);
            // Status text can arrive from any thread, so OnSetStatusBarLabel marshals it to the UI
            // thread.
            Showinfo._showinf.SetMainStatusBarLabel += OnSetStatusBarLabel;
            // 主窗口激活时才刷新音量表（BackSendInfo.SetVolume）
            Activated += (s, e) => isActive = true;
            Deactivate += (s, e) => isActive = false;
            // 激活的页面为当前议题：DrawArea只重画当前议题（或第一页）
            MdiChildActivate += (s, e) =>
            {
                // When no child is active, or the active child is not a BDigForm, the previous
                // topic name is kept.
                if (ActiveMdiChild is BDigForm page)
                {
                    Common.CurrentTopicStringName = page.Text;
                    page.OnRefresh();
                }
            };
            LanguageHelper.SetLang(LanguageHelper.LANG, this, GetType(), false);
            // Project-dependent menus stay disabled until a project has been loaded.
            enablebtn(false);
            OnChageMainUIOfLoginType();
            OnChangeMainTitleText();
        }

        /// <summary>
        /// Finds the label named "status" + name, so "IC" targets "statusIC"; an unknown name is
        /// ignored. From another thread the text is set through BeginInvoke, so the caller does not
        /// wait for the update.
        /// </summary>
        private void OnSetStatusBarLabel(string name, string text)
        {
            ToolStripItem label = statusStrip.Items["status" + name];
            if (label == null)
            {
                return;
            }
            if (InvokeRequired)
            {
                BeginInvoke(new Action(() => label.Text = text));
            }
            else
            {
                label.Text = text;
            }
        }

        #region BMainFrm
        /// <summary>
        /// Builds the title from its parts; with project "Hall" and user "admin" the result is TEXT
        /// + " - Hall [admin]". A missing part is left out.
        /// </summary>
        public override void OnChangeMainTitleText()
        {
            string title = TEXT;
            if (!string.IsNullOrEmpty(RootNodeSingle.ProjectName))
            {
                title += " - " + RootNodeSingle.ProjectName;
            }
            if (RootNodeSingle.CurOperUser != null)
            {
                title += " [" + RootNodeSingle.CurOperUser.UserName + "]";
            }
            Text = title;
        }

        /// <summary>
        /// Turns on or off the menus that need a loaded project. The close-projection item is not
        /// among them; ProjectControlButton sets it.
        /// </summary>
        public override void enablebtn(bool key)
        {
            menuSave.Enabled = key;
            menuSaveAs.Enabled = key;
            menuPageBackground.Enabled = key;
            menuOnline.Enabled = key;
            menuOpenProjection.Enabled = key;
        }

        public override void OnChageMainUIOfLoginType()
        {
            ELoginType type = RootNodeSingle.LoginType;
            menuProjectMode.Checked = type == ELoginType.PROJECT_USER_LOGIN;
            menuAdminMode.Checked = type == ELoginType.ADMIN_USER_LOGIN;
            menuCommandMode.Checked = type == ELoginType.COMMAND_USER_LOGIN;
            // The IC reader menu is shown only to roles that hold the IC right.
            menuICReader.Visible = Role.SelfRole.HasRole(Role.MenuRole.IC);
        }

        /// <summary>
        /// 打开模板或工程文件：模板复制为当前工程的.dig（尚无工程时以该文件为工程），
        /// 先读出文件头的用户列表（4字节长度+序列化的用户），再由根节点解包各会议数据库
        /// </summary>
        public override void OpenDig(string templateFilePath)
        {
            // menuOpen clears ProjectName first, so an opened file sets the project's path and
            // name. A template opened into an existing project is instead copied over that
            // project's .dig.
            if (string.IsNullOrEmpty(RootNodeSingle.ProjectName))
            {
                RootNodeSingle.ProjectPath = Path.GetDirectoryName(Path.GetFullPath(templateFilePath));
                RootNodeSingle.ProjectName = Path.GetFileNameWithoutExtension(templateFilePath);
            }
            string dig = Path.GetFullPath(Path.Combine(RootNodeSingle.ProjectPath, RootNodeSingle.ProjectName + ".dig"));
            // The copy is skipped when the file already is the project file, because File.Copy
            // cannot copy a file onto itself.
            if (Path.GetFullPath(templateFilePath) != dig)
            {
                File.Copy(templateFilePath, dig, true);
            }
            List<OperUserInfo> users = new List<OperUserInfo>();
            using (FileStream fs = new FileStream(dig, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                byte[] lengthBytes = new byte[4];
                fs.Read(lengthBytes, 0, 4);
                // The header length is big-endian. Bytes 00 00 01 2C give 300, so the serialized
                // user list fills bytes 4 to 303 of the file.
                int length = lengthBytes[0] << 24 | lengthBytes[1] << 16 | lengthBytes[2] << 8 | lengthBytes[3];
                System.Runtime.Serialization.IFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                ListOperUserInfoFile vuf = (ListOperUserInfoFile)formatter.Deserialize(new MemoryStream(new BinaryReader(fs).ReadBytes(length)));
                foreach (OperUserInfoFile file in vuf._OperUserInfoFile)
                {
                    users.Add(new OperUserInfo { UserName = file.UserName, Passwd = file.Passwd, IsAdmin = file.IsAdmin, IsCommon = file.IsCommon, IsProj = file.IsProj });
                }
                // Records the header size, 4 + length, which is 304 in the example above.
                RootNodeSingle.userLength = 4 + length;
            }
            RootNodeSingle.SetUserlist(users);
            // 各会议数据库解包到程序目录的database下
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, "database"));
            // IsSave and the menus change only when the load succeeds; the title is refreshed
            // either way.
            if (RootNodeSingle.LoadFromSqliteDatabase(this, ELoginType.PROJECT_USER_LOGIN))
            {
                IsSave = true;
                enablebtn(RootNodeSingle.ListNodes.Count > 0);
            }
            OnChangeMainTitleText();
        }

        /// <summary>
        /// A PDF page needs a confirmed dialog and a document that loads. On cancel or load failure
        /// nothing is added, and the method returns null. A scene page gets a unique default name
        /// instead.
        /// </summary>
        public override BDigForm CreateNewDigFrm(MeetNode mNode, EPageType pageType)
        {
            BDigForm page;
            if (pageType == EPageType.WORDPDF_PAGE)
            {
                PdfSetFrm frm = new PdfSetFrm(this);
                if (frm.ShowDialog(this) != DialogResult.OK)
                {
                    return null;
                }
                page = NewPage(pageType);
                page.TitleName = Path.GetFileNameWithoutExtension(frm.MPdfPath);
                if (!((PdfPageFrom)page).LoadDocument(frm.MPdfPath))
                {
                    // The page was never registered, so it only needs disposing.
                    page.Dispose();
                    return null;
                }
                return AddNewPage(mNode, page);
            }
            page = NewPage(pageType);
            page.TitleName = NewPageName(mNode, LanguageHelper.get("main_frm_new_scene_page"));
            return AddNewPage(mNode, page);
        }

        /// <summary>
        /// 粘贴页面：以复制的页面背景及缩放新建一个场景页面
        /// </summary>
        public override BDigForm CreateNewDigFrm(MeetNode mNode, string newpagename)
        {
            // The page is registered first and receives the copied content only after that. A
            // rejected page has already been disposed by AddNewPage.
            PageDrawFrom page = (PageDrawFrom)NewPage(EPageType.SCENE_PAGE);
            page.TitleName = newpagename;
            if (AddNewPage(mNode, page) == null)
            {
                return null;
            }
            page.PasteFromCopy();
            return page;
        }

        /// <summary>
        /// Builds a page for loading stored data. Unlike CreateNewDigFrm, it assigns no PageId,
        /// does not call RootNodeSingle.AddPage and does not show the page.
        /// </summary>
        public override BDigForm LoadNewDigFrm(MeetNode mNode, EPageType pageType)
        {
            BDigForm page = NewPage(pageType);
            page.NodeParent = mNode;
            page.LoginType = RootNodeSingle.LoginType;
            return page;
        }

        private BDigForm NewPage(EPageType pageType)
        {
            BDigForm page = pageType == EPageType.WORDPDF_PAGE ? new PdfPageFrom(this) : (BDigForm)new PageDrawFrom(this);
            page.PageType = pageType;
            // Setting MdiParent makes the page open inside the main window.
            page.MdiParent = this;
            return page;
        }

        private BDigForm AddNewPage(MeetNode mNode, BDigForm page)
        {
            string errMsg;
            // The next id is one above the highest id in the meeting. Ids 1, 2 and 5 give 6, and
            // an empty meeting gives 1 through DefaultIfEmpty(0).
            page.PageId = mNode.ListNodes.OfType<BDigForm>().Select(p => p.PageId).DefaultIfEmpty(0).Max() + 1;
            if (!RootNodeSingle.AddPage(mNode, page, out errMsg))
            {
                MessageBox.Show(errMsg);
                page.Dispose();
                return null;
            }
            // Marks unsaved changes so that closing the window asks for confirmation.
            IsSave = false;
            page.Show();
            return page;
        }

        /// <summary>
        /// 会议内不重名的页面名称，如"场景页面1"、"场景页面2"
        /// </summary>
        private static string NewPageName(MeetNode mNode, string prefix)
        {
            // Takes the lowest free number. With "Page1" and "Page2" present the result is
            // "Page3"; with only "Page2" present it is "Page1".
            int index = 1;
            while (mNode.ListNodeFindChirdByName(prefix + index) != null)
            {
                index++;
            }
            return prefix + index;
        }

        public override void encryption(bool islock)
        {
            // Only stores the flag; it takes effect at the next Save.
            m_isLock = islock;
        }

        public override void showtool(bool on)
        {
            statusProgress.Visible = on;
        }

        /// <summary>
        /// 结束在线检测：各页面的单元回到会议状态
        /// </summary>
        public override void exitonline()
        {
            OnSetStatusBarLabel("Online", string.Empty);
            // With no current meeting the sequence is empty and only the status label is cleared.
            foreach (BDigForm page in RootNodeSingle.CurMeet?.ListNodes.OfType<BDigForm>() ?? Enumerable.Empty<BDigForm>())
                page.OnMiconline(false, null);
        }

        /// <summary>
        /// 结束故障检测：各页面的单元清除故障显示
        /// </summary>
        public override void exitbreakdown()
        {
            OnSetStatusBarLabel("Breakdown", string.Empty);
            foreach (BDigForm page in RootNodeSingle.CurMeet?.ListNodes.OfType<BDigForm>() ?? Enumerable.Empty<BDigForm>())
                page.MikeBreakdown(false, null);
        }

        public override void exiticsign()
        {
            OnSetStatusBarLabel("IC", string.Empty);
        }

        public override void RefreshMain()
        {
            (ActiveMdiChild as BDigForm)?.OnRefresh();
        }

        /// <summary>
        /// 有单元申请茶水：打开茶水服务窗口
        /// </summary>
        public override void WaterEvent()
        {
            if (m_shortMsgForm == null || m_shortMsgForm.IsDisposed)
            {
                // The graphics lists of the meeting's scene pages are captured only when the
                // window is created. Pages added later are not included until a new window is
                // made.
                List<GraphicsList> lists = RootNodeSingle.CurMeet.ListNodes.OfType<PageDrawFrom>().Select(p => p.drawArea.drawAreaDoc.GraphicsList).ToList();
                m_shortMsgForm = new ShortMsgForm(lists);
                m_shortMsgForm.Show(this);
            }
            // A closed tea window is only hidden (its Dispose hides it): show it again.
            m_shortMsgForm.Show();
            m_shortMsgForm.Activate();
        }

        public override void WaterCloseEvent()
        {
            // Closing is attempted only on a live window; a null or disposed one is left alone.
            if (m_shortMsgForm != null && !m_shortMsgForm.IsDisposed)
            {
                m_shortMsgForm.Close();
            }
        }

        public override void ProjectControlButton(bool Open, bool Cancel)
        {
            menuOpenProjection.Enabled = Open;
            menuCloseProjection.Enabled = Cancel;
        }
        #endregion

        #region 菜单
        private void menuNewProject_Click(object sender, EventArgs e)
        {
            ProjectInfoSetFrm frm = new ProjectInfoSetFrm(this);
            frm.ShowDialog(this);
            // A cancelled dialog leaves the current project untouched.
            if (!frm.IsOkFlag)
            {
                return;
            }
            // The old project and its users are cleared before the new one is set and saved at
            // once.
            RootNodeSingle.instanceReset();
            RootNodeSingle.clearOperUserInfo();
            SetProject(frm);
            enablebtn(false);
        }

        private void menuOpen_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog { Filter = "*.dig|*.dig" };
            if (ofd.ShowDialog(this) == DialogResult.OK)
            {
                RootNodeSingle.ProjectName = null;
                OpenDig(ofd.FileName);
            }
        }

        private void menuSave_Click(object sender, EventArgs e)
        {
            // A project without a name goes through Save As, so Save never runs without a target.
            if (string.IsNullOrEmpty(RootNodeSingle.ProjectName))
            {
                menuSaveAs_Click(sender, e);
                return;
            }
            Save();
        }

        private void menuSaveAs_Click(object sender, EventArgs e)
        {
            // The dialog starts with the current project values. Confirming saves the project
            // under the values entered.
            ProjectInfoSetFrm frm = new ProjectInfoSetFrm(this);
            frm.ProjName = RootNodeSingle.ProjectName;
            frm.ProjLoaction = RootNodeSingle.ProjectPath;
            frm.ProjMemo = RootNodeSingle.ProjectMemo;
            frm.ShowDialog(this);
            if (frm.IsOkFlag)
            {
                SetProject(frm);
            }
        }

        private void SetProject(ProjectInfoSetFrm frm)
        {
            RootNodeSingle.ProjectName = frm.ProjName;
            RootNodeSingle.ProjectPath = frm.ProjLoaction;
            // The target folder is created before Save writes into it.
            Directory.CreateDirectory(frm.ProjLoaction);
            RootNodeSingle.ProjectMemo = frm.ProjMemo;
            m_isLock = frm.islock;
            // Saves first and then refreshes the tree and title, so both show the saved project.
            Save();
            SolutionExplorer.UpdateTreeNode();
            OnChangeMainTitleText();
        }

        private void Save()
        {
            Cursor = Cursors.WaitCursor;
            // The finally block restores the cursor even if saving throws. In that case IsSave
            // stays false and the exception reaches the caller.
            try
            {
                RootNodeSingle.SaveAllToSqliteDataBase(m_isLock);
                IsSave = true;
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void menuExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void menuLogin_Click(object sender, EventArgs e)
        {
            UserLoginFrm frm = new UserLoginFrm(this);
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                RootNodeSingle.SetCurrUser(frm.OperUser);
                OnChangeMainTitleText();
            }
        }

        private void menuUserManager_Click(object sender, EventArgs e)
        {
            new UserManegerFrm(this).ShowDialog(this);
        }

        private void menuMode_Click(object sender, EventArgs e)
        {
            // Each mode menu item's Tag must hold an ELoginType; any other Tag makes the cast
            // throw.
            RootNodeSingle.OnChageLoginStyle((ELoginType)((ToolStripItem)sender).Tag);
        }

        private void menuTemplate_Click(object sender, EventArgs e)
        {
            new TemplateMgtFrm().ShowDialog(this);
        }

        private void menuUnitManagement_Click(object sender, EventArgs e)
        {
            new UnitManagement().ShowDialog(this);
        }

        private void menuPageBackground_Click(object sender, EventArgs e)
        {
            (ActiveMdiChild as BDigForm)?.OnPageOption(sender, e);
        }

        private void menuOnline_Click(object sender, EventArgs e)
        {
            // Reuses the online window while it is alive and creates a new one after it has been
            // disposed.
            if (frm == null || frm.IsDisposed)
            {
                frm = new Frm_IsOnline(this);
            }
            frm.Show(this);
            frm.Activate();
        }

        private void menuOpenProjection_Click(object sender, EventArgs e)
        {
            BDigForm page = ActiveMdiChild as BDigForm;
            // Projection starts only when a page is active and a meeting is current; the active
            // page's PageId selects what to project.
            if (page != null && RootNodeSingle.CurMeet != null)
            {
                Common.ProjectionState = true;
                RootNodeSingle.CurMeet.StartProject(page.PageId);
            }
        }

        /// <summary>
        /// 同“结束投影”按钮：清投影状态，关闭投影并把投影按钮恢复为“开始投影”
        /// （按阶段切换过投影页时，按钮所投的页可以不是正在投影的页，故对每一页都结束）
        /// </summary>
        private void menuCloseProjection_Click(object sender, EventArgs e)
        {
            Common.ProjectionState = false;
            foreach (BDigForm page in RootNodeSingle.CurMeet.ListNodes.OfType<BDigForm>())
            {
                // Only pages still projecting are closed, but every page gets the end message, for
                // example "结束投影:3" for page 3.
                if (page.ProjectionState)
                    RootNodeSingle.CurMeet.CloseProject(page.PageId);
                RootNodeSingle.CurMeet.m_MyEvent_GetVoteEvent("结束投影:" + page.PageId);
            }
            RefreshMain();
        }

        private void menuICReader_Click(object sender, EventArgs e)
        {
            // The reader is created and loaded once and kept in RootNodeSingle, so later clicks
            // reuse it and its card-id callback.
            ICInstanceClazz reader = RootNodeSingle.ICInstanceClazz;
            if (reader == null)
            {
                reader = new ICInstanceClazz(this);
                // Each non-null id from the reader is written to the IC status label.
                reader.CallBackId_Event += (o, ev) => { if (o != null) OnSetStatusBarLabel("IC", o.ToString()); };
                reader.load();
                RootNodeSingle.ICInstanceClazz = reader;
            }
            // A connection is attempted only when none exists. On failure a message is shown and
            // nothing is started.
            if (!reader.isConn && !reader.connect())
            {
                OnSetStatusBarLabel("IC", LanguageHelper.get("main_frm_ic_connect_failed"));
                return;
            }
            OnSetStatusBarLabel("IC", reader.getConnectInfo());
            // Reading starts only once; the buzzer sounds on every successful click.
            if (!reader.isStaring())
            {
                reader.start();
            }
            reader.buzzer();
        }

        private void MainFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The prompt appears only for unsaved changes in a non-empty project. Any answer other
            // than Yes cancels the close.
            if (!IsSave && RootNodeSingle.ListNodes.Count > 0
                && MessageBox.Show(LanguageHelper.get("main_frm_exit_without_save"), Text, MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                e.Cancel = true;
            }
        }
        #endregion
    }
}
