namespace DrawTools
{
    partial class PdfPageFrom
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolPrevPage = new System.Windows.Forms.ToolStripButton();
            this.toolNextPage = new System.Windows.Forms.ToolStripButton();
            this.toolStripPage = new System.Windows.Forms.ToolStripLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox
            // 
            this.pictureBox.BackColor = System.Drawing.Color.Gray;
            this.pictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // 
            // toolStrip
            // 
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolPrevPage,
            this.toolNextPage,
            this.toolStripPage});
            this.toolStrip.Name = "toolStrip";
            // 
            // toolPrevPage
            // 
            this.toolPrevPage.Name = "toolPrevPage";
            this.toolPrevPage.Text = "上一页";
            this.toolPrevPage.Click += new System.EventHandler(this.toolPrevPage_Click);
            // 
            // toolNextPage
            // 
            this.toolNextPage.Name = "toolNextPage";
            this.toolNextPage.Text = "下一页";
            this.toolNextPage.Click += new System.EventHandler(this.toolNextPage_Click);
            // 
            // toolStripPage
            // 
            this.toolStripPage.Name = "toolStripPage";
            // 
            // PdfPageFrom
            // 
            this.Controls.Add(this.pictureBox);
            this.Controls.Add(this.toolStrip);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton toolPrevPage;
        private System.Windows.Forms.ToolStripButton toolNextPage;
        private System.Windows.Forms.ToolStripLabel toolStripPage;
    }
}
