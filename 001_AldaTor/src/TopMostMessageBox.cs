using System.Windows.Forms;
using System.Drawing;
using System.Windows;

namespace AldaTor
{
    /// <summary>
    /// Shows a standard MessageBox owned by a temporary TopMost 1×1 form, so the dialog opens above
    /// other windows. The shorter overloads fill in an empty title, the OK button, no icon and
    /// Button1 as the default.
    /// </summary>
    public static class TopMostMessageBox
    {
        public static DialogResult Show(string message)
        {
            return Show(message, string.Empty, MessageBoxButtons.OK);
        }

        public static DialogResult Show(string message, string title)
        {
            return Show(message, title, MessageBoxButtons.OK);
        }

        public static DialogResult Show(string message, string title, MessageBoxButtons buttons)
        {
            return Show(message, title, buttons, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(string message, string title, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return Show(message, title, buttons, icon, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(string message, string title, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultbutton)
        {
            Form TopForm = new Form();

            // Create a invisible Form and show it so it can come first
            TopForm.Size = new Size(1, 1);
            TopForm.StartPosition = FormStartPosition.Manual;
            Rectangle rect = SystemInformation.VirtualScreen;
            // SystemInformation.VirtualScreen covers all monitors together.
            TopForm.Location = new Point(rect.Bottom + 10, rect.Right + 10);
            // The owner form has to be shown before TopMost and focus can take effect for it.
            TopForm.Show();

            // Mark this invisible Form as TopMost
            TopForm.Focus();
            TopForm.BringToFront();
            TopForm.TopMost = true;

            // Show your MessageBox     
            DialogResult res = MessageBox.Show(TopForm, message, title,
                                               buttons, icon, defaultbutton);
            // Free resources
            TopForm.Dispose();
            // The helper form is disposed only after MessageBox.Show returns, because it must stay
            // open as the owner while the dialog is up.
            return res;
        }
    }
}
