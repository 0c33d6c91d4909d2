using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Code;
using Excel.EventClass;
using NetCommunicate;

namespace DrawTools
{
    /// <summary>
    /// 主机网络设置：主机地址和备用地址，连接、断开并显示连接状态。
    /// 只在按下“连接”时才连接。
    /// </summary>
    public partial class HostSetupDialog : Form
    {
        private DrawHost host;
        private List<string> sendConfigList;
        private List<DrawHost> hostList;
        private MyNetClient client;

        /// <summary>
        /// mac：调用处传空串，这里不用
        /// </summary>
        public HostSetupDialog(DrawHost host, List<string> sendConfigList, string ip, string ipBak, string mac, List<DrawHost> hostList)
        {
            InitializeComponent();
            LanguageHelper.SetLang(LanguageHelper.LANG, this, this.GetType(), false);
            this.host = host;
            this.sendConfigList = sendConfigList;
            this.hostList = hostList;
            textBoxIP.Text = ip;
            textBoxIPBak.Text = ipBak;
            labelPortValue.Text = host.Port.ToString();
            ShowState(host.ConState);
            client = RootNodeSingle.GetInstance().CurMeet.GetClientByIdx(host.clientIndex);
            if (client != null)
                client.HostSetDialogEvent += Client_HostSetDialogEvent;
        }

        private void Client_HostSetDialogEvent(object sender, TEventArgs e)
        {
            if (!IsHandleCreated)
                return;
            BeginInvoke(new Action(() => ShowState(host.ConState)));
        }

        private void ShowState(DrawHost.ConnectState state)
        {
            switch (state)
            {
                case DrawHost.ConnectState.Connect:
                    labelState.Text = LanguageHelper.get("host_setup_dialog_state_connect");
                    break;
                case DrawHost.ConnectState.Connecting:
                    labelState.Text = LanguageHelper.get("host_setup_dialog_state_connecting");
                    break;
                default:
                    labelState.Text = LanguageHelper.get("host_setup_dialog_state_disconnect");
                    break;
            }
        }

        /// <summary>
        /// 地址须是IP地址，且不能与页面上其他主机相同
        /// </summary>
        private bool SaveAddress()
        {
            string ip = textBoxIP.Text.Trim();
            if (!ObjectType.IsIpadress(ip))
            {
                MessageBox.Show(LanguageHelper.get("host_setup_dialog_ip_error"), "Tip", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            foreach (DrawHost other in hostList)
            {
                if (other != host && other.ip == ip)
                {
                    MessageBox.Show(LanguageHelper.get("host_setup_dialog_ip_exist"), "Tip", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }
            host.ip = ip;
            host.ipBak = textBoxIPBak.Text.Trim();
            return true;
        }

        private void btnConnect_Click(object sender, EventArgs e)
        {
            if (!SaveAddress())
                return;
            // 配置命令每次连接重新生成
            sendConfigList.Clear();
            host.SendHostConfigure();
            // 先显示正在连接：DigConnect 等待的200ms里可能已经连上
            host.ConState = DrawHost.ConnectState.Connecting;
            ShowState(host.ConState);
            host.DigConnect(host.ip);
        }

        private void btnDisconnect_Click(object sender, EventArgs e)
        {
            host.CancelConnect();
            host.DigUnConnect();
            host.ConState = DrawHost.ConnectState.DisConnect;
            ShowState(host.ConState);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (SaveAddress())
                Close();
        }

        private void HostSetupDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (client != null)
                client.HostSetDialogEvent -= Client_HostSetDialogEvent;
        }
    }
}
