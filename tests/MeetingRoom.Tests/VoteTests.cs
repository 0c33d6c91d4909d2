using System;
using System.Data;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Code;
using Code.DataInfo;
using Code.DigFrm;
using DrawTools;
using NetCommunicate;
using Xunit;

namespace MeetingRoom.Tests
{
    /// <summary>
    /// Vote keys and sign-in frames from the host, through the meeting's own receive path, counted
    /// on a page's seats, histogram and pie and stored at the end as the program stores them.
    /// </summary>
    [Collection("program")]
    public class VoteTests : IDisposable
    {
        private static bool projectMade;
        private readonly ProgramFixture program;
        private readonly MeetNode meet;
        private readonly PageDrawFrom page;
        private readonly DrawHistogram histogram;
        private readonly DrawPie pie;

        /// <summary>
        /// A current meeting with one page holding seats 1-4, a host, and a histogram and pie of
        /// the mode under test; units 1 and 3 weigh 3 and 2 in the meeting's person list.
        /// </summary>
        public VoteTests(ProgramFixture p)
        {
            program = p;
            if (!projectMade)
            {
                Ui.Answer<ProjectInfoSetFrm>(f =>
                {
                    Ui.Type(f, "textBox_projectName", "表决测试");
                    Ui.Type(f, "textBox_projectLocation", p.Folder);
                    Ui.Click(f, "btn_Project_OK");
                });
                Ui.Call(p.Main, "menuNewProject_Click", null, EventArgs.Empty);
                projectMade = true;
            }
            string name = "会议" + Guid.NewGuid().ToString("N").Substring(0, 6);
            Ui.Answer<MeetInfoFrm>(f =>
            {
                Ui.Type(f, "textBoxName", name);
                Ui.Find<CheckBox>(f, "checkBoxCurrent").Checked = true;
                Ui.Click(f, "buttonOK");
            });
            Ui.Call(p.Main.SolutionExplorer, "createNewMeet");
            meet = (MeetNode)p.Root.ListNodeFindChirdByName(name);
            p.Main.SolutionExplorer.MineSelectNode = meet;
            Ui.Call(p.Main.SolutionExplorer, "ContextNewPage_Click", null, EventArgs.Empty);
            page = meet.ListNodes.OfType<PageDrawFrom>().Last();
            GraphicsList list = page.drawArea.drawAreaDoc.GraphicsList;
            for (int id = 1; id <= 4; id++)
                list.Add(new DrawRectangle(id * 110, 300, 100, 100, page.drawArea) { MicID = id });
            list.Add(new DrawHost(10, 10, 0, 0, page.drawArea));
            meet.Sqlite.ExecuteSql("insert into TB_PERSON_INFO(ID,name,vote_weight) values(1,'甲',3),(3,'丙',2)");
            Common.ListUnitPermissions.Clear();
            Common.SignBefore.Clear();
            Common.numBeradd = 0;
            BackSendInfo.getInstance().LastDiscussionName = "";
            histogram = new DrawHistogram(10, 10, 200, 200, page.drawArea, "投票,4,50") { ScaleVal = 1 };
            pie = new DrawPie(300, 10, 200, 200, page.drawArea, "投票,4,50") { ScaleVal = 1 };
            list.Add(histogram);
            list.Add(pie);
        }

        /// <summary>
        /// A page without a background image draws its shapes at size 0 (KaiwaProjects stand-in's
        /// empty box), which a chart can't: the next test's meeting repaints this page.
        /// </summary>
        public void Dispose()
        {
            GraphicsList list = page.drawArea.drawAreaDoc.GraphicsList;
            for (int i = list.Count - 1; i >= 0; i--)
                if (list[i] is DrawHistogram)
                    list.RemoveAt(i);
        }

        private void Receive(params string[] frames)
        {
            foreach (string hex in frames)
                Ui.Call(meet, "NetClient_ReceiveEvent", null, new Excel.EventClass.REventArgs(hex));
        }

        /// <summary>
        /// The latest result's rows (unit, detail), as stored in TB_RESULT_INFO.
        /// </summary>
        internal static string[] Stored(MeetNode meet)
        {
            DataTable dt = meet.Sqlite.GetDataTable("select id,detail from TB_RESULT_INFO where pid=(select max(rowid) from TB_RESULT) order by id");
            return dt.Rows.Cast<DataRow>().Select(r => r[0] + ":" + r[1]).ToArray();
        }

        private static float[] Counts(DrawHistogram c) => new[] { c.one, c.two, c.three };

