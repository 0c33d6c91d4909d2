namespace DigMenuControl
{
    partial class ScanUnit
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
            this.lblMsg = new System.Windows.Forms.Label();
            this.prbRunning = new System.Windows.Forms.ProgressBar();
            this.lblResult = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tmrPoll = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // lblMsg
            // 
            this.lblMsg.Location = new System.Drawing.Point(10, 10);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(282, 16);
            // 
            // prbRunning
            // 
            this.prbRunning.Location = new System.Drawing.Point(10, 30);
            this.prbRunning.Name = "prbRunning";
            this.prbRunning.Size = new System.Drawing.Size(282, 12);
            this.prbRunning.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            // 
            // lblResult
            // 
            this.lblResult.Location = new System.Drawing.Point(10, 48);
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new System.Drawing.Size(282, 40);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(217, 94);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // tmrPoll
            // 
            this.tmrPoll.Interval = 200;
            this.tmrPoll.Tick += new System.EventHandler(this.tmrPoll_Tick);
            // 
            // ScanUnit
            // 
            this.ClientSize = new System.Drawing.Size(302, 125);
            this.Controls.Add(this.lblMsg);
            this.Controls.Add(this.prbRunning);
            this.Controls.Add(this.lblResult);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ScanUnit";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "扫描单元";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ScanUnit_FormClosed);
            this.Shown += new System.EventHandler(this.ScanUnit_Shown);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.ProgressBar prbRunning;
        private System.Windows.Forms.Label lblResult;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Timer tmrPoll;
    }
}
