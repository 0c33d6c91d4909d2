/*
 * Dialog that edits the host MAC address as text. On OK it checks the format and passes the
 * trimmed string to MsEvent before closing; Cancel closes without raising the event.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DigMenuControl
{
    public delegate void MsDelegate(string _Mac);

    /// <summary>
    /// 会议主机物理地址设置：六组十六进制以冒号分隔，确认后由MsEvent交给主界面下发
    /// </summary>
    public partial class MacSetup : Form
    {
        public event MsDelegate MsEvent;

        private readonly bool _isEnglish;

        public MacSetup(string _Mac, bool isEnglish)
        {
            InitializeComponent();

            _isEnglish = isEnglish;
            txtMac.Text = _Mac;
            if (isEnglish)
            {
                Text = "MAC Address Setting";
                lblMac.Text = "MAC:";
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
            // 例如 0A:1B:2C:3D:4E:5F，每组一到两位十六进制
            string mac = txtMac.Text.Trim();
            // The pattern takes uppercase digits only, in six groups. "0A:1B:2C:3D:4E:5F" is 17
            // characters, the TextBox MaxLength, and "A:B:C:D:E:F" also passes. Dashes, or a
            // seventh group, fail.
            if (!Regex.IsMatch(mac, "^[0-9A-F]{1,2}(:[0-9A-F]{1,2}){5}$"))
            {
                MessageBox.Show(_isEnglish ? "Invalid MAC address" : "物理地址无效", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtMac.Focus();
                return;
            }
            // The string is passed exactly as typed, so one-digit groups such as "A" are not
            // padded to "0A".
            MsEvent(mac);
            Close();
        }
    }
}
