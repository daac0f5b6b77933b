// Stand-in for Microsoft.Office.Interop.Excel: Office is a host program that is not on this
// machine. Only the members CommonClass.SaveToExcel calls are here; they take what is set and
// keep nothing, and SaveAs fails as it would with no Excel installed.
using System;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlFileFormat { xlWorkbookNormal }

    public enum XlSaveAsAccessMode { xlExclusive }

    public class Application
    {
        public bool Visible { get; set; }
        /// <summary>
        /// Version is always empty in this stub, while Excel reports its own version number.
        /// </summary>
        public string Version { get; } = "";
        public Workbooks Workbooks { get; } = new Workbooks();

        public void Quit()
        {
        }
    }

    public class Workbooks
    {
        public Workbook Add(object template)
        {
            return new Workbook();
        }
    }

    public class Workbook
    {
        public Sheets Sheets { get; } = new Sheets();

        public void SaveAs(object fileName, object fileFormat, object password, object writeResPassword, object readOnlyRecommended, object createBackup,
            XlSaveAsAccessMode accessMode, object conflictResolution, object addToMru, object textCodepage, object textVisualLayout, object local)
        {
            throw new NotSupportedException("Excel is not installed on this machine.");
        }

        public void Close(object saveChanges, object fileName, object routeWorkbook)
        {
        }
    }

    public class Sheets
    {
        private readonly Worksheet sheet = new Worksheet();

        /// <summary>
        /// Any index gives this one sheet, whereas Excel gives the sheet at that 1-based index and
        /// fails for one it lacks.
        /// </summary>
        public object this[object index]
        {
            get { return sheet; }
        }
    }

    public class Worksheet
    {
        public string Name { get; set; }
        public Range Cells { get; } = new Range();

        public Range get_Range(object cell1, object cell2)
        {
            return new Range();
        }
    }

    public class Range
    {
        public object ColumnWidth { get; set; }
        public Font Font { get; } = new Font();

        public object this[object row, object column]
        {
            get { return new Range(); }
            set { }
        }
    }

    public class Font
    {
        public object Bold { get; set; }
        public object Color { get; set; }
    }
}
