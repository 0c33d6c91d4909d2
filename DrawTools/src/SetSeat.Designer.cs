namespace DrawTools
{
    partial class SetSeat
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.label1 = new System.Windows.Forms.Label();
            this.numericRow = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.numericNumber = new System.Windows.Forms.NumericUpDown();
            this.buttonOK = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericRow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericNumber)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(101, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(17, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "排";
            // 
            // numericRow
            // 
            this.numericRow.Location = new System.Drawing.Point(12, 12);
            this.numericRow.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.numericRow.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericRow.Name = "numericRow";
            this.numericRow.Size = new System.Drawing.Size(82, 21);
            this.numericRow.TabIndex = 1;
            this.numericRow.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(101, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "号";
            // 
            // numericNumber
            // 
            this.numericNumber.Location = new System.Drawing.Point(12, 48);
            this.numericNumber.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.numericNumber.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericNumber.Name = "numericNumber";
            this.numericNumber.Size = new System.Drawing.Size(82, 21);
            this.numericNumber.TabIndex = 3;
            this.numericNumber.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(32, 87);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(62, 23);
            this.buttonOK.TabIndex = 4;
            this.buttonOK.Text = "确定";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // SetSeat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.ClientSize = new System.Drawing.Size(163, 122);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.numericNumber);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.numericRow);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetSeat";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "设置排和号";
            this.TopMost = false;
            this.TopLevel = true;
            this.Load += new System.EventHandler(this.SetSeat_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericRow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericNumber)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numericRow;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numericNumber;
        private System.Windows.Forms.Button buttonOK;
    }
}
