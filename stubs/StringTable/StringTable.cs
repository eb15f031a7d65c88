// Stand-in for the library's hidden-string table: it decodes nothing and returns the id as text.
namespace AldaTor
{
    internal static class StringTable
    {
        public static string bm(int id)
        {
            return id.ToString();
        }
    }
}
