// Stand-in for the maker's ListViewSorter library: a list view that sorts its rows by a column, on a
// header click (a second click on the same header reverses the order) and on ReSort(), comparing the
// column's texts as its HeaderStyles says.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

namespace ListViewSorter
{
    /// <summary>How a column's texts compare.</summary>
    public enum HeaderStyles
    {
        /// <summary>Text, as the current culture orders it (the default of every column).</summary>
        Normal,
        String,
        sortText,
        /// <summary>Text, ignoring case.</summary>
        nocase,
        /// <summary>Numbers (as the current culture writes them).</summary>
        Number,
        Numberic,
        /// <summary>Numbers written with Vietnamese thousands separators, e.g. "1.234.567".</summary>
        formatnumber,
        /// <summary>Not sortable.</summary>
        StaticText,
        /// <summary>Not sortable, and hidden (width 0).</summary>
        Invisible
    }

    public class ExListViewSorter : ListView
    {
        private readonly Dictionary<int, HeaderStyles> styles = new Dictionary<int, HeaderStyles>();
        private readonly RowComparer comparer;
        private int sortColumn;
        private SortOrder order = SortOrder.None;

        public ExListViewSorter()
        {
            comparer = new RowComparer(this);
        }

        /// <summary>The sort direction (the designer sets Ascending). Rows are sorted by the sort
        /// column (0 until a header is clicked) with that column's style; an unsortable column leaves
        /// the rows in the order they were added.</summary>
        public new SortOrder Sorting
        {
            get { return order; }
            set { order = value; ReSort(); }
        }

        public void setColumnStyle(int column, HeaderStyles style)
        {
            styles[column] = style;
            if (style == HeaderStyles.Invisible && column < Columns.Count) Columns[column].Width = 0;
            if (column == sortColumn) ReSort();
        }

        /// <summary>Sorts the rows again by the current sort column and direction.</summary>
        public void ReSort()
        {
            // (Under Mono a list view sorts only once its handle exists; it then sorts by itself.)
            if (order != SortOrder.None && IsSortable(sortColumn))
            {
                comparer.Descending = order == SortOrder.Descending;
                base.Sorting = order;
                ListViewItemSorter = comparer;
                Sort();
            }
            else
            {
                ListViewItemSorter = null;
                base.Sorting = SortOrder.None;
            }
        }

        protected override void OnColumnClick(ColumnClickEventArgs e)
        {
            base.OnColumnClick(e);
            if (!IsSortable(e.Column)) return;
            if (e.Column == sortColumn && order == SortOrder.Ascending) order = SortOrder.Descending;
            else order = SortOrder.Ascending;
            sortColumn = e.Column;
            ReSort();
        }

        protected override void OnColumnWidthChanging(ColumnWidthChangingEventArgs e)
        {
            base.OnColumnWidthChanging(e);
            if (StyleOf(e.ColumnIndex) == HeaderStyles.Invisible)
            {
                e.NewWidth = 0;
                e.Cancel = true;
            }
        }

        private HeaderStyles StyleOf(int column)
        {
            HeaderStyles style;
            return styles.TryGetValue(column, out style) ? style : HeaderStyles.Normal;
        }

        private bool IsSortable(int column)
        {
            HeaderStyles style = StyleOf(column);
            return style != HeaderStyles.StaticText && style != HeaderStyles.Invisible;
        }

        private class RowComparer : IComparer
        {
            private static readonly NumberFormatInfo Vietnamese = new NumberFormatInfo { NumberGroupSeparator = ".", NumberDecimalSeparator = "," };
            private readonly ExListViewSorter owner;

            public RowComparer(ExListViewSorter owner)
            {
                this.owner = owner;
            }

            public bool Descending { get; set; }

            public int Compare(object x, object y)
            {
                var a = (ListViewItem)x;
                var b = (ListViewItem)y;
                int column = owner.sortColumn;
                int result = CompareTexts(owner.StyleOf(column), CellText(a, column), CellText(b, column));
                // Rows equal in the sort column keep a fixed order: by their whole text.
                for (int i = 0; result == 0 && i < Math.Max(a.SubItems.Count, b.SubItems.Count); i++)
                    if (i != column) result = string.Compare(CellText(a, i), CellText(b, i), StringComparison.CurrentCulture);
                return Descending ? -result : result;
            }

            private static string CellText(ListViewItem item, int column)
            {
                return column < item.SubItems.Count ? item.SubItems[column].Text ?? "" : "";
            }

            private static int CompareTexts(HeaderStyles style, string a, string b)
            {
                switch (style)
                {
                    case HeaderStyles.Number:
                    case HeaderStyles.Numberic:
                        return CompareNumbers(a, b, CultureInfo.CurrentCulture.NumberFormat);
                    case HeaderStyles.formatnumber:
                        return CompareNumbers(a, b, Vietnamese);
                    case HeaderStyles.nocase:
                        return string.Compare(a, b, StringComparison.CurrentCultureIgnoreCase);
                    default:
                        return string.Compare(a, b, StringComparison.CurrentCulture);
                }
            }

            /// <summary>Numbers in numeric order; texts that are not numbers come first, as text.</summary>
            private static int CompareNumbers(string a, string b, NumberFormatInfo format)
            {
                decimal da, db;
                bool na = decimal.TryParse(a.Trim(), NumberStyles.Number, format, out da);
                bool nb = decimal.TryParse(b.Trim(), NumberStyles.Number, format, out db);
                if (na && nb) return da.CompareTo(db);
                if (na != nb) return na ? 1 : -1;
                return string.Compare(a, b, StringComparison.CurrentCulture);
            }
        }
    }
}
