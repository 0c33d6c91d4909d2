/*
 * Login dialog that checks the typed name and password against the OperuserList of the
 * RootNodeSingle instance. On a match it exposes the matching entry through OperUser. A failed
 * check shows a localized message and sets DialogResult to None so the dialog stays open. Enter in
 * either text box runs the same check as the Login button.
 */
using System;
using System.Windows.Forms;
using Code.DataInfo;

namespace Code.DigFrm {
    /// <summary>
    /// 用户登陆窗口
    /// </summary>
    public partial class UserLoginFrm : Form {
        /// <summary>
        /// 公共管理成员变量（单体模式）
        /// </summary>
        private RootNodeSingle m_RootNode = RootNodeSingle.GetInstance();

        /// <summary>
        /// 登陆后的操作用户实体
        /// </summary>
        private OperUserInfo m_operUser = null;

        /// <summary>
        /// 用户登陆窗口类构造函数
        /// </summary>
        public UserLoginFrm(BMainFrm mfrm) {
            InitializeComponent();

            LanguageHelper.SetLang(LanguageHelper.LANG, this, this.GetType(), false);
            this.StartPosition = FormStartPosition.Manual;
            // Manual start position lets the location from Utility.GetParentCenterPoint for the
            // main form take effect.
            this.DesktopLocation = Utility.GetParentCenterPoint(mfrm, this);
        }

        /// <summary>
        /// 获取/设置操作用户实体
        /// </summary>
        public OperUserInfo OperUser {
            get { return m_operUser; }
            set { m_operUser = value; }
        }

        /// <summary>
        /// 登陆按钮操作
        /// </summary>
        private void buttonLogin_Click(object sender, EventArgs e) {
            //验证用户信息有效性
            if(this.texBoxUserName.Text.Trim() == null || this.texBoxUserName.Text.Trim() == string.Empty) {
                MessageBox.Show(LanguageHelper.get("user_login_frm_mb_input_user"));
                this.DialogResult = DialogResult.None;
                return;
            } else if(this.textBoxPasswd.Text.Trim() == null || this.textBoxPasswd.Text.Trim() == string.Empty) {
                MessageBox.Show(LanguageHelper.get("user_login_frm_mb_input_pwd"));
                this.DialogResult = DialogResult.None;
                return;
            }

            //判断输入的用户信息的合法性
            string userName = this.texBoxUserName.Text.Trim();
            // Both values are trimmed before comparing, so " admin " typed in the box matches a
            // stored "admin"; the comparison is exact, case-sensitive string equality.
            string passWd = this.textBoxPasswd.Text.Trim();

            OperUserInfo curUser = null;
            // The first entry matching both name and password wins; OperUser stays null until a
            // login succeeds.
            foreach(OperUserInfo tmpUser in m_RootNode.OperuserList) {
                if(tmpUser.UserName == userName && tmpUser.Passwd == passWd) {
                    curUser = tmpUser;
                    break;
                }
            }

            //显示登陆验证结果
            if(curUser == null) {
                MessageBox.Show(LanguageHelper.get("user_login_frm_mb_login_failure"));
                this.DialogResult = DialogResult.None; //必须要，以阻止程序的关闭
                return;
            } else {
                m_operUser = curUser;
                this.DialogResult = DialogResult.OK;
            }
        }

        private void texBoxUserName_KeyDown(object sender, KeyEventArgs e) {
            if(e.KeyCode == Keys.Enter) {
                // Setting DialogResult to OK from this direct call closes the modal dialog just as
                // clicking the button does.
                this.buttonLogin_Click(sender, System.EventArgs.Empty);
            }
        }

        private void textBoxPasswd_KeyDown(object sender, KeyEventArgs e) {
            if(e.KeyCode == Keys.Enter) {
                this.buttonLogin_Click(sender, System.EventArgs.Empty);
            }
        }
    }
}
