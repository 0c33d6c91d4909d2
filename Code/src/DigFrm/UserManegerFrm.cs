/*
 * User management dialog that lists every entry of Common.UserAuthorityStructureData with a masked
 * or plain password and a √ or × for each of three role flags. Add and edit act on that shared
 * list through UserInfoFrm, and delete acts on it directly. After each change the list view is
 * cleared and rebuilt by calling the Load handler again. Edit controls are enabled only when no
 * login name is set or the current login is root, and re-authenticating through UserAuthentication
 * rechecks that.
 */
using System;
using System.Windows.Forms;

namespace Code.DigFrm {
    public partial class UserManegerFrm : Form {
        private RootNodeSingle m_RootNode = RootNodeSingle.GetInstance();

        public UserManegerFrm(Form fadarFrm) {
            InitializeComponent();

            LanguageHelper.SetLang(LanguageHelper.LANG, this, this.GetType(), false);
            this.ChangeVisibleItems();
            this.StartPosition = FormStartPosition.Manual;
            this.DesktopLocation = Utility.GetParentCenterPoint(fadarFrm, this);
        }

        /// <summary>
        /// Enables the password toggle and the add, delete and edit buttons only when
        /// Common.CurrentLoginName is null or its UserName is root; any other login sees them
        /// disabled.
        /// </summary>
        private void ChangeVisibleItems() {
            this.checkShowPasswd.Visible = true;
            this.button_addNew.Visible = true;
            this.button_deleteSel.Visible = true;
            this.button_changeinfo.Visible = true;

            if(Common.CurrentLoginName == null || Common.CurrentLoginName.UserName == "root") {
                this.checkShowPasswd.Enabled = true;
                this.button_addNew.Enabled = true;
                this.button_deleteSel.Enabled = true;
                this.button_changeinfo.Enabled = true;
            } else {
                this.checkShowPasswd.Enabled = false;
                this.button_addNew.Enabled = false;
                this.button_deleteSel.Enabled = false;
                this.button_changeinfo.Enabled = false;
            }
        }

        private void UserManegerFrm_Load(object sender, EventArgs e) {
            // Appends one row per user without clearing first, so every refresh must clear Items
            // beforehand or rows are duplicated. Sub-item order must match the designer headers:
            // name, password, project, admin, common.
            for(int i = 0; i < Common.UserAuthorityStructureData.Count; i = i + 1) {
                ListViewItem tempListViewItem = new ListViewItem();
                tempListViewItem.Text = Common.UserAuthorityStructureData[i].UserName;
                if(this.checkShowPasswd.Checked) {
                    tempListViewItem.SubItems.Add(Common.UserAuthorityStructureData[i].Password);
                } else {
                    // A fixed-length mask is shown whatever the stored password is.
                    tempListViewItem.SubItems.Add("*******");
                }
                if(Common.UserAuthorityStructureData[i].CurrentOperation_PROJECT == "1") {
                    tempListViewItem.SubItems.Add("√");
                } else {
                    tempListViewItem.SubItems.Add("×");
                }
                if(Common.UserAuthorityStructureData[i].CurrentOperation_ADMIN == "1") {
                    tempListViewItem.SubItems.Add("√");
                } else {
                    tempListViewItem.SubItems.Add("×");
                }
                if(Common.UserAuthorityStructureData[i].CurrentOperation_USER == "1") {
                    tempListViewItem.SubItems.Add("√");
                } else {
                    tempListViewItem.SubItems.Add("×");
                }
                this.listViewUser.Items.Add(tempListViewItem);
            }
        }

        private void button_addNew_Click(object sender, EventArgs e) {
            UserInfoFrm _UserInfoFrm = new UserInfoFrm(this);
            if(_UserInfoFrm.ShowDialog() == DialogResult.OK) {
                this.listViewUser.Items.Clear();
                this.UserManegerFrm_Load(null, null);
                this.listViewUser.Update();
            }
        }

        private void button_deleteSel_Click(object sender, EventArgs e) {
            // Acts only when exactly one row is selected; otherwise nothing happens.
            if(this.listViewUser.SelectedItems.Count != 1) {
                return;
            }
            // root can be deleted only when it is the last remaining user. Example: with root and
            // alice listed, selecting root returns without removing anything.
            if(this.listViewUser.SelectedItems[0].Text == "root") {
                if(Common.UserAuthorityStructureData.Count != 1) {
                    return;
                }
            }
            string userName = this.listViewUser.SelectedItems[0].Text;
            // Removes the first entry with the selected name and stops, so the index shift from
            // RemoveAt does not affect the loop.
            for(int i = 0; i < Common.UserAuthorityStructureData.Count; i = i + 1) {
                if(Common.UserAuthorityStructureData[i].UserName == userName) {
                    Common.UserAuthorityStructureData.RemoveAt(i);
                    break;
                }
            }
            this.listViewUser.Items.Clear();
            this.UserManegerFrm_Load(null, null);
            this.listViewUser.Update();
        }

        private void button_changeinfo_Click(object sender, EventArgs e) {
            if(this.listViewUser.SelectedItems.Count != 1) {
                return;
            }

            UserInfoFrm _UserInfoFrm = new UserInfoFrm(this);
            // Setting OldUserName before ShowDialog puts UserInfoFrm into edit mode for the
            // selected user.
            _UserInfoFrm.OldUserName = this.listViewUser.SelectedItems[0].Text;
            _UserInfoFrm.SetWindowsTitle();
            if(_UserInfoFrm.ShowDialog() == DialogResult.OK) {
                this.listViewUser.Items.Clear();
                this.UserManegerFrm_Load(null, null);
                this.listViewUser.Update();
            }
        }

        private void button1_Click(object sender, EventArgs e) {
            this.Close();
        }

        private void checkShowPasswd_CheckStateChanged(object sender, EventArgs e) {
            // Showing passwords needs the stored values, so the list is rebuilt; hiding only
            // overwrites column 1 of the existing rows with the mask.
            if(this.checkShowPasswd.Checked) {
                this.listViewUser.Items.Clear();
                this.UserManegerFrm_Load(null, null);
            } else {
                for(int i = 0; i < this.listViewUser.Items.Count; i = i + 1) {
                    this.listViewUser.Items[i].SubItems[1].Text = "*******";
                }
            }
            this.listViewUser.Update();
        }

        private void button2_Click(object sender, EventArgs e) {
            if(this.listViewUser.SelectedItems.Count != 1) {
                return;
            }
            UserAuthentication _UserAuthentication = new UserAuthentication();
            _UserAuthentication.SetUserName(this.listViewUser.SelectedItems[0].Text);
            // Only an OK result from UserAuthentication leads to re-evaluating which edit controls
            // are enabled.
            if(_UserAuthentication.ShowDialog() != DialogResult.OK) {
                return;
            }
            // Rechecks Common.CurrentLoginName, so any change to it since the form opened is
            // reflected in the enabled controls.
            this.ChangeVisibleItems();
        }
    }
}
