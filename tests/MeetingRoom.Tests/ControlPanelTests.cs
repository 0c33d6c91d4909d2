using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Code.DataInfo;
using DigMenuControl;
using NetCommunicate;
using Xunit;

namespace MeetingRoom.Tests
{
    /// <summary>
    /// The device control panel (DigMenuControl.Form1): the host's configuration reply decoded into
    /// the controls, and a control change sent to the host as the frame its handler builds.
    /// </summary>
    [Collection("program")]
    public class ControlPanelTests
    {
        private readonly ProgramFixture p;

        public ControlPanelTests(ProgramFixture p)
        {
            this.p = p;
        }

        // 00 70 + 119 bytes + FC FC, in the order ReInit_Para reads them
        private static byte[] Reply(Action<byte[]> set)
        {
            byte[] para = new byte[119];
            para[1] = 2; para[17] = 1; para[50] = 4; para[51] = 2;
            for (int i = 0; i < 31; i++) para[52 + i] = 1;
            for (int i = 0; i < 7; i++) para[10 + i] = 0x14;
            for (int z = 0; z < 4; z++) { para[86 + 2 * z] = 0xA0; para[87 + 2 * z] = 0x0F; }
            set(para);
            return new byte[] { 0x00, 0x70 }.Concat(para).Concat(new byte[] { 0xFC, 0xFC }).ToArray();
        }

        // Opens the panel, presses its read button and hands it the reply as the host's client does
        private static void ReadConfiguration(byte[] reply, Action<Form1> check)
        {
            Form1 form = new Form1();
            form.Show();
            try
            {
                Ui.Call(form, "tsbtnReadHost_Click", null, EventArgs.Empty);
                ((IDataListener)form).OnReceive(reply, reply.Length);
                Application.DoEvents();
                check(form);
            }
            finally
            {
                form.Close();
            }
        }

        private static T C<T>(Form1 form, string name) where T : Control => Ui.Find<T>(form, name);

        [Fact]
        public void ConfigurationReplyFillsTheControls()
        {
            byte[] reply = Reply(b =>
            {
                b[0] = 2; b[1] = 6; b[2] = 1;                       // FREE, 6 mics, English
                b[3] = 0; b[4] = 41; b[5] = 6;                      // line in 0dB, line out mute, unit line out -6dB
                b[7] = 0x18; b[8] = 0x10; b[9] = 7; b[10] = 0x1E;   // treble +4dB, bass -4dB, custom sound field, eq 1 +10dB
                b[17] = 3; b[18] = 33; b[19] = 44;                  // VISCA, camera 1 at address 33 on matrix channel 44
                b[50] = 31; b[51] = 5; b[52] = 16; b[83] = 4;       // 31 channels, 5 booths, channel 1 Hindi, locked
                b[84] = 0x24; b[85] = 0x15;                         // DSP1 on out 3, DSP2 on out 2; zones on, video to out 1 and 3
                b[86] = 0xE8; b[87] = 0x03; b[88] = 0xC4; b[89] = 0x09; b[90] = 0xB8; b[91] = 0x0B;  // zones end at 1000, 2500, 3000
                b[94] = 11;                                         // out 1 zone 1 -11dB
                b[110] = 1; b[111] = 5; b[112] = 2;                 // auto follow; DSP1 AGC+AFC, DSP2 ANC
            });
            ReadConfiguration(reply, form =>
            {
                string[] on = { "rdoFree", "rdoMic6", "rdoEn", "rdoFollowAuto", "chkAGC1", "chkAFC1", "chkANC2", "chkLockChannel",
                                "ckbDsp1Out3", "ckbDsp2Out2", "rdoZoneEnable", "ckbVideoOut1", "ckbVideoOut3" };
                Assert.Equal(on, on.Where(n => C<Control>(form, n) is RadioButton r ? r.Checked : ((CheckBox)C<Control>(form, n)).Checked));
                Assert.Equal(new[] { false, false, false }, new[] { "chkANC1", "chkAGC2", "ckbVideoOut2" }.Select(n => C<CheckBox>(form, n).Checked));
                Assert.Equal(new[] { "0dB", "Mute", "-6dB" }, new[] { "lblLineInValue", "lblLineOutValue", "lblUnitLineOutValue" }.Select(n => C<Label>(form, n).Text));
                Assert.Equal(new[] { "+4dB", "-4dB", "+10dB" }, new[] { "lblAltValue", "lblBassValue", "lblCh1" }.Select(n => C<Label>(form, n).Text));
                Assert.Equal(7, C<ComboBox>(form, "cmbVoiceSel").SelectedIndex);
                Assert.Equal("VISCA", C<ComboBox>(form, "cmbCameraProtocol").Text);
                Assert.Equal(new[] { "0001", "033", "044", "ON" }, C<ListView>(form, "listMapInfo").Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
                Assert.Equal("31", C<ComboBox>(form, "comboBox3").Text);
                Assert.Equal("5", C<ComboBox>(form, "comboBox2").Text);
                Assert.Equal("印地语 Hindi", C<ComboBox>(form, "cmbLangCh1").Text);
                Assert.Equal(new[] { "1001", "2500", "2501", "3000", "3001", "4000" },
                    new[] { "txtZone2Sid", "txtZone2Eid", "txtZone3Sid", "txtZone3Eid", "txtZone4Sid", "txtZone4Eid" }.Select(n => C<TextBox>(form, n).Text));
                Assert.Equal("-11dB", C<Label>(form, "lblOut1Zone1dB").Text);
            });
        }

        [Fact]
        public void ZoneEndAbove4000IsShownAs4000AndFillsTheRest()
        {
            // 5000 (0x1388) is past the last unit ID: zone 1 is clamped and zones 2 to 4 repeat it
            ReadConfiguration(Reply(b => { b[86] = 0x88; b[87] = 0x13; b[88] = 0xE8; b[89] = 0x03; }), form =>
                Assert.Equal(new[] { "4000", "4000", "4000" }, new[] { "txtZone1Eid", "txtZone2Eid", "txtZone4Eid" }.Select(n => C<TextBox>(form, n).Text)));
        }

        [Fact]
        public void ChangedCameraProtocolIsSentToTheHost()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            MyNetClient client = new MyNetClient { Ip = "127.0.0.1", Port = ((IPEndPoint)listener.LocalEndpoint).Port };
            MeetNode meet = p.Root.CurMeet;
            if (meet == null)
                p.Root.CurMeet = new MeetNode();
            p.Root.CurMeet.ClientList.Add(client);
            client.SocketConnect();
            try
            {
                using (Socket host = listener.AcceptSocket())
                {
                    System.Threading.SpinWait.SpinUntil(() => client.Client != null, 3000);
                    host.ReceiveTimeout = 3000;
                    ReadConfiguration(Reply(b => { }), form => C<ComboBox>(form, "cmbCameraProtocol").SelectedIndex = 2);
                    // the read button's request, then, after the panel is filled, protocol 3 (VISCA)
                    string got = "";
                    byte[] buffer = new byte[256];
                    while (!got.Contains("0006000A0103FCFC"))
                    {
                        int n = host.Receive(buffer);
                        got += ConverHex.byteToHexStr(buffer.Take(n).ToArray());
                    }
                    Assert.InRange(got.IndexOf("000600007000FCFC"), 0, got.IndexOf("0006000A0103FCFC"));
                }
            }
            finally
            {
                client.SocketClose();
                p.Root.CurMeet.ClientList.Remove(client);
                if (meet == null)
                    p.Root.CurMeet = null;
                listener.Stop();
            }
        }
    }
}
