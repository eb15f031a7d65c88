using System.Configuration;
using System.Data.SqlClient;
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
            records.Items[0].Selected = true;
            Application.DoEvents();
            Assert.NotEmpty(TestProduct.Private<ListView>(form, "DetailList").Items);
            Assert.Equal(records.Items[0].SubItems[8].Text, TestProduct.Private<TextBox>(form, "detailTextBox").Text);

            int session = WDatabaseOptions.SessionID;
            Assert.True(session > 0);
            form.Close();
            using (SqlConnection connection = new SqlConnection(ConfigurationManager.ConnectionStrings["APT"].ConnectionString))
            {
                connection.Open();
                SqlCommand ended = new SqlCommand("SELECT ended IS NOT NULL FROM sessions WHERE session_id = @id", connection);
                ended.Parameters.AddWithValue("@id", session);
                Assert.Equal(1L, System.Convert.ToInt64(ended.ExecuteScalar()));
            }
        }
    }
}
