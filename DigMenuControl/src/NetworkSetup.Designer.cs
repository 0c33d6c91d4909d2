namespace DigMenuControl
{
    partial class NetworkSetup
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
            this.lblIp = new System.Windows.Forms.Label();
            this.ipcIp = new IPAddressControlLib.IPAddressControl();
            this.lblSubmask = new System.Windows.Forms.Label();
            this.ipcSubmask = new IPAddressControlLib.IPAddressControl();
            this.lblGateway = new System.Windows.Forms.Label();
            this.ipcGateway = new IPAddressControlLib.IPAddressControl();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblIp
            // 
            this.lblIp.AutoSize = true;
            this.lblIp.Location = new System.Drawing.Point(8, 14);
            this.lblIp.Name = "lblIp";
            this.lblIp.Text = "IP地址:";
            // 
            // ipcIp
            // 
            this.ipcIp.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipcIp.Location = new System.Drawing.Point(80, 10);
            this.ipcIp.Name = "ipcIp";
            this.ipcIp.Size = new System.Drawing.Size(150, 21);
            // 
            // lblSubmask
            // 
            this.lblSubmask.AutoSize = true;
            this.lblSubmask.Location = new System.Drawing.Point(8, 42);
            this.lblSubmask.Name = "lblSubmask";
            this.lblSubmask.Text = "子网掩码:";
            // 
            // ipcSubmask
            // 
            this.ipcSubmask.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipcSubmask.Location = new System.Drawing.Point(80, 38);
            this.ipcSubmask.Name = "ipcSubmask";
            this.ipcSubmask.Size = new System.Drawing.Size(150, 21);
            // 
            // lblGateway
            // 
            this.lblGateway.AutoSize = true;
            this.lblGateway.Location = new System.Drawing.Point(8, 70);
            this.lblGateway.Name = "lblGateway";
            this.lblGateway.Text = "网关:";
            // 
            // ipcGateway
            // 
            this.ipcGateway.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipcGateway.Location = new System.Drawing.Point(80, 66);
            this.ipcGateway.Name = "ipcGateway";
            this.ipcGateway.Size = new System.Drawing.Size(150, 21);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(74, 100);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(155, 100);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.Text = "确认";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // NetworkSetup
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(240, 132);
            this.Controls.Add(this.lblIp);
            this.Controls.Add(this.ipcIp);
            this.Controls.Add(this.lblSubmask);
            this.Controls.Add(this.ipcSubmask);
            this.Controls.Add(this.lblGateway);
            this.Controls.Add(this.ipcGateway);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "NetworkSetup";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "网络设置";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblIp;
        private IPAddressControlLib.IPAddressControl ipcIp;
        private System.Windows.Forms.Label lblSubmask;
        private IPAddressControlLib.IPAddressControl ipcSubmask;
        private System.Windows.Forms.Label lblGateway;
        private IPAddressControlLib.IPAddressControl ipcGateway;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
    }
}
