/*
 * Extension helpers for WinForms: a recursive control search, clamp, smaller and bigger helpers
 * for three numeric types, tab page show, hide, insert and swap on a TabControl, and a ListView
 * text lookup. Each public tab method stores its TabControl in the static myTabControl before
 * calling a private helper, and the helpers read only that field. Hiding a page removes it from
 * TabPages; showing it adds it back and moves it into place by repeated swaps.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace AldaTor
{
    public static class WExtensionMethods
    {
        /// <summary>
        /// Set by each public tab call and never cleared; the private helpers assume it already
        /// points at the intended control.
        /// </summary>
        private static TabControl myTabControl;

        /// <summary>
        /// Walks objControl and every descendant depth first, each parent before its children, and
        /// keeps those whose runtime type equals the runtime type of the searchType sample exactly,
        /// so subclasses do not match. objControl itself is included when it matches, and a null
        /// searchType returns every control.
        /// </summary>
        public static List<Object> WGetControls(this Object objControl, Object searchType)
        {
            List<Object> matchingControls = new List<Object>();

            List<Object> parents = new List<Object>();
            parents.Add(objControl);

            List<Object> controls = GetChildAllControls(parents);

            foreach (Object c in controls)
            {
                if (searchType == null || c.GetType() == searchType.GetType())
                {
                    matchingControls.Add(c);
                }

            }
            return matchingControls;
        }
        private static List<Object> GetChildAllControls(IList parentSet)
        {

            List<Object> controls = new List<Object>();
            // The foreach casts each element to Control, so objControl and every entry in
            // parentSet must be a Control or an InvalidCastException is thrown.
            foreach (Control control in parentSet)
            {
                controls.Add(control);
                List<Object> childSet = GetChildAllControls(control.Controls);
                controls.AddRange(childSet);

            }
            return controls;
        }

        /// <summary>
        /// Clamps Value into Minimum..Maximum: 5 with (1, 3) gives 3 and 0 gives 1. When Maximum is
        /// below Minimum only the lower bound applies, so 5 with (4, 2) returns 5 while 1 returns
        /// 4. The int and double overloads follow the same rules.
        /// </summary>
        public static decimal WKeepBetween(this decimal Value, decimal Minimum, decimal Maximum)
        {
            if (Value < Minimum)
            {
                return Minimum;
            }
            else if (Value > Maximum && Maximum >= Minimum)
            {
                return Maximum;
            }
            else
            {
                return Value;
            }
        }
        public static int WKeepBetween(this int Value, int Minimum, int Maximum)
        {
            if (Value < Minimum)
            {
                return Minimum;
            }
            else if (Value > Maximum && Maximum >= Minimum)
            {
                return Maximum;
            }
            else
            {
                return Value;
            }
        }
        public static double WKeepBetween(this double Value, double Minimum, double Maximum)
        {
            if (Value < Minimum)
            {
                return Minimum;
            }
            else if (Value > Maximum && Maximum >= Minimum)
            {
                return Maximum;
            }
            else
            {
                return Value;
            }
        }

        /// <summary>
        /// Value plays no part; the result is the smaller of value1 and value2, and value2 on a
        /// tie. The other WSmallestOf and WBiggestOf overloads work the same way with their own
        /// comparison.
        /// </summary>
        public static decimal WSmallestOf(this decimal Value, decimal value1, decimal value2)
        {
            if (value1 < value2)
            {
                return value1;
            }
            else
            {
                return value2;
            }
        }
        public static int WSmallestOf(this int Value, int value1, int value2)
        {
            if (value1 < value2)
            {
                return value1;
            }
            else
            {
                return value2;
            }
        }
        public static double WSmallestOf(this double Value, double value1, double value2)
        {
            if (value1 < value2)
            {
                return value1;
            }
            else
            {
                return value2;
            }
        }

        public static decimal WBiggestOf(this decimal Value, decimal value1, decimal value2)
        {
            if (value1 > value2)
            {
                return value1;
            }
            else
            {
                return value2;
            }
        }
        public static int WBiggestOf(this int Value, int value1, int value2)
        {
            if (value1 > value2)
            {
                return value1;
            }
            else
            {
                return value2;
            }
        }
        public static double WBiggestOf(this double Value, double value1, double value2)
        {
            if (value1 > value2)
            {
                return value1;
            }
            else
            {
                return value2;
            }
        }

        /// <summary>
        /// Removing only detaches the page from the collection, so the same page object can be
        /// shown again later.
        /// </summary>
        private static void HideTabPage(TabPage page)
        {
            if (myTabControl.TabPages.Contains(page) == true)
            {
                myTabControl.TabPages.Remove(page);
            }
        }
        public static void WHideTabPage(this TabControl tabControl, TabPage tp)
        {
            myTabControl = tabControl;
            HideTabPage(tp);
        }

        /// <summary>
        /// Places the page at the end of the tab strip, since Count is one past the last index.
        /// </summary>
        private static void ShowTabPage(TabPage page)
        {
            ShowTabPage(page, myTabControl.TabPages.Count);
        }
        public static void WShowTabPage(this TabControl tabControl, TabPage tp)
        {
            myTabControl = tabControl;
            ShowTabPage(tp);
        }

        private static void ShowTabPage(TabPage page, bool show)
        {
            if (show == true)
            {
                ShowTabPage(page);
            }
            else
            {
                HideTabPage(page);
            }
        }
        public static void WShowTabPage(this TabControl tabControl, TabPage tp, bool show)
        {
            myTabControl = tabControl;
            ShowTabPage(tp, show);
        }

        /// <summary>
        /// An already present page keeps its position and is not selected.
        /// </summary>
        private static void ShowTabPage(TabPage page, int index)
        {
            if (myTabControl.TabPages.Contains(page) == true)
            {
                return;
            }
            InsertTabPage(page, index);
        }
        public static void WShowTabPage(this TabControl tabControl, TabPage tp, int index)
        {
            myTabControl = tabControl;
            ShowTabPage(tp, index);
        }

        private static bool TabPageIsVisible(TabPage page)
        {
            if (myTabControl.TabPages.Contains(page) == true)
            {
                return true;
            }
            return false;
        }
        public static bool WTabPageIsVisible(this TabControl tabControl, TabPage tp)
        {
            myTabControl = tabControl;
            return TabPageIsVisible(tp);
        }

        /// <summary>
        /// Valid indexes run from 0 to the count before adding, where the top value appends. The
        /// page is added last and swapped with its left neighbour until it reaches index: with
        /// three pages and index 1, Add puts it at 3 and two swaps take it to 2, then 1. The page
        /// is selected on every successful insert.
        /// </summary>
        private static void InsertTabPage(TabPage tabpage, int index)
        {
            if (index < 0 || index > myTabControl.TabCount)
            {
                throw new ArgumentException("A TabPage can only be inserted into a valid position !");
            }
            else
            {
                myTabControl.TabPages.Add(tabpage);
                // Needed because the do-while body always runs once; at the last position no swap
                // is required.
                if (index < myTabControl.TabCount - 1)
                {
                    do
                    {
                        SwapTabPages(tabpage, myTabControl.TabPages[myTabControl.TabPages.IndexOf(tabpage) - 1]);
                    } while (!(myTabControl.TabPages.IndexOf(tabpage) == index));
                }
                myTabControl.SelectedTab = tabpage;
            }
        }
        public static void WInsertTabPage(this TabControl tabControl, TabPage tabpage, int index)
        {
            myTabControl = tabControl;
            InsertTabPage(tabpage, index);
        }

        private static void SelectTabPage(TabPage page)
        {
            myTabControl.SelectedIndex = myTabControl.TabPages.IndexOf(page);
        }
        public static void WSelectTabPage(this TabControl tabControl, TabPage tp)
        {
            myTabControl = tabControl;
            SelectTabPage(tp);
        }

        /// <summary>
        /// Both indexes are read before either write, so the second assignment uses the first
        /// page's old position.
        /// </summary>
        private static void SwapTabPages(TabPage page1, TabPage page2)
        {
            if (!myTabControl.TabPages.Contains(page1) || !myTabControl.TabPages.Contains(page2))
            {
                throw new ArgumentException("The TabPages need to be in the TabPageCollection to be swapped !");
            }
            int Index1 = myTabControl.TabPages.IndexOf(page1);
            int Index2 = myTabControl.TabPages.IndexOf(page2);
            myTabControl.TabPages[Index1] = page2;
            myTabControl.TabPages[Index2] = page1;
        }
        public static void WSwapTabPages(this TabControl tabControl, TabPage tp1, TabPage tp2)
        {
            myTabControl = tabControl;
            SwapTabPages(tp1, tp2);
        }

        /// <summary>
        /// Returns the index of the first item whose subitem at Column equals FindString exactly,
        /// case sensitive, or -1 when none does, including for an empty list. Every item scanned
        /// before a match needs a subitem at Column or the lookup throws.
        /// </summary>
        public static int WFindItemWithText(this System.Windows.Forms.ListView myListView, String FindString, int Column)
        {
            int TheItem = -1;
            for (int t = 0; t <= myListView.Items.Count - 1; t++)
            {
                if (myListView.Items[t].SubItems[Column].Text == FindString)
                {
                    TheItem = t;
                    break;
                }
            }
            return TheItem;
        }


    }
}
