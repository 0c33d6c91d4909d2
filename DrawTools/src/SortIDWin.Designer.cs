namespace DrawTools
{
    partial class SortIDWin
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
            this.labelStart = new System.Windows.Forms.Label();
            this.numericStart = new System.Windows.Forms.NumericUpDown();
            this.groupBoxOrder = new System.Windows.Forms.GroupBox();
            this.radioLeftToRight = new System.Windows.Forms.RadioButton();
            this.radioRightToLeft = new System.Windows.Forms.RadioButton();
            this.radioTopToBottom = new System.Windows.Forms.RadioButton();
            this.radioBottomToTop = new System.Windows.Forms.RadioButton();
            this.btnSort = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericStart)).BeginInit();
            this.groupBoxOrder.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelStart
            // 
            this.labelStart.AutoSize = true;
            this.labelStart.Location = new System.Drawing.Point(12, 15);
            this.labelStart.Name = "labelStart";
            this.labelStart.Text = "起始ID";
            // 
            // numericStart
            // 
            this.numericStart.Location = new System.Drawing.Point(80, 12);
            this.numericStart.Maximum = new decimal(new int[] { 4095, 0, 0, 0 });
            this.numericStart.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericStart.Name = "numericStart";
            this.numericStart.Size = new System.Drawing.Size(100, 21);
            this.numericStart.TabIndex = 0;
            this.numericStart.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // groupBoxOrder
            // 
            this.groupBoxOrder.Controls.Add(this.radioLeftToRight);
            this.groupBoxOrder.Controls.Add(this.radioRightToLeft);
            this.groupBoxOrder.Controls.Add(this.radioTopToBottom);
            this.groupBoxOrder.Controls.Add(this.radioBottomToTop);
            this.groupBoxOrder.Location = new System.Drawing.Point(12, 42);
            this.groupBoxOrder.Name = "groupBoxOrder";
            this.groupBoxOrder.Size = new System.Drawing.Size(250, 80);
            this.groupBoxOrder.TabIndex = 1;
            this.groupBoxOrder.TabStop = false;
            this.groupBoxOrder.Text = "编号顺序（选中的单元）";
            // 
            // radioLeftToRight
            // 
            this.radioLeftToRight.AutoSize = true;
            this.radioLeftToRight.Checked = true;
            this.radioLeftToRight.Location = new System.Drawing.Point(10, 22);
            this.radioLeftToRight.Name = "radioLeftToRight";
            this.radioLeftToRight.TabIndex = 0;
            this.radioLeftToRight.TabStop = true;
            this.radioLeftToRight.Text = "按行，从左到右";
            // 
            // radioRightToLeft
            // 
            this.radioRightToLeft.AutoSize = true;
            this.radioRightToLeft.Location = new System.Drawing.Point(130, 22);
            this.radioRightToLeft.Name = "radioRightToLeft";
            this.radioRightToLeft.TabIndex = 1;
            this.radioRightToLeft.Text = "按行，从右到左";
            // 
            // radioTopToBottom
            // 
            this.radioTopToBottom.AutoSize = true;
            this.radioTopToBottom.Location = new System.Drawing.Point(10, 50);
            this.radioTopToBottom.Name = "radioTopToBottom";
            this.radioTopToBottom.TabIndex = 2;
            this.radioTopToBottom.Text = "按列，从上到下";
            // 
            // radioBottomToTop
            // 
            this.radioBottomToTop.AutoSize = true;
            this.radioBottomToTop.Location = new System.Drawing.Point(130, 50);
            this.radioBottomToTop.Name = "radioBottomToTop";
            this.radioBottomToTop.TabIndex = 3;
            this.radioBottomToTop.Text = "按列，从下到上";
            // 
            // btnSort
            // 
            this.btnSort.Location = new System.Drawing.Point(96, 132);
            this.btnSort.Name = "btnSort";
            this.btnSort.Size = new System.Drawing.Size(80, 25);
            this.btnSort.TabIndex = 2;
            this.btnSort.Text = "排序";
            this.btnSort.Click += new System.EventHandler(this.btnSort_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(182, 132);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 25);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "关闭";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // SortIDWin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.ClientSize = new System.Drawing.Size(274, 169);
            this.Controls.Add(this.labelStart);
            this.Controls.Add(this.numericStart);
            this.Controls.Add(this.groupBoxOrder);
            this.Controls.Add(this.btnSort);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SortIDWin";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "重排ID";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.numericStart)).EndInit();
            this.groupBoxOrder.ResumeLayout(false);
            this.groupBoxOrder.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelStart;
        private System.Windows.Forms.NumericUpDown numericStart;
        private System.Windows.Forms.GroupBox groupBoxOrder;
        private System.Windows.Forms.RadioButton radioLeftToRight;
        private System.Windows.Forms.RadioButton radioRightToLeft;
        private System.Windows.Forms.RadioButton radioTopToBottom;
        private System.Windows.Forms.RadioButton radioBottomToTop;
        private System.Windows.Forms.Button btnSort;
        private System.Windows.Forms.Button btnClose;
    }
}
