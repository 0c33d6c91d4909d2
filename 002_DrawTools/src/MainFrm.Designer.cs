using System;
using System.Windows.Forms;
using Code;

namespace DrawTools
{
    partial class MainFrm
    {
        private MenuStrip menuStrip;
        private StatusStrip statusStrip;
        private ToolStripProgressBar statusProgress;
        private ToolStripMenuItem menuSave;
        private ToolStripMenuItem menuSaveAs;
        private ToolStripMenuItem menuProjectMode;
        private ToolStripMenuItem menuAdminMode;
        private ToolStripMenuItem menuCommandMode;
        private ToolStripMenuItem menuPageBackground;
        private ToolStripMenuItem menuOnline;
        private ToolStripMenuItem menuOpenProjection;
        private ToolStripMenuItem menuCloseProjection;
        private ToolStripMenuItem menuICReader;

        private void InitializeComponent()
        {
            this.menuStrip = new MenuStrip();
            this.statusStrip = new StatusStrip();
            this.statusProgress = new ToolStripProgressBar();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Name = "menuStrip";
            ToolStripMenuItem menuFile = Menu("menuFile", "文件(&F)",
                Item("menuNewProject", "新建工程", this.menuNewProject_Click),
                Item("menuOpen", "打开工程", this.menuOpen_Click),
                this.menuSave = Item("menuSave", "保存", this.menuSave_Click),
                this.menuSaveAs = Item("menuSaveAs", "另存为", this.menuSaveAs_Click),
                Item("menuExit", "退出", this.menuExit_Click));
            ToolStripMenuItem menuUser = Menu("menuUser", "用户(&U)",
                Item("menuLogin", "登录", this.menuLogin_Click),
                Item("menuUserManager", "用户管理", this.menuUserManager_Click),
                this.menuProjectMode = Mode("menuProjectMode", "工程模式", ELoginType.PROJECT_USER_LOGIN),
                this.menuAdminMode = Mode("menuAdminMode", "管理模式", ELoginType.ADMIN_USER_LOGIN),
                this.menuCommandMode = Mode("menuCommandMode", "会议模式", ELoginType.COMMAND_USER_LOGIN));
            ToolStripMenuItem menuTool = Menu("menuTool", "工具(&T)",
                Item("menuTemplate", "模板管理", this.menuTemplate_Click),
                Item("menuUnitManagement", "触屏单元管理", this.menuUnitManagement_Click),
                this.menuPageBackground = Item("menuPageBackground", "页面背景", this.menuPageBackground_Click),
                this.menuOnline = Item("menuOnline", "在线检测", this.menuOnline_Click),
                this.menuOpenProjection = Item("menuOpenProjection", "打开投影", this.menuOpenProjection_Click),
                this.menuCloseProjection = Item("menuCloseProjection", "关闭投影", this.menuCloseProjection_Click),
                this.menuICReader = Item("menuICReader", "IC读卡器", this.menuICReader_Click));
            this.menuCloseProjection.Enabled = false;
            this.menuStrip.Items.AddRange(new ToolStripItem[] { menuFile, menuUser, menuTool });
            // 
            // statusStrip：网络、位置、画面大小、在线检测、故障、IC卡
            // 
            this.statusStrip.Name = "statusStrip";
            foreach (string name in new string[] { "Net", "Location", "Size", "Online", "Breakdown", "IC" })
            {
                this.statusStrip.Items.Add(new ToolStripStatusLabel { Name = "status" + name, AutoSize = true });
            }
            this.statusProgress.Name = "statusProgress";
            this.statusProgress.Style = ProgressBarStyle.Marquee;
            this.statusProgress.Visible = false;
            this.statusStrip.Items.Add(this.statusProgress);
            // 
            // MainFrm
            // 
            this.TEXT = "会议系统";
            this.ClientSize = new System.Drawing.Size(1280, 800);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip;
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.menuStrip);
            this.Name = "MainFrm";
            this.WindowState = FormWindowState.Maximized;
            this.FormClosing += new FormClosingEventHandler(this.MainFrm_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private static ToolStripMenuItem Menu(string name, string text, params ToolStripItem[] items)
        {
            ToolStripMenuItem menu = new ToolStripMenuItem(text) { Name = name };
            menu.DropDownItems.AddRange(items);
            return menu;
        }

        private static ToolStripMenuItem Item(string name, string text, EventHandler click)
        {
            return new ToolStripMenuItem(text, null, click) { Name = name };
        }

        private ToolStripMenuItem Mode(string name, string text, ELoginType type)
        {
            ToolStripMenuItem item = Item(name, text, this.menuMode_Click);
            item.Tag = type;
            return item;
        }
    }
}
