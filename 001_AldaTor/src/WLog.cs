using System.Diagnostics;

namespace AldaTor
{
    /// <summary>
    /// Traces the steps the library and the program go through.
    /// </summary>
    public static class WLog
    {
        public static void Step(string step)
        {
            Trace.WriteLine(step);
        }
    }
}
