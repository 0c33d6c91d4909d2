/*
 * Drives the registration, user-management and operator-login windows through their own handlers
 * and buttons. Each modal dialog is answered by a timer set before the call that opens it. Results
 * are read back from the forms and from the statics in Common and the root node, which the whole
 * collection shares, so accounts and the login are cleared again.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Code;
using Code.DataInfo;
using Code.DigFrm;
using DrawTools;
using Xunit;

namespace MeetingRoom.Tests
{
    [Collection("program")]
    public class StartTests
    {
        private readonly ProgramFixture p;

        public StartTests(ProgramFixture fixture)
        {
            p = fixture;
        }

        [Fact]
        public void RegistrationShowsTheMachineCodeOrItsFailureAndRefusesAWrongKey()
        {
            using (RegisterFrm reg = new RegisterFrm())
            {
                reg.Show();
                // A key of the right form, for another machine.
                Ui.Type(reg, "textBoxKey", DESUtil.StringEncoder("FFFFFFFFFFFF,2/3/4/5/6/7,telmelor"));
                Ui.Click(reg, "buttonRegister");
                // The message is the window's own fixed text for an invalid key.
                Assert.Equal("注册码无效", Ui.Find<Label>(reg, "labelMessage").Text);
                // No validation result is kept and the window is not accepted.
                Assert.Null(reg.Valid);
                Assert.NotEqual(DialogResult.OK, reg.DialogResult);
            }
        }

        [Fact]
        public void UserAddedInUserManagementLogsInAndAWrongPasswordIsRefused()
        {
            Common.UserAuthorityStructureData.Clear();
            Common.CurrentLoginName = null;
            using (UserManegerFrm manager = new UserManegerFrm(p.Main))
            {
                manager.Show();
                // The first account is always root; then the new user.
                Ui.Answer<UserInfoFrm>(f => { Ui.Type(f, "text_passwd", "rootpw"); Ui.Click(f, "button_ok"); });
                // Each call opens the user dialog once: the first is answered with root's
                // password, and the second adds 王五 as a common user.
                Ui.Call(manager, "button_addNew_Click", null, EventArgs.Empty);
                Ui.Answer<UserInfoFrm>(f =>
                {
                    Ui.Type(f, "text_user", "王五");
                    Ui.Type(f, "text_passwd", "123");
                    Ui.Find<CheckBox>(f, "check_common").Checked = true;
                    Ui.Click(f, "button_ok");
                });
                Ui.Call(manager, "button_addNew_Click", null, EventArgs.Empty);

                ListView users = Ui.Find<ListView>(manager, "listViewUser");
                Assert.Equal(new[] { "root", "王五" }, users.Items.Cast<ListViewItem>().Select(i => i.Text));
                users.Items[1].Selected = true;
                string refused = null;
                // The wrong password comes first; its failure box is modal, so DismissMessage is
                // set before the click, and no login may exist until the right password is typed.
                Ui.Answer<UserAuthentication>(f =>
                {
                    Ui.Type(f, "textBoxPasswd", "321");
                    Ui.DismissMessage(text => refused = text);
                    Ui.Click(f, "buttonOK");
                    Assert.Null(Common.CurrentLoginName);
                    Ui.Type(f, "textBoxPasswd", "123");
                    Ui.Click(f, "buttonOK");
                });
                // Opens the login dialog for the user selected above.
                Ui.Call(manager, "button2_Click", null, EventArgs.Empty);
                Assert.Equal(LanguageHelper.get("user_login_frm_mb_login_failure"), refused);
                Assert.Equal("王五", Common.CurrentLoginName.UserName);

                // Renamed in its edit dialog, the user is changed, not lost.
                users.Items[1].Selected = true;
                Ui.Answer<UserInfoFrm>(f =>
                {
                    Ui.Type(f, "text_user", "赵六");
                    Ui.Type(f, "text_passwd", "456");
                    Ui.Click(f, "button_ok");
                });
                // Opens the edit dialog for the selected 王五, answered above.
                Ui.Call(manager, "button_changeinfo_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "root", "赵六" }, users.Items.Cast<ListViewItem>().Select(i => i.Text));
                // The new password sits on the renamed entry.
                Assert.Equal("456", Common.UserAuthorityStructureData.Single(u => u.UserName == "赵六").Password);
            }
            // Accounts left here would make the next project opened ask for a password.
            Common.UserAuthorityStructureData.Clear();
            Common.CurrentLoginName = null;
        }

        [Fact]
        public void OperatorLoginSetsTheUserAndModesFollowTheUsersRights()
        {
            // The default users include "user" with the password "user" typed below.
            p.Root.SetUserlist(OperUserInfo.createDefaultUser());
            Ui.Answer<UserLoginFrm>(f =>
            {
                Ui.Type(f, "texBoxUserName", "user");
                Ui.Type(f, "textBoxPasswd", "user");
                Ui.Click(f, "buttonLogin");
            });
            Ui.Call(p.Main, "menuLogin_Click", null, EventArgs.Empty);
            Assert.Equal("user", p.Root.CurOperUser.UserName);

            // Switching to command login is accepted for this user.
            p.Root.OnChageLoginStyle(ELoginType.COMMAND_USER_LOGIN);
            Assert.Equal(ELoginType.COMMAND_USER_LOGIN, p.Root.LoginType);
            // "user" has no project right: the switch is refused with a message.
            Ui.DismissMessage();
            p.Root.OnChageLoginStyle(ELoginType.PROJECT_USER_LOGIN);
            // The refused switch leaves the command login in place.
            Assert.Equal(ELoginType.COMMAND_USER_LOGIN, p.Root.LoginType);
            p.Root.CurOperUser = null;
            // No message box is answered for this switch, so it must not show one or the test
            // would hang.
            p.Root.OnChageLoginStyle(ELoginType.PROJECT_USER_LOGIN);
        }
    }
}
