/*
 * Small modal dialog that asks whether imported images are named by ID or by name. Two radio
 * buttons, with ID checked by default, are read through isID and isName. When the form is shown
 * with ShowDialog, the OK button closes it with DialogResult.OK so the caller can then read the
 * choice.
 */
using Code;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DrawTools
{
    public class importImageSet : Form
    {
        private IContainer components = null;
        private Label label1;
        private RadioButton radioButtonID;
        private RadioButton radioButtonName;
        private Button buttonOK;

        /// <summary>
        /// 是否为ID命名方式
        /// </summary>
        public bool isID
        {
            // Both radio buttons sit in the same container, so exactly one of isID and isName is
            // true.
            get { return this.radioButtonID.Checked; }
        }
        /// <summary>
        /// 是否为name命名方式
        /// </summary>
        public bool isName
        {
            get { return this.radioButtonName.Checked; }
        }
        /// <summary>
        /// 构造
        /// </summary>
        public importImageSet()
        {
            this.InitializeComponent();
            Code.LanguageHelper.SetLang(Code.LanguageHelper.LANG, this, this.GetType());
        }

        /// <summary>
        /// 释放窗体资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.radioButtonID = new RadioButton();
            this.radioButtonName = new RadioButton();
            this.buttonOK = new Button();

            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(23, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(113, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "选择图片命名方式：";
            this.radioButtonID.AutoSize = true;
            this.radioButtonID.Checked = true;
            this.radioButtonID.Location = new System.Drawing.Point(27, 42);
            this.radioButtonID.Name = "radioButtonID";
            this.radioButtonID.Size = new System.Drawing.Size(35, 16);
            this.radioButtonID.TabIndex = 1;
            this.radioButtonID.TabStop = true;
            this.radioButtonID.Text = "ID";
            this.radioButtonID.UseVisualStyleBackColor = true;
            this.radioButtonName.AutoSize = true;
            this.radioButtonName.Location = new System.Drawing.Point(203, 42);
            this.radioButtonName.Name = "radioButtonName";
            this.radioButtonName.Size = new System.Drawing.Size(47, 16);
            this.radioButtonName.TabIndex = 2;
            this.radioButtonName.TabStop = true;
            this.radioButtonName.Text = "姓名";
            this.radioButtonName.UseVisualStyleBackColor = true;

            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Location = new Point(116, 75);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(75, 23);
            this.buttonOK.TabIndex = 3;
            this.buttonOK.Text = "确定";
            this.buttonOK.UseVisualStyleBackColor = true;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.ClientSize = new System.Drawing.Size(333, 110);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.radioButtonName);
            this.Controls.Add(this.radioButtonID);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "importImageSet";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "导入图片";
            this.TopMost = false;
            this.TopLevel = true;

            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
