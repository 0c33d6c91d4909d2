namespace Code.DigFrm
{
    partial class OneMomentPlease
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
            this.components = new System.ComponentModel.Container();
            this.labelWait = new System.Windows.Forms.Label();
            this.timerHide = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // labelWait
            // 
            this.labelWait.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelWait.Font = new System.Drawing.Font(this.Font.FontFamily, 12F);
            this.labelWait.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // timerHide
            // 
            this.timerHide.Interval = 500;
            this.timerHide.Tick += new System.EventHandler(this.timerHide_Tick);
            // 
            // OneMomentPlease
            // 
            this.ClientSize = new System.Drawing.Size(320, 80);
            this.ControlBox = false;
            this.Controls.Add(this.labelWait);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelWait;
        private System.Windows.Forms.Timer timerHide;
    }
}
