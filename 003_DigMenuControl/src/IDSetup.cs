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
    public class IDSetup : Form
    {
        public event StartDelegate StartEvent;
        public event StopDelegate StopEvent;
        public event SetIDDelegate SetIDEvent;

        private readonly NumericUpDown nudStartID = new NumericUpDown();
        private readonly Button btnStart = new Button();
        private readonly Button btnSetID = new Button();
        private readonly Button btnStop = new Button();

        public IDSetup(bool isEnglish, string title)
        {
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            ClientSize = new System.Drawing.Size(262, 76);

            Controls.Add(new Label { Text = isEnglish ? "Start ID:" : "起始ID:", Location = new System.Drawing.Point(8, 14), AutoSize = true });
            // ID占12位，1到4000
            nudStartID.SetBounds(90, 10, 80, 21);
            nudStartID.Minimum = 1;
            nudStartID.Maximum = 4000;
            Controls.Add(nudStartID);

            btnStart.Text = isEnglish ? "Start" : "开始设置";
            btnSetID.Text = isEnglish ? "Set ID" : "设置ID";
            btnStop.Text = isEnglish ? "Stop" : "结束设置";
            Button[] btns = { btnStart, btnSetID, btnStop };
            for (int i = 0; i < 3; i++)
            {
                btns[i].SetBounds(8 + i * 84, 44, 78, 23);
                Controls.Add(btns[i]);
            }
            btnSetID.Enabled = false;
            btnStop.Enabled = false;

            btnStart.Click += (s, e) => { StartEvent(); SetRunning(true); };
            btnSetID.Click += (s, e) => SetIDEvent((int)nudStartID.Value);
            btnStop.Click += (s, e) => { StopEvent(); SetRunning(false); };
            // 设置中关闭窗口时先结束设置
            FormClosing += (s, e) => { if (btnStop.Enabled) StopEvent(); };
        }

        private void SetRunning(bool running)
        {
            btnStart.Enabled = !running;
            btnSetID.Enabled = running;
            btnStop.Enabled = running;
        }
    }
}
