namespace DrawTools
{
    partial class ShortMsgForm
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
            this.Hide();
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShortMsgForm));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.button2 = new System.Windows.Forms.Button();
            this.btn_dealwith = new System.Windows.Forms.Button();
            this.MS_listBox = new System.Windows.Forms.ListBox();
            this.button1 = new System.Windows.Forms.Button();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.处理ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.button2);
            this.groupBox1.Controls.Add(this.btn_dealwith);
            this.groupBox1.Controls.Add(this.MS_listBox);
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(461, 382);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "接收消息";
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(311, 347);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(101, 23);
            this.button2.TabIndex = 6;
            this.button2.Text = "清除已送";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // btn_dealwith
            // 
            this.btn_dealwith.Location = new System.Drawing.Point(12, 347);
            this.btn_dealwith.Name = "btn_dealwith";
            this.btn_dealwith.Size = new System.Drawing.Size(90, 23);
            this.btn_dealwith.TabIndex = 5;
            this.btn_dealwith.Text = "处理茶水信息";
            this.btn_dealwith.UseVisualStyleBackColor = true;
            this.btn_dealwith.Click += new System.EventHandler(this.btn_dealwith_Click);
            // 
            // MS_listBox
            // 
            this.MS_listBox.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular);
            this.MS_listBox.FormattingEnabled = true;
            this.MS_listBox.ItemHeight = 20;
            this.MS_listBox.Location = new System.Drawing.Point(12, 20);
            this.MS_listBox.Name = "MS_listBox";
            this.MS_listBox.Size = new System.Drawing.Size(433, 304);
            this.MS_listBox.TabIndex = 2;
            this.MS_listBox.SelectedIndexChanged += new System.EventHandler(this.MS_listBox_SelectedIndexChanged);
            this.MS_listBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MS_listBox_MouseDown);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(126, 347);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(92, 23);
            this.button1.TabIndex = 4;
            this.button1.Text = "全部茶水处理";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.处理ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(149, 26);
            this.contextMenuStrip1.Text = "处理";
            // 
            // 处理ToolStripMenuItem
            // 
            this.处理ToolStripMenuItem.Name = "处理ToolStripMenuItem";
            this.处理ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.处理ToolStripMenuItem.Text = "处理茶水消息";
            this.处理ToolStripMenuItem.Click += new System.EventHandler(this.ToolStripMenuItem_Click);
            // 
            // ShortMsgForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.ClientSize = new System.Drawing.Size(461, 382);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ShortMsgForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "消息记录";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ShortMsgForm_FormClosed);
            this.Load += new System.EventHandler(this.ShortMsgForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ListBox MS_listBox;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 处理ToolStripMenuItem;
        private System.Windows.Forms.Button btn_dealwith;
        private System.Windows.Forms.Button button2;
    }
}
