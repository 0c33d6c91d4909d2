namespace DrawTools
{
    partial class PointHostDialog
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
            this.labelIP = new System.Windows.Forms.Label();
            this.comboBoxIP = new System.Windows.Forms.ComboBox();
            this.radioMaster = new System.Windows.Forms.RadioButton();
            this.radioSlave = new System.Windows.Forms.RadioButton();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelIP
            // 
            this.labelIP.AutoSize = true;
            this.labelIP.Location = new System.Drawing.Point(12, 15);
            this.labelIP.Name = "labelIP";
            this.labelIP.Text = "主机地址";
            // 
            // comboBoxIP
            // 
            this.comboBoxIP.Location = new System.Drawing.Point(90, 12);
            this.comboBoxIP.Name = "comboBoxIP";
            this.comboBoxIP.Size = new System.Drawing.Size(150, 20);
            this.comboBoxIP.TabIndex = 0;
            // 
            // radioMaster
            // 
            this.radioMaster.AutoSize = true;
            this.radioMaster.Location = new System.Drawing.Point(14, 45);
            this.radioMaster.Name = "radioMaster";
            this.radioMaster.TabIndex = 1;
            this.radioMaster.Text = "主机通道(1-16)";
            // 
            // radioSlave
            // 
            this.radioSlave.AutoSize = true;
            this.radioSlave.Location = new System.Drawing.Point(130, 45);
            this.radioSlave.Name = "radioSlave";
            this.radioSlave.TabIndex = 2;
            this.radioSlave.Text = "从机通道(17-32)";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(74, 78);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 25);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "确定";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(160, 78);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 25);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取消";
            // 
            // PointHostDialog
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.ClientSize = new System.Drawing.Size(254, 115);
            this.Controls.Add(this.labelIP);
            this.Controls.Add(this.comboBoxIP);
            this.Controls.Add(this.radioMaster);
            this.Controls.Add(this.radioSlave);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PointHostDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "指定主机";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelIP;
        private System.Windows.Forms.ComboBox comboBoxIP;
        private System.Windows.Forms.RadioButton radioMaster;
        private System.Windows.Forms.RadioButton radioSlave;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
