/*
 * Dialog that adds a user to, or edits one in, the shared Common.UserAuthorityStructureData list.
 * The caller leaves OldUserName empty to create a user, or sets it to an existing name before
 * ShowDialog to edit that entry. Load fills the fields from the matching entry. The OK handler
 * validates the input and then either appends a new entry or rewrites the matching one in place.
 * Role flags are stored as the strings "1" and "0" for the project, admin and common check boxes.
 */
using System;
using System.Windows.Forms;

namespace Code.DigFrm {
    public partial class UserInfoFrm : Form {
        private RootNodeSingle m_RootNode = RootNodeSingle.GetInstance();

        // 当前正在修改的用户，根据传入的值判断是否为空
        // 如果为空就表示是新建用户
        public string OldUserName = "";

        public UserInfoFrm(Form fadarFrm) {
            InitializeComponent();

            LanguageHelper.SetLang(LanguageHelper.LANG, this, this.GetType(), false);
            // Edit mode is chosen by setting this field after construction and before the form
            // loads.
            this.OldUserName = "";
            this.StartPosition = FormStartPosition.Manual;
            // Manual start position lets the location from Utility.GetParentCenterPoint for the
            // given parent form take effect.
            this.DesktopLocation = Utility.GetParentCenterPoint(fadarFrm, this);
        }

        /// <summary>
        /// Called in edit mode to replace the designer title with the localized edit title.
        /// </summary>
        public void SetWindowsTitle() {
            this.Text = LanguageHelper.get("user_authentication_edit");
        }

        private void UserInfoFrm_Load(object sender, EventArgs e) {
            if(this.OldUserName == "") {
                // Only new-user mode masks the password; in edit mode the stored password is shown
                // as plain text.
                this.text_passwd.PasswordChar = '*';
                // An empty list means the first account is being created. It is forced to be root
                // with all three roles, and the name and role boxes are locked so they cannot be
                // changed.
                if(Common.UserAuthorityStructureData.Count <= 0) {
                    this.text_user.Text = "root";
                    this.check_project.Checked = true;
                    this.check_admin.Checked = true;
                    this.check_common.Checked = true;

                    this.text_user.Enabled = false;
                    this.check_project.Enabled = false;
                    this.check_admin.Enabled = false;
                    this.check_common.Enabled = false;
                }
            } else {
                // Linear search by name: the first entry equal to OldUserName fills the form, and
                // if none matches the fields stay blank.
                foreach(UserAuthorityStructureClass _UserAuthorityStructureClass in Common.UserAuthorityStructureData) {
                    if(_UserAuthorityStructureClass.UserName == this.OldUserName) {
                        this.text_user.Text = _UserAuthorityStructureClass.UserName;
                        this.text_passwd.Text = _UserAuthorityStructureClass.Password;
                        if(_UserAuthorityStructureClass.CurrentOperation_PROJECT == "1") {
                            this.check_project.Checked = true;
                        } else {
                            this.check_common.Checked = false;
                        }
                        if(_UserAuthorityStructureClass.CurrentOperation_ADMIN == "1") {
                            this.check_admin.Checked = true;
                        } else {
                            this.check_common.Checked = false;
                        }
                        if(_UserAuthorityStructureClass.CurrentOperation_USER == "1") {
                            this.check_common.Checked = true;
                        } else {
                            this.check_common.Checked = false;
                        }

                        // The root account keeps its name and roles locked when edited, so only
                        // its password can be changed here.
                        if(_UserAuthorityStructureClass.UserName == "root") {
                            this.text_user.Enabled = false;
                            this.check_project.Enabled = false;
                            this.check_admin.Enabled = false;
                            this.check_common.Enabled = false;
                        }

                        break;
                    }
                }
            }
        }

