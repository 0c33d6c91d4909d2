/*
 * Dialog that edits the host IP address, subnet mask and gateway. On OK it checks all three and
 * raises NsEvent with their text before closing. Cancel closes without raising the event.
 */
using System;
using System.Net;
using System.Windows.Forms;
using IPAddressControlLib;

namespace DigMenuControl
{
    public delegate void NsDelegate(string _Ip, string _Submask, string _Gateway);

    /// <summary>
    /// 会议主机网络设置：IP地址、子网掩码、网关，确认后由NsEvent交给主界面下发
    /// </summary>
    public partial class NetworkSetup : Form
    {
        public event NsDelegate NsEvent;

        private readonly bool _isEnglish;

        public NetworkSetup(string _Ip, string _Submask, string _Gateway, bool isEnglish)
        {
            InitializeComponent();

            _isEnglish = isEnglish;
            ipcIp.Text = _Ip;
            ipcSubmask.Text = _Submask;
            ipcGateway.Text = _Gateway;
            if (isEnglish)
            {
                Text = "Network Setting";
                lblIp.Text = "IP Addr:";
                lblSubmask.Text = "Submask:";
                lblGateway.Text = "Gateway:";
                btnCancel.Text = "Cancel";
                btnOk.Text = "OK";
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // 三项都必须是完整的四段IPv4地址
            foreach (IPAddressControl ipc in new[] { ipcIp, ipcSubmask, ipcGateway })
            {
                IPAddress addr;
                // The four-part check is needed because IPAddress.TryParse also accepts short
                // forms; for example, "10.1" parses as 10.0.0.1. The first invalid field gets the
                // focus and stops the loop.
                if (ipc.Text.Split('.').Length != 4 || !IPAddress.TryParse(ipc.Text, out addr))
                {
                    MessageBox.Show(_isEnglish ? "Invalid address: " + ipc.Text : "地址无效: " + ipc.Text, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    ipc.Focus();
                    return;
                }
            }
            // NsEvent is reached only after all three fields pass, and it receives the texts as
            // shown in the controls.
            NsEvent(ipcIp.Text, ipcSubmask.Text, ipcGateway.Text);
            Close();
        }
    }
}
