using System;
using System.Data;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace DrawTools
{
    /// <summary>
    /// 用 NPOI 把表格写成 Excel 文件。
    /// </summary>
    public class NPOIExcelFile
    {
        /// <summary>
        /// 第一行写列名 names，其后每行写 dt 的一行：dt 的第 i 列写在第 i 个列名下。
        /// 工作表名取 OfficeFileManage.sheetName，导出的文件可以再导入；扩展名为 .xls 时写 Excel 97-2003 格式，否则写 .xlsx。
        /// </summary>
        public static void export(DataTable dt, string[] names, string path)
        {
            IWorkbook workbook;
            // Case-insensitive, so .XLS also gives the 97-2003 format.
            if (Path.GetExtension(path).ToLower() == ".xls")
                workbook = new HSSFWorkbook();
            else
                workbook = new XSSFWorkbook();
            ISheet sheet = workbook.CreateSheet(OfficeFileManage.sheetName);
            IRow header = sheet.CreateRow(0);
            for (int i = 0; i < names.Length; i++)
            {
                header.CreateCell(i).SetCellValue(names[i]);
            }
            // Extra names get a header cell with no data below it, and extra table columns are
            // dropped: 3 names and 5 columns write columns 0 to 2.
            int columns = Math.Min(names.Length, dt.Columns.Count);
            for (int r = 0; r < dt.Rows.Count; r++)
            {
                IRow row = sheet.CreateRow(r + 1);
                for (int c = 0; c < columns; c++)
                {
                    // Every value is written as text. DBNull becomes an empty cell.
                    row.CreateCell(c).SetCellValue(dt.Rows[r][c].ToString());
                }
            }
            // FileMode.Create overwrites any existing file.
            using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write))
            {
                workbook.Write(fs);
            }
        }
    }
}
