namespace DrawTools
{
    partial class MainFrm
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.menuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.menuNewProject = new System.Windows.Forms.ToolStripMenuItem();
            this.menuOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSave = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.menuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuUser = new System.Windows.Forms.ToolStripMenuItem();
            this.menuLogin = new System.Windows.Forms.ToolStripMenuItem();
            this.menuUserManager = new System.Windows.Forms.ToolStripMenuItem();
            this.menuProjectMode = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAdminMode = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCommandMode = new System.Windows.Forms.ToolStripMenuItem();
            this.menuTool = new System.Windows.Forms.ToolStripMenuItem();
            this.menuTemplate = new System.Windows.Forms.ToolStripMenuItem();
            this.menuUnitManagement = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPageBackground = new System.Windows.Forms.ToolStripMenuItem();
            this.menuOnline = new System.Windows.Forms.ToolStripMenuItem();
            this.menuOpenProjection = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCloseProjection = new System.Windows.Forms.ToolStripMenuItem();
            this.menuICReader = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.statusNet = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusLocation = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusSize = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusOnline = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusBreakdown = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusIC = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusProgress = new System.Windows.Forms.ToolStripProgressBar();
            this.menuStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFile,
            this.menuUser,
            this.menuTool});
            this.menuStrip.Name = "menuStrip";
            // 
            // menuFile
            // 
            this.menuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuNewProject,
            this.menuOpen,
            this.menuSave,
            this.menuSaveAs,
            this.menuExit});
            this.menuFile.Name = "menuFile";
            this.menuFile.Text = "文件(&F)";
            // 
            // menuNewProject
            // 
            this.menuNewProject.Name = "menuNewProject";
            this.menuNewProject.Text = "新建工程";
            this.menuNewProject.Click += new System.EventHandler(this.menuNewProject_Click);
            // 
            // menuOpen
            // 
            this.menuOpen.Name = "menuOpen";
            this.menuOpen.Text = "打开工程";
            this.menuOpen.Click += new System.EventHandler(this.menuOpen_Click);
            // 
            // menuSave
            // 
            this.menuSave.Name = "menuSave";
            this.menuSave.Text = "保存";
            this.menuSave.Click += new System.EventHandler(this.menuSave_Click);
            // 
            // menuSaveAs
            // 
            this.menuSaveAs.Name = "menuSaveAs";
            this.menuSaveAs.Text = "另存为";
            this.menuSaveAs.Click += new System.EventHandler(this.menuSaveAs_Click);
            // 
            // menuExit
            // 
            this.menuExit.Name = "menuExit";
            this.menuExit.Text = "退出";
            this.menuExit.Click += new System.EventHandler(this.menuExit_Click);
            // 
            // menuUser
            // 
            this.menuUser.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuLogin,
            this.menuUserManager,
            this.menuProjectMode,
            this.menuAdminMode,
            this.menuCommandMode});
            this.menuUser.Name = "menuUser";
            this.menuUser.Text = "用户(&U)";
            // 
            // menuLogin
            // 
            this.menuLogin.Name = "menuLogin";
            this.menuLogin.Text = "登录";
            this.menuLogin.Click += new System.EventHandler(this.menuLogin_Click);
            // 
            // menuUserManager
            // 
            this.menuUserManager.Name = "menuUserManager";
            this.menuUserManager.Text = "用户管理";
            this.menuUserManager.Click += new System.EventHandler(this.menuUserManager_Click);
            // 
            // menuProjectMode
            // 
            this.menuProjectMode.Name = "menuProjectMode";
            this.menuProjectMode.Tag = Code.ELoginType.PROJECT_USER_LOGIN;
            this.menuProjectMode.Text = "工程模式";
            this.menuProjectMode.Click += new System.EventHandler(this.menuMode_Click);
            // 
            // menuAdminMode
            // 
            this.menuAdminMode.Name = "menuAdminMode";
            this.menuAdminMode.Tag = Code.ELoginType.ADMIN_USER_LOGIN;
            this.menuAdminMode.Text = "管理模式";
            this.menuAdminMode.Click += new System.EventHandler(this.menuMode_Click);
            // 
            // menuCommandMode
            // 
            this.menuCommandMode.Name = "menuCommandMode";
            this.menuCommandMode.Tag = Code.ELoginType.COMMAND_USER_LOGIN;
            this.menuCommandMode.Text = "会议模式";
            this.menuCommandMode.Click += new System.EventHandler(this.menuMode_Click);
            // 
            // menuTool
            // 
            this.menuTool.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuTemplate,
            this.menuUnitManagement,
            this.menuPageBackground,
            this.menuOnline,
            this.menuOpenProjection,
            this.menuCloseProjection,
            this.menuICReader});
            this.menuTool.Name = "menuTool";
            this.menuTool.Text = "工具(&T)";
            // 
            // menuTemplate
            // 
            this.menuTemplate.Name = "menuTemplate";
            this.menuTemplate.Text = "模板管理";
            this.menuTemplate.Click += new System.EventHandler(this.menuTemplate_Click);
            // 
            // menuUnitManagement
            // 
            this.menuUnitManagement.Name = "menuUnitManagement";
            this.menuUnitManagement.Text = "触屏单元管理";
            this.menuUnitManagement.Click += new System.EventHandler(this.menuUnitManagement_Click);
            // 
            // menuPageBackground
            // 
            this.menuPageBackground.Name = "menuPageBackground";
            this.menuPageBackground.Text = "页面背景";
            this.menuPageBackground.Click += new System.EventHandler(this.menuPageBackground_Click);
            // 
            // menuOnline
            // 
            this.menuOnline.Name = "menuOnline";
            this.menuOnline.Text = "在线检测";
            this.menuOnline.Click += new System.EventHandler(this.menuOnline_Click);
            // 
            // menuOpenProjection
            // 
            this.menuOpenProjection.Name = "menuOpenProjection";
            this.menuOpenProjection.Text = "打开投影";
            this.menuOpenProjection.Click += new System.EventHandler(this.menuOpenProjection_Click);
            // 
            // menuCloseProjection
            // 
            this.menuCloseProjection.Enabled = false;
            this.menuCloseProjection.Name = "menuCloseProjection";
            this.menuCloseProjection.Text = "关闭投影";
            this.menuCloseProjection.Click += new System.EventHandler(this.menuCloseProjection_Click);
            // 
            // menuICReader
            // 
            this.menuICReader.Name = "menuICReader";
            this.menuICReader.Text = "IC读卡器";
            this.menuICReader.Click += new System.EventHandler(this.menuICReader_Click);
            // 
            // statusStrip：网络、位置、画面大小、在线检测、故障、IC卡
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusNet,
            this.statusLocation,
            this.statusSize,
            this.statusOnline,
            this.statusBreakdown,
            this.statusIC,
            this.statusProgress});
            this.statusStrip.Name = "statusStrip";
            // 
            // statusNet
            // 
            this.statusNet.AutoSize = true;
            this.statusNet.Name = "statusNet";
            // 
            // statusLocation
            // 
            this.statusLocation.AutoSize = true;
            this.statusLocation.Name = "statusLocation";
            // 
            // statusSize
            // 
            this.statusSize.AutoSize = true;
            this.statusSize.Name = "statusSize";
            // 
            // statusOnline
            // 
            this.statusOnline.AutoSize = true;
            this.statusOnline.Name = "statusOnline";
            // 
            // statusBreakdown
            // 
            this.statusBreakdown.AutoSize = true;
            this.statusBreakdown.Name = "statusBreakdown";
            // 
            // statusIC
            // 
            this.statusIC.AutoSize = true;
            this.statusIC.Name = "statusIC";
            // 
            // statusProgress
            // 
            this.statusProgress.Name = "statusProgress";
            this.statusProgress.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.statusProgress.Visible = false;
            // 
            // MainFrm
            // 
            this.TEXT = "会议系统";
            this.ClientSize = new System.Drawing.Size(1280, 800);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.menuStrip);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip;
            this.Name = "MainFrm";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainFrm_FormClosing);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem menuFile;
        private System.Windows.Forms.ToolStripMenuItem menuNewProject;
        private System.Windows.Forms.ToolStripMenuItem menuOpen;
        private System.Windows.Forms.ToolStripMenuItem menuSave;
        private System.Windows.Forms.ToolStripMenuItem menuSaveAs;
        private System.Windows.Forms.ToolStripMenuItem menuExit;
        private System.Windows.Forms.ToolStripMenuItem menuUser;
        private System.Windows.Forms.ToolStripMenuItem menuLogin;
        private System.Windows.Forms.ToolStripMenuItem menuUserManager;
        private System.Windows.Forms.ToolStripMenuItem menuProjectMode;
        private System.Windows.Forms.ToolStripMenuItem menuAdminMode;
        private System.Windows.Forms.ToolStripMenuItem menuCommandMode;
        private System.Windows.Forms.ToolStripMenuItem menuTool;
        private System.Windows.Forms.ToolStripMenuItem menuTemplate;
        private System.Windows.Forms.ToolStripMenuItem menuUnitManagement;
        private System.Windows.Forms.ToolStripMenuItem menuPageBackground;
        private System.Windows.Forms.ToolStripMenuItem menuOnline;
        private System.Windows.Forms.ToolStripMenuItem menuOpenProjection;
        private System.Windows.Forms.ToolStripMenuItem menuCloseProjection;
        private System.Windows.Forms.ToolStripMenuItem menuICReader;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel statusNet;
        private System.Windows.Forms.ToolStripStatusLabel statusLocation;
        private System.Windows.Forms.ToolStripStatusLabel statusSize;
        private System.Windows.Forms.ToolStripStatusLabel statusOnline;
        private System.Windows.Forms.ToolStripStatusLabel statusBreakdown;
        private System.Windows.Forms.ToolStripStatusLabel statusIC;
        private System.Windows.Forms.ToolStripProgressBar statusProgress;
    }
}
