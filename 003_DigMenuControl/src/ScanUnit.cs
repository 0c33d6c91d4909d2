using System;
using System.Windows.Forms;

namespace DigMenuControl
{
    public delegate void ScanDelegate();

    /// <summary>
    /// 扫描单元：等待主机回报四个数量（总数、主席机、代表机、翻译机）并显示。
    /// 取消时把Form1.ScanStatus置1并关闭；Form1的处理线程收齐四个数量后把它置2。
    /// </summary>
    public class ScanUnit : Form
    {
        public event ScanDelegate ScanEvent;

        private readonly bool _isEnglish;
        private readonly Label lblMsg = new Label();
        private readonly Label lblResult = new Label();
        private readonly ProgressBar prbRunning = new ProgressBar();
        private readonly Button btnCancel = new Button();
        private readonly Timer tmrPoll = new Timer();

        public ScanUnit(bool isEnglish, string title, string msg)
        {
            _isEnglish = isEnglish;
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            ClientSize = new System.Drawing.Size(302, 125);

            lblMsg.Text = msg;
            lblMsg.SetBounds(10, 10, 282, 16);
            prbRunning.SetBounds(10, 30, 282, 12);
            prbRunning.Style = ProgressBarStyle.Marquee;
            lblResult.SetBounds(10, 48, 282, 40);
            btnCancel.Text = isEnglish ? "Cancel" : "取消";
            btnCancel.SetBounds(217, 94, 75, 23);
            btnCancel.Click += (s, e) => Close();
            Controls.AddRange(new Control[] { lblMsg, prbRunning, lblResult, btnCancel });

            tmrPoll.Interval = 200;
            tmrPoll.Tick += tmrPoll_Tick;
            // 窗口显示时Form1已开始等待结果，此时再发一次扫描命令，不会漏掉很快到达的回报
            Shown += (s, e) => { tmrPoll.Start(); ScanEvent(); };
            FormClosed += ScanUnit_FormClosed;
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