        [Fact]
        public void VoteKeysCountWithWeightsAUnitThatChangesItsKeyCountsOnceAndTheEndStoresAllSeats()
        {
            Common.is_SignBeforeForm = false;
            Common.TotalPeople = 4;
            BackSendInfo.getInstance().LastVoteMode = "投票";
            // Vote mode, then unit 1 (weight 3) for, unit 2 against, unit 3 (weight 2) for and then abstains.
            // Unit 2's stored weight of 0 counts as 1.
            meet.Sqlite.ExecuteSql("insert into TB_PERSON_INFO(ID,name,vote_weight) values(2,'乙',0)");
            Receive("FE020000FC", "FE020200FC", "FE120101FC", "FE120302FC", "FE120103FC", "FE120203FC");

            Assert.Equal(new[] { 3f, 2f, 1f }, Counts(histogram));
            Assert.Equal(new[] { 3f, 2f, 1f }, Counts(pie));
            Receive("FE020100FC");
            Assert.Equal(new[] { "1:赞成", "2:反对", "3:弃权", "4:未表决" }, Stored(meet));
        }

        [Fact]
        public void AnElectionCountsTheFourthAndFifthCandidatesAndStoresThemByName()
        {
            Common.is_SignBeforeForm = false;
            Common.TotalPeople = 4;
            BackSendInfo.getInstance().LastVoteMode = "选举";
            DrawHistogram election = new DrawHistogram(10, 300, 200, 200, page.drawArea, "选举,4,50") { ScaleVal = 1 };
            page.drawArea.drawAreaDoc.GraphicsList.Add(election);
            // Election mode; unit 1 (weight 3) for the fourth, unit 2 the fifth, unit 3 (weight 2) the first.
            Receive("FE020001FC", "FE020200FC", "FE120401FC", "FE120502FC", "FE120103FC");

            Assert.Equal(new[] { 2f, 0f, 0f, 3f, 1f }, new[] { election.one, election.two, election.three, election.four, election.five });
            // Results are keyed by their time to the second.
            Thread.Sleep(1000);
            Receive("FE020100FC");
            Assert.Equal(new[] { "1:第四候选人", "2:第五候选人", "3:第一候选人", "4:未表决" }, Stored(meet));
        }

        [Fact]
        public void WithICSignInRequiredAUnitNotSignedInCannotVoteAndABannedUnitIsStoredAsBanned()
        {
            Common.is_SignBeforeForm = false;
            Common.TotalPeople = 4;
            BackSendInfo.getInstance().LastVoteMode = "投票";
            Common.ListUnitPermissions.Add(new PersonnelPermissionInformation { Unit_ID = 4, Unit_DisableVote = "1" });
            // A sign-in where units 1 and 4 sign, then a vote that needs it.
            Common.mNumToSign = 4;
            Receive("FE030204FC", "FE030301FC", "FE030304FC", "FE030100FC");
            // Results are keyed by their time to the second.
            Thread.Sleep(1000);
            meet.IsVoteMuteSign = true;
            BackSendInfo.getInstance().IsNeedICSign = true;
            try
            {
                Receive("FE020000FC", "FE020200FC", "FE120101FC", "FE120102FC", "FE120104FC");
                Assert.Equal(new[] { 4f, 0f, 0f }, Counts(histogram));
                Receive("FE020100FC");
                Assert.Equal(new[] { "1:赞成", "2:未表决", "3:未表决", "4:禁止投票" }, Stored(meet));
            }
            finally
            {
                meet.IsVoteMuteSign = false;
                BackSendInfo.getInstance().IsNeedICSign = false;
            }
        }

        [Fact]
        public void SignInCountsEachUnitOnceAndStoresTheAbsentUpToTheNumberToSign()
        {
            Common.is_SignBeforeForm = true;
            Common.mNumToSign = 4;
            DrawHistogram signs = new DrawHistogram(10, 300, 200, 200, page.drawArea, "签到,4,50") { ScaleVal = 1 };
            page.drawArea.drawAreaDoc.GraphicsList.Add(signs);
            // Sign-in of 4 starts; units 2 and 3 sign, unit 2 twice.
            Receive("FE030204FC", "FE030302FC", "FE030303FC", "FE030302FC");

            Assert.Equal(new[] { 2f, 2f }, Counts(signs).Take(2));
            Assert.Equal(2, Common.SignedNum);
            Receive("FE030100FC");
            Assert.Equal(new[] { "1:未签到", "2:已签到", "3:已签到", "4:未签到" }, Stored(meet));
            Assert.Equal(new[] { 2, 3 }, Common.SignBefore.OrderBy(i => i));
        }

