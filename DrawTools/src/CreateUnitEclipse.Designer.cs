namespace DrawTools
{
    partial class CreateUnitEclipse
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
            this.labelUnitCount = new System.Windows.Forms.Label();
            this.numericUnitCount = new System.Windows.Forms.NumericUpDown();
            this.labelR = new System.Windows.Forms.Label();
            this.numericR = new System.Windows.Forms.NumericUpDown();
            this.labelCenterX = new System.Windows.Forms.Label();
            this.numericCenterX = new System.Windows.Forms.NumericUpDown();
            this.labelCenterY = new System.Windows.Forms.Label();
            this.numericCenterY = new System.Windows.Forms.NumericUpDown();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUnitCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericCenterX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericCenterY)).BeginInit();
            this.SuspendLayout();
            // 
            // labelUnitCount
            // 
            this.labelUnitCount.AutoSize = true;
            this.labelUnitCount.Location = new System.Drawing.Point(12, 15);
            this.labelUnitCount.Name = "labelUnitCount";
            this.labelUnitCount.Text = "单元数";
            // 
            // numericUnitCount
            // 
            this.numericUnitCount.Location = new System.Drawing.Point(80, 12);
            this.numericUnitCount.Maximum = new decimal(new int[] { 500, 0, 0, 0 });
            this.numericUnitCount.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUnitCount.Name = "numericUnitCount";
            this.numericUnitCount.Size = new System.Drawing.Size(100, 21);
            this.numericUnitCount.TabIndex = 0;
            this.numericUnitCount.Value = new decimal(new int[] { 12, 0, 0, 0 });
            // 
            // labelR
            // 
            this.labelR.AutoSize = true;
            this.labelR.Location = new System.Drawing.Point(12, 45);
            this.labelR.Name = "labelR";
            this.labelR.Text = "半径";
            // 
            // numericR
            // 
            this.numericR.Location = new System.Drawing.Point(80, 42);
            this.numericR.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
            this.numericR.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            this.numericR.Name = "numericR";
            this.numericR.Size = new System.Drawing.Size(100, 21);
            this.numericR.TabIndex = 1;
            this.numericR.Value = new decimal(new int[] { 200, 0, 0, 0 });
            // 
            // labelCenterX
            // 
            this.labelCenterX.AutoSize = true;
            this.labelCenterX.Location = new System.Drawing.Point(12, 75);
            this.labelCenterX.Name = "labelCenterX";
            this.labelCenterX.Text = "圆心X";
            // 
            // numericCenterX
            // 
            this.numericCenterX.Location = new System.Drawing.Point(80, 72);
            this.numericCenterX.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numericCenterX.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.numericCenterX.Name = "numericCenterX";
            this.numericCenterX.Size = new System.Drawing.Size(100, 21);
            this.numericCenterX.TabIndex = 2;
            this.numericCenterX.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // labelCenterY
            // 
            this.labelCenterY.AutoSize = true;
            this.labelCenterY.Location = new System.Drawing.Point(12, 105);
            this.labelCenterY.Name = "labelCenterY";
            this.labelCenterY.Text = "圆心Y";
            // 
            // numericCenterY
            // 
            this.numericCenterY.Location = new System.Drawing.Point(80, 102);
            this.numericCenterY.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numericCenterY.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.numericCenterY.Name = "numericCenterY";
            this.numericCenterY.Size = new System.Drawing.Size(100, 21);
            this.numericCenterY.TabIndex = 3;
            this.numericCenterY.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(14, 134);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 25);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "确定";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(100, 134);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 25);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "取消";
            // 
            // CreateUnitEclipse
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.ClientSize = new System.Drawing.Size(194, 171);
            this.Controls.Add(this.labelUnitCount);
            this.Controls.Add(this.numericUnitCount);
            this.Controls.Add(this.labelR);
            this.Controls.Add(this.numericR);
            this.Controls.Add(this.labelCenterX);
            this.Controls.Add(this.numericCenterX);
            this.Controls.Add(this.labelCenterY);
            this.Controls.Add(this.numericCenterY);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CreateUnitEclipse";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "单元圆形排列";
            ((System.ComponentModel.ISupportInitialize)(this.numericUnitCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericCenterX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericCenterY)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelUnitCount;
        private System.Windows.Forms.NumericUpDown numericUnitCount;
        private System.Windows.Forms.Label labelR;
        private System.Windows.Forms.NumericUpDown numericR;
        private System.Windows.Forms.Label labelCenterX;
        private System.Windows.Forms.NumericUpDown numericCenterX;
        private System.Windows.Forms.Label labelCenterY;
        private System.Windows.Forms.NumericUpDown numericCenterY;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
