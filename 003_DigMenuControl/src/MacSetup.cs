using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DigMenuControl
{
    public delegate void MsDelegate(string _Mac);

    /// <summary>
    /// 会议主机物理地址设置：六组十六进制以冒号分隔，确认后由MsEvent交给主界面下发
    /// </summary>
    public class MacSetup : Form
    {
        public event MsDelegate MsEvent;

        private readonly bool _isEnglish;
        private readonly TextBox txtMac = new TextBox();

        public MacSetup(string _Mac, bool isEnglish)
        {
            _isEnglish = isEnglish;
            Text = isEnglish ? "MAC Address Setting" : "物理地址设置";
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            ClientSize = new System.Drawing.Size(240, 76);

            Controls.Add(new Label { Text = isEnglish ? "MAC:" : "物理地址:", Location = new System.Drawing.Point(8, 14), AutoSize = true });
            txtMac.SetBounds(80, 10, 150, 21);
            txtMac.MaxLength = 17;
            txtMac.CharacterCasing = CharacterCasing.Upper;
            txtMac.Text = _Mac;
            Controls.Add(txtMac);

            Button btnCancel = new Button { Text = isEnglish ? "Cancel" : "取消", Location = new System.Drawing.Point(74, 44), Size = new System.Drawing.Size(75, 23) };
            Button btnOk = new Button { Text = isEnglish ? "OK" : "确认", Location = new System.Drawing.Point(155, 44), Size = new System.Drawing.Size(75, 23) };
            btnCancel.Click += (s, e) => Close();
            btnOk.Click += btnOk_Click;
            Controls.Add(btnCancel);
            Controls.Add(btnOk);
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // 例如 0A:1B:2C:3D:4E:5F，每组一到两位十六进制
            string mac = txtMac.Text.Trim();
            if (!Regex.IsMatch(mac, "^[0-9A-F]{1,2}(:[0-9A-F]{1,2}){5}$"))
            {
                MessageBox.Show(_isEnglish ? "Invalid MAC address" : "物理地址无效", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtMac.Focus();
                return;
            }
            MsEvent(mac);
            Close();
        }
    }
}
