namespace DrawTools
{
    partial class SignDetailFrm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListView listViewSignDetail;
        private System.Windows.Forms.ColumnHeader HeaderID;
        private System.Windows.Forms.ColumnHeader HeaderName;
        private System.Windows.Forms.ColumnHeader HeaderVote;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage Detial;
        private System.Windows.Forms.TabPage Count;
        private System.Windows.Forms.ListView lv_Count;
        private System.Windows.Forms.ColumnHeader c_Option;
        private System.Windows.Forms.ColumnHeader c_Num;
        private System.Windows.Forms.ColumnHeader c_Rate;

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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.listViewSignDetail = new System.Windows.Forms.ListView();
            this.HeaderID = new System.Windows.Forms.ColumnHeader();
            this.HeaderName = new System.Windows.Forms.ColumnHeader();
            this.HeaderVote = new System.Windows.Forms.ColumnHeader();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.Detial = new System.Windows.Forms.TabPage();
            this.Count = new System.Windows.Forms.TabPage();
            this.lv_Count = new System.Windows.Forms.ListView();
            this.c_Option = new System.Windows.Forms.ColumnHeader();
            this.c_Num = new System.Windows.Forms.ColumnHeader();
            this.c_Rate = new System.Windows.Forms.ColumnHeader();
            this.tabControl1.SuspendLayout();
            this.Detial.SuspendLayout();
            this.Count.SuspendLayout();
            this.SuspendLayout();
            // 
            // listViewSignDetail
            // 
            this.listViewSignDetail.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.HeaderID,
            this.HeaderName,
            this.HeaderVote});
            this.listViewSignDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewSignDetail.Font = new System.Drawing.Font("Arial", 11F);
            this.listViewSignDetail.GridLines = true;
            this.listViewSignDetail.HideSelection = false;
            this.listViewSignDetail.Location = new System.Drawing.Point(3, 3);
            this.listViewSignDetail.MultiSelect = false;
            this.listViewSignDetail.Name = "listViewSignDetail";
            this.listViewSignDetail.Size = new System.Drawing.Size(528, 665);
            this.listViewSignDetail.TabIndex = 0;
            this.listViewSignDetail.UseCompatibleStateImageBehavior = false;
            this.listViewSignDetail.View = System.Windows.Forms.View.Details;
            // 
            // HeaderID
            // 
            this.HeaderID.Text = "ID";
            this.HeaderID.Width = 84;
            // 
            // HeaderName
            // 
            this.HeaderName.Text = "名字";
            this.HeaderName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.HeaderName.Width = 212;
            // 
            // HeaderVote
            // 
            this.HeaderVote.Text = "表决";
            this.HeaderVote.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.HeaderVote.Width = 224;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.Detial);
            this.tabControl1.Controls.Add(this.Count);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(542, 699);
            this.tabControl1.TabIndex = 1;
            // 
            // Detial
            // 
            this.Detial.Controls.Add(this.listViewSignDetail);
            this.Detial.Location = new System.Drawing.Point(4, 24);
            this.Detial.Name = "Detial";
            this.Detial.Padding = new System.Windows.Forms.Padding(3);
            this.Detial.Size = new System.Drawing.Size(534, 671);
            this.Detial.TabIndex = 0;
            this.Detial.Text = "Detail";
            this.Detial.UseVisualStyleBackColor = true;
            // 
            // Count
            // 
            this.Count.Controls.Add(this.lv_Count);
            this.Count.Location = new System.Drawing.Point(4, 24);
            this.Count.Name = "Count";
            this.Count.Padding = new System.Windows.Forms.Padding(3);
            this.Count.Size = new System.Drawing.Size(534, 671);
            this.Count.TabIndex = 1;
            this.Count.Text = "Count";
            this.Count.UseVisualStyleBackColor = true;
            // 
            // lv_Count
            // 
            this.lv_Count.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.c_Option,
            this.c_Num,
            this.c_Rate});
            this.lv_Count.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_Count.Font = new System.Drawing.Font("Arial", 11F);
            this.lv_Count.GridLines = true;
            this.lv_Count.HideSelection = false;
            this.lv_Count.Location = new System.Drawing.Point(3, 3);
            this.lv_Count.MultiSelect = false;
            this.lv_Count.Name = "lv_Count";
            this.lv_Count.Size = new System.Drawing.Size(528, 665);
            this.lv_Count.TabIndex = 0;
            this.lv_Count.UseCompatibleStateImageBehavior = false;
            this.lv_Count.View = System.Windows.Forms.View.Details;
            // 
            // c_Option
            // 
            this.c_Option.Text = "";
            this.c_Option.Width = 119;
            // 
            // c_Num
            // 
            this.c_Num.Text = "票数";
            this.c_Num.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.c_Num.Width = 212;
            // 
            // c_Rate
            // 
            this.c_Rate.Text = "占比";
            this.c_Rate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.c_Rate.Width = 224;
            // 
            // SignDetailFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(542, 699);
            this.Controls.Add(this.tabControl1);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SignDetailFrm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "详细信息";
            this.Load += new System.EventHandler(this.SignDetailFrm_Load);
            this.tabControl1.ResumeLayout(false);
            this.Detial.ResumeLayout(false);
            this.Count.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
