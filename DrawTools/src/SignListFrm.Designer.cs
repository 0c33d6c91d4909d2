namespace DrawTools
{
    partial class SignListFrm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.listView_SignVote = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.HeaderName = new System.Windows.Forms.ColumnHeader();
            this.HeaderDate = new System.Windows.Forms.ColumnHeader();
            this.HeaderVoteMode = new System.Windows.Forms.ColumnHeader();
            this.PassStatus = new System.Windows.Forms.ColumnHeader();
            this.TopicName = new System.Windows.Forms.ColumnHeader();
            this.MeetingName = new System.Windows.Forms.ColumnHeader();
            this.buttonView = new System.Windows.Forms.Button();
            this.buttnOpenPath = new System.Windows.Forms.Button();
            this.buttonDel = new System.Windows.Forms.Button();
            this.buttonClear = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // listView_SignVote
            // 
            this.listView_SignVote.CheckBoxes = true;
            this.listView_SignVote.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.HeaderName,
            this.HeaderDate,
            this.HeaderVoteMode,
            this.MeetingName,
            this.PassStatus,
            this.TopicName});
            this.listView_SignVote.Dock = System.Windows.Forms.DockStyle.Top;
            this.listView_SignVote.Font = new System.Drawing.Font("Arial", 11F);
            this.listView_SignVote.FullRowSelect = true;
            this.listView_SignVote.GridLines = true;
            this.listView_SignVote.HideSelection = false;
            this.listView_SignVote.Location = new System.Drawing.Point(0, 0);
            this.listView_SignVote.Name = "listView_SignVote";
            this.listView_SignVote.Size = new System.Drawing.Size(1165, 576);
            this.listView_SignVote.TabIndex = 0;
            this.listView_SignVote.UseCompatibleStateImageBehavior = false;
            this.listView_SignVote.View = System.Windows.Forms.View.Details;
            this.listView_SignVote.SelectedIndexChanged += new System.EventHandler(this.listView_SignVote_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "编号";
            this.columnHeader1.Width = 83;
            // 
            // HeaderName
            // 
            this.HeaderName.Text = "名称";
            this.HeaderName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.HeaderName.Width = 142;
            // 
            // HeaderDate
            // 
            this.HeaderDate.Text = "日期";
            this.HeaderDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.HeaderDate.Width = 271;
            // 
            // HeaderVoteMode
            // 
            this.HeaderVoteMode.Text = "表决模式";
            this.HeaderVoteMode.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.HeaderVoteMode.Width = 130;
            // 
            // PassStatus
            // 
            this.PassStatus.Text = "通过状态";
            this.PassStatus.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.PassStatus.Width = 130;
            // 
            // TopicName
            // 
            this.TopicName.Text = "议题名称";
            this.TopicName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.TopicName.Width = 200;
            // 
            // MeetingName
            // 
            this.MeetingName.Text = "会议名称";
            this.MeetingName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.MeetingName.Width = 200;
            // 
            // buttonView
            // 
            this.buttonView.Location = new System.Drawing.Point(624, 582);
            this.buttonView.Name = "buttonView";
            this.buttonView.Size = new System.Drawing.Size(115, 23);
            this.buttonView.TabIndex = 1;
            this.buttonView.Text = "查看详细";
            this.buttonView.UseVisualStyleBackColor = true;
            this.buttonView.Click += new System.EventHandler(this.buttonView_Click);
            // 
            // buttnOpenPath
            // 
            this.buttnOpenPath.Location = new System.Drawing.Point(72, 475);
            this.buttnOpenPath.Name = "buttnOpenPath";
            this.buttnOpenPath.Size = new System.Drawing.Size(75, 23);
            this.buttnOpenPath.TabIndex = 2;
            this.buttnOpenPath.Text = "打开路径";
            this.buttnOpenPath.UseVisualStyleBackColor = true;
            this.buttnOpenPath.Visible = false;
            this.buttnOpenPath.Click += new System.EventHandler(this.buttnOpenPath_Click);
            // 
            // buttonDel
            // 
            this.buttonDel.Location = new System.Drawing.Point(897, 582);
            this.buttonDel.Name = "buttonDel";
            this.buttonDel.Size = new System.Drawing.Size(115, 23);
            this.buttonDel.TabIndex = 3;
            this.buttonDel.Text = "删除";
            this.buttonDel.UseVisualStyleBackColor = true;
            this.buttonDel.Click += new System.EventHandler(this.buttonDel_Click);
            // 
            // buttonClear
            // 
            this.buttonClear.Location = new System.Drawing.Point(1035, 582);
            this.buttonClear.Name = "buttonClear";
            this.buttonClear.Size = new System.Drawing.Size(115, 23);
            this.buttonClear.TabIndex = 4;
            this.buttonClear.Text = "清空";
            this.buttonClear.UseVisualStyleBackColor = true;
            this.buttonClear.Click += new System.EventHandler(this.buttonClear_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(761, 582);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(115, 23);
            this.button1.TabIndex = 5;
            this.button1.Text = "导出";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(12, 581);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(74, 19);
            this.checkBox1.TabIndex = 6;
            this.checkBox1.Text = "导出所有";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // SignListFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1165, 612);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.buttonClear);
            this.Controls.Add(this.buttonDel);
            this.Controls.Add(this.buttonView);
            this.Controls.Add(this.listView_SignVote);
            this.Controls.Add(this.buttnOpenPath);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SignListFrm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "表决清单";
            this.Load += new System.EventHandler(this.SignListFrm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
