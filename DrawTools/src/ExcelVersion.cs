namespace Excel
{
    /// <summary>
    /// 导入导出选择的 Excel 文件版本：.xls (Excel 97-2003) 与 .xlsx (Excel 2007 起)
    /// </summary>
    public static class ExcelVersion
    {
        public const string Excel8 = "Excel 8.0";
        public const string Excel12 = "Excel 12.0";
    }
}
