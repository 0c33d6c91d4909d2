namespace DrawTools
{
    partial class HostSetup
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.groupBoxSpeech = new System.Windows.Forms.GroupBox();
            this.radioEnableSpeech = new System.Windows.Forms.RadioButton();
            this.radioForbidSpeech = new System.Windows.Forms.RadioButton();
            this.labelMicMode = new System.Windows.Forms.Label();
            this.comboMicMode = new System.Windows.Forms.ComboBox();
            this.labelMicCount = new System.Windows.Forms.Label();
            this.comboMicCount = new System.Windows.Forms.ComboBox();
            this.labelBeginID = new System.Windows.Forms.Label();
            this.numericBeginID = new System.Windows.Forms.NumericUpDown();
            this.btnBeginID = new System.Windows.Forms.Button();
            this.groupBoxShow = new System.Windows.Forms.GroupBox();
            this.radioShowName = new System.Windows.Forms.RadioButton();
            this.radioShowOffice = new System.Windows.Forms.RadioButton();
            this.radioShowBoth = new System.Windows.Forms.RadioButton();
            this.groupBoxSignOption = new System.Windows.Forms.GroupBox();
            this.checkMustSign = new System.Windows.Forms.CheckBox();
            this.checkFirstEnable = new System.Windows.Forms.CheckBox();
            this.groupBoxMode = new System.Windows.Forms.GroupBox();
            this.radioConference = new System.Windows.Forms.RadioButton();
            this.radioVote = new System.Windows.Forms.RadioButton();
            this.radioElection = new System.Windows.Forms.RadioButton();
            this.radioRating = new System.Windows.Forms.RadioButton();
            this.groupBoxSign = new System.Windows.Forms.GroupBox();
            this.labelSignNum = new System.Windows.Forms.Label();
            this.textBoxSignNum = new System.Windows.Forms.TextBox();
            this.labelAgentSign = new System.Windows.Forms.Label();
            this.numericAgentSign = new System.Windows.Forms.NumericUpDown();
            this.btnAgentSign = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericBeginID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericAgentSign)).BeginInit();
            this.groupBoxSpeech.SuspendLayout();
            this.groupBoxShow.SuspendLayout();
            this.groupBoxSignOption.SuspendLayout();
            this.groupBoxMode.SuspendLayout();
            this.groupBoxSign.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxSpeech
            // 
            this.groupBoxSpeech.Location = new System.Drawing.Point(12, 8);
            this.groupBoxSpeech.Name = "groupBoxSpeech";
            this.groupBoxSpeech.Size = new System.Drawing.Size(300, 115);
            this.groupBoxSpeech.TabIndex = 0;
            this.groupBoxSpeech.TabStop = false;
            this.groupBoxSpeech.Text = "发言设置";
            this.groupBoxSpeech.Controls.Add(this.radioEnableSpeech);
            this.groupBoxSpeech.Controls.Add(this.radioForbidSpeech);
            this.groupBoxSpeech.Controls.Add(this.labelMicMode);
            this.groupBoxSpeech.Controls.Add(this.comboMicMode);
            this.groupBoxSpeech.Controls.Add(this.labelMicCount);
            this.groupBoxSpeech.Controls.Add(this.comboMicCount);
            this.groupBoxSpeech.Controls.Add(this.labelBeginID);
            this.groupBoxSpeech.Controls.Add(this.numericBeginID);
            this.groupBoxSpeech.Controls.Add(this.btnBeginID);
            // 
            // radioEnableSpeech
            // 
            this.radioEnableSpeech.Location = new System.Drawing.Point(10, 20);
            this.radioEnableSpeech.Name = "radioEnableSpeech";
            this.radioEnableSpeech.Size = new System.Drawing.Size(130, 20);
            this.radioEnableSpeech.TabIndex = 1;
            this.radioEnableSpeech.Text = "允许开话筒";
            // 
            // radioForbidSpeech
            // 
            this.radioForbidSpeech.Location = new System.Drawing.Point(150, 20);
            this.radioForbidSpeech.Name = "radioForbidSpeech";
            this.radioForbidSpeech.Size = new System.Drawing.Size(130, 20);
            this.radioForbidSpeech.TabIndex = 2;
            this.radioForbidSpeech.Text = "禁止开话筒";
            // 
            // labelMicMode
            // 
            this.labelMicMode.AutoSize = true;
            this.labelMicMode.Location = new System.Drawing.Point(10, 50);
            this.labelMicMode.Name = "labelMicMode";
            this.labelMicMode.Text = "话筒模式";
            // 
            // comboMicMode
            // 
            this.comboMicMode.Location = new System.Drawing.Point(80, 47);
            this.comboMicMode.Name = "comboMicMode";
            this.comboMicMode.Size = new System.Drawing.Size(100, 20);
            this.comboMicMode.TabIndex = 4;
            this.comboMicMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboMicMode.Items.AddRange(new object[] { "先进先出", "普通模式", "自由模式", "申请模式" });
            // 
            // labelMicCount
            // 
            this.labelMicCount.AutoSize = true;
            this.labelMicCount.Location = new System.Drawing.Point(190, 50);
            this.labelMicCount.Name = "labelMicCount";
            this.labelMicCount.Text = "数量";
            // 
            // comboMicCount
            // 
            this.comboMicCount.Location = new System.Drawing.Point(230, 47);
            this.comboMicCount.Name = "comboMicCount";
            this.comboMicCount.Size = new System.Drawing.Size(60, 20);
            this.comboMicCount.TabIndex = 6;
            this.comboMicCount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboMicCount.Items.AddRange(new object[] { "1", "2", "4", "6" });
            // 
            // labelBeginID
            // 
            this.labelBeginID.AutoSize = true;
            this.labelBeginID.Location = new System.Drawing.Point(10, 82);
            this.labelBeginID.Name = "labelBeginID";
            this.labelBeginID.Text = "起始ID";
            // 
            // numericBeginID
            // 
            this.numericBeginID.Location = new System.Drawing.Point(80, 79);
            this.numericBeginID.Name = "numericBeginID";
            this.numericBeginID.Size = new System.Drawing.Size(100, 21);
            this.numericBeginID.TabIndex = 8;
            this.numericBeginID.Maximum = new decimal(new int[] { 4095, 0, 0, 0 });
            // 
            // btnBeginID
            // 
            this.btnBeginID.Location = new System.Drawing.Point(190, 78);
            this.btnBeginID.Name = "btnBeginID";
            this.btnBeginID.Size = new System.Drawing.Size(100, 23);
            this.btnBeginID.TabIndex = 9;
            this.btnBeginID.Text = "设置";
            this.btnBeginID.Click += new System.EventHandler(this.btnBeginID_Click);
            // 
            // groupBoxShow
            // 
            this.groupBoxShow.Location = new System.Drawing.Point(12, 130);
            this.groupBoxShow.Name = "groupBoxShow";
            this.groupBoxShow.Size = new System.Drawing.Size(300, 50);
            this.groupBoxShow.TabIndex = 10;
            this.groupBoxShow.TabStop = false;
            this.groupBoxShow.Text = "代表机显示";
            this.groupBoxShow.Controls.Add(this.radioShowName);
            this.groupBoxShow.Controls.Add(this.radioShowOffice);
            this.groupBoxShow.Controls.Add(this.radioShowBoth);
            // 
            // radioShowName
            // 
            this.radioShowName.Location = new System.Drawing.Point(10, 20);
            this.radioShowName.Name = "radioShowName";
            this.radioShowName.Size = new System.Drawing.Size(75, 20);
            this.radioShowName.TabIndex = 11;
            this.radioShowName.Text = "姓名";
            // 
            // radioShowOffice
            // 
            this.radioShowOffice.Location = new System.Drawing.Point(90, 20);
            this.radioShowOffice.Name = "radioShowOffice";
            this.radioShowOffice.Size = new System.Drawing.Size(75, 20);
            this.radioShowOffice.TabIndex = 12;
            this.radioShowOffice.Text = "职务";
            // 
            // radioShowBoth
            // 
            this.radioShowBoth.Location = new System.Drawing.Point(170, 20);
            this.radioShowBoth.Name = "radioShowBoth";
            this.radioShowBoth.Size = new System.Drawing.Size(120, 20);
            this.radioShowBoth.TabIndex = 13;
            this.radioShowBoth.Text = "姓名和职务";
            // 
            // groupBoxSignOption
            // 
            this.groupBoxSignOption.Location = new System.Drawing.Point(12, 187);
            this.groupBoxSignOption.Name = "groupBoxSignOption";
            this.groupBoxSignOption.Size = new System.Drawing.Size(300, 50);
            this.groupBoxSignOption.TabIndex = 14;
            this.groupBoxSignOption.TabStop = false;
            this.groupBoxSignOption.Text = "表决设置";
            this.groupBoxSignOption.Controls.Add(this.checkMustSign);
            this.groupBoxSignOption.Controls.Add(this.checkFirstEnable);
            // 
            // checkMustSign
            // 
            this.checkMustSign.Location = new System.Drawing.Point(10, 20);
            this.checkMustSign.Name = "checkMustSign";
            this.checkMustSign.Size = new System.Drawing.Size(150, 20);
            this.checkMustSign.TabIndex = 15;
            this.checkMustSign.Text = "签到后才能表决";
            // 
            // checkFirstEnable
            // 
            this.checkFirstEnable.Location = new System.Drawing.Point(170, 20);
            this.checkFirstEnable.Name = "checkFirstEnable";
            this.checkFirstEnable.Size = new System.Drawing.Size(120, 20);
            this.checkFirstEnable.TabIndex = 16;
            this.checkFirstEnable.Text = "首次按键有效";
            // 
            // groupBoxMode
            // 
            this.groupBoxMode.Location = new System.Drawing.Point(12, 244);
            this.groupBoxMode.Name = "groupBoxMode";
            this.groupBoxMode.Size = new System.Drawing.Size(300, 50);
            this.groupBoxMode.TabIndex = 17;
            this.groupBoxMode.TabStop = false;
            this.groupBoxMode.Text = "会议模式";
            this.groupBoxMode.Controls.Add(this.radioConference);
            this.groupBoxMode.Controls.Add(this.radioVote);
            this.groupBoxMode.Controls.Add(this.radioElection);
            this.groupBoxMode.Controls.Add(this.radioRating);
            // 
            // radioConference
            // 
            this.radioConference.Location = new System.Drawing.Point(10, 20);
            this.radioConference.Name = "radioConference";
            this.radioConference.Size = new System.Drawing.Size(65, 20);
            this.radioConference.TabIndex = 18;
            this.radioConference.Text = "会议";
            // 
            // radioVote
            // 
            this.radioVote.Location = new System.Drawing.Point(80, 20);
            this.radioVote.Name = "radioVote";
            this.radioVote.Size = new System.Drawing.Size(65, 20);
            this.radioVote.TabIndex = 19;
            this.radioVote.Text = "表决";
            // 
            // radioElection
            // 
            this.radioElection.Location = new System.Drawing.Point(150, 20);
            this.radioElection.Name = "radioElection";
            this.radioElection.Size = new System.Drawing.Size(65, 20);
            this.radioElection.TabIndex = 20;
            this.radioElection.Text = "选举";
            // 
            // radioRating
            // 
            this.radioRating.Location = new System.Drawing.Point(220, 20);
            this.radioRating.Name = "radioRating";
            this.radioRating.Size = new System.Drawing.Size(65, 20);
            this.radioRating.TabIndex = 21;
            this.radioRating.Text = "评级";
            // 
            // groupBoxSign
            // 
            this.groupBoxSign.Location = new System.Drawing.Point(12, 301);
            this.groupBoxSign.Name = "groupBoxSign";
            this.groupBoxSign.Size = new System.Drawing.Size(300, 85);
            this.groupBoxSign.TabIndex = 22;
            this.groupBoxSign.TabStop = false;
            this.groupBoxSign.Text = "签到";
            this.groupBoxSign.Controls.Add(this.labelSignNum);
            this.groupBoxSign.Controls.Add(this.textBoxSignNum);
            this.groupBoxSign.Controls.Add(this.labelAgentSign);
            this.groupBoxSign.Controls.Add(this.numericAgentSign);
            this.groupBoxSign.Controls.Add(this.btnAgentSign);
            // 
            // labelSignNum
            // 
            this.labelSignNum.AutoSize = true;
            this.labelSignNum.Location = new System.Drawing.Point(10, 23);
            this.labelSignNum.Name = "labelSignNum";
            this.labelSignNum.Text = "应到人数";
            // 
            // textBoxSignNum
            // 
            this.textBoxSignNum.Location = new System.Drawing.Point(80, 20);
            this.textBoxSignNum.Name = "textBoxSignNum";
            this.textBoxSignNum.Size = new System.Drawing.Size(100, 21);
            this.textBoxSignNum.TabIndex = 24;
            // 
            // labelAgentSign
            // 
            this.labelAgentSign.AutoSize = true;
            this.labelAgentSign.Location = new System.Drawing.Point(10, 55);
            this.labelAgentSign.Name = "labelAgentSign";
            this.labelAgentSign.Text = "补签ID";
            // 
            // numericAgentSign
            // 
            this.numericAgentSign.Location = new System.Drawing.Point(80, 52);
            this.numericAgentSign.Name = "numericAgentSign";
            this.numericAgentSign.Size = new System.Drawing.Size(100, 21);
            this.numericAgentSign.TabIndex = 26;
            this.numericAgentSign.Maximum = new decimal(new int[] { 4095, 0, 0, 0 });
            // 
            // btnAgentSign
            // 
            this.btnAgentSign.Location = new System.Drawing.Point(190, 51);
            this.btnAgentSign.Name = "btnAgentSign";
            this.btnAgentSign.Size = new System.Drawing.Size(100, 23);
            this.btnAgentSign.TabIndex = 27;
            this.btnAgentSign.Text = "补签";
            this.btnAgentSign.Click += new System.EventHandler(this.btnAgentSign_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(232, 395);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 25);
            this.btnOK.TabIndex = 28;
            this.btnOK.Text = "确定";
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            // 
            // HostSetup
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.ClientSize = new System.Drawing.Size(324, 432);
            this.Controls.Add(this.groupBoxSpeech);
            this.Controls.Add(this.groupBoxShow);
            this.Controls.Add(this.groupBoxSignOption);
            this.Controls.Add(this.groupBoxMode);
            this.Controls.Add(this.groupBoxSign);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HostSetup";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "基本设置";
            this.Load += new System.EventHandler(this.HostSetup_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.HostSetup_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.numericBeginID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericAgentSign)).EndInit();
            this.groupBoxSpeech.ResumeLayout(false);
            this.groupBoxSpeech.PerformLayout();
            this.groupBoxShow.ResumeLayout(false);
            this.groupBoxShow.PerformLayout();
            this.groupBoxSignOption.ResumeLayout(false);
            this.groupBoxSignOption.PerformLayout();
            this.groupBoxMode.ResumeLayout(false);
            this.groupBoxMode.PerformLayout();
            this.groupBoxSign.ResumeLayout(false);
            this.groupBoxSign.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxSpeech;
        private System.Windows.Forms.RadioButton radioEnableSpeech;
        private System.Windows.Forms.RadioButton radioForbidSpeech;
        private System.Windows.Forms.Label labelMicMode;
        private System.Windows.Forms.ComboBox comboMicMode;
        private System.Windows.Forms.Label labelMicCount;
        private System.Windows.Forms.ComboBox comboMicCount;
        private System.Windows.Forms.Label labelBeginID;
        private System.Windows.Forms.NumericUpDown numericBeginID;
        private System.Windows.Forms.Button btnBeginID;
        private System.Windows.Forms.GroupBox groupBoxShow;
        private System.Windows.Forms.RadioButton radioShowName;
        private System.Windows.Forms.RadioButton radioShowOffice;
        private System.Windows.Forms.RadioButton radioShowBoth;
        private System.Windows.Forms.GroupBox groupBoxSignOption;
        private System.Windows.Forms.CheckBox checkMustSign;
        private System.Windows.Forms.CheckBox checkFirstEnable;
        private System.Windows.Forms.GroupBox groupBoxMode;
        private System.Windows.Forms.RadioButton radioConference;
        private System.Windows.Forms.RadioButton radioVote;
        private System.Windows.Forms.RadioButton radioElection;
        private System.Windows.Forms.RadioButton radioRating;
        private System.Windows.Forms.GroupBox groupBoxSign;
        private System.Windows.Forms.Label labelSignNum;
        private System.Windows.Forms.TextBox textBoxSignNum;
        private System.Windows.Forms.Label labelAgentSign;
        private System.Windows.Forms.NumericUpDown numericAgentSign;
        private System.Windows.Forms.Button btnAgentSign;
        private System.Windows.Forms.Button btnOK;
    }
}
