namespace Code
{
    partial class BDigForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BDigForm));
            this.contextMenuStripTab = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripEditTitle = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripClose = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripCloseAll = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripFull = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripTab.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStripTab
            // 
            this.contextMenuStripTab.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.contextMenuStripTab.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripEditTitle,
            this.ToolStripClose,
            this.ToolStripCloseAll,
            this.ToolStripFull});
            this.contextMenuStripTab.Name = "contextMenuStripTab";
            resources.ApplyResources(this.contextMenuStripTab, "contextMenuStripTab");
            // 
            // ToolStripEditTitle
            // 
            this.ToolStripEditTitle.Name = "ToolStripEditTitle";
            resources.ApplyResources(this.ToolStripEditTitle, "ToolStripEditTitle");
            this.ToolStripEditTitle.Click += new System.EventHandler(this.ToolStripEditTitle_Click);
            // 
            // ToolStripClose
            // 
            this.ToolStripClose.Name = "ToolStripClose";
            resources.ApplyResources(this.ToolStripClose, "ToolStripClose");
            this.ToolStripClose.Click += new System.EventHandler(this.ToolStripDelete_Click);
            // 
            // ToolStripCloseAll
            // 
            this.ToolStripCloseAll.Name = "ToolStripCloseAll";
            resources.ApplyResources(this.ToolStripCloseAll, "ToolStripCloseAll");
            this.ToolStripCloseAll.Click += new System.EventHandler(this.ToolStripCloseAll_Click);
            // 
            // ToolStripFull
            // 
            this.ToolStripFull.Name = "ToolStripFull";
            resources.ApplyResources(this.ToolStripFull, "ToolStripFull");
            this.ToolStripFull.Click += new System.EventHandler(this.ToolStripFunll_Click);
            // 
            // BDigForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.KeyPreview = true;
            this.Name = "BDigForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BDigForm_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BDigForm_KeyDown);
            this.contextMenuStripTab.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip contextMenuStripTab;
        private System.Windows.Forms.ToolStripMenuItem ToolStripEditTitle;
        private System.Windows.Forms.ToolStripMenuItem ToolStripClose;
        private System.Windows.Forms.ToolStripMenuItem ToolStripCloseAll;
        private System.Windows.Forms.ToolStripMenuItem ToolStripFull;
    }
}
