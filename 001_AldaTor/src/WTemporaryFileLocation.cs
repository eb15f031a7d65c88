using System.IO;

namespace AldaTor
{
    /// <summary>
    /// The folder the library and the program keep their temporary files in (help contexts,
    /// help pages, exported reports).
    /// </summary>
    public static class WTemporaryFileLocation
    {
        public static string Location = @"\Temporary Folder";

        public static void CreateLocation()
        {
            Directory.CreateDirectory(Location);
        }
    }
}
