using System.Collections.Generic;

namespace AldaTor
{
    /// <summary>
    /// The products the running program registers; ProductIDs[0] is the program itself.
    /// </summary>
    public static class WProduct
    {
        public static List<WProductID> ProductIDs = new List<WProductID>();

        /// <summary>
        /// Registry subkey under an organisation that holds the per-user options.
        /// </summary>
        public static string Options = WRegistry.WPRegistryValue_UserOptions;
    }
}
