/*
 * Dialog that collects a row count, a column count and horizontal and vertical spacing, which the
 * caller reads from the properties after it closes.
 */
using System.Windows.Forms;
using Code;

namespace DrawTools
{
    /// <summary>
    /// 单元矩阵：行数、列数和按100%缩放计的水平、垂直间距。
    /// </summary>
    public partial class CreateUnitMatrixDlg : Form
    {
        public CreateUnitMatrixDlg()
        {
            InitializeComponent();
            LanguageHelper.SetLang(LanguageHelper.LANG, this, this.GetType(), false);
        }

        public int Row => (int)numericRow.Value;

        public int Column => (int)numericColumn.Value;

        /// <summary>
        /// Spacings come back unconverted at 100% scale, unlike the circle dialog, which applies
        /// zoom.
        /// </summary>
        public int HSpace => (int)numericHSpace.Value;

        public int VSpace => (int)numericVSpace.Value;
    }
}
