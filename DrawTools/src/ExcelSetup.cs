using System;
using System.Windows.Forms;
using Code;

namespace DrawTools
{
    public partial class ExcelSetup : Form
    {
        public ExcelSetup()
        {
            InitializeComponent();
            LanguageHelper.SetLang(LanguageHelper.LANG, this, this.GetType(), false);
        }

        /// <summary>
        /// Slots 0 to 8 are ID, Name, Pos, About and the custom boxes 1 to 5, so excelColumnNames
        /// needs at least nine entries. A saved non-empty name replaces the designer default and
        /// checks its box. Otherwise the default text and check state stay.
        /// </summary>
        private void ExcelSetup_Load(object sender, EventArgs e)
        {
            textBoxSheetName.Text = OfficeFileManage.sheetName;
            if (OfficeFileManage.excelColumnNames[0] != null && OfficeFileManage.excelColumnNames[0].Length > 0)
            {
                textBoxID.Text = OfficeFileManage.excelColumnNames[0];
                checkBoxID.Checked = true;
            }
            if (OfficeFileManage.excelColumnNames[1] != null && OfficeFileManage.excelColumnNames[1].Length > 0)
            {
                textBoxName.Text = OfficeFileManage.excelColumnNames[1];
                checkBoxName.Checked = true;
            }
            if (OfficeFileManage.excelColumnNames[2] != null && OfficeFileManage.excelColumnNames[2].Length > 0)
            {
                textBoxPos.Text = OfficeFileManage.excelColumnNames[2];
                checkBoxPos.Checked = true;
            }
            if (OfficeFileManage.excelColumnNames[3] != null && OfficeFileManage.excelColumnNames[3].Length > 0)
            {
                textBoxAbout.Text = OfficeFileManage.excelColumnNames[3];
                checkBoxAbout.Checked = true;
            }
            if (OfficeFileManage.excelColumnNames[4] != null && OfficeFileManage.excelColumnNames[4].Length > 0)
            {
                textBox1.Text = OfficeFileManage.excelColumnNames[4];
                checkBox1.Checked = true;
            }
            if (OfficeFileManage.excelColumnNames[5] != null && OfficeFileManage.excelColumnNames[5].Length > 0)
            {
                textBox2.Text = OfficeFileManage.excelColumnNames[5];
                checkBox2.Checked = true;
            }
            if (OfficeFileManage.excelColumnNames[6] != null && OfficeFileManage.excelColumnNames[6].Length > 0)
            {
                textBox3.Text = OfficeFileManage.excelColumnNames[6];
                checkBox3.Checked = true;
            }
            if (OfficeFileManage.excelColumnNames[7] != null && OfficeFileManage.excelColumnNames[7].Length > 0)
            {
                textBox4.Text = OfficeFileManage.excelColumnNames[7];
                checkBox4.Checked = true;
            }
            if (OfficeFileManage.excelColumnNames[8] != null && OfficeFileManage.excelColumnNames[8].Length > 0)
            {
                textBox5.Text = OfficeFileManage.excelColumnNames[8];
                checkBox5.Checked = true;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The sheet name is written even when empty.
            OfficeFileManage.sheetName = textBoxSheetName.Text;
            // An unchecked custom entry clears its stored name, so that column is no longer
            // imported. The first four boxes are checked and disabled
            // in the designer, so those four slots are always written.
            if (checkBoxID.Checked)
                OfficeFileManage.excelColumnNames[0] = textBoxID.Text;
            if (checkBoxName.Checked)
                OfficeFileManage.excelColumnNames[1] = textBoxName.Text;
            if (checkBoxPos.Checked)
                OfficeFileManage.excelColumnNames[2] = textBoxPos.Text;
            if (checkBoxAbout.Checked)
                OfficeFileManage.excelColumnNames[3] = textBoxAbout.Text;
            OfficeFileManage.excelColumnNames[4] = checkBox1.Checked ? textBox1.Text : string.Empty;
            OfficeFileManage.excelColumnNames[5] = checkBox2.Checked ? textBox2.Text : string.Empty;
            OfficeFileManage.excelColumnNames[6] = checkBox3.Checked ? textBox3.Text : string.Empty;
            OfficeFileManage.excelColumnNames[7] = checkBox4.Checked ? textBox4.Text : string.Empty;
            OfficeFileManage.excelColumnNames[8] = checkBox5.Checked ? textBox5.Text : string.Empty;
        }
    }
}
