/*
 * Shows a host's basic settings in a dialog, sends each change to that host at once, and writes
 * all values back to the host object when the form closes. The Load handler fills the controls
 * from the DrawHost fields and only then attaches Setting_Changed, which maps the changed control
 * to one protocol command. The two buttons send the start ID and the ReplenishSign command on
 * click. Every send goes through SendAll to the client at the host's index in the current meeting.
 */
using System;
using System.Windows.Forms;
using Code;
using NetCommunicate;

namespace DrawTools
{
    /// <summary>
    /// 主机基本设置：发言、话筒模式和数量、起始ID、代表机显示、表决设置、会议模式、签到人数和补签。
    /// 打开时按主机保存的值填好，之后每改一项立即发给主机，关闭时写回主机。
    /// </summary>
    public partial class HostSetup : Form
    {
        /// <summary>
        /// Source of the current meeting, whose client list SendAll searches.
        /// </summary>
        RootNodeSingle m_RootNode;
        /// <summary>
        /// Holds the saved settings read on Load and overwritten on close; its clientIndex picks
        /// the client to send to.
        /// </summary>
        DrawHost host = null;

        public HostSetup(RootNodeSingle rootnode, DrawHost o)
        {
            InitializeComponent();
            LanguageHelper.SetLang(LanguageHelper.LANG, this, GetType(), false);
            m_RootNode = rootnode;
            host = o;
        }

        private void HostSetup_Load(object sender, EventArgs e)
        {
            radioEnableSpeech.Checked = host.enablespeech;
            radioForbidSpeech.Checked = host.forbidspeech;
            // These fields store list indexes, not values: mickmode and maxtall must be 0 to 3 (or
            // -1 for none), and maxtall 2 means the item "4".
            comboMicMode.SelectedIndex = host.mickmode;
            comboMicCount.SelectedIndex = host.maxtall;
            // Both numeric boxes accept 0 to 4095, so stored IDs outside that range throw here.
            numericBeginID.Value = host.setbeginid;
            radioShowName.Checked = host.showname;
            radioShowOffice.Checked = host.showoffice;
            radioShowBoth.Checked = host.showboth;
            checkMustSign.Checked = host.mustsign;
            checkFirstEnable.Checked = host.firstenable;
            radioConference.Checked = host.conference;
            radioVote.Checked = host.vote;
            radioElection.Checked = host.election;
            radioRating.Checked = host.rating;
            textBoxSignNum.Text = host.signnum;
            numericAgentSign.Value = host.agentsign;
            // 表决、签到进行中时对应的设置不能改
            groupBoxSignOption.Enabled = host.SignOption;
            groupBoxMode.Enabled = host.Bgroupbox5;
            groupBoxSign.Enabled = host.Bgroupbox4;
            textBoxSignNum.Enabled = host.Btext;

            // 填完再注册，载入保存的值时不发送
            foreach (RadioButton radio in new[] { radioEnableSpeech, radioForbidSpeech, radioShowName, radioShowOffice, radioShowBoth,
                radioConference, radioVote, radioElection, radioRating })
                radio.CheckedChanged += Setting_Changed;
            comboMicMode.SelectedIndexChanged += Setting_Changed;
            comboMicCount.SelectedIndexChanged += Setting_Changed;
            checkMustSign.CheckedChanged += Setting_Changed;
            checkFirstEnable.CheckedChanged += Setting_Changed;
        }

        private void Setting_Changed(object sender, EventArgs e)
        {
            // 单选框切换时两个都触发，只发送选中的一个
            if (sender is RadioButton && !((RadioButton)sender).Checked)
                return;
            // Each radio button sends one fixed command. Either combo sends both combo indexes as
            // two digits, e.g. mode index 2 and count index 1 give "21". The else branch serves
            // only the two check boxes, e.g. checkFirstEnable checked and checkMustSign unchecked
            // give "10".
            if (sender == radioEnableSpeech)
                SendAll(ProtocolAssembly.EnableOpenMic);
            else if (sender == radioForbidSpeech)
                SendAll(ProtocolAssembly.Forbident);
            else if (sender == radioShowName)
                SendAll(ProtocolAssembly.ShowName);
            else if (sender == radioShowOffice)
                SendAll(ProtocolAssembly.ShowOffice);
            else if (sender == radioShowBoth)
                SendAll(ProtocolAssembly.ShowBoth);
            else if (sender == radioConference)
                SendAll(ProtocolAssembly.ConferenceMode);
            else if (sender == radioVote)
                SendAll(ProtocolAssembly.VoteMode);
            else if (sender == radioElection)
                SendAll(ProtocolAssembly.ElectionMode);
            else if (sender == radioRating)
                SendAll(ProtocolAssembly.RatingMode);
            else if (sender == comboMicMode || sender == comboMicCount)
                // 高位是话筒模式，低位是话筒数量，与 DrawHost.HostSetUpConfigure 拼的一样
                SendAll(ProtocolAssembly.MikeAttribute(comboMicMode.SelectedIndex.ToString() + comboMicCount.SelectedIndex.ToString()));
            else
                // 首次按键有效在前，签到后表决在后，与 DrawHost.HostSetUpConfigure 一样
                SendAll(ProtocolAssembly.VotingSet((checkFirstEnable.Checked ? "1" : "0") + (checkMustSign.Checked ? "1" : "0")));
        }

        private void btnBeginID_Click(object sender, EventArgs e)
        {
            // Sent only on click; editing the number alone sends nothing.
            SendAll(ProtocolAssembly.SetStartID((int)numericBeginID.Value));
        }

        private void btnAgentSign_Click(object sender, EventArgs e)
        {
            // Sends the ID currently in the box; the box keeps its value, so clicking again
            // repeats the same command.
            SendAll(ProtocolAssembly.ReplenishSign((int)numericAgentSign.Value));
        }

        private void SendAll(string data)
        {
            // If no client exists at clientIndex, the null-conditional call sends nothing and no
            // error is shown.
            m_RootNode.CurMeet.GetClientByIdx(host.clientIndex)?.SendData(data);
        }

        private void HostSetup_FormClosed(object sender, FormClosedEventArgs e)
        {
            // FormClosed runs however the form closes, so every control's value is saved even
            // without pressing OK.
            host.enablespeech = radioEnableSpeech.Checked;
            host.forbidspeech = radioForbidSpeech.Checked;
            host.mickmode = comboMicMode.SelectedIndex;
            host.maxtall = comboMicCount.SelectedIndex;
            host.setbeginid = (int)numericBeginID.Value;
            host.showname = radioShowName.Checked;
            host.showoffice = radioShowOffice.Checked;
            host.showboth = radioShowBoth.Checked;
            host.mustsign = checkMustSign.Checked;
            host.firstenable = checkFirstEnable.Checked;
            host.conference = radioConference.Checked;
            host.vote = radioVote.Checked;
            host.election = radioElection.Checked;
            host.rating = radioRating.Checked;
            host.signnum = textBoxSignNum.Text;
            host.agentsign = (int)numericAgentSign.Value;
            // 与 DrawHost 下发配置时一样，把签到后表决、首次按键有效同步到全局和会议
            Common.is_SignBeforeForm = host.mustsign;
            Common.ForTheFirstTime = host.firstenable;
            m_RootNode.CurMeet.IsVoteMuteSign = host.mustsign;
        }
    }
}
