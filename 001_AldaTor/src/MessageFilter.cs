/*
 * Message filter that catches a message whose number matches and whose WParam is Keys.F1, and
 * hands the target control to HelpUtility.
 */
using System.Windows;
using System.Windows.Forms;

namespace AldaTor
{
    public class MessageFilter : IMessageFilter
    {
        public MessageFilter()
        {
        }

        bool IMessageFilter.PreFilterMessage(ref Message m)
        {
            if (m.Msg == 0x100 && (int)m.WParam == (int)Keys.F1)
            {
                HelpUtility.ProcessHelpRequest(Control.FromHandle(m.HWnd));
                // Returning true stops the message from being dispatched any further.
                return true;
            }
            return false;
        }
    }
}
