namespace Code.DigFrm {
    partial class UserManegerFrm {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserManegerFrm));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.button_addNew = new System.Windows.Forms.Button();
            this.listViewUser = new System.Windows.Forms.ListView();
            this.headUserName = new System.Windows.Forms.ColumnHeader();
            this.headUserPasswd = new System.Windows.Forms.ColumnHeader();
            this.headProjEpom = new System.Windows.Forms.ColumnHeader();
            this.headAdminEpom = new System.Windows.Forms.ColumnHeader();
            this.headCommonEpom = new System.Windows.Forms.ColumnHeader();
            this.button_deleteSel = new System.Windows.Forms.Button();
            this.button_changeinfo = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.checkShowPasswd = new System.Windows.Forms.CheckBox();
            this.button2 = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkShowPasswd);
            this.groupBox1.Controls.Add(this.button_addNew);
            this.groupBox1.Controls.Add(this.listViewUser);
            this.groupBox1.Controls.Add(this.button_deleteSel);
            this.groupBox1.Controls.Add(this.button2);
            this.groupBox1.Controls.Add(this.button_changeinfo);
            this.groupBox1.Controls.Add(this.button1);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // button_addNew
            // 
            resources.ApplyResources(this.button_addNew, "button_addNew");
            this.button_addNew.Name = "button_addNew";
            this.button_addNew.UseVisualStyleBackColor = true;
            this.button_addNew.Click += new System.EventHandler(this.button_addNew_Click);
            // 
            // listViewUser
            // 
            this.listViewUser.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.headUserName,
            this.headUserPasswd,
            this.headProjEpom,
            this.headAdminEpom,
            this.headCommonEpom});
            resources.ApplyResources(this.listViewUser, "listViewUser");
            this.listViewUser.FullRowSelect = true;
            this.listViewUser.GridLines = true;
            this.listViewUser.HideSelection = false;
            this.listViewUser.MultiSelect = false;
            this.listViewUser.Name = "listViewUser";
            this.listViewUser.UseCompatibleStateImageBehavior = false;
            this.listViewUser.View = System.Windows.Forms.View.Details;
            // 
            // headUserName
            // 
            resources.ApplyResources(this.headUserName, "headUserName");
            // 
            // headUserPasswd
            // 
            resources.ApplyResources(this.headUserPasswd, "headUserPasswd");
            // 
            // headProjEpom
            // 
            resources.ApplyResources(this.headProjEpom, "headProjEpom");
            // 
            // headAdminEpom
            // 
            resources.ApplyResources(this.headAdminEpom, "headAdminEpom");
            // 
            // headCommonEpom
            // 
            resources.ApplyResources(this.headCommonEpom, "headCommonEpom");
            // 
            // button_deleteSel
            // 
            resources.ApplyResources(this.button_deleteSel, "button_deleteSel");
            this.button_deleteSel.Name = "button_deleteSel";
            this.button_deleteSel.UseVisualStyleBackColor = true;
            this.button_deleteSel.Click += new System.EventHandler(this.button_deleteSel_Click);
            // 
            // button_changeinfo
            // 
            resources.ApplyResources(this.button_changeinfo, "button_changeinfo");
            this.button_changeinfo.Name = "button_changeinfo";
            this.button_changeinfo.UseVisualStyleBackColor = true;
            this.button_changeinfo.Click += new System.EventHandler(this.button_changeinfo_Click);
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // checkShowPasswd
            // 
            resources.ApplyResources(this.checkShowPasswd, "checkShowPasswd");
            this.checkShowPasswd.Name = "checkShowPasswd";
            this.checkShowPasswd.UseVisualStyleBackColor = true;
            this.checkShowPasswd.CheckStateChanged += new System.EventHandler(this.checkShowPasswd_CheckStateChanged);
            // 
            // button2
            // 
            resources.ApplyResources(this.button2, "button2");
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // UserManegerFrm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserManegerFrm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.UserManegerFrm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ListView listViewUser;
        private System.Windows.Forms.ColumnHeader headUserName;
        private System.Windows.Forms.ColumnHeader headUserPasswd;
        private System.Windows.Forms.ColumnHeader headProjEpom;
        private System.Windows.Forms.ColumnHeader headAdminEpom;
        private System.Windows.Forms.ColumnHeader headCommonEpom;
        private System.Windows.Forms.Button button_addNew;
        private System.Windows.Forms.Button button_deleteSel;
        private System.Windows.Forms.Button button_changeinfo;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.CheckBox checkShowPasswd;
        private System.Windows.Forms.Button button2;
    }
}
