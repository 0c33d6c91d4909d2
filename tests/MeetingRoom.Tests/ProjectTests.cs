/*
 * These tests drive the program's project handling through its own handlers. Each test makes a new
 * project through the new-project dialog, adds meetings and scene pages through the solution
 * explorer, and then checks naming, renaming, saving to a .dig file and opening it again, and
 * hiding and showing pages. Every dialog is answered by a Ui.Answer that is registered before the
 * call that opens it. The opening handler shows the dialog modally and does not return until it
 * closes, so the answering timer can only tick inside that dialog's message loop. All tests share
 * one main window and the root singleton through the fixture.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Code;
using Code.DataInfo;
using Code.DigFrm;
using Code.Sqlite;
using DrawTools;
using Xunit;

namespace MeetingRoom.Tests
{
    /// <summary>
    /// Joins the fixture's collection, so every test class here uses the same ProgramFixture, and
    /// the assembly attribute runs the tests one at a time.
    /// </summary>
    [Collection("program")]
    public class ProjectTests
    {
        private readonly ProgramFixture p;

        public ProjectTests(ProgramFixture fixture)
        {
            p = fixture;
        }

        /// <summary>
        /// New project through the file menu's dialog; a locked project keeps its operator accounts.
        /// </summary>
        private string NewProject(string name, bool locked)
        {
            // Registered before menuNewProject_Click: the handler blocks in the modal dialog, and
            // this timer fills in the dialog and presses OK from inside that dialog's message
            // loop.
            Ui.Answer<ProjectInfoSetFrm>(f =>
            {
                Ui.Type(f, "textBox_projectName", name);
                Ui.Type(f, "textBox_projectLocation", p.Folder);
                Ui.Find<CheckBox>(f, "checkBox1").Checked = locked;
                // Setting Checked does not raise Click, so the dialog's own click handler is
                // called so that it acts on the lock choice as a user's click would.
                Ui.Call(f, "checkBox1_Click", f, EventArgs.Empty);
                Ui.Click(f, "btn_Project_OK");
            });
            Ui.Call(p.Main, "menuNewProject_Click", null, EventArgs.Empty);
            // The test expects the project file at the chosen location under the project name with
            // ".dig" added; nothing is checked here.
            return Path.Combine(p.Folder, name + ".dig");
        }

        /// <summary>
        /// A blank meeting through the explorer and the meeting dialog.
        /// </summary>
        private MeetNode AddMeeting(string name)
        {
            Ui.Answer<MeetInfoFrm>(f =>
            {
                Ui.Type(f, "textBoxName", name);
                Ui.Click(f, "buttonOK");
            });
            // createNewMeet is not public, so Ui.Call reaches it by reflection; it opens
            // MeetInfoFrm, which the timer above answers.
            Ui.Call(p.Main.SolutionExplorer, "createNewMeet");
            return (MeetNode)p.Root.ListNodeFindChirdByName(name);
        }

        private PageDrawFrom AddScenePage(MeetNode meet)
        {
            p.Main.SolutionExplorer.MineSelectNode = meet;
            // The new page goes under the explorer's selected node, which is why the meeting is
            // selected first; Last() takes the page just added.
            Ui.Call(p.Main.SolutionExplorer, "ContextNewPage_Click", null, EventArgs.Empty);
            return meet.ListNodes.OfType<PageDrawFrom>().Last();
        }

        private static void AddPerson(MeetNode meet, int id, string name)
        {
            // Writes the person row straight into the meeting's own database rather than through a
            // form, with an explicit ID that the saved file must keep.
            GSQLiteCommand cmd = new GSQLiteCommand();
            cmd.GCommandText = "INSERT INTO TB_PERSON_INFO(ID,name,job) VALUES(@id,@name,@job)";
            cmd.ParametersAddWithValue("@id", id);
            cmd.ParametersAddWithValue("@name", name);
            cmd.ParametersAddWithValue("@job", "代表");
            meet.Sqlite.insert_db(new System.Collections.Generic.List<GSQLiteCommand> { cmd });
        }

        [Fact]
        public void NewMeetingFromTheEmptyTemplateIsNamedInTheMeetingDialog()
        {
            NewProject("模板会议", false);
            // Two answers are waiting at once; each one matches only its own form type and
            // disposes its timer after the first match, so the template dialog and then the
            // meeting dialog are each closed once.
            Ui.Answer<TemplateFrm>(f =>
            {
                Ui.Find<RadioButton>(f, "rb_Empty").Checked = true;
                Ui.Click(f, "btn_OK");
            });
            Ui.Answer<MeetInfoFrm>(f =>
            {
                Ui.Type(f, "textBoxName", "年度会议");
                Ui.Click(f, "buttonOK");
            });
            Ui.Call(p.Main.SolutionExplorer, "toolStripButton1_Click", null, EventArgs.Empty);

            // Single() also requires that the new project left none of the meetings made by
            // earlier tests.
            Assert.Equal("年度会议", p.Root.ListNodes.Single().TitleName);
            Assert.Equal("模板会议", p.Root.ProjectName);

            // A template double-clicked in the list is the one opened, though the dialog shows
            // with the blank meeting ticked.
            using (TemplateFrm pick = new TemplateFrm(Utility.getDigTemplateFileList()))
            {
                // Shown modelessly and disposed by the using block, so its handlers can be called
                // directly without a modal loop.
                pick.Show();
                ListBox templates = Ui.Find<ListBox>(pick, "listBox_Template");
                templates.SelectedIndex = 0;
                System.Drawing.Rectangle item = templates.GetItemRectangle(0);
                // The double-click lands 5 px inside the first item's rectangle, so a handler that
                // maps the mouse position to an item finds index 0.
                Ui.Call(pick, "listBox_Template_MouseDoubleClick", templates, new MouseEventArgs(MouseButtons.Left, 2, item.X + 5, item.Y + 5, 0));
                Assert.False(pick.IsEmptyTemplate);
                Assert.Equal("Demo.dig", Path.GetFileName(pick.TemplateFilePath));
            }
        }

        [Fact]
        public void APageRenamedFromItsTabIsRenamedOnTheButtonsOfOtherPagesThatLinkToIt()
        {
            NewProject("页面改名", false);
            MeetNode meet = AddMeeting("会议");
            PageDrawFrom target = AddScenePage(meet);
            PageDrawFrom other = AddScenePage(meet);
            // The link's name is a fixed prefix followed by the target's current title; the rename
            // must rewrite the part after the prefix.
            DrawButton link = new DrawButton(10, 500, other.drawArea) { discussionName = "议题-" + target.TitleName };
            other.drawArea.drawAreaDoc.GraphicsList.Add(link);
            Ui.Answer<TitleEditFrm>(f =>
            {
                Ui.Type(f, "textBoxTitle", "主席台");
                Ui.Click(f, "buttonOK");
            });
            target.ToolStripEditTitle_Click(null, EventArgs.Empty);

            Assert.Equal("主席台", target.TitleName);
            Assert.Equal("议题-主席台", link.discussionName);
        }

        [Fact]
        public void DigCutShortInItsLastDatabaseCannotBeOpened()
        {
            string dig = NewProject("截断工程", false);
            AddMeeting("会议甲");
            Ui.Call(p.Main, "menuSave_Click", null, EventArgs.Empty);
            byte[] whole = File.ReadAllBytes(dig);
            // Drops the last 4096 bytes of the saved file.
            File.WriteAllBytes(dig, whole.Take(whole.Length - 4096).ToArray());
            // Resets the root, so that OpenDig loads from the cut file and not from the meetings
            // still in memory.
            p.Root.instanceReset();

            // Record.Exception captures the throw so that its type and message can be checked.
            Exception error = Record.Exception(() => p.Main.OpenDig(dig));
            // The last database is unpacked short without complaint; SQLite then refuses it.
            Assert.IsType<System.Data.SQLite.SQLiteException>(error);
            Assert.Contains("malformed", error.Message);
        }

        [Fact]
        public void ProjectOfTwoMeetingsIsSavedToDigAndOpenedAgain()
        {
            // A locked project, so the operator accounts checked at 308 are saved with it.
            string dig = NewProject("两次会议", true);
            MeetNode first = AddMeeting("第一次会议");
            MeetNode second = AddMeeting("第二次会议");
            AddScenePage(first).TitleName = "主席台";
            AddScenePage(second);
            AddPerson(first, 1, "张三");
            AddPerson(second, 2, "李四");
            // A vote entry keyed by its time text; its attendance count of 4 must survive the
            // round trip and a second save.
            first.Comargs.SignVoteList.Add("2026-12-17 10:00:00", new VoteInfomation { mode = "投票", discussionName = "预算", SHOULDARRIVE = 4 });
            Ui.Call(p.Main, "menuSave_Click", null, EventArgs.Empty);
            Assert.True(File.Exists(dig));

            // Resetting the root and clearing the operators means everything checked below can
            // only come from the file.
            p.Root.instanceReset();
            p.Root.clearOperUserInfo();
            Assert.Empty(p.Root.ListNodes);
            p.Main.OpenDig(dig);

            // Sorted before comparing, because the order in which meetings load is not what is
            // being tested.
            Assert.Equal(new[] { "第一次会议", "第二次会议" }, p.Root.ListNodes.Select(n => n.TitleName).OrderBy(n => n));
            MeetNode reopened = (MeetNode)p.Root.ListNodeFindChirdByName("第一次会议");
            Assert.Equal("主席台", reopened.ListNodes.Single().TitleName);
            Assert.Equal(ELoginType.PROJECT_USER_LOGIN, ((BDigForm)reopened.ListNodes.Single()).LoginType);
            Assert.Equal("主席台", reopened.Sqlite.GetTableTB_PAGE().Rows[0]["title"]);
            Assert.Equal("张三", reopened.Sqlite.GetTableTB_PERSON_INFO("").Rows[0]["name"]);
            Assert.Equal("李四", ((MeetNode)p.Root.ListNodeFindChirdByName("第二次会议")).Sqlite.GetTableTB_PERSON_INFO("").Rows[0]["name"]);
            Assert.Equal(new[] { "root", "system", "user" }, p.Root.OperuserList.Select(u => u.UserName));
            // A stored vote saved again keeps its number of those who should attend.
            Ui.Call(p.Main, "menuSave_Click", null, EventArgs.Empty);
            DataTable votes = reopened.Sqlite.GetTableVote_Notes("");
            // Distinct() over every stored row reduces them to one value, so the check holds
            // whatever number of rows the vote table has, provided every row has 4.
            Assert.Equal(new[] { "4" }, votes.Rows.Cast<DataRow>().Select(r => r["SHOULDARRIVE"].ToString()).Distinct());
        }

        [Fact]
        public void APageClosedFromItsMenuOrItsCloseBoxIsHiddenAndShownAgainFromTheExplorer()
        {
            NewProject("关闭页面", false);
            MeetNode meet = AddMeeting("会议");
            PageDrawFrom byMenu = AddScenePage(meet);
            PageDrawFrom byBox = AddScenePage(meet);
            // Closes the first page through its tab's context menu item.
            byMenu.TabPageContextMenuStrip.Items["ToolStripClose"].PerformClick();
            // The title bar's close box closes the form as the user's close.
            byBox.Close();
            // Lets the pending close messages run before the state is checked.
            Application.DoEvents();

            foreach (PageDrawFrom page in new[] { byMenu, byBox })
            {
                Assert.False(page.Visible);
                // Hidden but not disposed, so the same page object can be shown again by the
                // explorer.
                Assert.False(page.IsDisposed);
                p.Main.SolutionExplorer.MineSelectNode = page;
                // Double-clicking the selected page node in the explorer tree must make the page
                // visible again.
                Ui.Call(p.Main.SolutionExplorer, "treeViewList_DoubleClick", null, EventArgs.Empty);
                Assert.True(page.Visible);
            }
        }
    }
}
