namespace DrawTools
{
    partial class HistogramSetup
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
            this.labelType = new System.Windows.Forms.Label();
            this.comboBoxType = new System.Windows.Forms.ComboBox();
            this.labelTotal = new System.Windows.Forms.Label();
            this.numericTotal = new System.Windows.Forms.NumericUpDown();
            this.labelPass = new System.Windows.Forms.Label();
            this.numericPass = new System.Windows.Forms.NumericUpDown();
            this.groupBoxPillar = new System.Windows.Forms.GroupBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericPass)).BeginInit();
            this.SuspendLayout();
            // 
            // labelType
            // 
            this.labelType.AutoSize = true;
            this.labelType.Location = new System.Drawing.Point(12, 15);
            this.labelType.Name = "labelType";
            this.labelType.Text = "类型";
            // 
            // comboBoxType
            // 
            this.comboBoxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxType.Location = new System.Drawing.Point(110, 12);
            this.comboBoxType.Name = "comboBoxType";
            this.comboBoxType.Size = new System.Drawing.Size(120, 20);
            this.comboBoxType.TabIndex = 0;
            this.comboBoxType.SelectedIndexChanged += new System.EventHandler(this.comboBoxType_SelectedIndexChanged);
            // 
            // labelTotal
            // 
            this.labelTotal.AutoSize = true;
            this.labelTotal.Location = new System.Drawing.Point(12, 45);
            this.labelTotal.Name = "labelTotal";
            this.labelTotal.Text = "总人数";
            // 
            // numericTotal
            // 
            this.numericTotal.Location = new System.Drawing.Point(110, 42);
            this.numericTotal.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numericTotal.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericTotal.Name = "numericTotal";
            this.numericTotal.Size = new System.Drawing.Size(120, 21);
            this.numericTotal.TabIndex = 1;
            this.numericTotal.Value = new decimal(new int[] { 100, 0, 0, 0 });
            // 
            // labelPass
            // 
            this.labelPass.AutoSize = true;
            this.labelPass.Location = new System.Drawing.Point(12, 75);
            this.labelPass.Name = "labelPass";
            this.labelPass.Text = "通过百分比(%)";
            // 
            // numericPass
            // 
            this.numericPass.DecimalPlaces = 1;
            this.numericPass.Location = new System.Drawing.Point(110, 72);
            this.numericPass.Name = "numericPass";
            this.numericPass.Size = new System.Drawing.Size(120, 21);
            this.numericPass.TabIndex = 2;
            this.numericPass.Value = new decimal(new int[] { 50, 0, 0, 0 });
            // 
            // groupBoxPillar
            // 
            this.groupBoxPillar.Location = new System.Drawing.Point(12, 104);
            this.groupBoxPillar.Name = "groupBoxPillar";
            this.groupBoxPillar.Size = new System.Drawing.Size(290, 175);
            this.groupBoxPillar.TabIndex = 3;
            this.groupBoxPillar.TabStop = false;
            this.groupBoxPillar.Text = "显示参数";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(136, 290);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 25);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(222, 290);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 25);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "取消";
            // 
            // HistogramSetup
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.ClientSize = new System.Drawing.Size(314, 327);
            this.Controls.Add(this.labelType);
            this.Controls.Add(this.comboBoxType);
            this.Controls.Add(this.labelTotal);
            this.Controls.Add(this.numericTotal);
            this.Controls.Add(this.labelPass);
            this.Controls.Add(this.numericPass);
            this.Controls.Add(this.groupBoxPillar);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HistogramSetup";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "参数设置";
            ((System.ComponentModel.ISupportInitialize)(this.numericTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericPass)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelType;
        private System.Windows.Forms.ComboBox comboBoxType;
        private System.Windows.Forms.Label labelTotal;
        private System.Windows.Forms.NumericUpDown numericTotal;
        private System.Windows.Forms.Label labelPass;
        private System.Windows.Forms.NumericUpDown numericPass;
        private System.Windows.Forms.GroupBox groupBoxPillar;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
