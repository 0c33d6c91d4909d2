/*
 * Lets the user choose how to start: from the bundled empty template or from one of the template
 * files passed in. On confirmation, Open stores the choice in IsEmptyTemplate and TemplateFilePath
 * and sets DialogResult to OK, which closes the dialog when it is shown modally, so callers read
 * both properties after ShowDialog returns OK. Both the OK button and a double-click on a list
 * item go through Open, and nothing happens while the current meeting reports a connection.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Code.DigFrm
{
    public partial class TemplateFrm : Form
    {
        private bool isEmptyTemplate = false;

        private string templateFilePath = string.Empty;

        public TemplateFrm()
        {
            InitializeComponent();

            // Runs after InitializeComponent, so the controls it is given already exist.
            LanguageHelper.SetLang(LanguageHelper.LANG, this, this.GetType(), false);
        }

        /// <summary>
        /// Chains to the parameterless constructor so the list box exists before binding, and
        /// DisplayMember "Name" shows each file's short name.
        /// </summary>
        public TemplateFrm(List<System.IO.FileInfo> templateFileList)
            : this()
        {
            this.listBox_Template.DataSource = templateFileList;
            // Binding a non-empty list selects its first item; clearing it forces an explicit
            // choice, which Open's null check enforces.
            this.listBox_Template.SelectedIndex = -1;
        }

        public bool IsEmptyTemplate
        {
            get { return isEmptyTemplate; }
            set { isEmptyTemplate = value; }
        }

        public string TemplateFilePath
        {
            get { return templateFilePath; }
            set { templateFilePath = value; }
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            Open();
        }

        /// <summary>
        /// On any refusal it returns without setting DialogResult, so the dialog stays open for
        /// another try.
        /// </summary>
        void Open()
        {

            if (RootNodeSingle.GetInstance() != null && RootNodeSingle.GetInstance().CurMeet != null && RootNodeSingle.GetInstance().CurMeet.ExistConnecton())
            {
                MessageBox.Show(LanguageHelper.get("mainform_mb_meeting_disconnect_import"));
                return;
            }
            if (this.rb_Empty.Checked)
            {
                this.IsEmptyTemplate = true;
                // This path is built from the executable's folder, not from the current working
                // directory.
                string empfile_name = Application.StartupPath + @"\FollowTemp\Meeting.dig";
                System.IO.FileInfo fileInfo = new System.IO.FileInfo(empfile_name);
                if (fileInfo == null)
                {
                    MessageBox.Show("error:File Null");
                }
                else
                {
                    TemplateFilePath = fileInfo.FullName;
                    this.DialogResult = DialogResult.OK;
                }
            }
            else
            {
                IsEmptyTemplate = false;
                // SelectedItem is null while the selected index is -1, for example right after
                // binding.
                System.IO.FileInfo template = this.listBox_Template.SelectedItem as System.IO.FileInfo;
                if (template == null)
                {
                    MessageBox.Show(LanguageHelper.get("template_frm_select_template"));
                    return;
                }
                TemplateFilePath = template.FullName;
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Runs on every change to rb_Empty's checked state, both when it is checked and when it is
        /// unchecked.
        /// </summary>
        private void rb_Empty_CheckedChanged(object sender, EventArgs e)
        {
            this.listBox_Template.Enabled = false;
        }

        private void rb_SelectTemplate_CheckedChanged(object sender, EventArgs e)
        {
            this.listBox_Template.Enabled = true;
        }

        private void listBox_Template_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // IndexFromPoint returns -1 when the point is not over an item, for example below the
            // last entry.
            int index = this.listBox_Template.IndexFromPoint(e.Location);
            if (index != -1)
            {
                // Checking this radio button enables the list before Open reads the selection that
                // the click made.
                this.rb_SelectTemplate.Checked = true;
                Open();
            }
            else
            {
                this.listBox_Template.SelectedIndex = -1;
            }
        }
    }
}
