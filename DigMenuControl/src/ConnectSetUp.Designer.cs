namespace DigMenuControl
{
    partial class ConnectSetUp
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

        private void InitializeComponent()
        {
            this.ipcConnectIp = new IPAddressControlLib.IPAddressControl();
            this.lblIp = new System.Windows.Forms.Label();
            this.lblPort = new System.Windows.Forms.Label();
            this.txtConnectPort = new System.Windows.Forms.TextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ipcConnectIp
            // 
            this.ipcConnectIp.AllowInternalTab = false;
            this.ipcConnectIp.AutoHeight = true;
            this.ipcConnectIp.BackColor = System.Drawing.SystemColors.Window;
            this.ipcConnectIp.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipcConnectIp.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.ipcConnectIp.Location = new System.Drawing.Point(59, 14);
            this.ipcConnectIp.MinimumSize = new System.Drawing.Size(93, 21);
            this.ipcConnectIp.Name = "ipcConnectIp";
            this.ipcConnectIp.ReadOnly = false;
            this.ipcConnectIp.Size = new System.Drawing.Size(114, 21);
            this.ipcConnectIp.TabIndex = 0;
            this.ipcConnectIp.Text = "192.168.10.100";
            // 
            // lblIp
            // 
            this.lblIp.AutoSize = true;
            this.lblIp.Location = new System.Drawing.Point(6, 17);
            this.lblIp.Name = "lblIp";
            this.lblIp.Size = new System.Drawing.Size(47, 12);
            this.lblIp.TabIndex = 1;
            this.lblIp.Text = "远程IP:";
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.Location = new System.Drawing.Point(6, 44);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(35, 12);
            this.lblPort.TabIndex = 2;
            this.lblPort.Text = "端口:";
            // 
            // txtConnectPort
            // 
            this.txtConnectPort.Location = new System.Drawing.Point(59, 41);
            this.txtConnectPort.MaxLength = 5;
            this.txtConnectPort.Name = "txtConnectPort";
            this.txtConnectPort.Size = new System.Drawing.Size(114, 21);
            this.txtConnectPort.TabIndex = 3;
            this.txtConnectPort.Text = "10166";
            this.txtConnectPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(110, 74);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 22);
            this.btnOk.TabIndex = 4;
            this.btnOk.Text = "确认";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(29, 74);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 22);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblIp);
            this.groupBox1.Controls.Add(this.ipcConnectIp);
            this.groupBox1.Controls.Add(this.lblPort);
            this.groupBox1.Controls.Add(this.txtConnectPort);
            this.groupBox1.Location = new System.Drawing.Point(4, 1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(181, 68);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            // 
            // ConnectSetUp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(194, 114);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximumSize = new System.Drawing.Size(220, 150);
            this.MinimumSize = new System.Drawing.Size(210, 150);
            this.Name = "ConnectSetUp";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "连接设置";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ConnectSetUp_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        private IPAddressControlLib.IPAddressControl ipcConnectIp;
        private System.Windows.Forms.Label lblIp;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.TextBox txtConnectPort;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox groupBox1;
    }
}
