namespace Code.DigFrm
{
    partial class TouchScreenAdvancedSettings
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

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.comboAvatar = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.comboNation = new System.Windows.Forms.ComboBox();
            this.buttonApply = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(25, 25);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "头像";
            // 
            // comboAvatar
            // 
            this.comboAvatar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboAvatar.Location = new System.Drawing.Point(80, 21);
            this.comboAvatar.Name = "comboAvatar";
            this.comboAvatar.Size = new System.Drawing.Size(220, 20);
            this.comboAvatar.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(25, 60);
            this.label2.Name = "label2";
            this.label2.TabIndex = 2;
            this.label2.Text = "国家";
            // 
            // comboNation
            // 
            this.comboNation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboNation.Location = new System.Drawing.Point(80, 56);
            this.comboNation.Name = "comboNation";
            this.comboNation.Size = new System.Drawing.Size(220, 20);
            this.comboNation.TabIndex = 3;
            // 
            // buttonApply
            // 
            this.buttonApply.Location = new System.Drawing.Point(80, 100);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(126, 29);
            this.buttonApply.TabIndex = 4;
            this.buttonApply.Text = "应用到全部单元";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Location = new System.Drawing.Point(214, 100);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(86, 29);
            this.buttonClose.TabIndex = 5;
            this.buttonClose.Text = "关闭";
            this.buttonClose.UseVisualStyleBackColor = true;
            // 
            // TouchScreenAdvancedSettings
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(325, 150);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.comboNation);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.comboAvatar);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TouchScreenAdvancedSettings";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "全局设置";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboAvatar;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboNation;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.Button buttonClose;
    }
}
