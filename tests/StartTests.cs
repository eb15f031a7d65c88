/*
 * Runs the program from start to close: it starts and shows the main form, reads its private lists
 * by reflection, selects a record to fill the detail views, then closes the form and checks in the
 * database that the session was ended.
 */
using System.Configuration;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using AldaTor;
using Xunit;

namespace Tests
{
    public class StartTests
    {
        [Fact]
        public void StartShowsListsFromTheDatabaseAndClosingEndsTheSession()
        {
            MainForm form = TestProduct.StartProgram();
            Assert.Equal(1d, form.Opacity);
            Assert.NotEmpty(TestProduct.Private<ListView>(form, "ItemList").Items);

            TestProduct.Private<RadioButton>(form, "ShowAllRadio").Checked = true;
            ListView records = TestProduct.Private<ListView>(form, "MainList");
            Assert.NotEmpty(records.Items);
            // Record 1 of the starting rows has detail entries.
            ListViewItem record = records.Items.Cast<ListViewItem>().First(item => item.SubItems[6].Text == "1");
            record.Selected = true;
            // Pumping the message loop lets the selection handlers fill the detail list and text
            // box before they are read.
            Application.DoEvents();
            Assert.NotEmpty(TestProduct.Private<ListView>(form, "DetailList").Items);
            Assert.Equal(record.SubItems[8].Text, TestProduct.Private<TextBox>(form, "detailTextBox").Text);

            // The session id is read before closing, because the check afterwards needs it.
            int session = WDatabaseOptions.SessionID;
            Assert.True(session > 0);
            form.Close();
            using (SqlConnection connection = new SqlConnection(ConfigurationManager.ConnectionStrings["APT"].ConnectionString))
            {
                connection.Open();
                SqlCommand ended = new SqlCommand("SELECT ended IS NOT NULL FROM sessions WHERE session_id = @id", connection);
                ended.Parameters.AddWithValue("@id", session);
                // Converting to Int64 lets the check pass whatever integer type the provider
                // returns.
                Assert.Equal(1L, System.Convert.ToInt64(ended.ExecuteScalar()));
            }
        }
    }
}