        private void button_ok_Click(object sender, EventArgs e) {
            // Each failed check sets DialogResult to None so the OK button's designer result does
            // not close the dialog.
            if(this.text_user.Text.Trim() == "") {
                MessageBox.Show(LanguageHelper.get("user_info_frm_mb_name_is_empty"));
                this.DialogResult = DialogResult.None;
                return;
            } else {
                if(this.text_passwd.Text.Trim() == "") {
                    MessageBox.Show(LanguageHelper.get("user_info_frm_mb_pwd_is_empty"));
                    this.DialogResult = DialogResult.None;
                    return;
                }
            }
            // The duplicate check runs for new users and for renames; keeping an existing user's
            // own name skips it, since that name would match itself. Example: renaming bob to
            // alice fails if alice is already listed.
            if(this.OldUserName == "" || this.text_user.Text != this.OldUserName) {
                foreach(UserAuthorityStructureClass _UserAuthorityStructureClass in Common.UserAuthorityStructureData) {
                    if(_UserAuthorityStructureClass.UserName == this.text_user.Text) {
                        MessageBox.Show(LanguageHelper.get("user_info_frm_mb_name_is_exist"));
                        this.DialogResult = DialogResult.None;
                        return;
                    }
                }
            }
            // At least one of the three roles must be chosen.
            if(!this.check_admin.Checked && !this.check_common.Checked && !this.check_project.Checked) {
                MessageBox.Show(LanguageHelper.get("user_info_frm_mb_role_is_empty"));
                this.DialogResult = DialogResult.None;
                return;
            }
            if(this.OldUserName == "") {
                UserAuthorityStructureClass tempUserAuthorityStructureClass = new UserAuthorityStructureClass();
                // Maximum is "1" only for an account named root and "0" for every other name.
                if(this.text_user.Text == "root") {
                    tempUserAuthorityStructureClass.Maximum = "1";
                } else {
                    tempUserAuthorityStructureClass.Maximum = "0";
                }
                tempUserAuthorityStructureClass.UserName = this.text_user.Text;
                tempUserAuthorityStructureClass.Password = this.text_passwd.Text;
                if(this.check_project.Checked) {
                    tempUserAuthorityStructureClass.CurrentOperation_PROJECT = "1";
                } else {
                    tempUserAuthorityStructureClass.CurrentOperation_PROJECT = "0";
                }
                if(this.check_admin.Checked) {
                    tempUserAuthorityStructureClass.CurrentOperation_ADMIN = "1";
                } else {
                    tempUserAuthorityStructureClass.CurrentOperation_ADMIN = "0";
                }
                if(this.check_common.Checked) {
                    tempUserAuthorityStructureClass.CurrentOperation_USER = "1";
                } else {
                    tempUserAuthorityStructureClass.CurrentOperation_USER = "0";
                }
                // Appends to the shared list, which UserManegerFrm rereads after an OK result.
                Common.UserAuthorityStructureData.Add(tempUserAuthorityStructureClass);
                this.DialogResult = DialogResult.OK;
                return;
            }
            // Edit mode: every entry whose name equals OldUserName is overwritten, including its
            // name, so a rename takes effect here. DialogResult is left as the OK set by the
            // button, which closes the dialog.
            foreach(UserAuthorityStructureClass _UserAuthorityStructureClass in Common.UserAuthorityStructureData) {
                if(_UserAuthorityStructureClass.UserName == this.OldUserName) {
                    if(this.text_user.Text == "root") {
                        _UserAuthorityStructureClass.Maximum = "1";
                    } else {
                        _UserAuthorityStructureClass.Maximum = "0";
                    }
                    _UserAuthorityStructureClass.UserName = this.text_user.Text;
                    _UserAuthorityStructureClass.Password = this.text_passwd.Text;
                    if(this.check_project.Checked) {
                        _UserAuthorityStructureClass.CurrentOperation_PROJECT = "1";
                    } else {
                        _UserAuthorityStructureClass.CurrentOperation_PROJECT = "0";
                    }
                    if(this.check_admin.Checked) {
                        _UserAuthorityStructureClass.CurrentOperation_ADMIN = "1";
                    } else {
                        _UserAuthorityStructureClass.CurrentOperation_ADMIN = "0";
                    }
                    if(this.check_common.Checked) {
                        _UserAuthorityStructureClass.CurrentOperation_USER = "1";
                    } else {
                        _UserAuthorityStructureClass.CurrentOperation_USER = "0";
                    }
                }
            }
        }
    }
}
