// Stand-in for the program's hidden-string table: it decodes nothing and returns the number as text.
internal static class StringResolver
{
    public static string ResolveString(int n)
    {
        return n.ToString();
    }
}
