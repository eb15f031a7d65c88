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

        /// <summary>A path in the repository, from the folder the tests are built into.</summary>
        public static string RepoPath(string path)
        {
            return System.IO.Path.GetFullPath(System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "../../../..", path));
        }
    }
}
