/*
 * Checks the IP and the optional physical address typed into the dialog. It then joins the frames
 * that ProtocolAssembly builds for each IP segment and each address byte into one string, and
 * hands that string to the current meeting's SendAll.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Code;
using NetCommunicate;

namespace DrawTools
{
    /// <summary>
    /// 设置主机本身的IP地址和物理地址，确定后发给已连接的主机：
    /// IP 每段一帧（第1-4段），物理地址每字节一帧（第8-13字节，留空则不改）。
    /// </summary>
    public partial class NetWorkSet : Form
    {
        public NetWorkSet()
        {
            InitializeComponent();
            LanguageHelper.SetLang(LanguageHelper.LANG, this, this.GetType(), false);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string[] ip = textBoxIP.Text.Trim().Split('.');
            string mac = textBoxMac.Text.Trim();
            // 物理地址写成 00:1A:2B:3C:4D:5E 或 00-1A-2B-3C-4D-5E
            if (ip.Length != 4 || !ObjectType.IsIpadress(textBoxIP.Text.Trim()) || (mac != "" && !Regex.IsMatch(mac, "^([0-9A-Fa-f]{2}[:-]){5}[0-9A-Fa-f]{2}$")))
            {
                MessageBox.Show(LanguageHelper.get("network_set_address_error"), "Tip", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            string data = "";
            // Segment tags run from "1" to "4". ip always has four entries here, because the check
            // above returns otherwise.
            for (int i = 0; i < 4; i++)
            {
                data += ProtocolAssembly.EditIP(ip[i], (i + 1).ToString());
            }
            if (mac != "")
            {
                string[] parts = mac.Split(':', '-');
                for (int i = 0; i < 6; i++)
                {
                    // Byte index i becomes a hex tag: i=0 gives "8" and i=5 gives "D". The regex
                    // guarantees six parts, even when ':' and '-' are mixed.
                    data += ProtocolAssembly.EditMAC(parts[i].ToUpper(), (i + 8).ToString("X"));
                }
            }
            // With no current meeting nothing is sent, but the dialog still closes with OK.
            RootNodeSingle.GetInstance().CurMeet?.SendAll(data);
            DialogResult = DialogResult.OK;
        }
    }
}
