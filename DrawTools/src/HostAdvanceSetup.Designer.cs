namespace DrawTools
{
    partial class HostAdvanceSetup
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
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.trackBarInPut = new System.Windows.Forms.TrackBar();
            this.trackBarOutPut = new System.Windows.Forms.TrackBar();
            this.trackBarHightVol = new System.Windows.Forms.TrackBar();
            this.trackBarLowVol = new System.Windows.Forms.TrackBar();
            this.numericUpDownInput = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownOutPut = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownHightVol = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownLowVol = new System.Windows.Forms.NumericUpDown();
            this.checkBoxTurnOnIC = new System.Windows.Forms.CheckBox();
            this.checkBoxShowVer = new System.Windows.Forms.CheckBox();
            this.checkBoxSpeaker = new System.Windows.Forms.CheckBox();
            this.checkBoxICcard = new System.Windows.Forms.CheckBox();
            this.radBtnChina = new System.Windows.Forms.RadioButton();
            this.radBtnEnglish = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.numericUpDownInfra = new System.Windows.Forms.NumericUpDown();
            this.trackBarInfrared = new System.Windows.Forms.TrackBar();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.checkBoxWaterServer = new System.Windows.Forms.CheckBox();
            this.checkBoxForbiddenVote = new System.Windows.Forms.CheckBox();
            this.checkBoxForbiddenSign = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.checkBoxAFC = new System.Windows.Forms.CheckBox();
            this.checkBoxANC = new System.Windows.Forms.CheckBox();
            this.CheckBoxAGC = new System.Windows.Forms.CheckBox();
            this.more_settings = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarInPut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarOutPut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarHightVol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarLowVol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownOutPut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHightVol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLowVol)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownInfra)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarInfrared)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 27);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 17);
            this.label2.TabIndex = 1;
            this.label2.Text = "输入";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 109);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(40, 17);
            this.label3.TabIndex = 2;
            this.label3.Text = "输出";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(16, 190);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(40, 17);
            this.label4.TabIndex = 3;
            this.label4.Text = "高音";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(15, 280);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(40, 17);
            this.label5.TabIndex = 4;
            this.label5.Text = "低音";
            // 
            // trackBarInPut
            // 
            this.trackBarInPut.Location = new System.Drawing.Point(17, 47);
            this.trackBarInPut.Maximum = 0;
            this.trackBarInPut.Minimum = -41;
            this.trackBarInPut.Name = "trackBarInPut";
            this.trackBarInPut.Size = new System.Drawing.Size(570, 56);
            this.trackBarInPut.TabIndex = 5;
            this.trackBarInPut.Value = -40;
            // 
            // trackBarOutPut
            // 
            this.trackBarOutPut.Location = new System.Drawing.Point(17, 129);
            this.trackBarOutPut.Maximum = 0;
            this.trackBarOutPut.Minimum = -41;
            this.trackBarOutPut.Name = "trackBarOutPut";
            this.trackBarOutPut.Size = new System.Drawing.Size(569, 56);
            this.trackBarOutPut.TabIndex = 6;
            this.trackBarOutPut.Value = -40;
            // 
            // trackBarHightVol
            // 
            this.trackBarHightVol.Location = new System.Drawing.Point(18, 221);
            this.trackBarHightVol.Maximum = 12;
            this.trackBarHightVol.Minimum = -12;
            this.trackBarHightVol.Name = "trackBarHightVol";
            this.trackBarHightVol.Size = new System.Drawing.Size(569, 56);
            this.trackBarHightVol.TabIndex = 7;
            this.trackBarHightVol.Value = -12;
            // 
            // trackBarLowVol
            // 
            this.trackBarLowVol.Location = new System.Drawing.Point(18, 309);
            this.trackBarLowVol.Maximum = 12;
            this.trackBarLowVol.Minimum = -12;
            this.trackBarLowVol.Name = "trackBarLowVol";
            this.trackBarLowVol.Size = new System.Drawing.Size(568, 56);
            this.trackBarLowVol.TabIndex = 8;
            this.trackBarLowVol.Value = -12;
            // 
            // numericUpDownInput
            // 
            this.numericUpDownInput.Location = new System.Drawing.Point(607, 47);
            this.numericUpDownInput.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericUpDownInput.Minimum = new decimal(new int[] {
            41,
            0,
            0,
            -2147483648});
            this.numericUpDownInput.Name = "numericUpDownInput";
            this.numericUpDownInput.Size = new System.Drawing.Size(52, 25);
            this.numericUpDownInput.TabIndex = 9;
            this.numericUpDownInput.Value = new decimal(new int[] {
            40,
            0,
            0,
            -2147483648});
            // 
            // numericUpDownOutPut
            // 
            this.numericUpDownOutPut.Location = new System.Drawing.Point(607, 129);
            this.numericUpDownOutPut.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericUpDownOutPut.Minimum = new decimal(new int[] {
            41,
            0,
            0,
            -2147483648});
            this.numericUpDownOutPut.Name = "numericUpDownOutPut";
            this.numericUpDownOutPut.Size = new System.Drawing.Size(52, 25);
            this.numericUpDownOutPut.TabIndex = 10;
            this.numericUpDownOutPut.Value = new decimal(new int[] {
            40,
            0,
            0,
            -2147483648});
            // 
            // numericUpDownHightVol
            // 
            this.numericUpDownHightVol.Location = new System.Drawing.Point(607, 221);
            this.numericUpDownHightVol.Maximum = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.numericUpDownHightVol.Minimum = new decimal(new int[] {
            12,
            0,
            0,
            -2147483648});
            this.numericUpDownHightVol.Name = "numericUpDownHightVol";
            this.numericUpDownHightVol.Size = new System.Drawing.Size(52, 25);
            this.numericUpDownHightVol.TabIndex = 11;
            this.numericUpDownHightVol.Value = new decimal(new int[] {
            12,
            0,
            0,
            -2147483648});
            // 
            // numericUpDownLowVol
            // 
            this.numericUpDownLowVol.Location = new System.Drawing.Point(607, 309);
            this.numericUpDownLowVol.Maximum = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.numericUpDownLowVol.Minimum = new decimal(new int[] {
            12,
            0,
            0,
            -2147483648});
            this.numericUpDownLowVol.Name = "numericUpDownLowVol";
            this.numericUpDownLowVol.Size = new System.Drawing.Size(52, 25);
            this.numericUpDownLowVol.TabIndex = 12;
            this.numericUpDownLowVol.Value = new decimal(new int[] {
            12,
            0,
            0,
            -2147483648});
            // 
            // checkBoxTurnOnIC
            // 
            this.checkBoxTurnOnIC.AutoSize = true;
            this.checkBoxTurnOnIC.Location = new System.Drawing.Point(641, 698);
            this.checkBoxTurnOnIC.Name = "checkBoxTurnOnIC";
            this.checkBoxTurnOnIC.Size = new System.Drawing.Size(156, 21);
            this.checkBoxTurnOnIC.TabIndex = 14;
            this.checkBoxTurnOnIC.Text = "打开IC卡上传服务";
            this.checkBoxTurnOnIC.UseVisualStyleBackColor = true;
            this.checkBoxTurnOnIC.Visible = false;
            // 
            // checkBoxShowVer
            // 
            this.checkBoxShowVer.AutoSize = true;
            this.checkBoxShowVer.Location = new System.Drawing.Point(334, 47);
            this.checkBoxShowVer.Name = "checkBoxShowVer";
            this.checkBoxShowVer.Size = new System.Drawing.Size(174, 21);
            this.checkBoxShowVer.TabIndex = 15;
            this.checkBoxShowVer.Text = "开启代表机版本显示";
            this.checkBoxShowVer.UseVisualStyleBackColor = true;
            // 
            // checkBoxSpeaker
            // 
            this.checkBoxSpeaker.AutoSize = true;
            this.checkBoxSpeaker.Checked = true;
            this.checkBoxSpeaker.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxSpeaker.Location = new System.Drawing.Point(18, 30);
            this.checkBoxSpeaker.Name = "checkBoxSpeaker";
            this.checkBoxSpeaker.Size = new System.Drawing.Size(114, 21);
            this.checkBoxSpeaker.TabIndex = 16;
            this.checkBoxSpeaker.Text = "扬声器开/关";
            this.checkBoxSpeaker.UseVisualStyleBackColor = true;
            this.checkBoxSpeaker.CheckedChanged += new System.EventHandler(this.checkBoxSpeaker_CheckedChanged_1);
            // 
            // checkBoxICcard
            // 
            this.checkBoxICcard.AutoSize = true;
            this.checkBoxICcard.Location = new System.Drawing.Point(475, 698);
            this.checkBoxICcard.Name = "checkBoxICcard";
            this.checkBoxICcard.Size = new System.Drawing.Size(124, 21);
            this.checkBoxICcard.TabIndex = 17;
            this.checkBoxICcard.Text = "会议需要IC卡";
            this.checkBoxICcard.UseVisualStyleBackColor = true;
            this.checkBoxICcard.Visible = false;
            // 
            // radBtnChina
            // 
            this.radBtnChina.AutoSize = true;
            this.radBtnChina.Dock = System.Windows.Forms.DockStyle.Left;
            this.radBtnChina.Location = new System.Drawing.Point(95, 21);
            this.radBtnChina.Name = "radBtnChina";
            this.radBtnChina.Size = new System.Drawing.Size(61, 27);
            this.radBtnChina.TabIndex = 19;
            this.radBtnChina.TabStop = true;
            this.radBtnChina.Text = "中文";
            this.radBtnChina.UseVisualStyleBackColor = true;
            // 
            // radBtnEnglish
            // 
            this.radBtnEnglish.AutoSize = true;
            this.radBtnEnglish.Dock = System.Windows.Forms.DockStyle.Left;
            this.radBtnEnglish.Location = new System.Drawing.Point(18, 21);
            this.radBtnEnglish.Name = "radBtnEnglish";
            this.radBtnEnglish.Size = new System.Drawing.Size(77, 27);
            this.radBtnEnglish.TabIndex = 20;
            this.radBtnEnglish.TabStop = true;
            this.radBtnEnglish.Text = "English";
            this.radBtnEnglish.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.trackBarInPut);
            this.groupBox1.Controls.Add(this.trackBarOutPut);
            this.groupBox1.Controls.Add(this.trackBarHightVol);
            this.groupBox1.Controls.Add(this.trackBarLowVol);
            this.groupBox1.Controls.Add(this.numericUpDownLowVol);
            this.groupBox1.Controls.Add(this.numericUpDownInput);
            this.groupBox1.Controls.Add(this.numericUpDownHightVol);
            this.groupBox1.Controls.Add(this.numericUpDownOutPut);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(715, 373);
            this.groupBox1.TabIndex = 21;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "音量";
            // 
            // numericUpDownInfra
            // 
            this.numericUpDownInfra.Location = new System.Drawing.Point(218, 694);
            this.numericUpDownInfra.Name = "numericUpDownInfra";
            this.numericUpDownInfra.Size = new System.Drawing.Size(41, 25);
            this.numericUpDownInfra.TabIndex = 15;
            this.numericUpDownInfra.Visible = false;
            // 
            // trackBarInfrared
            // 
            this.trackBarInfrared.Location = new System.Drawing.Point(306, 674);
            this.trackBarInfrared.Name = "trackBarInfrared";
            this.trackBarInfrared.Size = new System.Drawing.Size(116, 56);
            this.trackBarInfrared.TabIndex = 14;
            this.trackBarInfrared.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(133, 687);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 17);
            this.label1.TabIndex = 13;
            this.label1.Text = "红外";
            this.label1.Visible = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.more_settings);
            this.groupBox2.Controls.Add(this.checkBoxWaterServer);
            this.groupBox2.Controls.Add(this.checkBoxForbiddenVote);
            this.groupBox2.Controls.Add(this.checkBoxForbiddenSign);
            this.groupBox2.Controls.Add(this.checkBoxShowVer);
            this.groupBox2.Controls.Add(this.checkBoxSpeaker);
            this.groupBox2.Location = new System.Drawing.Point(12, 485);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(715, 109);
            this.groupBox2.TabIndex = 22;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "主机属性";
            // 
            // checkBoxWaterServer
            // 
            this.checkBoxWaterServer.AutoSize = true;
            this.checkBoxWaterServer.Location = new System.Drawing.Point(18, 58);
            this.checkBoxWaterServer.Name = "checkBoxWaterServer";
            this.checkBoxWaterServer.Size = new System.Drawing.Size(126, 21);
            this.checkBoxWaterServer.TabIndex = 24;
            this.checkBoxWaterServer.Text = "打开茶水服务";
            this.checkBoxWaterServer.UseVisualStyleBackColor = true;
            // 
            // checkBoxForbiddenVote
            // 
            this.checkBoxForbiddenVote.AutoSize = true;
            this.checkBoxForbiddenVote.Location = new System.Drawing.Point(334, 76);
            this.checkBoxForbiddenVote.Name = "checkBoxForbiddenVote";
            this.checkBoxForbiddenVote.Size = new System.Drawing.Size(158, 21);
            this.checkBoxForbiddenVote.TabIndex = 19;
            this.checkBoxForbiddenVote.Text = "禁止所有发起表决";
            this.checkBoxForbiddenVote.UseVisualStyleBackColor = true;
            // 
            // checkBoxForbiddenSign
            // 
            this.checkBoxForbiddenSign.AutoSize = true;
            this.checkBoxForbiddenSign.Location = new System.Drawing.Point(334, 20);
            this.checkBoxForbiddenSign.Name = "checkBoxForbiddenSign";
            this.checkBoxForbiddenSign.Size = new System.Drawing.Size(158, 21);
            this.checkBoxForbiddenSign.TabIndex = 18;
            this.checkBoxForbiddenSign.Text = "禁止所有发起签到";
            this.checkBoxForbiddenSign.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.radBtnChina);
            this.groupBox3.Controls.Add(this.radBtnEnglish);
            this.groupBox3.Location = new System.Drawing.Point(12, 404);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(18, 3, 3, 3);
            this.groupBox3.Size = new System.Drawing.Size(298, 51);
            this.groupBox3.TabIndex = 23;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "语言设置";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.checkBoxAFC);
            this.groupBox4.Controls.Add(this.checkBoxANC);
            this.groupBox4.Controls.Add(this.CheckBoxAGC);
            this.groupBox4.Location = new System.Drawing.Point(346, 404);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Padding = new System.Windows.Forms.Padding(18, 3, 3, 3);
            this.groupBox4.Size = new System.Drawing.Size(242, 51);
            this.groupBox4.TabIndex = 21;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = " 音效设置";
            // 
            // checkBoxAFC
            // 
            this.checkBoxAFC.AutoSize = true;
            this.checkBoxAFC.Dock = System.Windows.Forms.DockStyle.Left;
            this.checkBoxAFC.Location = new System.Drawing.Point(139, 21);
            this.checkBoxAFC.Name = "checkBoxAFC";
            this.checkBoxAFC.Size = new System.Drawing.Size(59, 27);
            this.checkBoxAFC.TabIndex = 2;
            this.checkBoxAFC.Text = "AFC";
            this.checkBoxAFC.UseVisualStyleBackColor = true;
            // 
            // checkBoxANC
            // 
            this.checkBoxANC.AutoSize = true;
            this.checkBoxANC.Dock = System.Windows.Forms.DockStyle.Left;
            this.checkBoxANC.Location = new System.Drawing.Point(79, 21);
            this.checkBoxANC.Name = "checkBoxANC";
            this.checkBoxANC.Size = new System.Drawing.Size(60, 27);
            this.checkBoxANC.TabIndex = 1;
            this.checkBoxANC.Text = "ANC";
            this.checkBoxANC.UseVisualStyleBackColor = true;
            // 
            // CheckBoxAGC
            // 
            this.CheckBoxAGC.AutoSize = true;
            this.CheckBoxAGC.Dock = System.Windows.Forms.DockStyle.Left;
            this.CheckBoxAGC.Location = new System.Drawing.Point(18, 21);
            this.CheckBoxAGC.Name = "CheckBoxAGC";
            this.CheckBoxAGC.Size = new System.Drawing.Size(61, 27);
            this.CheckBoxAGC.TabIndex = 0;
            this.CheckBoxAGC.Text = "AGC";
            this.CheckBoxAGC.UseVisualStyleBackColor = true;
            // 
            // more_settings
            // 
            this.more_settings.Location = new System.Drawing.Point(584, 18);
            this.more_settings.Name = "more_settings";
            this.more_settings.Size = new System.Drawing.Size(91, 23);
            this.more_settings.TabIndex = 24;
            this.more_settings.Text = "更多设置";
            this.more_settings.UseVisualStyleBackColor = true;
            this.more_settings.Click += new System.EventHandler(this.more_settings_Click);
            // 
            // HostAdvanceSetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(739, 610);
            this.Controls.Add(this.numericUpDownInfra);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.trackBarInfrared);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.checkBoxTurnOnIC);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.checkBoxICcard);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HostAdvanceSetup";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "高级配置";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.HostAdvanceSetup_FormClosed);
            this.Load += new System.EventHandler(this.HostAdvanceSetup_Load);
            ((System.ComponentModel.ISupportInitialize)(this.trackBarInPut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarOutPut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarHightVol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarLowVol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownOutPut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHightVol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLowVol)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownInfra)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarInfrared)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TrackBar trackBarInPut;
        private System.Windows.Forms.TrackBar trackBarOutPut;
        private System.Windows.Forms.TrackBar trackBarHightVol;
        private System.Windows.Forms.TrackBar trackBarLowVol;
        private System.Windows.Forms.NumericUpDown numericUpDownInput;
        private System.Windows.Forms.NumericUpDown numericUpDownOutPut;
        private System.Windows.Forms.NumericUpDown numericUpDownHightVol;
        private System.Windows.Forms.NumericUpDown numericUpDownLowVol;
        private System.Windows.Forms.CheckBox checkBoxTurnOnIC;
        private System.Windows.Forms.CheckBox checkBoxShowVer;
        private System.Windows.Forms.CheckBox checkBoxSpeaker;
        private System.Windows.Forms.CheckBox checkBoxICcard;
        private System.Windows.Forms.RadioButton radBtnChina;
        private System.Windows.Forms.RadioButton radBtnEnglish;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.CheckBox checkBoxAFC;
        private System.Windows.Forms.CheckBox checkBoxANC;
        private System.Windows.Forms.CheckBox CheckBoxAGC;
        private System.Windows.Forms.CheckBox checkBoxForbiddenVote;
        private System.Windows.Forms.CheckBox checkBoxForbiddenSign;
        private System.Windows.Forms.NumericUpDown numericUpDownInfra;
        private System.Windows.Forms.TrackBar trackBarInfrared;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox checkBoxWaterServer;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button more_settings;
    }
}
