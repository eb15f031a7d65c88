using System;
using System.Drawing;
using System.Windows.Forms;

namespace AldaTor
{
    /// <summary>
    /// ListView that can remember, per user, its sort column and order, its column widths and
    /// order and its selected row (by the id in WIDColumnForRememberingRow), and whose rows can be
    /// dragged into another order.
    /// </summary>
    public class WListView : ListView
    {
        private bool disposed;
        private bool allowRowReorder;
        private string optionPrefix;

        public WListView()
        {
            WSortColumn = -1;
            WIDColumnForRememberingRow = -1;
        }

        public int WSortColumn { get; set; }
        public SortOrder WSorting { get; set; }
        public bool WRememberSort { get; set; }
        public bool WRememberColumnWidth { get; set; }
        public bool WRememberColumnOrder { get; set; }
        /// <summary>
        /// The column whose text identifies a row, or -1 to not remember the selected row.
        /// </summary>
        public int WIDColumnForRememberingRow { get; set; }

        public bool AllowRowReorder
        {
            get { return allowRowReorder; }
            set
            {
                allowRowReorder = value;
                AllowDrop = value;
            }
        }

        /// <summary>
        /// Loads the remembered settings; from then on they are saved when the list is disposed.
        /// </summary>
        public void InitialiseUserOptions(string ParentName)
        {
            if (WDatabaseOptions.OrganisationName == null || WDatabaseOptions.OrganisationName.Trim() == string.Empty)
                return;
            optionPrefix = ParentName + this.Name;
            if (WRememberSort)
            {
                WSortColumn = Remembered(".SortColumn", WSortColumn);
                WSorting = (SortOrder)Remembered(".Sorting", (int)WSorting);
            }
            foreach (ColumnHeader column in Columns)
            {
                if (WRememberColumnWidth)
                    column.Width = Remembered(".ColumnWidth" + column.Index, column.Width);
                if (WRememberColumnOrder)
                {
                    int displayIndex = Remembered(".ColumnOrder" + column.Index, column.DisplayIndex);
                    if (displayIndex >= 0 && displayIndex < Columns.Count)
                        column.DisplayIndex = displayIndex;
                }
            }
            if (WIDColumnForRememberingRow >= 0)
            {
                WUserOption selectedRow = new WUserOption(optionPrefix + ".SelectedRow", string.Empty);
                selectedRow.Dispose();
                string id = selectedRow.ValString;
                foreach (ListViewItem item in Items)
                {
                    if (item.SubItems.Count > WIDColumnForRememberingRow && item.SubItems[WIDColumnForRememberingRow].Text == id)
                    {
                        item.Selected = true;
                        item.EnsureVisible();
                        break;
                    }
                }
            }
        }

        public void SaveOptions()
        {
            if (optionPrefix == null)
                return;
            if (WRememberSort)
            {
                Remember(".SortColumn", WSortColumn);
                Remember(".Sorting", (int)WSorting);
            }
            foreach (ColumnHeader column in Columns)
            {
                if (WRememberColumnWidth)
                    Remember(".ColumnWidth" + column.Index, column.Width);
                if (WRememberColumnOrder)
                    Remember(".ColumnOrder" + column.Index, column.DisplayIndex);
            }
            if (WIDColumnForRememberingRow >= 0 && SelectedItems.Count > 0 && SelectedItems[0].SubItems.Count > WIDColumnForRememberingRow)
            {
                WUserOption selectedRow = new WUserOption(optionPrefix + ".SelectedRow", WUserOption.Type.String);
                selectedRow.ValString = SelectedItems[0].SubItems[WIDColumnForRememberingRow].Text;
                selectedRow.Dispose();
            }
        }

        // Each option is disposed at once: left to the finaliser, it would write its value again
        // at some later time, over a newer one.
        private int Remembered(string option, int value)
        {
            WUserOption remembered = new WUserOption(optionPrefix + option, value);
            remembered.Dispose();
            return remembered.ValInt;
        }

        private void Remember(string option, int value)
        {
            WUserOption remembered = new WUserOption(optionPrefix + option, WUserOption.Type.Int);
            remembered.ValInt = value;
            remembered.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            if (!disposed)
            {
                disposed = true;
                SaveOptions();
            }
            base.Dispose(disposing);
        }

        protected override void OnItemDrag(ItemDragEventArgs e)
        {
            base.OnItemDrag(e);
            if (allowRowReorder)
                DoDragDrop(e.Item, DragDropEffects.Move);
        }

        protected override void OnDragOver(DragEventArgs e)
        {
            base.OnDragOver(e);
            if (allowRowReorder && e.Data.GetDataPresent(typeof(ListViewItem)))
                e.Effect = DragDropEffects.Move;
        }

        protected override void OnDragDrop(DragEventArgs e)
        {
            base.OnDragDrop(e);
            ListViewItem dragged = e.Data.GetData(typeof(ListViewItem)) as ListViewItem;
            if (!allowRowReorder || dragged == null || dragged.ListView != this)
                return;
            Point point = PointToClient(new Point(e.X, e.Y));
            ListViewItem target = GetItemAt(point.X, point.Y);
            int index = target == null ? Items.Count - 1 : target.Index;
            if (index == dragged.Index)
                return;
            // A fixed order needs the sorter off, or the list puts the row straight back.
            ListViewItemSorter = null;
            Items.Remove(dragged);
            Items.Insert(index, dragged);
            dragged.Selected = true;
        }

        /// <summary>
        /// Colours the rows by their position: with on, every second row darkened by pct percent,
        /// otherwise all rows in the window colour.
        /// </summary>
        public static void AlternateRowColors(WListView list, int pct, bool on)
        {
            Color window = SystemColors.Window;
            Color dark = Color.FromArgb(window.R * (100 - pct) / 100, window.G * (100 - pct) / 100, window.B * (100 - pct) / 100);
            foreach (ListViewItem item in list.Items)
                item.BackColor = on && item.Index % 2 == 1 ? dark : window;
        }

        public static void AlternateRowColors(WListView list, Color color1, Color color2)
        {
            foreach (ListViewItem item in list.Items)
                item.BackColor = item.Index % 2 == 0 ? color1 : color2;
        }
    }
}
