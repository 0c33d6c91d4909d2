namespace DigMenuControl
{
    partial class IDSetup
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
            this.lblStartID = new System.Windows.Forms.Label();
            this.nudStartID = new System.Windows.Forms.NumericUpDown();
            this.btnStart = new System.Windows.Forms.Button();
            this.btnSetID = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudStartID)).BeginInit();
            this.SuspendLayout();
            // 
            // lblStartID
            // 
            this.lblStartID.AutoSize = true;
            this.lblStartID.Location = new System.Drawing.Point(8, 14);
            this.lblStartID.Name = "lblStartID";
            this.lblStartID.Text = "起始ID:";
            // 
            // nudStartID
            // 
            this.nudStartID.Location = new System.Drawing.Point(90, 10);
            this.nudStartID.Maximum = new decimal(new int[] {
            4000,
            0,
            0,
            0});
            this.nudStartID.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudStartID.Name = "nudStartID";
            this.nudStartID.Size = new System.Drawing.Size(80, 21);
            // 
            // btnStart
            // 
            this.btnStart.Location = new System.Drawing.Point(8, 44);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(78, 23);
            this.btnStart.Text = "开始设置";
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // btnSetID
            // 
            this.btnSetID.Enabled = false;
            this.btnSetID.Location = new System.Drawing.Point(92, 44);
            this.btnSetID.Name = "btnSetID";
            this.btnSetID.Size = new System.Drawing.Size(78, 23);
            this.btnSetID.Text = "设置ID";
            this.btnSetID.Click += new System.EventHandler(this.btnSetID_Click);
            // 
            // btnStop
            // 
            this.btnStop.Enabled = false;
            this.btnStop.Location = new System.Drawing.Point(176, 44);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(78, 23);
            this.btnStop.Text = "结束设置";
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // IDSetup
            // 
            this.ClientSize = new System.Drawing.Size(262, 76);
            this.Controls.Add(this.lblStartID);
            this.Controls.Add(this.nudStartID);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.btnSetID);
            this.Controls.Add(this.btnStop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "IDSetup";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "单元ID设置";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.IDSetup_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.nudStartID)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblStartID;
        private System.Windows.Forms.NumericUpDown nudStartID;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.Button btnSetID;
        private System.Windows.Forms.Button btnStop;
    }
}
