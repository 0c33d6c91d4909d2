using System;
using System.Windows.Forms;

namespace DigMenuControl
{
    public delegate void ScanDelegate();

    /// <summary>
    /// 扫描单元：等待主机回报四个数量（总数、主席机、代表机、翻译机）并显示。
    /// 取消时把Form1.ScanStatus置1并关闭；Form1的处理线程收齐四个数量后把它置2。
    /// </summary>
    public partial class ScanUnit : Form
    {
        public event ScanDelegate ScanEvent;

        private readonly bool _isEnglish;

        public ScanUnit(bool isEnglish, string title, string msg)
        {
            InitializeComponent();

            _isEnglish = isEnglish;
            Text = title;
            lblMsg.Text = msg;
            if (isEnglish)
                btnCancel.Text = "Cancel";
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        // 窗口显示时Form1已开始等待结果，此时再发一次扫描命令，不会漏掉很快到达的回报
        private void ScanUnit_Shown(object sender, EventArgs e)
        {
            tmrPoll.Start();
            ScanEvent();
        }

        private void tmrPoll_Tick(object sender, EventArgs e)
        {
            if (Form1.ScanStatus != 2)
                return;
            tmrPoll.Stop();
            prbRunning.Style = ProgressBarStyle.Continuous;
            prbRunning.Value = 100;
            if (_isEnglish)
            {
                lblMsg.Text = "Scanning complete";
                lblResult.Text = "Total: " + Form1.TotalNum + "    Chairman: " + Form1.ChairmanNum +
                                 "\nDelegate: " + Form1.SlaverNum + "    Interpreter: " + Form1.InterpNum;
                btnCancel.Text = "OK";
            }
            else
            {
                lblMsg.Text = "扫描完成";
                lblResult.Text = "单元总数: " + Form1.TotalNum + "    主席机: " + Form1.ChairmanNum +
                                 "\n代表机: " + Form1.SlaverNum + "    翻译机: " + Form1.InterpNum;
                btnCancel.Text = "确定";
            }
        }

        private void ScanUnit_FormClosed(object sender, FormClosedEventArgs e)
        {
            tmrPoll.Dispose();
            // 未完成就关闭视为取消
            if (Form1.ScanStatus != 2)
                Form1.ScanStatus = 1;
            Dispose();
        }
    }
}
