/*
 * Lets the user pick an export format. Each of the three buttons stores its TypeInfo in info and
 * closes the form, so the caller reads info once the dialog has closed. Closing the window any
 * other way leaves info at Null.
 */
using System;
using System.Windows.Forms;
using Code;

namespace DrawTools
{
    /// <summary>
    /// 选择导出类型：Excel、PDF 或两者；直接关闭窗口时 info 为 Null。
    /// </summary>
    public partial class TypeSelectDialog : Form
    {
        public enum TypeInfo
        {
            Null,
            Excel,
            PDF,
            ExcelAndPDF
        }

        public TypeInfo info = TypeInfo.Null;

        public TypeSelectDialog()
        {
            InitializeComponent();
            LanguageHelper.SetLang(LanguageHelper.LANG, this, this.GetType(), false);
        }

        private void btnExcel_Click(object sender, EventArgs e)
        {
            info = TypeInfo.Excel;
            Close();
        }

        private void btnPDF_Click(object sender, EventArgs e)
        {
            info = TypeInfo.PDF;
            Close();
        }

        private void btnExcelAndPDF_Click(object sender, EventArgs e)
        {
            info = TypeInfo.ExcelAndPDF;
            Close();
        }
    }
}
