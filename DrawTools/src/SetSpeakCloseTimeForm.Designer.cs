namespace DrawTools
{
    partial class SetSpeakCloseTimeForm
    {
        private System.ComponentModel.IContainer components = null;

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
            this.numericHour = new System.Windows.Forms.NumericUpDown();
            this.labelHour = new System.Windows.Forms.Label();
            this.numericMinute = new System.Windows.Forms.NumericUpDown();
            this.labelMinute = new System.Windows.Forms.Label();
            this.numericSecond = new System.Windows.Forms.NumericUpDown();
            this.labelSecond = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericHour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericMinute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericSecond)).BeginInit();
            this.SuspendLayout();
            // 
            // numericHour
            // 
            this.numericHour.Location = new System.Drawing.Point(12, 12);
            this.numericHour.Maximum = new decimal(new int[] { 23, 0, 0, 0 });
            this.numericHour.Name = "numericHour";
            this.numericHour.Size = new System.Drawing.Size(45, 21);
            this.numericHour.TabIndex = 0;
            // 
            // labelHour
            // 
            this.labelHour.AutoSize = true;
            this.labelHour.Location = new System.Drawing.Point(60, 15);
            this.labelHour.Name = "labelHour";
            this.labelHour.Text = "时";
            // 
            // numericMinute
            // 
            this.numericMinute.Location = new System.Drawing.Point(85, 12);
            this.numericMinute.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
            this.numericMinute.Name = "numericMinute";
            this.numericMinute.Size = new System.Drawing.Size(45, 21);
            this.numericMinute.TabIndex = 1;
            // 
            // labelMinute
            // 
            this.labelMinute.AutoSize = true;
            this.labelMinute.Location = new System.Drawing.Point(133, 15);
            this.labelMinute.Name = "labelMinute";
            this.labelMinute.Text = "分";
            // 
            // numericSecond
            // 
            this.numericSecond.Location = new System.Drawing.Point(158, 12);
            this.numericSecond.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
            this.numericSecond.Name = "numericSecond";
            this.numericSecond.Size = new System.Drawing.Size(45, 21);
            this.numericSecond.TabIndex = 2;
            // 
            // labelSecond
            // 
            this.labelSecond.AutoSize = true;
            this.labelSecond.Location = new System.Drawing.Point(206, 15);
            this.labelSecond.Name = "labelSecond";
            this.labelSecond.Text = "秒";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(60, 48);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 25);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(146, 48);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 25);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取消";
            // 
            // SetSpeakCloseTimeForm
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.ClientSize = new System.Drawing.Size(238, 85);
            this.Controls.Add(this.numericHour);
            this.Controls.Add(this.labelHour);
            this.Controls.Add(this.numericMinute);
            this.Controls.Add(this.labelMinute);
            this.Controls.Add(this.numericSecond);
            this.Controls.Add(this.labelSecond);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetSpeakCloseTimeForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "发言限时";
            ((System.ComponentModel.ISupportInitialize)(this.numericHour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericMinute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericSecond)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.NumericUpDown numericHour;
        private System.Windows.Forms.Label labelHour;
        private System.Windows.Forms.NumericUpDown numericMinute;
        private System.Windows.Forms.Label labelMinute;
        private System.Windows.Forms.NumericUpDown numericSecond;
        private System.Windows.Forms.Label labelSecond;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
