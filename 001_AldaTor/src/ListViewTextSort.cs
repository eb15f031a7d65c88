using System;
using System.Collections;
using System.Globalization;
using System.Windows.Forms;

namespace AldaTor
{
    /// <summary>
    /// Orders list rows by the text of one column, ascending or descending. A row without that
    /// column counts as empty text.
    /// </summary>
    public class ListViewTextSort : IComparer
    {
        protected int column;
        protected bool ascending;

        public ListViewTextSort(int column, bool ascending)
        {
            this.column = column;
            this.ascending = ascending;
        }

        public int Compare(object x, object y)
        {
            int result = CompareTexts(Text(x), Text(y));
            return ascending ? result : -result;
        }

        private string Text(object row)
        {
            ListViewItem item = (ListViewItem)row;
            return column < item.SubItems.Count ? item.SubItems[column].Text : string.Empty;
        }

        protected virtual int CompareTexts(string x, string y)
        {
            return string.Compare(x, y, StringComparison.CurrentCultureIgnoreCase);
        }
    }

    /// <summary>
    /// Orders by the number in a column (currency symbols and separators allowed); text that is
    /// not a number comes before every number.
    /// </summary>
    public class ListViewDoubleSort : ListViewTextSort
    {
        public ListViewDoubleSort(int column, bool ascending) : base(column, ascending)
        {
        }

        protected override int CompareTexts(string x, string y)
        {
            double a, b;
            bool hasA = double.TryParse(x, NumberStyles.Any, CultureInfo.CurrentCulture, out a);
            bool hasB = double.TryParse(y, NumberStyles.Any, CultureInfo.CurrentCulture, out b);
            if (hasA && hasB)
                return a.CompareTo(b);
            return hasA == hasB ? base.CompareTexts(x, y) : (hasA ? 1 : -1);
        }
    }

    /// <summary>
    /// Orders by the date in a column; text that is not a date comes before every date.
    /// </summary>
    public class ListViewDateSort : ListViewTextSort
    {
        public ListViewDateSort(int column, bool ascending) : base(column, ascending)
        {
        }

        protected override int CompareTexts(string x, string y)
        {
            DateTime a, b;
            bool hasA = DateTime.TryParse(x, out a);
            bool hasB = DateTime.TryParse(y, out b);
            if (hasA && hasB)
                return a.CompareTo(b);
            return hasA == hasB ? base.CompareTexts(x, y) : (hasA ? 1 : -1);
        }
    }
}
