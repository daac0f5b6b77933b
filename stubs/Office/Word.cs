// Stand-in for Microsoft.Office.Interop.Word: Office is a host program that is not on this
// machine. Only the members CommonClass.SaveToWord calls are here; they take what is set and
// keep nothing, and SaveAs fails as it would with no Word installed.
using System;
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Word
{
    public enum WdAutoFitBehavior { wdAutoFitContent }

    public enum WdColor { wdColorDarkTeal, wdColorWhite }

    public class Application
    {
        public bool Visible { get; set; }
        public Documents Documents { get; } = new Documents();
        public Selection Selection { get; } = new Selection();

        public void Quit(ref object saveChanges, ref object originalFormat, ref object routeDocument)
        {
        }
    }

    public class Documents
    {
        public Document Add(ref object template, ref object newTemplate, ref object documentType, ref object visible)
        {
            return new Document();
        }
    }

    public class Document
    {
        public Tables Tables { get; } = new Tables();

        public void Activate()
        {
        }

        public void SaveAs(ref object fileName, ref object fileFormat, ref object lockComments, ref object password, ref object addToRecentFiles,
            ref object writePassword, ref object readOnlyRecommended, ref object embedTrueTypeFonts, ref object saveNativePictureFormat,
            ref object saveFormsData, ref object saveAsAOCELetter, ref object encoding, ref object insertLineBreaks, ref object allowSubstitutions,
            ref object lineEnding, ref object addBiDiMarks)
        {
            throw new NotSupportedException("Word is not installed on this machine.");
        }

        public void Close(ref object saveChanges, ref object originalFormat, ref object routeDocument)
        {
        }
    }

    public class Tables
    {
        private readonly List<Table> tables = new List<Table>();

        /// <summary>Tables are numbered from 1.</summary>
        public Table this[int index]
        {
            get { return tables[index - 1]; }
        }

        /// <summary>
        /// numRows and numColumns are ignored here; Word builds a table of that size at range.
        /// </summary>
        public Table Add(Range range, int numRows, int numColumns, ref object defaultTableBehavior, ref object autoFitBehavior)
        {
            Table table = new Table();
            tables.Add(table);
            return table;
        }
    }

    public class Table
    {
        public Rows Rows { get; } = new Rows();

        public void AutoFitBehavior(WdAutoFitBehavior behavior)
        {
        }
    }

    public class Rows
    {
        /// <summary>
        /// Any row number gives a new empty row, where Word fails for a row the table lacks.
        /// </summary>
        public Row this[int index]
        {
            get { return new Row(); }
        }
    }

    public class Row
    {
        public Cells Cells { get; } = new Cells();

        /// <summary>
        /// Select does nothing here, so the Selection's Text, Font and Shading reach no cell,
        /// unlike Word.
        /// </summary>
        public void Select()
        {
        }
    }

    public class Cells
    {
        public Cell this[int index]
        {
            get { return new Cell(); }
        }
    }

    public class Cell
    {
        public void Select()
        {
        }
    }

    public class Range
    {
    }

    public class Selection
    {
        public Range Range { get; } = new Range();
        public Shading Shading { get; } = new Shading();
        public Font Font { get; } = new Font();
        public string Text { get; set; }
    }

    public class Shading
    {
        public WdColor BackgroundPatternColor { get; set; }
    }

    public class Font
    {
        public int Bold { get; set; }
        public WdColor Color { get; set; }
    }
}
