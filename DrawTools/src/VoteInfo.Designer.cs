namespace DrawTools
{
    partial class VoteInfo
    {
        private System.Windows.Forms.Button buttonVoted;
        private System.Windows.Forms.Button buttonNoVote;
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
            this.buttonVoted = new System.Windows.Forms.Button();
            this.buttonNoVote = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // buttonVoted
            // 
            this.buttonVoted.Location = new System.Drawing.Point(12, 12);
            this.buttonVoted.Name = "buttonVoted";
            this.buttonVoted.Size = new System.Drawing.Size(123, 23);
            this.buttonVoted.TabIndex = 0;
            this.buttonVoted.Text = "选中已投";
            this.buttonVoted.UseVisualStyleBackColor = true;
            this.buttonVoted.Click += new System.EventHandler(this.button1_Click);
            // 
            // buttonNoVote
            // 
            this.buttonNoVote.Location = new System.Drawing.Point(12, 59);
            this.buttonNoVote.Name = "buttonNoVote";
            this.buttonNoVote.Size = new System.Drawing.Size(123, 23);
            this.buttonNoVote.TabIndex = 1;
            this.buttonNoVote.Text = "选中未投";
            this.buttonNoVote.UseVisualStyleBackColor = true;
            this.buttonNoVote.Click += new System.EventHandler(this.buttonNoVote_Click);
            // 
            // VoteInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.ClientSize = new System.Drawing.Size(148, 94);
            this.Controls.Add(this.buttonNoVote);
            this.Controls.Add(this.buttonVoted);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VoteInfo";
            this.ShowInTaskbar = false;
            this.Text = "选择单元";
            this.TopMost = false;
            this.TopLevel = true;
            this.ResumeLayout(false);
        }
    }
}
