using System;
using System.Collections.Concurrent;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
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
    /// The host's TCP client: the frames of the stream, however packets split or join them.
    /// </summary>
    public class HostFramingTests
    {
        [Fact]
        public void FramesSplitAcrossPacketsOrJoinedInOneArriveWhole()
        {
            // No vote is under way (another test's may have left its keys readable).
            ByteBuffer.ProcessVotingData = false;
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            MyNetClient client = new MyNetClient { Ip = "127.0.0.1", Port = ((IPEndPoint)listener.LocalEndpoint).Port };
            BlockingCollection<string> got = new BlockingCollection<string>();
            client.ReceiveEvent += (s, e) => got.Add(e.ReceInfo);
            client.SocketConnect();
            try
            {
                using (Socket host = listener.AcceptSocket())
                {
                    string config = "0070" + string.Concat(Enumerable.Range(0, 119).Select(i => (i % 40).ToString("X2"))) + "FCFC";
                    string[] frames = { "FE000E00FC", config, "FE110005FC", "0024" + new string('0', 68) + "FCFC",
                        "001620000FA2C3" + new string('0', 30) + "FCFC", "0002" + new string('1', 64) + "FCFC", "000A03000005A1B2C3D4FCFC" };
                    // A stray byte between frames is dropped; a vote key outside voting is not passed on.
                    byte[] stream = ConverHex.StrToHexByte(frames[0] + frames[1] + "77" + frames[2] + "FE120105FC" + string.Concat(frames.Skip(3)));
                    for (int i = 0; i < stream.Length; i += 7)
                    {
                        host.Send(stream, i, Math.Min(7, stream.Length - i), SocketFlags.None);
                        Thread.Sleep(5);
                    }
                    Assert.Equal(frames, frames.Select(f => got.TryTake(out string hex, 3000) ? hex : null));

                    // Several frames in one SendData go out after the first-contact frame, as the host reads them.
                    client.SendData(ProtocolAssembly.Mute_TRUE + ProtocolAssembly.Mute_FALSE);
                    byte[] buffer = new byte[24];
                    host.ReceiveTimeout = 3000;
                    for (int n = 0; n < buffer.Length;)
                        n += host.Receive(buffer, n, buffer.Length - n, SocketFlags.None);
                    Assert.Equal(ProtocolAssembly.FirstSend + ProtocolAssembly.Mute_TRUE + ProtocolAssembly.Mute_FALSE, ConverHex.byteToHexStr(buffer));
                }
            }
            finally
            {
                client.SocketClose();
                listener.Stop();
            }
        }
    }

    /// <summary>
    /// Frames from the host decoded by the meeting, through a page's host object and its client
    /// connected to a listener of the test's own.
    /// </summary>
    [Collection("program")]
    public class HostTests : IDisposable
    {
        private static bool projectMade;
        private readonly ProgramFixture p;
        private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        private readonly StringBuilder fromPc = new StringBuilder();
        private MeetNode meet;
        private PageDrawFrom page;
        private DrawHost drawHost;
        private MyNetClient client;
        private Socket host;

        public HostTests(ProgramFixture fixture)
        {
            p = fixture;
            if (!projectMade)
            {
                Ui.Answer<ProjectInfoSetFrm>(f =>
                {
                    Ui.Type(f, "textBox_projectName", "主机测试");
                    Ui.Type(f, "textBox_projectLocation", p.Folder);
                    Ui.Click(f, "btn_Project_OK");
                });
                Ui.Call(p.Main, "menuNewProject_Click", null, EventArgs.Empty);
                projectMade = true;
            }
        }

        /// <summary>
        /// A current meeting with one scene page holding seats 1-8 and a host, whose client is
        /// connected to the test's listener (DigConnect always uses port 10166).
        /// </summary>
        private void Connect(Action beforeConnect = null)
        {
            string name = "会议" + Guid.NewGuid().ToString("N").Substring(0, 6);
            Ui.Answer<MeetInfoFrm>(f =>
            {
                Ui.Type(f, "textBoxName", name);
                Ui.Find<CheckBox>(f, "checkBoxCurrent").Checked = true;
                Ui.Click(f, "buttonOK");
            });
            Ui.Call(p.Main.SolutionExplorer, "createNewMeet");
            meet = (MeetNode)p.Root.ListNodeFindChirdByName(name);
            Assert.Same(meet, p.Root.CurMeet);
            p.Main.SolutionExplorer.MineSelectNode = meet;
            Ui.Call(p.Main.SolutionExplorer, "ContextNewPage_Click", null, EventArgs.Empty);
            page = meet.ListNodes.OfType<PageDrawFrom>().Last();
            // 页面属性 is set first, as on a new page, so the seats keep their places on each paint.
            Ui.Answer<PageSetFrm>(f => Ui.Click(f, "buttonOK"));
            page.OnPageOption(null, EventArgs.Empty);
            for (int id = 1; id <= 8; id++)
                page.drawArea.drawAreaDoc.GraphicsList.Add(new DrawRectangle(id * 110, 300, 100, 100, page.drawArea) { MicID = id });
            drawHost = new DrawHost(10, 10, 0, 0, page.drawArea);
            page.drawArea.drawAreaDoc.GraphicsList.Add(drawHost);
            client = meet.GetClientByIdx(drawHost.clientIndex);
            beforeConnect?.Invoke();
            listener.Start();
            client.Ip = "127.0.0.1";
            client.Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            client.SocketConnect();
            host = listener.AcceptSocket();
            new Thread(() =>
            {
                byte[] buffer = new byte[4096];
                int n;
                try
                {
                    while ((n = host.Receive(buffer)) > 0)
                        lock (fromPc) fromPc.Append(ConverHex.byteToHexStr(buffer.Take(n).ToArray()));
                }
                catch (SocketException) { }
                catch (ObjectDisposedException) { }
            }) { IsBackground = true }.Start();
            Until(() => drawHost.ConState == DrawHost.ConnectState.Connect);
        }

        private void Send(string hex)
        {
            host.Send(ConverHex.StrToHexByte(hex));
        }

        private bool Sent(string hex)
        {
            lock (fromPc) return fromPc.ToString().Contains(hex);
        }

        /// <summary>
        /// The meeting hands frames to the window's thread: keep it running while waiting.
        /// </summary>
        private static void Until(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(8);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(done());
        }

        private DrawRectangle Seat(int id)
        {
            GraphicsList list = page.drawArea.drawAreaDoc.GraphicsList;
            return Enumerable.Range(0, list.Count).Select(i => list[i]).OfType<DrawRectangle>().Single(r => r.MicID == id);
        }

        public void Dispose()
        {
            client?.SocketClose();
            host?.Close();
            // A page left shown would give its seats rights entries on each later paint.
            page?.Hide();
            listener.Stop();
            Application.DoEvents();
        }

        [Fact]
        public void UnitKeysLightTheSeatQueueItAndListAWaterRequestOnce()
        {
            Connect();
            Send("FE110005FC" + "FE110206FC" + "FE0F0007FC");

            Until(() => Seat(5).OpenMic && Seat(6).IsWatiOpenMic && Seat(7).callwater);
            ConcurrentDictionary<int, ApplyInfo> queue = BackSendInfo.getInstance().ApplyInfoMap;
            Assert.True(queue[5].IsSpeaking);
            Assert.True(queue[6].IsWait);
            // The request is accepted to the unit and shown once in the tea service window.
            Until(() => Sent(ProtocolAssembly.ApplyWaterSuccess(7)));
            ShortMsgForm water = Application.OpenForms.OfType<ShortMsgForm>().Single();
            Assert.Single(Ui.Find<ListBox>(water, "MS_listBox").Items);
            Assert.Equal(new[] { "7" }, client.WaterMsgLisg);

            // The unit closes its microphone and withdraws its request.
            Send("FE110105FC" + "FE0F0107FC");
            Until(() => !Seat(5).OpenMic && !Seat(7).callwater);
            Assert.False(queue.ContainsKey(5));
            Assert.Empty(client.WaterMsgLisg);
            water.Close();
            // The closed window shows again for new requests, and handling a row acknowledges its id.
            Send("FE0F0010FC" + "FE0F0011FC");
            ListBox rows = Ui.Find<ListBox>(water, "MS_listBox");
            Until(() => water.Visible && rows.Items.Count == 2);
            rows.SelectedIndex = 0;
            Ui.Call(water, "ToolStripMenuItem_Click", null, EventArgs.Empty);
            Until(() => Sent(ProtocolAssembly.ApplyWaterDealWith(16)));
            Assert.Equal(new[] { "17" }, client.WaterMsgLisg);
            water.Close();

            // A queue longer than the list's 40 rows goes on in a second column.
            Send(string.Concat(Enumerable.Range(10, 41).Select(id => "FE1102" + id.ToString("X2") + "FC")));
            Until(() => queue.Count == 42);
            DrawApplyList list = new DrawApplyList(10, 10, page.drawArea, 300, 600);
            using (Bitmap shown = new Bitmap(800, 700))
            using (Graphics g = Graphics.FromImage(shown))
                list.Draw(g);
            queue.Clear();
        }

        [Fact]
        public void OnlineScanListsTheUnitsTheHostReportsInTheRange()
        {
            Connect();
            Ui.Call(p.Main, "menuOnline_Click", null, EventArgs.Empty);
            Frm_IsOnline online = p.Main.frm;
            Ui.Type(online, "textBox1", "1");
            Ui.Type(online, "textBox2", "8");
            Ui.Call(online, "button1_Click", null, EventArgs.Empty);
            Until(() => Sent("0006002A0001FCFC"));

            // Units 1, 2, 3 and 9 answer the batch scan (9 is outside 1-8); unit 4 answers alone as a chairman.
            Send("001611000001" + "0701" + new string('0', 28) + "FCFC" + "FE070604FC");
            ListView list = Ui.Find<ListView>(online, "listView_onlineID");
            Until(() => list.Items.Count == 4);
            Assert.Equal(new[] { "1", "2", "3", "4" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
            Assert.True(Seat(4).Ischairman);
            Assert.True(Seat(2).isonline);
            // Signal replies wait in the batch list for the next fault scan cycle.
            string signal = "001612000001" + "8A8A8A" + new string('0', 26) + "FCFC";
            Send(signal);
            Until(() => BackSendInfo.getInstance().MicSignalBatchList.Contains(signal));
            // Closing starts the background fault scan of the units found; it is not this test's.
            online.Close();
            BackSendInfo.getInstance().StopSendMechineid();
            BackSendInfo.getInstance().StopSendSignalid();
            // With the host gone, a signal scan, whose cycle never counted up, does not count down.
            client.SocketClose();
            BackSendInfo.getInstance().CheckCount = 1;
            Ui.Call(BackSendInfo.getInstance(), "backSendSignalid");
            Assert.Equal(1, BackSendInfo.getInstance().CheckCount);
        }

        [Fact]
        public void ConnectionStateSetsTheHostLevelsOpenMicsAndAnswersTheHostMode()
        {
            Connect();
            Until(() => Sent(ProtocolAssembly.FirstSend));
            // Mode 1, 2 mics; input -10 dB, treble +3, bass -3, output -20 dB; mic 5 open, 6 waiting.
            Send("0024" + "12" + "0A" + "0F" + "09" + "14" + "06" + "05" + new string('0', 38) + "06" + new string('0', 14) + "FCFC");
            Until(() => Seat(5).OpenMic && Seat(6).IsWatiOpenMic);
            Assert.Equal(new[] { 1, 2, -10, 3, -3, -20 }, new[] { drawHost.mickmode, drawHost.maxtall, drawHost.inputvalue, drawHost.hightvoice, drawHost.lowvoice, drawHost.outputvalue });

            // Recorder volume meters: 32 channel levels, one hex digit each.
            Send("001620000FA2" + "C3" + new string('1', 30) + "FCFC");
            Until(() => BackSendInfo.getInstance().VolumeStrArr?.Take(3).SequenceEqual(new[] { "C", "3", "1" }) == true);

            // The host was left voting: the PC checks the result and quits.
            Send("FE000002FC");
            Until(() => Sent(ProtocolAssembly.CheckVoting) && Sent(ProtocolAssembly.QuitVoting));
        }

        [Fact]
        public void WithTheDefaultSettingASignInFromItsButtonCountsEverySeatAndStoresTheUnitThatDidNotSign()
        {
            Connect();
            Common.ListUnitPermissions.Clear();
            Common.is_SignBeforeForm = true;
            page.drawArea.Refresh();
            // A new button set to 签到 in its settings, where the count to sign is locked.
            DrawButton button = new DrawButton(10, 500, page.drawArea);
            Ui.Answer<ButtonSet>(f =>
            {
                Ui.Find<ComboBox>(f, "comboBox_Command").SelectedIndex = 3;
                Ui.Click(f, "BtnOK_Default");
            });
            Ui.Call(button, "itemSet_Click", null, EventArgs.Empty);
            Until(() => !Common.VotingInterval);
            button.OnMouseDown();
            Until(() => Sent(ProtocolAssembly.EnterSign("008")));

            // Units 1-7 sign, unit 8 does not; the host ends the sign-in.
            Send("FE030208FC" + string.Concat(Enumerable.Range(1, 7).Select(id => "FE0303" + id.ToString("X2") + "FC")) + "FE030100FC");
            Until(() => VoteTests.Stored(meet).Length == 8);
            Assert.Equal("8:未签到", VoteTests.Stored(meet)[7]);
            Assert.Equal("7:已签到", VoteTests.Stored(meet)[6]);
        }

        [Fact]
        public void SeatsRenumberedOnThePageAreCountedOnceByTheSignIn()
        {
            Connect();
            Common.ListUnitPermissions.Clear();
            page.drawArea.Refresh();
            // Seats 1-4 renumbered from 11, as 布局 > 单元重新编号 does.
            page.drawArea.drawAreaDoc.GraphicsList.UnselectAll();
            for (int id = 1; id <= 4; id++)
                Seat(id).Selected = true;
            page.drawArea.drawAreaDoc.GraphicsList.SortID(11, 1);
            page.drawArea.Refresh();
            // A sign-in an earlier test's host ended leaves no topic open.
            Common.isExitedOrNot = true;
            Common.is_SignBeforeForm = true;
            DrawButton button = new DrawButton(10, 500, page.drawArea) { code1 = "签到" };
            Until(() => !Common.VotingInterval);
            button.OnMouseDown();
            Until(() => Sent(ProtocolAssembly.EnterSign("008")));
        }

        [Fact]
        public void UndoingAPastedCopyKeepsTheBarOfTheSeatWhoseIdItShares()
        {
            Connect();
            Common.ListUnitPermissions.Clear();
            page.drawArea.Refresh();
            Common.ListUnitPermissions.Single(u => u.Unit_ID == 1).Unit_DisableVote = "1";
            // Copy seat 1, paste it (the copy keeps ID 1), then 撤销.
            page.drawArea.drawAreaDoc.GraphicsList.UnselectAll();
            Seat(1).Selected = true;
            page.drawArea.drawAreaDoc.OnCopyObject();
            page.drawArea.drawAreaDoc.OnPasteObject(new PointF(0, 0));
            page.drawArea.Undo();
            Assert.Equal("1", Common.ListUnitPermissions.Single(u => u.Unit_ID == 1).Unit_DisableVote);
        }

        [Fact]
        public void AUnitBarredFromVotingInItsPropertiesIsStoredAsBarredInTheVote()
        {
            Connect();
            Common.ListUnitPermissions.Clear();
            page.drawArea.Refresh();
            // 单元属性 from the menu of seat 4, with seats 3 and 4 selected: both are barred.
            Seat(3).Selected = Seat(4).Selected = true;
            Ui.Answer<Form>(f => f.GetType().Name == "ObjectProperty", f =>
            {
                Ui.Find<CheckBox>(f, "checkBoxVote").Checked = true;
                Ui.Click(f, "buttonOK");
            });
            Seat(4).InitContextMenu();
            Seat(4).contextMenu.Items[0].PerformClick();
            Until(() => Sent(ProtocolAssembly.MikeRight("004", "4")) && Sent(ProtocolAssembly.MikeRight("003", "4")));

            Common.is_SignBeforeForm = false;
            Common.TotalPeople = 8;
            DrawButton vote = new DrawButton(10, 500, page.drawArea) { code1 = "投票" };
            // Start; the host enters the vote and units 1 and 4 press 赞成; end, then quit.
            Until(() => !Common.VotingInterval);
            vote.OnMouseDown();
            Send("FE020000FC" + "FE020200FC" + "FE120101FC" + "FE120104FC");
            Until(() => Seat(4).ticket == "1");
            for (int press = 0; press < 2; press++)
            {
                Until(() => !Common.VotingInterval);
                vote.OnMouseDown();
            }
            Until(() => Sent(ProtocolAssembly.QuitVoting));
            Send("FE020100FC");
            Until(() => VoteTests.Stored(meet).Length == 8);
            Assert.Equal(new[] { "1:赞成", "2:未表决", "3:禁止投票", "4:禁止投票" }, VoteTests.Stored(meet).Take(4));
        }

        [Fact]
        public void InProjectModeTheHostsAdvancedSettingsOpenTheDeviceControlPanel()
        {
            p.Root.LoginType = ELoginType.PROJECT_USER_LOGIN;
            Connect();
            bool reached = false;
            Ui.Answer<Form>(f => f.GetType().Name == "HostAdvanceSetup", f =>
            {
                Ui.Answer<DigMenuControl.Form1>(panel => { reached = true; panel.Close(); });
                Ui.Click(f, "more_settings");
                f.Close();
            });
            // 高级设置 on the host's menu, opened with the page's login type.
            drawHost.OpenContextMenu(false, (int)page.LoginType, Point.Empty);
            ContextMenuStrip menu = (ContextMenuStrip)typeof(DrawHost).GetField("contextMenu", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(drawHost);
            menu.Items[3].PerformClick();
            menu.Close();
            Assert.True(reached);
        }

        [Fact]
        public void OnConnectTheMicModeAndChannelLanguagesReachTheHost()
        {
            // Channel count, then the language of channels 1-31 (channel k speaks language k).
            Connect(() =>
            {
                BackSendInfo.getInstance().TongDao = "30/" + string.Join("/", Enumerable.Range(1, 31));
                drawHost.mickmode = 1;
                drawHost.maxtall = 2;
                drawHost.SendHostConfigure();
                Ui.Call(drawHost, "ThreadSendInfo");
            });
            Until(() => Sent(ProtocolAssembly.MikeAttribute("12")));
            Until(() => Sent("0006000B1701FCFC"));
            Until(() => Sent("0006000BFE1FFCFC"));
            Assert.True(Sent("0006000BF70FFCFC") && Sent("0006000B0E10FCFC"));
        }
    }
}
