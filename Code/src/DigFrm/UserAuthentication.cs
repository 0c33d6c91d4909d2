/*
 * Login check dialog. The entered user name and password are compared with each entry of
 * Common.UserAuthorityStructureData, and the first match becomes Common.CurrentLoginName and
 * closes the dialog with OK.
 */
using System;
using System.Windows.Forms;

namespace Code.DigFrm
{
    /// <summary>
    /// 用户验证：工程的 userlistdata 有用户时，打开工程或在用户管理中切换用户前验证用户名和密码
    /// </summary>
    public partial class UserAuthentication : Form
    {
        public UserAuthentication()
        {
            InitializeComponent();

            LanguageHelper.SetLang(LanguageHelper.LANG, this, this.GetType(), false);
        }

        /// <summary>
        /// 指定要验证的用户，用户名不能再改
        /// </summary>
        public void SetUserName(string userName)
        {
            this.textBoxUserName.Text = userName;
            // ReadOnly makes the name given by the caller the only one that can be checked.
            this.textBoxUserName.ReadOnly = true;
        }

        /// <summary>
        /// 用户名和密码与 Common.UserAuthorityStructureData 中的一项相符时，该用户成为当前用户
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Both fields are trimmed and then compared exactly and case-sensitively. If nothing
            // matches, the dialog stays open for another try.
            string userName = this.textBoxUserName.Text.Trim();
            string passWd = this.textBoxPasswd.Text.Trim();
            foreach (UserAuthorityStructureClass user in Common.UserAuthorityStructureData)
            {
                if (user.UserName == userName && user.Password == passWd)
                {
                    Common.CurrentLoginName = user;
                    this.DialogResult = DialogResult.OK;
                    return;
                }
            }
            MessageBox.Show(LanguageHelper.get("user_login_frm_mb_login_failure"));
        }
    }
}
