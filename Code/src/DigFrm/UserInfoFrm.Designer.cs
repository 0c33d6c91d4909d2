namespace Code.DigFrm {
    partial class UserInfoFrm {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserInfoFrm));
            this.text_user = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.text_passwd = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.check_project = new System.Windows.Forms.CheckBox();
            this.check_admin = new System.Windows.Forms.CheckBox();
            this.check_common = new System.Windows.Forms.CheckBox();
            this.button_ok = new System.Windows.Forms.Button();
            this.button_cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // text_user
            // 
            resources.ApplyResources(this.text_user, "text_user");
            this.text_user.Name = "text_user";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // text_passwd
            // 
            resources.ApplyResources(this.text_passwd, "text_passwd");
            this.text_passwd.Name = "text_passwd";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // check_project
            // 
            resources.ApplyResources(this.check_project, "check_project");
            this.check_project.Name = "check_project";
            this.check_project.UseVisualStyleBackColor = true;
            // 
            // check_admin
            // 
            resources.ApplyResources(this.check_admin, "check_admin");
            this.check_admin.Name = "check_admin";
            this.check_admin.UseVisualStyleBackColor = true;
            // 
            // check_common
            // 
            resources.ApplyResources(this.check_common, "check_common");
            this.check_common.Name = "check_common";
            this.check_common.UseVisualStyleBackColor = true;
            // 
            // button_ok
            // 
            this.button_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.button_ok, "button_ok");
            this.button_ok.Name = "button_ok";
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            // 
            // button_cancel
            // 
            this.button_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.button_cancel, "button_cancel");
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.UseVisualStyleBackColor = true;
            // 
            // UserInfoFrm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button_cancel);
            this.Controls.Add(this.button_ok);
            this.Controls.Add(this.check_common);
            this.Controls.Add(this.check_admin);
            this.Controls.Add(this.check_project);
            this.Controls.Add(this.text_passwd);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.text_user);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserInfoFrm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.UserInfoFrm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox text_user;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox text_passwd;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox check_project;
        private System.Windows.Forms.CheckBox check_admin;
        private System.Windows.Forms.CheckBox check_common;
        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.Button button_cancel;

    }
}
