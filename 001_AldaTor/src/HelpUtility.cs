/*
 * Asks the help system for a topic for a control, trying the most specific path of control names
 * first and falling back toward the outermost parent.
 */
using System.Windows.Forms;
using System.Collections.Generic;

namespace AldaTor
{
    public static class HelpUtility
    {
        /// <summary>
        /// One shared instance serves every request.
        /// </summary>
        static wHelpContexts OurHelpContext = new wHelpContexts();

        /// <summary>
        /// Method to call for help until a topic is found for the passed control
        /// </summary>
        /// <param name="ctrContext">The control for which to call help</param>
        public static void ProcessHelpRequest(System.Windows.Forms.Control ctrContext)
        {
            Control ctr = ctrContext;
            List<string> ctnames = new List<string>();

            // Collects names from the control outward; ctnames[0] is the control itself and the
            // last entry is the outermost parent.
            while (ctr != null)
            {
                ctnames.Add(ctr.Name);
                ctr = ctr.Parent;
            }

            // For btnOK in panel pnlMain on form frmMain, the paths tried are
            // "/frmMain/pnlMain/btnOK", then "/frmMain/pnlMain", then "/frmMain". The first one
            // for which ShowContextualHelp returns true ends the search; if none does, nothing
            // happens.
            for (int i = ctnames.Count; i > 0; i--)
            {
                string sPath = string.Empty;
                for (int j = 0; j < i; j++)
                {
                    sPath = sPath + "/" + ctnames[ctnames.Count - j - 1];
                }

                if (OurHelpContext.ShowContextualHelp(sPath))
                {
                    return;
                }
            }
        }
    }
}
