/*
 * Splits the control's countdownTS into hour, minute and second boxes and rebuilds the TimeSpan
 * from them on OK; Cancel leaves it untouched.
 */
using System;
using System.Windows.Forms;
using Code;

namespace DrawTools
{
    /// <summary>
    /// 设置发言限时按钮的时长（时:分:秒），确定后写回按钮的 countdownTS。
    /// </summary>
    public partial class SetSpeakCloseTimeForm : Form
    {
        private DrawSpeakCtrl speakCtrl;

        public SetSpeakCloseTimeForm(DrawSpeakCtrl ctrl)
        {
            InitializeComponent();
            LanguageHelper.SetLang(LanguageHelper.LANG, this, this.GetType(), false);
            speakCtrl = ctrl;
            // 保存的格式只有24小时以内
            numericHour.Value = ctrl.countdownTS.Hours;
            numericMinute.Value = ctrl.countdownTS.Minutes;
            numericSecond.Value = ctrl.countdownTS.Seconds;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // For example, 1, 30 and 0 give 01:30:00; the box maxima cap the value at 23:59:59.
            speakCtrl.countdownTS = new TimeSpan((int)numericHour.Value, (int)numericMinute.Value, (int)numericSecond.Value);
        }
    }
}
