// 代替 Aspose.Cells 的 Workbook.Save(file, SaveFormat.Pdf)：用 PDFsharp 把 NPOI 工作簿画成 PDF。
// A4 纵向，每张表从新的一页起，照表格的列宽、行高、合并单元格、细边框、对齐和自动换行。
// 字体不论表格写的是什么（报表写“宋体”），一律用 Debian 包 fonts-arphic-gbsn00lp 的
// 文鼎ＰＬ简报宋（gbsn00lp.ttf：GB2312 汉字和 ASCII），子集嵌入 PDF。
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace Aspose.Cells
{
    internal static class PdfSaver
    {
        const string FontFile = "/usr/share/fonts/truetype/arphic-gbsn00lp/gbsn00lp.ttf";
        const double Margin = 54;   // 页边距 0.75 英寸
        const double Padding = 2;   // 文字与格线的距离

        class FontResolver : IFontResolver
        {
            public FontResolverInfo ResolveTypeface(string familyName, bool bold, bool italic) => new FontResolverInfo("gbsn00lp");
            public byte[] GetFont(string faceName) => File.ReadAllBytes(FontFile);
        }

        static readonly XGraphics measure;

        static PdfSaver()
        {
            if (GlobalFontSettings.FontResolver == null)
                GlobalFontSettings.FontResolver = new FontResolver();
            measure = XGraphics.CreateMeasureContext(new XSize(1000, 1000), XGraphicsUnit.Point, XPageDirection.Downwards);
        }

        static XFont FontOf(ICell cell)
        {
            IFont font = cell.CellStyle.GetFont(cell.Sheet.Workbook);
            // Only the font's name and size are used: bold and italic are dropped and all text is
            // drawn regular, whereas Aspose.Cells renders the cell's font style in its PDF output.
            return new XFont(font.FontName, font.FontHeightInPoints, XFontStyleEx.Regular, new XPdfFontOptions(PdfFontEncoding.Unicode));
        }

        // 单元格所在的合并区域；没合并的就是它自己
        static CellRangeAddress RegionOf(ICell cell) =>
            cell.Sheet.MergedRegions.FirstOrDefault(m => m.IsInRange(cell.RowIndex, cell.ColumnIndex))
            ?? new CellRangeAddress(cell.RowIndex, cell.RowIndex, cell.ColumnIndex, cell.ColumnIndex);

        // 列宽（字符数 × 7 像素）换成磅
        static double ColumnWidth(ISheet sheet, int column) => sheet.GetColumnWidth(column) / 256.0 * 7 * 0.75;

        static double RowHeight(ISheet sheet, int row) => sheet.GetRow(row)?.HeightInPoints ?? sheet.DefaultRowHeightInPoints;

        static double Width(ISheet sheet, CellRangeAddress region) =>
            Enumerable.Range(region.FirstColumn, region.LastColumn - region.FirstColumn + 1).Sum(c => ColumnWidth(sheet, c));

        static double Height(ISheet sheet, CellRangeAddress region) =>
            Enumerable.Range(region.FirstRow, region.LastRow - region.FirstRow + 1).Sum(r => RowHeight(sheet, r));

        // 分行：按换行符分，自动换行的再按宽度逐字折行
        static List<string> Lines(string text, XFont font, double width, bool wrap)
        {
            List<string> lines = new List<string>();
            foreach (string part in text.Split('\n'))
            {
                string line = "";
                foreach (char ch in part)
                {
                    if (wrap && line.Length > 0 && measure.MeasureString(line + ch, font).Width > width)
                    {
                        lines.Add(line);
                        line = "";
                    }
                    line += ch;
                }
                lines.Add(line);
            }
            return lines;
        }

        /// <summary>单元格文字要的行高（磅），AutoFitRows 用</summary>
        internal static double TextHeight(ICell cell)
        {
            XFont font = FontOf(cell);
            string text = new DataFormatter().FormatCellValue(cell);
            return Lines(text, font, Width(cell.Sheet, RegionOf(cell)) - 2 * Padding, cell.CellStyle.WrapText).Count * font.GetHeight() + 2 * Padding;
        }

        internal static void Save(IWorkbook book, string file)
        {
            PdfDocument pdf = new PdfDocument();
            for (int s = 0; s < book.NumberOfSheets; s++)
            {
                ISheet sheet = book.GetSheetAt(s);
                PdfPage page = null;
                XGraphics gfx = null;
                double y = 0;
                for (int r = 0; r <= sheet.LastRowNum; r++)
                {
                    double h = RowHeight(sheet, r);
                    if (gfx == null || y + h > page.Height.Point - Margin)
                    {
                        gfx?.Dispose();
                        page = pdf.AddPage();
                        gfx = XGraphics.FromPdfPage(page);
                        y = Margin;
                    }
                    IRow row = sheet.GetRow(r);
                    if (row != null)
                    {
                        foreach (ICell cell in row)
                            DrawCell(gfx, cell, Margin + Enumerable.Range(0, cell.ColumnIndex).Sum(c => ColumnWidth(sheet, c)), y);
                    }
                    y += h;
                }
                gfx?.Dispose();
            }
            pdf.Save(file);
        }

        // 画格线（合并区域只画外框），合并区域的文字由左上角那一格画在整个区域里
        static void DrawCell(XGraphics gfx, ICell cell, double x, double y)
        {
            ISheet sheet = cell.Sheet;
            ICellStyle style = cell.CellStyle;
            CellRangeAddress region = RegionOf(cell);
            double w = ColumnWidth(sheet, cell.ColumnIndex), h = RowHeight(sheet, cell.RowIndex);
            XPen pen = new XPen(XColors.Black, 0.5);
            if (cell.RowIndex == region.FirstRow && style.BorderTop != BorderStyle.None) gfx.DrawLine(pen, x, y, x + w, y);
            if (cell.RowIndex == region.LastRow && style.BorderBottom != BorderStyle.None) gfx.DrawLine(pen, x, y + h, x + w, y + h);
            if (cell.ColumnIndex == region.FirstColumn && style.BorderLeft != BorderStyle.None) gfx.DrawLine(pen, x, y, x, y + h);
            if (cell.ColumnIndex == region.LastColumn && style.BorderRight != BorderStyle.None) gfx.DrawLine(pen, x + w, y, x + w, y + h);
            if (cell.RowIndex != region.FirstRow || cell.ColumnIndex != region.FirstColumn) return;

            string text = new DataFormatter().FormatCellValue(cell);
            if (text.Length == 0) return;
            XFont font = FontOf(cell);
            w = Width(sheet, region);
            h = Height(sheet, region);
            List<string> lines = Lines(text, font, w - 2 * Padding, style.WrapText);
            double lineHeight = font.GetHeight();
            double top;
            if (style.VerticalAlignment == VerticalAlignment.Center) top = y + (h - lines.Count * lineHeight) / 2;
            else if (style.VerticalAlignment == VerticalAlignment.Top) top = y + Padding;
            else top = y + h - Padding - lines.Count * lineHeight;
            foreach (string line in lines)
            {
                double lineWidth = gfx.MeasureString(line, font).Width;
                double left = x + Padding;
                if (style.Alignment == HorizontalAlignment.Center) left = x + (w - lineWidth) / 2;
                else if (style.Alignment == HorizontalAlignment.Right || (style.Alignment == HorizontalAlignment.General && cell.CellType == CellType.Numeric))
                    left = x + w - Padding - lineWidth;
                gfx.DrawString(line, font, XBrushes.Black, left, top, XStringFormats.TopLeft);
                top += lineHeight;
            }
        }
    }
}
