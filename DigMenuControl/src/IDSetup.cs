/*
 * Tool window that drives unit ID assignment. Start raises StartEvent, then enables Set ID and
 * Stop. Set ID raises SetIDEvent with the spinner value, and Stop raises StopEvent and re-enables
 * Start. btnStop's enabled state marks an assignment in progress, so closing the window mid-run
 * still raises StopEvent.
 */
using System;
using System.Windows.Forms;

namespace DigMenuControl
{
    public delegate void StartDelegate();
    public delegate void StopDelegate();
    public delegate void SetIDDelegate(int ID);

    /// <summary>
    /// 单元ID设置：开始设置、写入起始ID、结束设置，各由一个事件交给主界面下发
    /// </summary>
    public partial class IDSetup : Form
    {
        public event StartDelegate StartEvent;
        public event StopDelegate StopEvent;
        public event SetIDDelegate SetIDEvent;

        // 起始ID（nudStartID）占12位，1到4000
        public IDSetup(bool isEnglish, string title)
        {
            InitializeComponent();

            Text = title;
            if (isEnglish)
            {
                lblStartID.Text = "Start ID:";
                btnStart.Text = "Start";
                btnSetID.Text = "Set ID";
                btnStop.Text = "Stop";
            }
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            StartEvent();
            SetRunning(true);
        }

        private void btnSetID_Click(object sender, EventArgs e)
        {
            // The spinner has no decimal places, so the cast to int is exact and lies within the
            // designer range 1..4000.
            SetIDEvent((int)nudStartID.Value);
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            StopEvent();
            SetRunning(false);
        }

        // 设置中关闭窗口时先结束设置
        private void IDSetup_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing does not call SetRunning, because the window is going away.
            if (btnStop.Enabled)
                StopEvent();
        }

        /// <summary>
        /// Start is always the opposite of the other two buttons, so only one phase can be clicked
        /// at a time.
        /// </summary>
        private void SetRunning(bool running)
        {
            btnStart.Enabled = !running;
            btnSetID.Enabled = running;
            btnStop.Enabled = running;
        }
    }
}
