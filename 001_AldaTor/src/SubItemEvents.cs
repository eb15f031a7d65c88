/*
 * Event argument types for a ListView sub-item: the base class carries the item and the sub-item
 * index, and the end-edit subclass adds the edited display text and a settable Cancel flag that a
 * handler can change.
 */
using System;
using System.Windows;
using System.Windows.Forms;

namespace AldaTor
{

    public class SubItemEndEditingEventArgs : SubItemEventArgs
    {
        string newDisplayText = string.Empty;

        /// <summary>
        /// The true default never survives, because the only constructor overwrites it with its
        /// argument.
        /// </summary>
        bool cancel = true;

        // Constructors
        public SubItemEndEditingEventArgs(ListViewItem item, int subItem, string display, bool cancel)
            : base(item, subItem)
        {
            // Fill the properties
            newDisplayText = display;
            this.cancel = cancel;
        }

        // Properties
        public string DisplayText
        {
            get
            {
                return newDisplayText;
            }
            set
            {
                newDisplayText = value;
            }
        }

        public bool Cancel
        {
            get
            {
                return cancel;
            }
            set
            {
                cancel = value;
            }
        }
    }

    public class SubItemEventArgs : EventArgs
    {
        // Members
        int subItem = -1;
        /// <summary>
        /// Both fields are set only in the constructor and exposed read-only, so a handler cannot
        /// change which item the event is about.
        /// </summary>
        ListViewItem item = null;

        // Constructors
        public SubItemEventArgs(ListViewItem item, int subItem)
        {
            // Fill the properties
            this.subItem = subItem;
            this.item = item;
        }

        // Properties
        public int SubItem
        {
            get
            {
                return subItem;
            }
        }

        public ListViewItem Item
        {
            get
            {
                return item;
            }
        }
    }

}
