/*
 * A small topmost wait window that a 500 ms Forms timer hides again.
 */
using System;
using System.Windows.Forms;

namespace Code.DigFrm
{
    /// <summary>
    /// 加载提示窗口（请稍候）。InitShow显示窗口；加载在界面线程上同步进行，其间靠Refresh重绘，
    /// 界面线程空闲（加载结束）后计时器才会触发，随即隐藏窗口。
    /// </summary>
    public partial class OneMomentPlease : Form
    {
        public OneMomentPlease()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 显示提示窗口，界面线程空闲后自动隐藏
        /// </summary>
        public void InitShow()
        {
            labelWait.Text = LanguageSwitching.ObtainTranslation("正在加载，请稍候...");
            this.Show();
            timerHide.Start();
        }

        private void timerHide_Tick(object sender, EventArgs e)
        {
            // Stopping first makes each InitShow cause only one hide, and a later InitShow starts
            // the timer again.
            timerHide.Stop();
            this.Hide();
        }
    }
}
