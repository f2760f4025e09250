// Stand-in for Excel and its interop assembly Microsoft.Office.Interop.Excel, with only the members
// that src/Program.cs calls. ClosedXML reads the workbook and MathNet.Numerics fits the line.
using System.Linq;
using ClosedXML.Excel;
using MathNet.Numerics;

namespace Microsoft.Office.Interop.Excel
{
    public class _Application
    {
        public bool Visible { get; set; }
        public Application Application => (Application)this;
        public Workbooks Workbooks { get; } = new Workbooks();
        public WorksheetFunction WorksheetFunction { get; } = new WorksheetFunction();
    }

    public class Application : _Application { }

    public class Workbooks
    {
        public Workbook Open(string path) => new Workbook(new XLWorkbook(path));
    }

    public class Workbook
    {
        public Workbook(XLWorkbook book) { Worksheets = new Sheets(book); }
        public Sheets Worksheets { get; }
    }

    public class Sheets
    {
        readonly XLWorkbook book;
        public Sheets(XLWorkbook book) { this.book = book; }
        public Worksheet get_Item(string name) => new Worksheet(book.Worksheet(name));
    }

    public class Worksheet
    {
        readonly IXLWorksheet sheet;
        public Worksheet(IXLWorksheet sheet) { this.sheet = sheet; }
        public Range get_Range(string address) => new Range(sheet.Range(address));
    }

    public class Range
    {
        internal readonly IXLRange Cells;
        // Number of cells, or of rows for EntireRow and of columns for EntireColumn, as in Excel.
        public int Count { get; }
        public Range(IXLRange cells, int count) { Cells = cells; Count = count; }
        public Range(IXLRange cells) : this(cells, cells.Cells().Count()) { }
        public Range CurrentRegion => new Range(Cells.FirstCell().CurrentRegion);
        public Range EntireRow => new Range(Cells, Cells.RowCount());
        public Range EntireColumn => new Range(Cells, Cells.ColumnCount());
    }

    public class WorksheetFunction
    {
        // LINEST with known_x's left out: y are the range's cells, x is 1, 2, 3, ...; gives {slope, intercept}.
        public object[,] LinEst(Range known_ys)
        {
            double[] y = known_ys.Cells.Cells().Select(cell => cell.GetDouble()).ToArray();
            double[] x = Enumerable.Range(1, y.Length).Select(i => (double)i).ToArray();
            var (intercept, slope) = Fit.Line(x, y);
            return new object[,] { { slope, intercept } };
        }

        public object[,] Transpose(object[,] array)
        {
            var result = new object[array.GetLength(1), array.GetLength(0)];
            for (int i = 0; i < array.GetLength(0); i++)
                for (int j = 0; j < array.GetLength(1); j++)
                    result[j, i] = array[i, j];
            return result;
        }
    }
}
