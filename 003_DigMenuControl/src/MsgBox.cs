using System.Drawing;
using System.Windows.Forms;

namespace DigMenuControl
{
    /// <summary>
    /// 关于对话框：标题、网址、版本和一个确认按钮
    /// </summary>
    public class MsgBox : Form
    {
        public MsgBox(string title, string website, string version, string ok)
        {
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            ClientSize = new Size(260, 100);

            Controls.Add(new Label { Text = title, Location = new Point(10, 10), AutoSize = true, Font = new Font(Font, FontStyle.Bold) });
            Controls.Add(new Label { Text = version, Location = new Point(10, 34), AutoSize = true });
            Controls.Add(new Label { Text = website, Location = new Point(10, 54), AutoSize = true });
            Button btnOk = new Button { Text = ok, Location = new Point(175, 70), Size = new Size(75, 23), DialogResult = DialogResult.OK };
            Controls.Add(btnOk);
            AcceptButton = btnOk;
            CancelButton = btnOk;
        }
    }
}
