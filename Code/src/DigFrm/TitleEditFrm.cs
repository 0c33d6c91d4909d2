/*
 * Small dialog for entering a non-blank title. The caller sets TitleName before showing it, and
 * Load copies that value into the text box. On OK or Enter the typed text is written back to
 * TitleName; a blank entry shows a localized message and keeps the dialog open.
 */
using System;
using System.Windows.Forms;

namespace Code.DigFrm {
    public partial class TitleEditFrm : Form {
        private string m_title = string.Empty;

        public TitleEditFrm() {
            InitializeComponent();

            LanguageHelper.SetLang(LanguageHelper.LANG, this, this.GetType(), false);
            // Manual start position is needed so the DesktopLocation assigned next, derived from
            // the current mouse position, takes effect.
            this.StartPosition = FormStartPosition.Manual;
            this.DesktopLocation = this.PointToClient(MousePosition);
        }

        /// <summary>
        /// 窗口标题
        /// </summary>
        public string TitleName {
            get { return m_title; }
            set { m_title = value; }
        }

        private void buttonOK_Click(object sender, EventArgs e) {
            if(!string.IsNullOrEmpty(this.textBoxTitle.Text.Trim())) {
                // Trimming is used only for the emptiness test, so the text is stored with any
                // leading or trailing spaces.
                this.m_title = this.textBoxTitle.Text;
                this.DialogResult = DialogResult.OK;
            } else {
                MessageBox.Show(LanguageHelper.get("title_edit_frm_page_name_not_empty"));
                // None cancels the close that the designer's OK DialogResult on buttonOK would
                // otherwise cause.
                this.DialogResult = DialogResult.None;
            }
        }

        private void TitleEditFrm_Load(object sender, EventArgs e) {
            this.textBoxTitle.Text = this.m_title;

            this.Update();
        }

        private void textBoxTitle_KeyDown(object sender, KeyEventArgs e) {
            if(e.KeyCode == Keys.Enter) {
                this.buttonOK_Click(sender, e);
            }
        }
    }
}
