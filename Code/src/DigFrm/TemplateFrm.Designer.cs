namespace Code.DigFrm
{
    partial class TemplateFrm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TemplateFrm));
            this.rb_Empty = new System.Windows.Forms.RadioButton();
            this.rb_SelectTemplate = new System.Windows.Forms.RadioButton();
            this.listBox_Template = new System.Windows.Forms.ListBox();
            this.btn_OK = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.label1.SuspendLayout();
            this.SuspendLayout();
            // 
            // rb_Empty
            // 
            resources.ApplyResources(this.rb_Empty, "rb_Empty");
            this.rb_Empty.Checked = true;
            this.rb_Empty.Name = "rb_Empty";
            this.rb_Empty.TabStop = true;
            this.rb_Empty.UseVisualStyleBackColor = true;
            this.rb_Empty.CheckedChanged += new System.EventHandler(this.rb_Empty_CheckedChanged);
            // 
            // rb_SelectTemplate
            // 
            resources.ApplyResources(this.rb_SelectTemplate, "rb_SelectTemplate");
            this.rb_SelectTemplate.Name = "rb_SelectTemplate";
            this.rb_SelectTemplate.UseVisualStyleBackColor = true;
            this.rb_SelectTemplate.CheckedChanged += new System.EventHandler(this.rb_SelectTemplate_CheckedChanged);
            // 
            // listBox_Template
            // 
            this.listBox_Template.DisplayMember = "Name";
            resources.ApplyResources(this.listBox_Template, "listBox_Template");
            this.listBox_Template.FormattingEnabled = true;
            this.listBox_Template.Name = "listBox_Template";
            this.listBox_Template.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listBox_Template_MouseDoubleClick);
            // 
            // btn_OK
            // 
            resources.ApplyResources(this.btn_OK, "btn_OK");
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.listBox_Template);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.Controls.Add(this.rb_Empty);
            this.label1.Controls.Add(this.groupBox1);
            this.label1.Controls.Add(this.rb_SelectTemplate);
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.label1.TabStop = false;
            // 
            // TemplateFrm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btn_OK);
            this.Name = "TemplateFrm";
            this.ShowIcon = false;
            this.groupBox1.ResumeLayout(false);
            this.label1.ResumeLayout(false);
            this.label1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.RadioButton rb_Empty;
        private System.Windows.Forms.RadioButton rb_SelectTemplate;
        private System.Windows.Forms.ListBox listBox_Template;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox label1;
    }
}
