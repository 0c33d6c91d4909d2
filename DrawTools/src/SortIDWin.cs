/*
 * Maps the checked order button to a flag, renumbers the current selection through
 * GraphicsList.SortID, and repaints after each run.
 */
using System;
using System.Windows.Forms;
using Code;

namespace DrawTools
{
    /// <summary>
    /// 按位置给选中的单元重新编号：起始ID和排列方向（GraphicsList.SortID 的 flag 1-4）。
    /// 非模态窗口，可以改变选择后再次排序。
    /// </summary>
    public partial class SortIDWin : Form
    {
        private DrawAreaDoc drawAreaDoc;

        public SortIDWin(DrawAreaDoc doc)
        {
            InitializeComponent();
            LanguageHelper.SetLang(LanguageHelper.LANG, this, this.GetType(), false);
            drawAreaDoc = doc;
        }

        private void btnSort_Click(object sender, EventArgs e)
        {
            // Defaults to 1 (left to right); the buttons share one group, so at most one later
            // check overrides it, e.g. top-to-bottom gives 3.
            int flag = 1;
            if (radioRightToLeft.Checked) flag = 2;
            if (radioTopToBottom.Checked) flag = 3;
            if (radioBottomToTop.Checked) flag = 4;
            drawAreaDoc.GraphicsList.SortID((int)numericStart.Value, flag);
            drawAreaDoc.drawArea.Refresh();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
