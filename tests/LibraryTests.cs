using System;
using System.Windows.Forms;
using AldaTor;
using Xunit;

namespace Tests
{
    public class LibraryTests
    {
        [Fact]
        public void UserOptionSurvivesANewInstance()
        {
            TestProduct.Register("LibraryTests");
            new WUserOption("Remembered", WUserOption.Type.Int).ValInt = 42;
            new WUserOption("Flag", WUserOption.Type.Bool).ValBool = true;

            Assert.Equal(42, new WUserOption("Remembered", 7).ValInt);
            Assert.True(new WUserOption("Flag", WUserOption.Type.Boolean).ValBool);
            Assert.Equal(7, new WUserOption("NeverStored", 7).ValInt);
        }

        [Theory]
        [InlineData(typeof(ListViewTextSort), new[] { "b", "A", "c" }, new[] { "A", "b", "c" })]
        [InlineData(typeof(ListViewDoubleSort), new[] { "10", "9", "x", "100.5" }, new[] { "x", "9", "10", "100.5" })]
        [InlineData(typeof(ListViewDateSort), new[] { "2026-03-01", "2025-12-31", "2026-01-15" }, new[] { "2025-12-31", "2026-01-15", "2026-03-01" })]
        public void ComparerSortsColumnByItsType(Type comparer, string[] values, string[] ascending)
        {
            ListView list = new ListView();
            list.CreateControl();
            foreach (string value in values)
                list.Items.Add(new ListViewItem(new[] { "row", value }));

            list.ListViewItemSorter = (ListViewTextSort)Activator.CreateInstance(comparer, 1, true);
            Assert.Equal(ascending, Column(list));

            list.ListViewItemSorter = (ListViewTextSort)Activator.CreateInstance(comparer, 1, false);
            Array.Reverse(ascending);
            Assert.Equal(ascending, Column(list));
        }

        [Fact]
        public void SortEnabledSortsOnceAClickBeforeAnySortAndAfterASortWithNone()
        {
            WListView list = new WListView();
            list.Columns.Add("Name");
            list.CreateControl();
            ListViewSortManager sorter = new ListViewSortManager(list, new[] { typeof(ListViewTextSort) });
            sorter.SortEnabled = true;
            TestProduct.Call(list, "OnColumnClick", new ColumnClickEventArgs(0));
            Assert.Equal(SortOrder.Ascending, sorter.SortOrder);

            sorter.Sort(0, SortOrder.None);
            sorter.SortEnabled = true;
            TestProduct.Call(list, "OnColumnClick", new ColumnClickEventArgs(0));
            Assert.Equal(SortOrder.Ascending, sorter.SortOrder);
            TestProduct.Call(list, "OnColumnClick", new ColumnClickEventArgs(0));
            Assert.Equal(SortOrder.Descending, sorter.SortOrder);
        }

        private static string[] Column(ListView list)
        {
            string[] texts = new string[list.Items.Count];
            for (int i = 0; i < texts.Length; i++)
                texts[i] = list.Items[i].SubItems[1].Text;
            return texts;
        }

        [Fact]
        public void EncryptionRoundTrip()
        {
            WCrypt crypt = new WCrypt();
            string secret = crypt.Encryption("Name=Jo Bloggs", WCrypt.CryptoOperation.Encrypt, "WCLicensing");

            Assert.NotEqual("Name=Jo Bloggs", secret);
            Assert.Equal("Name=Jo Bloggs", crypt.Encryption(secret, WCrypt.CryptoOperation.Decrypt, "WCLicensing"));
        }
    }
}
