public static partial class Defaults
{
    /// <summary>
    /// These are mutable static fields, not constants, so any assignment changes the value for
    /// every caller.
    /// </summary>
    public static int ZeroCode = 0;
    public static int OneCode = 1;
    public static int TwoCode = 2;
    public static int ThreeCode = 3;
    public static int FiveCode = 5;
    public static int SixCode = 6;
    public static int ZeroIndex = 0;
    public static int OneIndex = 1;
    public static int TwoIndex = 2;
    public static int ThreeIndex = 3;
    public static System.Drawing.Color HighlightColor = System.Drawing.Color.Red;
    /// <summary>
    /// ReportFileExporter sends the member name as text, so renaming one changes the database
    /// lookup key.
    /// </summary>
    public enum ReportKind { None, Multiple, Report, Primary, Secondary, StartShiftUpdate, ExpiredUpdate, Asidie, FullAudit }
    public enum FilterOptions { None, ClearExisting, SetExisting, Open, Closed, All }
}
