/*
 * Loads a spreadsheet workbook from the input path with Aspose.Cells and saves it as a PDF at the
 * output path.
 */
using System;
using Aspose.Cells;

namespace DrawTools
{
   internal class Func_ExcleToPDF
    {
        //PDF转换处理
        public bool ConversionImplementation(String _lstrInputFile, String _lstrOutFile)
        {
            Aspose.Cells.Workbook workbook = new Aspose.Cells.Workbook(_lstrInputFile);

            //转换
            workbook.Save(_lstrOutFile, Aspose.Cells.SaveFormat.Pdf);

            // Returns true whenever it returns, because exceptions from loading or saving are not
            // caught here.
            return true;
        }
    }
}
