/*
 * About box whose title bar, bold heading, version, website and button caption all come from the
 * caller's strings; Enter and Esc both close it.
 */
using System.Windows.Forms;

namespace DigMenuControl
{
    /// <summary>
    /// 关于对话框：标题、网址、版本和一个确认按钮
    /// </summary>
    public partial class MsgBox : Form
    {
        public MsgBox(string title, string website, string version, string ok)
        {
            InitializeComponent();

            Text = title;
            lblTitle.Text = title;
            lblVersion.Text = version;
            lblWebsite.Text = website;
            btnOk.Text = ok;
        }
    }
}
