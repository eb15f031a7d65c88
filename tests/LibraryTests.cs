/*
 * Checks library pieces without the running program: user options stored per registered product,
 * list view comparers and the sort manager, database profiles, and an encryption round trip. Facts
 * that touch stored options or profiles call TestProduct.Register first, so their reads and writes
 * go to that product.
 */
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
            // Values written through throwaway instances must be readable through new instances.
            new WUserOption("Remembered", WUserOption.Type.Int).ValInt = 42;
            new WUserOption("Flag", WUserOption.Type.Bool).ValBool = true;

            // The stored 42 wins over the default 7, while a name never stored returns its
            // default.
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
            // CreateControl gives the list a handle before the sorter is set.
            list.CreateControl();
            foreach (string value in values)
                list.Items.Add(new ListViewItem(new[] { "row", value }));

            // All three comparers are cast to ListViewTextSort, so the double and date comparers
            // derive from it. The arguments are column 1 and ascending.
            list.ListViewItemSorter = (ListViewTextSort)Activator.CreateInstance(comparer, 1, true);
            Assert.Equal(ascending, Column(list));

            list.ListViewItemSorter = (ListViewTextSort)Activator.CreateInstance(comparer, 1, false);
            // Descending order is expected to be the reverse of ascending.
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
            // Calls the protected OnColumnClick as a header click would.
            TestProduct.Call(list, "OnColumnClick", new ColumnClickEventArgs(0));
            Assert.Equal(SortOrder.Ascending, sorter.SortOrder);

            // After a sort with None and sorting re-enabled, the next click sorts ascending, and a
            // second click switches to descending.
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
        public void OptionIsNotWrittenWithoutAProduct()
        {
            TestProduct.Register("LibraryTests");
            // With the product list cleared, setting and disposing an option must not throw.
            // finally registers the product again so that later tests still have one.
            WProduct.ProductIDs.Clear();
            try
            {
                WUserOption option = new WUserOption("WithoutAProduct", 7);
                Assert.Null(Record.Exception(() => { option.ValInt = 8; option.Dispose(); }));
            }
            finally
            {
                TestProduct.Register("LibraryTests");
            }
        }

        [Fact]
        public void AddedAndLoadedProfilesHandOutTheirConnection()
        {
            TestProduct.Register("LibraryTests");
            DBRegistryEntry added = new DBRegistryEntry();
            // A profile added to the registry is read back by its organisation name.
            Assert.True(added.AddDBOrgToRegistry("TestOrganisation", "127.0.0.1", false, "sa", "apt", "apt"));
            DBRegistryEntry loaded = new DBRegistryEntry("TestOrganisation");
            Assert.Equal("apt", loaded.Database);
            foreach (DBRegistryEntry entry in new[] { added, loaded })
            {
                Assert.NotNull(entry.ConnectionString);
                // SqlConn carries the same connection string as the entry.
                Assert.Equal(entry.ConnectionString, entry.SqlConn.ConnectionString);
            }
        }

        [Fact]
        public void EncryptionRoundTrip()
        {
            WCrypt crypt = new WCrypt();
            // The same key name is passed for encrypting and decrypting. The encrypted text must
            // differ from the input and decrypt back to it.
            string secret = crypt.Encryption("Name=Jo Bloggs", WCrypt.CryptoOperation.Encrypt, "WCLicensing");

            Assert.NotEqual("Name=Jo Bloggs", secret);
            Assert.Equal("Name=Jo Bloggs", crypt.Encryption(secret, WCrypt.CryptoOperation.Decrypt, "WCLicensing"));
        }
    }
}
