/*
 * Sorts a WListView by the clicked column and marks that column's header with an up or down arrow.
 * Each column has a comparer Type, and every sort creates a new instance from the column index and
 * an ascending flag and assigns it as the list's item sorter. The native header draws the arrow,
 * either from its own sort format flags when common controls version 6 is found, or from a
 * two-image list of 8x8 bitmaps drawn here. After each sort the rows can be recoloured, darkened
 * by a percentage or in two alternating colours.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;

namespace AldaTor
{
    public class ListViewSortManager
    {

        /// <summary>
        /// Current sort column, -1 before the first sort. Together with order it drives the toggle
        /// in Sort(int) and the comparer that SortEnabled rebuilds.
        /// </summary>
        int column;
        SortOrder order;
        WListView list;
        /// <summary>
        /// One Type per column, indexed by column. Each must have a constructor taking (int, bool)
        /// and must cast to ListViewTextSort, or sorting that column throws.
        /// </summary>
        Type[] comparers;
        /// <summary>
        /// Created only when version 6 is absent; holds the Up arrow at index 0 and Down at index
        /// 1.
        /// </summary>
        ImageList imageList;
        /// <summary>
        /// Left at SystemColors.Window for both, these turn the two-colour row colouring off.
        /// </summary>
        Color color1;
        Color color2;
        /// <summary>
        /// A non-zero percentage takes priority over color1 and color2.
        /// </summary>
        int darkeningPct;

        private enum SortArrowKind { Up, Down };

        /// <summary>
        /// The shorter constructors all chain to the last one; those without a column pass -1,
        /// which skips the initial sort.
        /// </summary>
        public ListViewSortManager(WListView list, Type[] comparers)
            : this(list, comparers, -1, SortOrder.None)
        {
        }

        public ListViewSortManager(WListView list, Type[] comparers, Color color1, Color color2)
            : this(list, comparers, -1, SortOrder.None, color1, color2)
        {
        }

        public ListViewSortManager(WListView list, Type[] comparers, int darkeningPct)
            : this(list, comparers, -1, SortOrder.None, darkeningPct)
        {
        }

        public ListViewSortManager(WListView list, Type[] comparers, int column, SortOrder order)
            : this(list, comparers, column, order, SystemColors.Window, SystemColors.Window, 0)
        {
        }

        public ListViewSortManager(WListView list, Type[] comparers, int column, SortOrder order, Color color1, Color color2)
            : this(list, comparers, column, order, color1, color2, 0)
        {
        }

        public ListViewSortManager(WListView list, Type[] comparers, int column, SortOrder order, int darkeningPct)
            : this(list, comparers, column, order, SystemColors.Window, SystemColors.Window, darkeningPct)
        {
        }

        public ListViewSortManager(WListView list, Type[] comparers, int column, SortOrder order, Color color1, Color color2, int darkeningPct)
        {
            // The field starts at -1 whatever column is passed, so the Sort call below treats the
            // requested column as new and sets its arrow.
            this.column = -1;
            this.order = SortOrder.None;

            this.list = list;
            this.comparers = comparers;
            this.color1 = color1;
            this.color2 = color2;
            this.darkeningPct = darkeningPct;

            // Without version 6 the header gets an image list instead of format-flag arrows. The
            // images must be added in Up, Down order to match the iImage set in SetSortIcon.
            if (!hasCommCtlV6)
            {
                imageList = new ImageList();
                imageList.ImageSize = new System.Drawing.Size(8, 8);
                imageList.TransparentColor = Color.Magenta;
                imageList.Images.Add(Bmp(SortArrowKind.Up));
                imageList.Images.Add(Bmp(SortArrowKind.Down));
                SetHeaderImageList(list, imageList);
            }

            // From here on, every header click goes through Sort(int).
            list.ColumnClick += new ColumnClickEventHandler(OnColumnClick);
            if (column != -1)
                Sort(column, order);
        }

        /// <summary>
        /// Worked out once and shared by all managers.
        /// </summary>
        private static bool hasCommCtlV6 = HasCommonCtlVersion6();

        public int Column { get { return column; } }
        public SortOrder SortOrder { get { return order; } }

        /// <summary>
        /// Gets the type of the specified column comparer.
        /// </summary>
        /// <param name="column">The zero-based index of the column.</param>
        public Type GetColumnComparerType(int column)
        {
            // An index outside comparers throws IndexOutOfRangeException.
            return comparers[column];
        }

        /// <summary>
        /// Changes the comparer for a column.
        /// </summary>
        /// <param name="column">The zero-based index of the column.</param>
        /// <param name="comparerType">The type which implements the IComparer interface for this column.</param>
        public void SetColumnComparerType(int column, Type comparerType)
        {
            comparers[column] = comparerType;
        }

        /// <summary>
        /// Sets the comparer type for all columns.
        /// </summary>
        /// <param name="comparers">An array of Types.  Each element must implement IComparer.</param>
        public void SetComparerTypes(Type[] comparers)
        {
            // The array is kept by reference, so later changes the caller makes to it also affect
            // sorting.
            this.comparers = comparers;
        }
        /// <summary>
        /// Sort by <c>column</c> ascending if <c>column</c> != Column property, 
        /// or
        /// Toggle the current ListView sorting order based on <paramref name="column"/>.
        /// </summary>
        /// <param name="column">The zero-based index of the column to be sorted</param>
        public void Sort(int column)
        {
            // A new column starts ascending and the current column flips. Clicking column 2 twice
            // gives ascending then descending; clicking column 3 next gives ascending again.
            SortOrder so = SortOrder.Ascending;

            if (Column == column)
                so = (SortOrder == SortOrder.Ascending) ? SortOrder.Descending : SortOrder.Ascending;
            Sort(column, so);
            if (list.SelectedItems.Count > 0)
                list.SelectedItems[0].EnsureVisible();
        }

        /// <summary>
        /// Sort on <paramref name="column"/>, changing direction to <paramref name="order"/>.
        /// </summary>
        /// <param name="column">The zero-based index of the column to be sorted</param>
        /// <param name="order">The direction to sort</param>
        public void Sort(int column, SortOrder order)
        {
            // WSortColumn and WSorting are set even for a column outside comparers; such a column
            // gets no arrow and no comparer.
            list.WSortColumn = column;
            list.WSorting = order;
            if (darkeningPct != 0)
                WListView.AlternateRowColors(list, darkeningPct, false);
            if (column >= 0 && column < comparers.Length)
            {
                // Clearing the old column's arrow first keeps only one header marked; while
                // this.column is -1 that clear does nothing.
                if (column != this.column)
                {
                    SetSortIcon(list, this.column, SortOrder.None);
                    this.column = column;
                }
                SetSortIcon(list, this.column, order);
                this.order = order;

                // With None the sorter is removed instead of being created.
                if (this.order != SortOrder.None)
                {
                    Type comparerType = comparers[this.column];
                    ListViewTextSort comparer = (ListViewTextSort)Activator.CreateInstance(comparerType, new object[] { this.column, this.order == SortOrder.Ascending });
                    list.ListViewItemSorter = comparer;
                }
                else
                    list.ListViewItemSorter = null;
            }
            // Darkening wins when set; otherwise the two colours are applied only when either
            // differs from Window.
            if (darkeningPct != 0)
                WListView.AlternateRowColors(list, darkeningPct, true);
            else if (color1 != SystemColors.Window || color2 != SystemColors.Window)
                WListView.AlternateRowColors(list, color1, color2);
            if (list.SelectedItems.Count > 0)
                list.SelectedItems[0].EnsureVisible();
        }

        /// <summary>
        /// True only while an item sorter is assigned, so an order of None also reads as disabled.
        /// </summary>
        public bool SortEnabled
        {
            get { return list.ListViewItemSorter != null; }
            set
            {
                // Enabling re-attaches the click handler, once even when a sort with None left it
                // attached, and rebuilds the comparer from the stored column and order, unless no
                // column has been sorted yet. Disabling detaches the handler, which works with a new
                // delegate because delegates compare by target and method, and clears the arrow.
                if (value == true && !SortEnabled)
                {
                    list.ColumnClick -= new ColumnClickEventHandler(OnColumnClick);
                    list.ColumnClick += new ColumnClickEventHandler(OnColumnClick);
                    if (column == -1) return;
                    Type comparerType = comparers[column];
                    list.ListViewItemSorter = (ListViewTextSort)Activator.CreateInstance(comparerType, new object[] { column, order == SortOrder.Ascending });
                    SetSortIcon(list, column, order);
                }
                else if (value == false && SortEnabled)
                {
                    list.ColumnClick -= new ColumnClickEventHandler(OnColumnClick);
                    list.ListViewItemSorter = null;
                    SetSortIcon(list, column, SortOrder.None);
                }
            }
        }

        private void OnColumnClick(object sender, ColumnClickEventArgs e)
        {
            Sort(e.Column);
        }

        private Bitmap Bmp(SortArrowKind type)
        {
            // The size matches the image list's 8x8 ImageSize, and the magenta fill is its
            // TransparentColor, so only the lines show.
            Bitmap bmp = new Bitmap(8, 8);
            Graphics g = Graphics.FromImage(bmp);
            Pen light = SystemPens.ControlLightLight;
            Pen dark = SystemPens.ControlDark;

            g.FillRectangle(Brushes.Magenta, 0, 0, 8, 8);
            switch (type)
            {
                case SortArrowKind.Up:
                    // Up: the base runs along the bottom row and the sides meet at the top near x
                    // 3 to 4. The light and dark pens give a bevelled look.
                    g.DrawLine(light, 0, 7, 7, 7);
                    g.DrawLine(light, 7, 7, 4, 0);
                    g.DrawLine(dark, 3, 0, 0, 7);
                    break;
                case SortArrowKind.Down:
                    // Down: the top edge lies on row 0 and the sides meet at the bottom.
                    g.DrawLine(light, 4, 7, 7, 0);
                    g.DrawLine(dark, 3, 7, 0, 0);
                    g.DrawLine(dark, 0, 0, 7, 0);
                    break;
            }
            g.Dispose();
            return bmp;
        }

        /// <summary>
        /// Sequential layout so the fields reach native code in this order; SetSortIcon passes it
        /// to the header by reference.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct HDITEM
        {
            public int mask;
            public int cxy;
            [MarshalAs(UnmanagedType.LPTStr)]
            public string pszText;
            public IntPtr hbm;
            public int cchTextMax;
            public int fmt;
            public int lParam;
            public int iImage;
            public int iOrder;
        }

        [DllImport("user32")]
        static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        [DllImport("user32")]
        static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, ref HDITEM hdi);

        [DllImport("kernel32", CallingConvention = CallingConvention.StdCall)]
        static extern IntPtr LoadLibrary(string lpLibFileName);

        [DllImport("kernel32", CallingConvention = CallingConvention.StdCall, ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern UIntPtr GetProcAddress(IntPtr hModule, string procName);

        [DllImport("kernel32", CallingConvention = CallingConvention.StdCall)]
        static extern bool FreeLibrary(IntPtr hLibModule);

        [DllImport("comctl32", CallingConvention = CallingConvention.StdCall)]
        static extern int DllGetVersion(ref DLLVERSIONINFO pdvi);

        /// <summary>
        /// cbSize must be set to this struct's byte size before DllGetVersion fills the rest.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct DLLVERSIONINFO
        {
            public int cbSize;
            public int dwMajorVersion;
            public int dwMinorVersion;
            public int dwBuildNumber;
            public int dwPlatformID;
        }

        /// <summary>
        /// Rewrites one column header's format through native messages: the header handle comes
        /// from the list, then the column gets its alignment format plus the sort indication.
        /// </summary>
        private void SetSortIcon(ListView list, int column, SortOrder order)
        {
            // Columns out of range, including -1, are ignored, so callers can pass a column that
            // has never been sorted.
            if (column < 0 || column >= list.Columns.Count) return;

            IntPtr hHeader = SendMessage(list.Handle, 0x101F, IntPtr.Zero, IntPtr.Zero);

            ColumnHeader ch = list.Columns[column];
            HDITEM hdi = new HDITEM();
            hdi.mask = 0x04;	// Format mask;

            // The base format depends only on TextAlign, so the header keeps its alignment when
            // the arrow changes; Right shares the default case.
            switch (ch.TextAlign)
            {
                case HorizontalAlignment.Left: hdi.fmt = 0x5000; break;
                case HorizontalAlignment.Center: hdi.fmt = 0x5002; break;
                default: hdi.fmt = 0x4001; break;
            }

            // Version 6 takes one flag for ascending and another for descending; with None neither
            // is set, which removes the arrow.
            if (hasCommCtlV6)
            {
                if (order == SortOrder.Ascending) hdi.fmt |= 0x0400;
                else if (order == SortOrder.Descending) hdi.fmt |= 0x0200;
            }
            else
            {
                hdi.mask |= 0x20;	// Image mask;

                if (order != SortOrder.None) hdi.fmt |= 0x0800;
                // SortOrder None, Ascending and Descending are 0, 1 and 2, so this gives -1, 0 (Up
                // image) or 1 (Down image). With None the flag on the line above is not set
                // either.
                hdi.iImage = (int)order - 1; // 0 = Ascending, 1 = Descending
            }

            SendMessage(hHeader, 0x120C, new IntPtr(column), ref hdi);
        }
        /// <summary>
        /// Called once from the constructor, so the header has the image list before any column
        /// refers to an ImageIndex.
        /// </summary>
        private void SetHeaderImageList(ListView list, ImageList imageList)
        {
            IntPtr hHeader = SendMessage(list.Handle, 0x101F, IntPtr.Zero, IntPtr.Zero);
            SendMessage(hHeader, 0x1208, IntPtr.Zero, imageList.Handle);
        }

        /// <summary>
        /// Loads comctl32 to look for DllGetVersion. If that export is missing the answer is false;
        /// otherwise a major version of 6 or more means true.
        /// </summary>
        private static bool HasCommonCtlVersion6()
        {
            IntPtr hLib = IntPtr.Zero;
            try
            {
                hLib = LoadLibrary("comctl32.dll");

                if (hLib != IntPtr.Zero)
                {
                    UIntPtr fp = GetProcAddress(hLib, "DllGetVersion");

                    if (fp == UIntPtr.Zero)	// V5.8 won't have the entry point
                        return false;
                }

                DLLVERSIONINFO dvi = new DLLVERSIONINFO();
                dvi.cbSize = Marshal.SizeOf(typeof(DLLVERSIONINFO));

                DllGetVersion(ref dvi);

                return (dvi.dwMajorVersion >= 6);
            }
            finally
            {
                // Frees the module handle on every path, including the early false return.
                if (hLib != IntPtr.Zero) FreeLibrary(hLib);
            }
        }
    }
}
