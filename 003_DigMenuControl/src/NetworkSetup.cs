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
    public class NetworkSetup : Form
    {
        public event NsDelegate NsEvent;

        private readonly bool _isEnglish;
        private readonly IPAddressControl ipcIp = new IPAddressControl();
        private readonly IPAddressControl ipcSubmask = new IPAddressControl();
        private readonly IPAddressControl ipcGateway = new IPAddressControl();

        public NetworkSetup(string _Ip, string _Submask, string _Gateway, bool isEnglish)
        {
            _isEnglish = isEnglish;
            Text = isEnglish ? "Network Setting" : "网络设置";
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            ClientSize = new System.Drawing.Size(240, 132);

            string[] names = isEnglish ? new[] { "IP Addr:", "Submask:", "Gateway:" } : new[] { "IP地址:", "子网掩码:", "网关:" };
            IPAddressControl[] ipcs = { ipcIp, ipcSubmask, ipcGateway };
            string[] values = { _Ip, _Submask, _Gateway };
            for (int i = 0; i < 3; i++)
            {
                Controls.Add(new Label { Text = names[i], Location = new System.Drawing.Point(8, 14 + i * 28), AutoSize = true });
                ipcs[i].BorderStyle = BorderStyle.Fixed3D;
                ipcs[i].SetBounds(80, 10 + i * 28, 150, 21);
                ipcs[i].Text = values[i];
                Controls.Add(ipcs[i]);
            }

            Button btnCancel = new Button { Text = isEnglish ? "Cancel" : "取消", Location = new System.Drawing.Point(74, 100), Size = new System.Drawing.Size(75, 23) };
            Button btnOk = new Button { Text = isEnglish ? "OK" : "确认", Location = new System.Drawing.Point(155, 100), Size = new System.Drawing.Size(75, 23) };
            btnCancel.Click += (s, e) => Close();
            btnOk.Click += btnOk_Click;
            Controls.Add(btnCancel);
            Controls.Add(btnOk);
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // 三项都必须是完整的四段IPv4地址
            foreach (IPAddressControl ipc in new[] { ipcIp, ipcSubmask, ipcGateway })
            {
                IPAddress addr;
                if (ipc.Text.Split('.').Length != 4 || !IPAddress.TryParse(ipc.Text, out addr))
                {
                    MessageBox.Show(_isEnglish ? "Invalid address: " + ipc.Text : "地址无效: " + ipc.Text, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    ipc.Focus();
                    return;
                }
            }
            NsEvent(ipcIp.Text, ipcSubmask.Text, ipcGateway.Text);
            Close();
        }
    }
}