        [Fact]
        public void ASignInButtonPressedTwiceStartsAndEndsTheSignInAtTheHost()
        {
            WithHost(() =>
            {
                DrawButton button = new DrawButton(10, 500, page.drawArea) { code1 = "签到" };
                button.OnMouseDown();
                Assert.True(button.IsEnd);
                // Presses less than a second apart count once.
                Assert.True(SpinWait.SpinUntil(() => !Common.VotingInterval, 3000));
                button.OnMouseDown();
                Assert.True(button.IsStart);
            }, ProtocolAssembly.EndSign);
        }

        [Fact]
        public void AVoteWithACountdownEndsByItselfAtTheHost()
        {
            Common.is_SignBeforeForm = false;
            WithHost(() =>
            {
                DrawButton button = new DrawButton(10, 500, page.drawArea) { code1 = "投票", countdownTS = TimeSpan.FromSeconds(2) };
                button.OnMouseDown();
                Assert.True(button.IsEnd);
                DateTime until = DateTime.Now.AddSeconds(6);
                while (!button.IsQuit && DateTime.Now < until)
                    Application.DoEvents();
                Assert.True(button.IsQuit);
                Assert.True(SpinWait.SpinUntil(() => !Common.VotingInterval, 3000));
                button.OnMouseDown();
                Assert.True(button.IsStart);
            }, ProtocolAssembly.CheckVoting);
        }

        [Fact]
        public void AnICCardAtAUnitDuringSignInSeatsItsHolderThereAndTheHostAuthorisesTheUnit()
        {
            meet.Sqlite.ExecuteSql("update TB_PERSON_INFO set zhenghao='C0FFEE01' where ID=3");
            WithHost(() =>
            {
                meet.currentMod = "签到";
                BackSendInfo.getInstance().IsNeedICSign = true;
                try
                {
                    // The card of 丙 (seat 3) put into unit 5.
                    Ui.Call(meet, "NotTouchICCard_Event", null, new MsgEventArgs("000A03000005C0FFEE01FCFC"));
                }
                finally
                {
                    BackSendInfo.getInstance().IsNeedICSign = false;
                    meet.currentMod = "";
                }
                Assert.Equal("5", meet.Sqlite.GetDataTable("select ID from TB_PERSON_INFO where name='丙'").Rows[0][0].ToString());
            }, "000600190005FCFC");
        }

        [Fact]
        public void ClosingProjectionFromTheMenuEndsItAndResetsAProjectionButtonWhosePageWasSwitchedAway()
        {
            // The button projected this page; a phase switch then put another page on the projector.
            DrawButton projection = new DrawButton(10, 500, page.drawArea) { code1 = "投影", ProjectID = page.PageId, IsStart = false, IsEnd = true };
            page.drawArea.drawAreaDoc.GraphicsList.Add(projection);
            Common.ProjectionState = true;
            Ui.Call(program.Main, "menuCloseProjection_Click", null, EventArgs.Empty);

            Assert.True(projection.IsStart);
            Assert.False(Common.ProjectionState);
        }

        /// <summary>
        /// Runs the presses with the meeting connected to a host on loopback, then reads what the
        /// host got until the frame expected last.
        /// </summary>
        private void WithHost(Action presses, string lastFrame)
        {
            TcpListener host = new TcpListener(IPAddress.Loopback, 0);
            host.Start();
            MyNetClient client = new MyNetClient { Ip = "127.0.0.1", Port = ((IPEndPoint)host.LocalEndpoint).Port };
            client.SocketConnect();
            meet.ClientList.Add(client);
            try
            {
                using (TcpClient seen = host.AcceptTcpClient())
                {
                    Assert.True(SpinWait.SpinUntil(() => client.Client != null, 3000));
                    Common.ConnectionStatus = true;
                    // Presses less than a second apart count once.
                    Assert.True(SpinWait.SpinUntil(() => !Common.VotingInterval, 3000));
                    presses();
                    seen.ReceiveTimeout = 5000;
                    string sent = "";
                    byte[] buf = new byte[4096];
                    while (!sent.Contains(lastFrame))
                        sent += ConverHex.byteToHexStr(buf.Take(seen.GetStream().Read(buf, 0, buf.Length)).ToArray()).ToUpper();
                }
            }
            finally
            {
                meet.ClientList.Remove(client);
                client.SocketClose();
                host.Stop();
                Common.ConnectionStatus = false;
            }
        }
    }
}
