namespace DrawTools
{
    partial class RegisterFrm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.labelMachineCode = new System.Windows.Forms.Label();
            this.labelKey = new System.Windows.Forms.Label();
            this.textBoxMachineCode = new System.Windows.Forms.TextBox();
            this.textBoxKey = new System.Windows.Forms.TextBox();
            this.labelMessage = new System.Windows.Forms.Label();
            this.buttonRegister = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelMachineCode
            // 
            this.labelMachineCode.AutoSize = true;
            this.labelMachineCode.Location = new System.Drawing.Point(12, 18);
            this.labelMachineCode.Name = "labelMachineCode";
            this.labelMachineCode.Text = "机器码：";
            // 
            // labelKey
            // 
            this.labelKey.AutoSize = true;
            this.labelKey.Location = new System.Drawing.Point(12, 53);
            this.labelKey.Name = "labelKey";
            this.labelKey.Text = "注册码：";
            // 
            // textBoxMachineCode
            // 
            this.textBoxMachineCode.Location = new System.Drawing.Point(90, 15);
            this.textBoxMachineCode.Name = "textBoxMachineCode";
            this.textBoxMachineCode.ReadOnly = true;
            this.textBoxMachineCode.Size = new System.Drawing.Size(355, 23);
            // 
            // textBoxKey
            // 
            this.textBoxKey.Location = new System.Drawing.Point(90, 50);
            this.textBoxKey.Name = "textBoxKey";
            this.textBoxKey.Size = new System.Drawing.Size(355, 23);
            // 
            // labelMessage
            // 
            this.labelMessage.ForeColor = System.Drawing.Color.Red;
            this.labelMessage.Location = new System.Drawing.Point(12, 85);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(433, 35);
            // 
            // buttonRegister
            // 
            this.buttonRegister.Location = new System.Drawing.Point(264, 128);
            this.buttonRegister.Name = "buttonRegister";
            this.buttonRegister.Size = new System.Drawing.Size(85, 28);
            this.buttonRegister.Text = "注册";
            this.buttonRegister.Click += new System.EventHandler(this.buttonRegister_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(360, 128);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(85, 28);
            this.buttonCancel.Text = "退出";
            // 
            // RegisterFrm
            // 
            this.AcceptButton = this.buttonRegister;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(460, 170);
            this.Controls.Add(this.labelMachineCode);
            this.Controls.Add(this.labelKey);
            this.Controls.Add(this.textBoxMachineCode);
            this.Controls.Add(this.textBoxKey);
            this.Controls.Add(this.labelMessage);
            this.Controls.Add(this.buttonRegister);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "软件注册";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelMachineCode;
        private System.Windows.Forms.Label labelKey;
        private System.Windows.Forms.TextBox textBoxMachineCode;
        private System.Windows.Forms.TextBox textBoxKey;
        private System.Windows.Forms.Label labelMessage;
        private System.Windows.Forms.Button buttonRegister;
        private System.Windows.Forms.Button buttonCancel;
    }
}
