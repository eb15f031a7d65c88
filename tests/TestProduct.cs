using System.Collections.Generic;
using AldaTor;

namespace Tests
{
    /// <summary>
    /// Registers a product and an organisation the way the program's start does, so that per-user
    /// options and the licence have somewhere to live. The registry lies under the temporary HOME
    /// the test run gives mono.
    /// </summary>
    public static class TestProduct
    {
        public static WProductID Register(string name)
        {
            WProductID product = new WProductID(0, 1, name, "1.0.0.0", 30, "local", "test", "web");
            WProduct.ProductIDs = new List<WProductID> { product };
            WDatabaseOptions.OrganisationName = "TestOrganisation";
            return product;
        }

        /// <summary>
        /// Starts the program as Main does and shows its main window. The error box that selecting a
        /// single item shows (its history's start date is a hidden string) is answered.
        /// </summary>
        public static MainForm StartProgram()
        {
            using (new DialogAnswerer(System.Windows.Forms.DialogResult.OK))
            {
                MainForm form = Program.Start();
                form.Show();
                System.Windows.Forms.Application.DoEvents();
                return form;
            }
        }

        /// <summary>A control or value the form keeps to itself.</summary>
        public static T Private<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>Runs a handler or method the form keeps to itself.</summary>
        public static object Call(object owner, string method, params object[] arguments)
        {
            return owner.GetType().GetMethod(method, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(owner, arguments);
        }

        /// <summary>Reads one value from the program's database; values go in as @p0, @p1, ...</summary>
        public static object Scalar(string sql, params object[] values)
        {
            using (System.Data.SqlClient.SqlConnection connection = new System.Data.SqlClient.SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["APT"].ConnectionString))
            {
                connection.Open();
                System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand(sql, connection);
                for (int i = 0; i < values.Length; i++)
                {
                    command.Parameters.AddWithValue("@p" + i, values[i]);
                }
                return command.ExecuteScalar();
            }
        }

        /// <summary>A path in the repository, from the folder the tests are built into.</summary>
        public static string RepoPath(string path)
        {
            return System.IO.Path.GetFullPath(System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "../../../..", path));
        }
    }
}
