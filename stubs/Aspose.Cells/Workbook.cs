// 代替 Aspose.Cells（收费组件，这里得不到）：只有 SignListFrm、Func_ExcleToPDF 用到的成员。
// 工作簿交给 NPOI（存 .xlsx），转 PDF 交给 PDFsharp（PdfSaver.cs）。
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;

namespace Aspose.Cells
{
    public enum SaveFormat { Pdf }
    public enum BorderType { TopBorder, BottomBorder, LeftBorder, RightBorder }
    public enum CellBorderType { None, Thin }
    public enum TextAlignmentType { Left, Center }

    public class Workbook
    {
        readonly IWorkbook book;
        public WorksheetCollection Worksheets { get; }
        public StyleCollection Styles { get; }

        /// <summary>新工作簿，带一张空表 Sheet1</summary>
        public Workbook() : this(new XSSFWorkbook())
        {
            book.CreateSheet("Sheet1");
        }

        /// <summary>打开 .xlsx / .xls 文件</summary>
        public Workbook(string file) : this(Open(file)) { }

        Workbook(IWorkbook book)
        {
            this.book = book;
            Worksheets = new WorksheetCollection(book);
            Styles = new StyleCollection(book);
        }

        static IWorkbook Open(string file)
        {
            using (FileStream fs = File.OpenRead(file))
                return WorkbookFactory.Create(fs);
        }

        /// <summary>存成 .xlsx</summary>
        public void Save(string file)
        {
            using (FileStream fs = File.Create(file))
                book.Write(fs);
        }

        /// <summary>存成 PDF（SaveFormat 只有 Pdf）</summary>
        public void Save(string file, SaveFormat format)
        {
            PdfSaver.Save(book, file);
        }
    }

    public class WorksheetCollection
    {
        readonly IWorkbook book;
        internal WorksheetCollection(IWorkbook book) { this.book = book; }
        public Worksheet this[int index] => new Worksheet(book.GetSheetAt(index));
    }

    public class Worksheet
    {
        readonly ISheet sheet;
        public Cells Cells { get; }

        internal Worksheet(ISheet sheet)
        {
            this.sheet = sheet;
            Cells = new Cells(sheet);
        }

        public string Name
        {
            get => sheet.SheetName;
            set => sheet.Workbook.SetSheetName(sheet.Workbook.GetSheetIndex(sheet), value);
        }

        /// <summary>每行行高改为行里最高的文字（自动换行的按当时的列宽分行，合并的按合并后的宽度）</summary>
        public void AutoFitRows()
        {
            for (int r = sheet.FirstRowNum; r <= sheet.LastRowNum; r++)
            {
                IRow row = sheet.GetRow(r);
                if (row != null && row.Cells.Count > 0)
                    row.HeightInPoints = (float)row.Cells.Max(PdfSaver.TextHeight);
            }
        }
    }

    public class Cells
    {
        readonly ISheet sheet;
        internal Cells(ISheet sheet) { this.sheet = sheet; }

        IRow Row(int row) => sheet.GetRow(row) ?? sheet.CreateRow(row);

        public Cell this[int row, int column] => new Cell(Row(row).GetCell(column, MissingCellPolicy.CREATE_NULL_AS_BLANK));

        /// <summary>合并：起始行、起始列、行数、列数</summary>
        public void Merge(int firstRow, int firstColumn, int totalRows, int totalColumns)
        {
            sheet.AddMergedRegion(new CellRangeAddress(firstRow, firstRow + totalRows - 1, firstColumn, firstColumn + totalColumns - 1));
        }

        /// <summary>列宽，单位为字符</summary>
        public void SetColumnWidth(int column, double width)
        {
            sheet.SetColumnWidth(column, (int)(width * 256));
        }

        /// <summary>行高，单位为磅</summary>
        public void SetRowHeight(int row, double height)
        {
            Row(row).HeightInPoints = (float)height;
        }
    }

    public class Cell
    {
        readonly ICell cell;
        internal Cell(ICell cell) { this.cell = cell; }

        public void PutValue(string value) => cell.SetCellValue(value);
        public void PutValue(int value) => cell.SetCellValue(value);
        public void SetStyle(Style style) => cell.CellStyle = style.style;
    }

    public class StyleCollection
    {
        readonly IWorkbook book;
        readonly List<Style> styles = new List<Style>();
        internal StyleCollection(IWorkbook book) { this.book = book; }

        /// <summary>新建一个样式（有自己的字体），返回它的序号</summary>
        public int Add()
        {
            styles.Add(new Style(book));
            return styles.Count - 1;
        }

        public Style this[int index] => styles[index];
    }

    public class Style
    {
        internal readonly ICellStyle style;
        public Font Font { get; }
        public Borders Borders { get; }

        internal Style(IWorkbook book)
        {
            style = book.CreateCellStyle();
            IFont font = book.CreateFont();
            style.SetFont(font);
            Font = new Font(font);
            Borders = new Borders(style);
        }

        /// <summary>
        /// This property is set-only and knows only Left and Center, whereas the Aspose.Cells style
        /// can also read the value back and offers more alignments.
        /// </summary>
        public TextAlignmentType HorizontalAlignment
        {
            set => style.Alignment = value == TextAlignmentType.Center ? NPOI.SS.UserModel.HorizontalAlignment.Center : NPOI.SS.UserModel.HorizontalAlignment.Left;
        }

        public TextAlignmentType VerticalAlignment
        {
            set => style.VerticalAlignment = value == TextAlignmentType.Center ? NPOI.SS.UserModel.VerticalAlignment.Center : NPOI.SS.UserModel.VerticalAlignment.Bottom;
        }

        public bool IsTextWrapped
        {
            set => style.WrapText = value;
        }
    }

    public class Font
    {
        readonly IFont font;
        internal Font(IFont font) { this.font = font; }

        public string Name { set => font.FontName = value; }
        public int Size { set => font.FontHeightInPoints = value; }
    }

    public class Borders
    {
        readonly ICellStyle style;
        internal Borders(ICellStyle style) { this.style = style; }
        public Border this[BorderType type] => new Border(style, type);
    }

    public class Border
    {
        readonly ICellStyle style;
        readonly BorderType type;
        internal Border(ICellStyle style, BorderType type) { this.style = style; this.type = type; }

        public CellBorderType LineStyle
        {
            set
            {
                BorderStyle line = value == CellBorderType.Thin ? BorderStyle.Thin : BorderStyle.None;
                switch (type)
                {
                    case BorderType.TopBorder: style.BorderTop = line; break;
                    case BorderType.BottomBorder: style.BorderBottom = line; break;
                    case BorderType.LeftBorder: style.BorderLeft = line; break;
                    case BorderType.RightBorder: style.BorderRight = line; break;
                }
            }
        }
    }
}
