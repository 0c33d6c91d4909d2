using System;
using System.Windows.Forms;

namespace DigMenuControl
{
    public delegate void TempDelegate(int Value);

    /// <summary>
    /// 会议主机控制温度设置（摄氏度），确认后由TempEvent交给主界面下发
    /// </summary>
    public partial class TempCtrl : Form
    {
        public event TempDelegate TempEvent;

        public TempCtrl(bool isEnglish)
        {
            InitializeComponent();

            if (isEnglish)
            {
                Text = "Temperature Setting";
                lblTemp.Text = "Temperature(℃):";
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
            TempEvent((int)nudTemp.Value);
            Close();
        }
    }
}
