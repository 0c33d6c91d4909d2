namespace Code.DigFrm
{
    partial class UnitManagement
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
            this.listView_UserData = new System.Windows.Forms.ListView();
            this.Selected_ID = new System.Windows.Forms.ColumnHeader();
            this.Column_ID = new System.Windows.Forms.ColumnHeader();
            this.Column_Name = new System.Windows.Forms.ColumnHeader();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.maskedTextBox1 = new System.Windows.Forms.MaskedTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.BtnClearName = new System.Windows.Forms.Button();
            this.btnadvanced = new System.Windows.Forms.Button();
            this.btnApplied = new System.Windows.Forms.Button();
            this.BackgroundList = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.btndefault = new System.Windows.Forms.Button();
            this.NationalList = new System.Windows.Forms.ComboBox();
            this.AvatarList = new System.Windows.Forms.ComboBox();
            this.UserGender = new System.Windows.Forms.MaskedTextBox();
            this.UserName = new System.Windows.Forms.MaskedTextBox();
            this.UserMicID = new System.Windows.Forms.MaskedTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnAllSelected = new System.Windows.Forms.Button();
            this.brnresetting = new System.Windows.Forms.Button();
            this.btnGlobal = new System.Windows.Forms.Button();
            this.BtnSynchronousName = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // listView_UserData
            // 
            this.listView_UserData.CheckBoxes = true;
            this.listView_UserData.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Selected_ID,
            this.Column_ID,
            this.Column_Name});
            this.listView_UserData.FullRowSelect = true;
            this.listView_UserData.GridLines = true;
            this.listView_UserData.HideSelection = false;
            this.listView_UserData.Location = new System.Drawing.Point(7, 6);
            this.listView_UserData.Name = "listView_UserData";
            this.listView_UserData.Size = new System.Drawing.Size(266, 243);
            this.listView_UserData.TabIndex = 0;
            this.listView_UserData.UseCompatibleStateImageBehavior = false;
            this.listView_UserData.View = System.Windows.Forms.View.Details;
            this.listView_UserData.SelectedIndexChanged += new System.EventHandler(this.listView_UserData_SelectedIndexChanged);
            // 
            // Selected_ID
            // 
            this.Selected_ID.Text = "";
            this.Selected_ID.Width = 26;
            // 
            // Column_ID
            // 
            this.Column_ID.Text = "ID";
            this.Column_ID.Width = 42;
            // 
            // Column_Name
            // 
            this.Column_Name.Text = "姓名";
            this.Column_Name.Width = 192;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.maskedTextBox1);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.BtnClearName);
            this.groupBox1.Controls.Add(this.btnadvanced);
            this.groupBox1.Controls.Add(this.btnApplied);
            this.groupBox1.Controls.Add(this.BackgroundList);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.btndefault);
            this.groupBox1.Controls.Add(this.NationalList);
            this.groupBox1.Controls.Add(this.AvatarList);
            this.groupBox1.Controls.Add(this.UserGender);
            this.groupBox1.Controls.Add(this.UserName);
            this.groupBox1.Controls.Add(this.UserMicID);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(279, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(432, 243);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "人员信息";
            // 
            // maskedTextBox1
            // 
            this.maskedTextBox1.Enabled = false;
            this.maskedTextBox1.Location = new System.Drawing.Point(220, 199);
            this.maskedTextBox1.Name = "maskedTextBox1";
            this.maskedTextBox1.Size = new System.Drawing.Size(90, 21);
            this.maskedTextBox1.TabIndex = 17;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(175, 208);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(29, 12);
            this.label7.TabIndex = 16;
            this.label7.Text = "区域";
            // 
            // BtnClearName
            // 
            this.BtnClearName.Location = new System.Drawing.Point(333, 123);
            this.BtnClearName.Name = "BtnClearName";
            this.BtnClearName.Size = new System.Drawing.Size(87, 26);
            this.BtnClearName.TabIndex = 15;
            this.BtnClearName.Text = "清除姓名";
            this.BtnClearName.UseVisualStyleBackColor = true;
            this.BtnClearName.Click += new System.EventHandler(this.BtnClearName_Click);
            // 
            // btnadvanced
            // 
            this.btnadvanced.Location = new System.Drawing.Point(333, 87);
            this.btnadvanced.Name = "btnadvanced";
            this.btnadvanced.Size = new System.Drawing.Size(87, 26);
            this.btnadvanced.TabIndex = 14;
            this.btnadvanced.Text = "高级设置";
            this.btnadvanced.UseVisualStyleBackColor = true;
            this.btnadvanced.Visible = false;
            this.btnadvanced.Click += new System.EventHandler(this.button5_Click);
            // 
            // btnApplied
            // 
            this.btnApplied.Location = new System.Drawing.Point(333, 195);
            this.btnApplied.Name = "btnApplied";
            this.btnApplied.Size = new System.Drawing.Size(87, 26);
            this.btnApplied.TabIndex = 12;
            this.btnApplied.Text = "应用";
            this.btnApplied.UseVisualStyleBackColor = true;
            this.btnApplied.Click += new System.EventHandler(this.btnApplied_Click);
            // 
            // BackgroundList
            // 
            this.BackgroundList.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.BackgroundList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.BackgroundList.FormattingEnabled = true;
            this.BackgroundList.Location = new System.Drawing.Point(489, 33);
            this.BackgroundList.Name = "BackgroundList";
            this.BackgroundList.Size = new System.Drawing.Size(126, 22);
            this.BackgroundList.TabIndex = 11;
            this.BackgroundList.Visible = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(487, 19);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(29, 12);
            this.label6.TabIndex = 10;
            this.label6.Text = "背景";
            this.label6.Visible = false;
            // 
            // btndefault
            // 
            this.btndefault.Location = new System.Drawing.Point(333, 159);
            this.btndefault.Name = "btndefault";
            this.btndefault.Size = new System.Drawing.Size(87, 26);
            this.btndefault.TabIndex = 13;
            this.btndefault.Text = "重置";
            this.btndefault.UseVisualStyleBackColor = true;
            this.btndefault.Click += new System.EventHandler(this.btndefault_Click);
            // 
            // NationalList
            // 
            this.NationalList.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.NationalList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.NationalList.FormattingEnabled = true;
            this.NationalList.Location = new System.Drawing.Point(220, 31);
            this.NationalList.Name = "NationalList";
            this.NationalList.Size = new System.Drawing.Size(90, 22);
            this.NationalList.TabIndex = 9;
            this.NationalList.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.NationalList_DrawItem);
            this.NationalList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.NationalList_KeyDown);
            // 
            // AvatarList
            // 
            this.AvatarList.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.AvatarList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.AvatarList.FormattingEnabled = true;
            this.AvatarList.Location = new System.Drawing.Point(57, 31);
            this.AvatarList.Name = "AvatarList";
            this.AvatarList.Size = new System.Drawing.Size(90, 22);
            this.AvatarList.TabIndex = 8;
            this.AvatarList.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.AvatarList_DrawItem);
            // 
            // UserGender
            // 
            this.UserGender.Enabled = false;
            this.UserGender.Location = new System.Drawing.Point(57, 199);
            this.UserGender.Name = "UserGender";
            this.UserGender.Size = new System.Drawing.Size(90, 21);
            this.UserGender.TabIndex = 7;
            // 
            // UserName
            // 
            this.UserName.Enabled = false;
            this.UserName.Location = new System.Drawing.Point(220, 163);
            this.UserName.Name = "UserName";
            this.UserName.Size = new System.Drawing.Size(90, 21);
            this.UserName.TabIndex = 6;
            // 
            // UserMicID
            // 
            this.UserMicID.Enabled = false;
            this.UserMicID.Location = new System.Drawing.Point(57, 163);
            this.UserMicID.Name = "UserMicID";
            this.UserMicID.Size = new System.Drawing.Size(90, 21);
            this.UserMicID.TabIndex = 5;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 37);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(29, 12);
            this.label5.TabIndex = 4;
            this.label5.Text = "头像";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 208);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 12);
            this.label4.TabIndex = 3;
            this.label4.Text = "性别";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(175, 172);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "姓名";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(175, 37);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "国家";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 172);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(17, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "ID";
            // 
            // btnAllSelected
            // 
            this.btnAllSelected.Location = new System.Drawing.Point(190, 255);
            this.btnAllSelected.Name = "btnAllSelected";
            this.btnAllSelected.Size = new System.Drawing.Size(126, 29);
            this.btnAllSelected.TabIndex = 15;
            this.btnAllSelected.Text = "全选";
            this.btnAllSelected.UseVisualStyleBackColor = true;
            this.btnAllSelected.Click += new System.EventHandler(this.btnAllSelected_Click);
            // 
            // brnresetting
            // 
            this.brnresetting.Location = new System.Drawing.Point(453, 255);
            this.brnresetting.Name = "brnresetting";
            this.brnresetting.Size = new System.Drawing.Size(126, 29);
            this.brnresetting.TabIndex = 14;
            this.brnresetting.Text = "重置已选";
            this.brnresetting.UseVisualStyleBackColor = true;
            this.brnresetting.Click += new System.EventHandler(this.brnresetting_Click);
            // 
            // btnGlobal
            // 
            this.btnGlobal.Location = new System.Drawing.Point(585, 255);
            this.btnGlobal.Name = "btnGlobal";
            this.btnGlobal.Size = new System.Drawing.Size(126, 29);
            this.btnGlobal.TabIndex = 16;
            this.btnGlobal.Text = "全局设置";
            this.btnGlobal.UseVisualStyleBackColor = true;
            this.btnGlobal.Click += new System.EventHandler(this.btnGlobal_Click);
            // 
            // BtnSynchronousName
            // 
            this.BtnSynchronousName.Location = new System.Drawing.Point(322, 255);
            this.BtnSynchronousName.Name = "BtnSynchronousName";
            this.BtnSynchronousName.Size = new System.Drawing.Size(126, 29);
            this.BtnSynchronousName.TabIndex = 17;
            this.BtnSynchronousName.Text = "同步已选名字";
            this.BtnSynchronousName.UseVisualStyleBackColor = true;
            this.BtnSynchronousName.Click += new System.EventHandler(this.BtnSynchronousName_Click);
            // 
            // UnitManagement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(717, 289);
            this.Controls.Add(this.BtnSynchronousName);
            this.Controls.Add(this.btnGlobal);
            this.Controls.Add(this.btnAllSelected);
            this.Controls.Add(this.brnresetting);
            this.Controls.Add(this.listView_UserData);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UnitManagement";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "触屏单元管理";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ListView listView_UserData;
        private System.Windows.Forms.ColumnHeader Selected_ID;
        private System.Windows.Forms.ColumnHeader Column_ID;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btndefault;
        private System.Windows.Forms.Button btnApplied;
        private System.Windows.Forms.ComboBox BackgroundList;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox NationalList;
        private System.Windows.Forms.ComboBox AvatarList;
        private System.Windows.Forms.MaskedTextBox UserName;
        private System.Windows.Forms.MaskedTextBox UserMicID;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnAllSelected;
        private System.Windows.Forms.Button brnresetting;
        private System.Windows.Forms.Button btnadvanced;
        private System.Windows.Forms.Button BtnClearName;
        private System.Windows.Forms.MaskedTextBox maskedTextBox1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.MaskedTextBox UserGender;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnGlobal;
        private System.Windows.Forms.Button BtnSynchronousName;
        private System.Windows.Forms.ColumnHeader Column_Name;
    }
}
