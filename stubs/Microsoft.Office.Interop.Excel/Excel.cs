// Stand-in for Excel (a host program, not rebuilt): only the members that indFace2x calls, with
// the workbook work done by ClosedXML. There is no Excel window: making the application visible
// saves its workbooks as .xlsx files and tells their paths.
using System;
using System.Collections.Generic;
using System.IO;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// Keeps one workbook list that Application and Workbooks share, and each entry wraps a
    /// ClosedXML workbook. Application.Worksheets reaches the last book added, and sheets, used
    /// ranges and cells are thin wrappers handed down from it. Setting Visible to true saves every
    /// kept workbook to a temp .xlsx file and shows its path, where Excel would show a window.
    /// </summary>
    public enum XlPlatform { xlMacintosh = 1, xlWindows = 2, xlMSDOS = 3 }

    public enum XlWBATemplate { xlWBATWorksheet = -4167 }

    public class Application
    {
        readonly List<Workbook> books = new List<Workbook>();
        bool visible;

        public Application()
        {
            Workbooks = new Workbooks(this, books);
        }

        public Workbooks Workbooks { get; }

        /// <summary>
        /// Excel gives the sheets of the active workbook here; this stub takes whichever workbook
        /// was added last, by Add or Open.
        /// </summary>
        public Sheets Worksheets { get { return books[books.Count - 1].Worksheets; } }

        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                if (!value) return;
                foreach (Workbook book in books)
                {
                    string path = Path.Combine(Path.GetTempPath(), "indFace2x-" + DateTime.Now.ToString("yyyyMMdd-HHmmss-fff") + ".xlsx");
                    book.Book.SaveAs(path);
                    Console.WriteLine("Excel workbook saved: " + path);
                    System.Windows.Forms.MessageBox.Show(path, "Excel");
                }
            }
        }

        public void Quit()
        {
            books.Clear();
        }
    }

    public class Workbooks
    {
        readonly Application application;
        readonly List<Workbook> books;

        internal Workbooks(Application application, List<Workbook> books)
        {
            this.application = application;
            this.books = books;
        }

        public Workbook Add(object template)
        {
            XLWorkbook book = new XLWorkbook();
            book.AddWorksheet("Sheet1");
            return Keep(new Workbook(application, book));
        }

        public Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password, object WriteResPassword,
            object IgnoreReadOnlyRecommended, object Origin, object Delimiter, object Editable, object Notify, object Converter,
            object AddToMru, object Local, object CorruptLoad)
        {
            return Keep(new Workbook(application, new XLWorkbook(Filename)));
        }

        Workbook Keep(Workbook book)
        {
            books.Add(book);
            return book;
        }
    }

    public class Workbook
    {
        internal Workbook(Application application, XLWorkbook book)
        {
            Application = application;
            Book = book;
            Worksheets = new Sheets(book);
        }

        internal XLWorkbook Book { get; }
        public Application Application { get; }
        public Sheets Worksheets { get; }

        /// <summary>
        /// Excel can save on Close when SaveChanges or Filename asks for it; here both are ignored
        /// and the ClosedXML book is only disposed.
        /// </summary>
        public void Close(object SaveChanges, object Filename, object RouteWorkbook)
        {
            Book.Dispose();
        }
    }

    public class Sheets
    {
        readonly XLWorkbook book;

        internal Sheets(XLWorkbook book)
        {
            this.book = book;
        }

        [System.Runtime.CompilerServices.IndexerName("Sheet")]
        public object this[object index] { get { return get_Item(index); } }

        public object get_Item(object index)
        {
            return new Worksheet(book.Worksheet(Convert.ToInt32(index)));
        }

        public int Count { get { return book.Worksheets.Count; } }

        public object Add(object Before, object After, object Count, object Type)
        {
            // Before, Count and Type are ignored, unlike Excel, so a sheet goes right after After
            // or else at the end.
            int position = After is Worksheet ? ((Worksheet)After).Sheet.Position + 1 : book.Worksheets.Count + 1;
            return new Worksheet(book.AddWorksheet("Sheet" + (book.Worksheets.Count + 1), position));
        }
    }

    public class Worksheet
    {
        internal Worksheet(IXLWorksheet sheet)
        {
            Sheet = sheet;
        }

        internal IXLWorksheet Sheet { get; }

        public string Name { get { return Sheet.Name; } set { Sheet.Name = value; } }

        public Range UsedRange { get { return new Range(Sheet, null, null); } }
    }

    /// <summary>
    /// A sheet counted from A1, one of its cells, or its columns.
    /// </summary>
    public class Range
    {
        readonly IXLWorksheet sheet;
        readonly IXLCell cell;
        readonly IXLColumns columns;

        internal Range(IXLWorksheet sheet, IXLCell cell, IXLColumns columns)
        {
            this.sheet = sheet;
            this.cell = cell;
            this.columns = columns;
        }

        public Range Cells { get { return this; } }

        public Range Columns { get { return this; } }

        public Range EntireColumn { get { return this; } }

        public Range this[object row, object column]
        {
            get
            {
                if (row is string)
                    return new Range(sheet, null, sheet.Columns((string)row));
                return new Range(sheet, sheet.Cell(Convert.ToInt32(row), Convert.ToInt32(column)), null);
            }
        }

        public object value2
        {
            get
            {
                XLCellValue value = cell.Value;
                if (value.IsBlank) return null;
                if (value.IsNumber) return value.GetNumber();
                if (value.IsBoolean) return value.GetBoolean();
                return value.ToString();
            }
            set
            {
                if (value == null) cell.Value = Blank.Value;
                else if (value is double || value is int || value is long || value is decimal) cell.Value = Convert.ToDouble(value);
                else cell.Value = value.ToString();
            }
        }

        public object AutoFit()
        {
            columns.AdjustToContents();
            return true;
        }
    }
}
