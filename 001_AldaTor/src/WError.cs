using System;
using System.Windows.Forms;

namespace AldaTor
{
    /// <summary>
    /// Shows an error to the user and logs it with the stack it was caught on.
    /// </summary>
    public static class WError
    {
        public static DialogResult Show(string stackTrace, Exception ex, int errorNumber)
        {
            WLog.Step("Error " + errorNumber + ": " + ex + "\r\n" + stackTrace);
            return TopMostMessageBox.Show(ex.Message, "Error " + errorNumber, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
