using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Tests
{
    /// <summary>
    /// While it lives, answers every modal dialog the program shows (message boxes included) with
    /// the given result, and notes each dialog's type and caption.
    /// </summary>
    public sealed class DialogAnswerer : IDisposable
    {
        private readonly Timer timer = new Timer();
        public readonly List<string> Seen = new List<string>();

        public DialogAnswerer(DialogResult answer)
        {
            timer.Interval = 100;
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form.Modal && form.Visible && form.DialogResult == DialogResult.None)
                    {
                        Seen.Add(form.GetType().Name + ": " + form.Text);
                        form.DialogResult = answer;
                        break;
                    }
                }
            };
            timer.Start();
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
