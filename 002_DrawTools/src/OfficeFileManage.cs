using System;
using System.IO;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data;
using Excel;
using Code;
using System.Linq;
using NetCommunicate;

namespace DrawTools
{
    /// <summary>
    /// Reads delegate details, and sign-in or vote results, from Excel sheets through OLE DB.
    /// </summary>
    class OfficeFileManage
    {
        /// <summary>
        /// These are static, so sheetName and excelColumnNames are shared by every instance.
        /// </summary>
        public static string sheetName;//导入Excel文件表名
        public static string[] excelColumnNames;//excel文件中要读取的列名
        string[] VoteDetailColumns = { "ID", "姓名", "表决" };
        string[] SignDetailColumns = { "ID", "姓名","签到"};
        string SheetNam = "Sheet1";

        private RootNodeSingle m_RootNodeSingle = RootNodeSingle.GetInstance();

        /// <summary>
        /// Only slots 0–4 get names. Slots 5–8 stay null, so their columns are not queried and
        /// nation, birthPlace, birthDay and graduateCollege are not set until a caller fills those
        /// slots.
        /// </summary>
        static OfficeFileManage()
        {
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
                // HDR=YES makes the first row the column names. IMEX=1 reads mixed-type Jet
                // columns as text. Any other version leaves strcon empty, so Open throws and the
                // import returns false through the catch.
                string strcon = "";
                if (version == ExcelVersion.Excel8)
                {
                    strcon = "Provider=Microsoft.Jet.OleDb.4.0;data source=" + filenameurl + ";Extended Properties='Excel 8.0; HDR=YES; IMEX=1'";
                }
                if (version == ExcelVersion.Excel12)
                {
                    strcon = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + filenameurl + ";Extended Properties='Excel 12.0 Xml;HDR=YES'";
                }
                string sColumns = "";
                for (int i = 0; i < excelColumnNames.Count(); i++)
                {                   
                    if (excelColumnNames[i] != null && excelColumnNames[i].Length > 0)
                    {
                        sColumns += excelColumnNames[i] + ",";
                    }
                }
                // Drops the trailing comma, e.g. "ID,姓名,职位,简介,座位号". With no names at all,
                // Remove(-1) throws and the import fails.
                sColumns = sColumns.Remove(sColumns.Length - 1); 

                // A worksheet is addressed as [name$], e.g. [Sheet1$].
                string strCom = " select " + sColumns + " from [" + sheetName + "$]";
                OleDbConnection strConn = new OleDbConnection(strcon);

                strConn.Open();
                DataSet ds = new DataSet();
                OleDbDataAdapter adapter = new OleDbDataAdapter(strCom, strConn);
                adapter.Fill(ds, "代表信息");
                DrawRectangle unit = null;
                DataTable table = ds.Tables[0];
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    // Rows with an empty ID are skipped. A non-numeric ID makes Int32.Parse throw,
                    // which stops the import with the earlier rows already applied.
                    if (table.Rows[i][excelColumnNames[0]].ToString().Length > 0)
                    {

                        // The search runs from the end of graphicsList, and only the first match
                        // found that way is updated. The cast throws if that object is not a
                        // DrawRectangle.
                        for (int index = graphicsList.Count - 1; index >= 0; index--)
                        {
                            if (graphicsList[index].MicID == Int32.Parse(table.Rows[i][excelColumnNames[0]].ToString()))
                            {
                                unit = (DrawRectangle)graphicsList[index];
                                if (excelColumnNames[1] != null && excelColumnNames[1].Length > 0)
                                    unit.dogName = table.Rows[i][excelColumnNames[1]].ToString();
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
                ds.Dispose();
                return true;
            }
            catch (Exception err)
            {
                MessageBox.Show(string.Format(LanguageHelper.get("office_file_manage_import_failure"), err.ToString()), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;

            }
        }
        /// <summary>
        /// Returns the rows of Sheet1 with the sign-in columns when issign is true, otherwise the
        /// vote columns. Returns null for a missing file or any error, so callers must check for
        /// null.
        /// </summary>
        public DataTable ShowSignDetail(string filename, string version, bool issign)
        {
            try
            {
                string strcon = "";
                if (version == ExcelVersion.Excel8)
                {
                    strcon = "Provider=Microsoft.Jet.OleDb.4.0;data source=" + filename + ";Extended Properties='Excel 8.0; HDR=YES; IMEX=1'";
                }
                if (version == ExcelVersion.Excel12)
                {
                    strcon = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + filename + ";Extended Properties='Excel 12.0 Xml;HDR=YES'";
                }
                // Checked after the connection string is built. strcon stays empty for an unknown
                // version, and Open then fails into the catch.
                if (!File.Exists(filename))
                {
                    MessageBox.Show(filename, "not exist", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return null;
                }
                string sColumns = "";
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

                string strCom = "select " + sColumns + " from [" + SheetNam + "$]";
                OleDbConnection strConn = new OleDbConnection(strcon);
                
                if(strConn.State == ConnectionState.Open)
                {
                    MessageBox.Show(LanguageHelper.get("office_file_manage_use_ing"), "Tip", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return null;
                }
                strConn.Open();

                DataSet ds = new DataSet();
                OleDbDataAdapter adapter = new OleDbDataAdapter(strCom, strConn);
                adapter.Fill(ds);
                System.Data.DataTable dt = ds.Tables[0];
                return dt;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.ToString());
                return null;
            }
        }
    }
}
