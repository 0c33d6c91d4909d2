namespace DigMenuControl
{
    partial class AutoDetectIp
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
            this.components = new System.ComponentModel.Container();
            this.prbRunning = new System.Windows.Forms.ProgressBar();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblMsg = new System.Windows.Forms.Label();
            this.lblCurIp = new System.Windows.Forms.Label();
            this.grpMsg = new System.Windows.Forms.GroupBox();
            this.tm = new System.Windows.Forms.Timer(this.components);
            this.grpMsg.SuspendLayout();
            this.SuspendLayout();
            // 
            // prbRunning
            // 
            this.prbRunning.Location = new System.Drawing.Point(9, 38);
            this.prbRunning.MarqueeAnimationSpeed = 50;
            this.prbRunning.Name = "prbRunning";
            this.prbRunning.Size = new System.Drawing.Size(276, 12);
            this.prbRunning.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.prbRunning.TabIndex = 2;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(222, 97);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblMsg
            // 
            this.lblMsg.AutoSize = true;
            this.lblMsg.Location = new System.Drawing.Point(7, 17);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(203, 12);
            this.lblMsg.TabIndex = 4;
            this.lblMsg.Text = "正在检测会议主机IP地址，请稍等...";
            // 
            // lblCurIp
            // 
            this.lblCurIp.AutoSize = true;
            this.lblCurIp.Location = new System.Drawing.Point(9, 63);
            this.lblCurIp.Name = "lblCurIp";
            this.lblCurIp.Size = new System.Drawing.Size(0, 12);
            this.lblCurIp.TabIndex = 5;
            // 
            // grpMsg
            // 
            this.grpMsg.Controls.Add(this.lblCurIp);
            this.grpMsg.Controls.Add(this.lblMsg);
            this.grpMsg.Controls.Add(this.prbRunning);
            this.grpMsg.Location = new System.Drawing.Point(6, 5);
            this.grpMsg.Name = "grpMsg";
            this.grpMsg.Size = new System.Drawing.Size(291, 83);
            this.grpMsg.TabIndex = 6;
            this.grpMsg.TabStop = false;
            // 
            // tm
            // 
            this.tm.Interval = 1000;
            this.tm.Tick += new System.EventHandler(this.tm_Tick);
            // 
            // AutoDetectIp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(302, 125);
            this.Controls.Add(this.grpMsg);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "AutoDetectIp";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "自动IP地址检测";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AutoDetectIp_FormClosing);
            this.Load += new System.EventHandler(this.AutoDetectIp_Load);
            this.grpMsg.ResumeLayout(false);
            this.grpMsg.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ProgressBar prbRunning;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.Label lblCurIp;
        private System.Windows.Forms.GroupBox grpMsg;
        private System.Windows.Forms.Timer tm;
    }
}
