/*
 * Copies name, position, profile and seat from each row of an Excel sheet onto the unit already
 * drawn with the same MicID, and loads sign-in or vote result sheets into a DataTable. Both paths
 * join a fixed set of column names with commas, drop the trailing comma, split them again and pass
 * them to ReadSheet, which loads the whole sheet and keeps only those columns. Each public method
 * catches its own errors and shows them in a MessageBox, after which importExcelFile returns false
 * and ShowSignDetail returns null.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Data;
using Excel;
using Code;
using System.Linq;
using NetCommunicate;
using NPOI.SS.UserModel;

namespace DrawTools
{
    /// <summary>
    /// Reads delegate details, and sign-in or vote results, from Excel sheets through NPOI.
    /// </summary>
    class OfficeFileManage
    {
        public static string sheetName;//导入Excel文件表名
        public static string[] excelColumnNames;//excel文件中要读取的列名
        /// <summary>
        /// Column sets for result sheets; ShowSignDetail picks one and always reads the sheet named
        /// by SheetNam, not the static sheetName.
        /// </summary>
        string[] VoteDetailColumns = { "ID", "姓名", "表决" };
        string[] SignDetailColumns = { "ID", "姓名","签到"};
        string SheetNam = "Sheet1";

        private RootNodeSingle m_RootNodeSingle = RootNodeSingle.GetInstance();

        static OfficeFileManage()
        {
            // These are static and public, so every instance shares them. Only indexes 0 to 4 are
            // filled; 5 to 8 stay null, so nation, birth place, birthday and college are skipped
            // unless something sets those names.
            excelColumnNames = new string[9];
            sheetName = "Sheet1";
            excelColumnNames[0] = "ID";
            excelColumnNames[1] = "姓名";
            excelColumnNames[2] = "职位";
            excelColumnNames[3] = "简介";
            excelColumnNames[4] = "座位号";
        }

        public OfficeFileManage()
        {
            
        }

        /// <summary>
        /// 导入Excel文件
        /// </summary>
        /// <param name="filenameurl">文件名（带路径）</param>
        /// <param name="version">excel版本</param>
        public bool importExcelFile(string filenameurl, string version, GraphicsList graphicsList)
        {
            try
            {
                // With the default names sColumns becomes "ID,姓名,职位,简介,座位号," and the Remove drops
                // the final comma; if every name were null or empty, Remove(-1) would throw and
                // the catch would report it.
                string sColumns = "";
                for (int i = 0; i < excelColumnNames.Count(); i++)
                {                   
                    if (excelColumnNames[i] != null && excelColumnNames[i].Length > 0)
                    {
                        sColumns += excelColumnNames[i] + ",";
                    }
                }
                sColumns = sColumns.Remove(sColumns.Length - 1); 

                DrawRectangle unit = null;
                DataTable table = ReadSheet(filenameurl, sheetName, sColumns.Split(','));
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    // Rows with an empty ID cell are skipped; a non-numeric ID makes Int32.Parse
                    // throw, which ends the import in the catch with earlier rows already applied.
                    if (table.Rows[i][excelColumnNames[0]].ToString().Length > 0)
                    {

                        // Searches from the end and stops at the first rectangle with that MicID,
                        // so only the highest-indexed match gets the row; an ID that no shape has
                        // changes nothing. The cast throws if the matching shape is not a
                        // DrawRectangle.
                        for (int index = graphicsList.Count - 1; index >= 0; index--)
                        {
                            if (graphicsList[index].MicID == Int32.Parse(table.Rows[i][excelColumnNames[0]].ToString()))
                            {
                                unit = (DrawRectangle)graphicsList[index];
                                // Each field is read only when its column name is set, the same
                                // test that put the name into sColumns, so a row is never asked
                                // for a column ReadSheet dropped.
                                if (excelColumnNames[1] != null && excelColumnNames[1].Length > 0)
                                    unit.personName = table.Rows[i][excelColumnNames[1]].ToString();
                                if (excelColumnNames[2] != null && excelColumnNames[2].Length > 0)
                                    unit.position = table.Rows[i][excelColumnNames[2]].ToString();
                                if (excelColumnNames[3] != null && excelColumnNames[3].Length > 0)
                                    unit.about = table.Rows[i][excelColumnNames[3]].ToString();
                                if (excelColumnNames[4] != null && excelColumnNames[4].Length > 0)
                                    unit.SeatID = table.Rows[i][excelColumnNames[4]].ToString();
                                if (excelColumnNames[5]!=null&&excelColumnNames[5].Length>0)
                                    unit.nation = table.Rows[i][excelColumnNames[5]].ToString();
                                if (excelColumnNames[6] != null && excelColumnNames[6].Length > 0)
                                    unit.birthPlace = table.Rows[i][excelColumnNames[6]].ToString();
                                if (excelColumnNames[7] != null && excelColumnNames[7].Length > 0)
                                    unit.birthDay = table.Rows[i][excelColumnNames[7]].ToString();
                                if (excelColumnNames[8] != null && excelColumnNames[8].Length > 0)
                                    unit.graduateCollege = table.Rows[i][excelColumnNames[8]].ToString();
                                break;
                            }
                        }
                    }                   
                }
                table.Dispose();
                return true;
            }
            catch (Exception err)
            {
                MessageBox.Show(string.Format(LanguageHelper.get("office_file_manage_import_failure"), err.ToString()), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;

            }
        }
        public DataTable ShowSignDetail(string filename, string version, bool issign)
        {
            try
            {
                if (!File.Exists(filename))
                {
                    MessageBox.Show(filename, "not exist", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return null;
                }
                string sColumns = "";
                // The sign-in set reads ID, 姓名 and 签到, the vote set ID, 姓名 and 表决; a missing file
                // returns null after a message, before any read.
                if (issign)
                {
                    for (int i = 0; i < SignDetailColumns.Count(); i++)
                    {
                        if (SignDetailColumns[i] != null && SignDetailColumns[i].Length > 0)
                        {
                            sColumns += SignDetailColumns[i] + ",";
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < VoteDetailColumns.Count(); i++)
                    {
                        if (VoteDetailColumns[i] != null && VoteDetailColumns[i].Length > 0)
                        {
                            sColumns += VoteDetailColumns[i] + ",";
                        }
                    }
                }
                sColumns = sColumns.Remove(sColumns.Length - 1);

                return ReadSheet(filename, SheetNam, sColumns.Split(','));
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Reads a sheet through NPOI, since OLE DB's Jet/ACE providers don't exist under Mono. As with
        /// HDR=YES, the first row gives the column names; every value is read as text. Only the named
        /// columns are kept, in their order. A name the sheet lacks makes ToTable throw, so the callers'
        /// catch reports it as the OLE DB query did.
        /// </summary>
        private static DataTable ReadSheet(string filename, string sheet, string[] columns)
        {
            IWorkbook workbook;
            // The stream is closed as soon as the workbook is built; WorkbookFactory.Create
            // accepts both .xls and .xlsx content.
            using (FileStream fs = File.OpenRead(filename))
                workbook = WorkbookFactory.Create(fs);
            // GetSheet gives null for a sheet name the workbook lacks, so the header read below
            // throws and the caller's catch reports it.
            ISheet ws = workbook.GetSheet(sheet);
            DataFormatter formatter = new DataFormatter();
            DataTable dt = new DataTable();
            IRow head = ws.GetRow(ws.FirstRowNum);
            // LastCellNum is one past the last header cell. A blank header cell gives an empty
            // name, which DataTable replaces with Column1, Column2 and so on; two equal names
            // throw DuplicateNameException.
            for (int c = 0; c < head.LastCellNum; c++)
                dt.Columns.Add(formatter.FormatCellValue(head.GetCell(c)));
            for (int r = ws.FirstRowNum + 1; r <= ws.LastRowNum; r++)
            {
                IRow row = ws.GetRow(r);
                // Rows absent from the file come back null and are skipped, so blank lines add no
                // empty records.
                if (row == null) continue;
                DataRow dr = dt.NewRow();
                // Cells past the header width are ignored, and absent cells become empty strings.
                for (int c = 0; c < dt.Columns.Count; c++)
                    dr[c] = formatter.FormatCellValue(row.GetCell(c));
                dt.Rows.Add(dr);
            }
            // For example, with header ID | 姓名 | 签到 | 备注 and columns {ID, 姓名, 签到}, the result has
            // those three columns in that order; false keeps duplicate rows.
            return dt.DefaultView.ToTable(false, columns);
        }
    }
}
