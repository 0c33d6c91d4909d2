/*
 * Dialog that edits the two shared speaking-list display flags. The constructor loads their
 * current values into the check boxes, and the OK handler writes them back.
 */
using System;
using System.Windows.Forms;
using Code;

namespace DrawTools
{
    /// <summary>
    /// 发言申请列表的显示设置：显示ID、显示姓名（Common.SpeakingListSettingsData，随会议保存）。
    /// </summary>
    public partial class DisplaySetting : Form
    {
        public DisplaySetting()
        {
            InitializeComponent();
            LanguageHelper.SetLang(LanguageHelper.LANG, this, this.GetType(), false);
            checkBoxShowID.Checked = Common.SpeakingListSettingsData.IsShowID;
            checkBoxShowName.Checked = Common.SpeakingListSettingsData.IsShowName;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Only OK writes back, so closing with Cancel leaves the shared settings as they were.
            Common.SpeakingListSettingsData.IsShowID = checkBoxShowID.Checked;
            Common.SpeakingListSettingsData.IsShowName = checkBoxShowName.Checked;
        }
    }
}
