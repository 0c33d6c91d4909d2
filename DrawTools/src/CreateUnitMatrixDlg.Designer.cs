namespace DrawTools
{
    partial class CreateUnitMatrixDlg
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
            this.labelRow = new System.Windows.Forms.Label();
            this.numericRow = new System.Windows.Forms.NumericUpDown();
            this.labelColumn = new System.Windows.Forms.Label();
            this.numericColumn = new System.Windows.Forms.NumericUpDown();
            this.labelHSpace = new System.Windows.Forms.Label();
            this.numericHSpace = new System.Windows.Forms.NumericUpDown();
            this.labelVSpace = new System.Windows.Forms.Label();
            this.numericVSpace = new System.Windows.Forms.NumericUpDown();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericRow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericColumn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericHSpace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericVSpace)).BeginInit();
            this.SuspendLayout();
            // 
            // labelRow
            // 
            this.labelRow.AutoSize = true;
            this.labelRow.Location = new System.Drawing.Point(12, 15);
            this.labelRow.Name = "labelRow";
            this.labelRow.Text = "行数";
            // 
            // numericRow
            // 
            this.numericRow.Location = new System.Drawing.Point(80, 12);
            this.numericRow.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.numericRow.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericRow.Name = "numericRow";
            this.numericRow.Size = new System.Drawing.Size(100, 21);
            this.numericRow.TabIndex = 0;
            this.numericRow.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // labelColumn
            // 
            this.labelColumn.AutoSize = true;
            this.labelColumn.Location = new System.Drawing.Point(12, 45);
            this.labelColumn.Name = "labelColumn";
            this.labelColumn.Text = "列数";
            // 
            // numericColumn
            // 
            this.numericColumn.Location = new System.Drawing.Point(80, 42);
            this.numericColumn.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.numericColumn.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericColumn.Name = "numericColumn";
            this.numericColumn.Size = new System.Drawing.Size(100, 21);
            this.numericColumn.TabIndex = 1;
            this.numericColumn.Value = new decimal(new int[] { 5, 0, 0, 0 });
            // 
            // labelHSpace
            // 
            this.labelHSpace.AutoSize = true;
            this.labelHSpace.Location = new System.Drawing.Point(12, 75);
            this.labelHSpace.Name = "labelHSpace";
            this.labelHSpace.Text = "水平间距";
            // 
            // numericHSpace
            // 
            this.numericHSpace.Location = new System.Drawing.Point(80, 72);
            this.numericHSpace.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numericHSpace.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.numericHSpace.Name = "numericHSpace";
            this.numericHSpace.Size = new System.Drawing.Size(100, 21);
            this.numericHSpace.TabIndex = 2;
            this.numericHSpace.Value = new decimal(new int[] { 20, 0, 0, 0 });
            // 
            // labelVSpace
            // 
            this.labelVSpace.AutoSize = true;
            this.labelVSpace.Location = new System.Drawing.Point(12, 105);
            this.labelVSpace.Name = "labelVSpace";
            this.labelVSpace.Text = "垂直间距";
            // 
            // numericVSpace
            // 
            this.numericVSpace.Location = new System.Drawing.Point(80, 102);
            this.numericVSpace.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numericVSpace.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.numericVSpace.Name = "numericVSpace";
            this.numericVSpace.Size = new System.Drawing.Size(100, 21);
            this.numericVSpace.TabIndex = 3;
            this.numericVSpace.Value = new decimal(new int[] { 20, 0, 0, 0 });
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
            // CreateUnitMatrixDlg
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.ClientSize = new System.Drawing.Size(194, 171);
            this.Controls.Add(this.labelRow);
            this.Controls.Add(this.numericRow);
            this.Controls.Add(this.labelColumn);
            this.Controls.Add(this.numericColumn);
            this.Controls.Add(this.labelHSpace);
            this.Controls.Add(this.numericHSpace);
            this.Controls.Add(this.labelVSpace);
            this.Controls.Add(this.numericVSpace);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CreateUnitMatrixDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "单元矩阵";
            ((System.ComponentModel.ISupportInitialize)(this.numericRow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericColumn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericHSpace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericVSpace)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelRow;
        private System.Windows.Forms.NumericUpDown numericRow;
        private System.Windows.Forms.Label labelColumn;
        private System.Windows.Forms.NumericUpDown numericColumn;
        private System.Windows.Forms.Label labelHSpace;
        private System.Windows.Forms.NumericUpDown numericHSpace;
        private System.Windows.Forms.Label labelVSpace;
        private System.Windows.Forms.NumericUpDown numericVSpace;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
