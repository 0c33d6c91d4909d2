using System;
using System.Windows.Forms;

namespace DigMenuControl
{
    public delegate void TempDelegate(int Value);

    /// <summary>
    /// 会议主机控制温度设置（摄氏度），确认后由TempEvent交给主界面下发
    /// </summary>
    public class TempCtrl : Form
    {
        public event TempDelegate TempEvent;

        private readonly NumericUpDown nudTemp = new NumericUpDown();

        public TempCtrl(bool isEnglish)
        {
            Text = isEnglish ? "Temperature Setting" : "控制温度设置";
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            ClientSize = new System.Drawing.Size(240, 76);

            Controls.Add(new Label { Text = isEnglish ? "Temperature(℃):" : "控制温度(℃):", Location = new System.Drawing.Point(8, 14), AutoSize = true });
            nudTemp.SetBounds(130, 10, 100, 21);
            nudTemp.Minimum = 0;
            nudTemp.Maximum = 100;
            nudTemp.Value = 60;
            Controls.Add(nudTemp);

            Button btnCancel = new Button { Text = isEnglish ? "Cancel" : "取消", Location = new System.Drawing.Point(74, 44), Size = new System.Drawing.Size(75, 23) };
            Button btnOk = new Button { Text = isEnglish ? "OK" : "确认", Location = new System.Drawing.Point(155, 44), Size = new System.Drawing.Size(75, 23) };
            btnCancel.Click += (s, e) => Close();
            btnOk.Click += (s, e) => { TempEvent((int)nudTemp.Value); Close(); };
            Controls.Add(btnCancel);
            Controls.Add(btnOk);
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }
    }
}
