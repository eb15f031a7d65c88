/*
 * Offers a prerequisite install entry point that returns true for any Prompt value without
 * inspecting or installing anything itself.
 */
using System.Xml.Serialization;
using System.Collections;
using System.Windows.Forms;


namespace AldaTor
{
    public class WInstallPrerequisites
    {
        public WInstallPrerequisites()
        {

        }
        public bool InstallPrerequisites(bool Prompt)
        {
            bool success = false;

            ArrayList myPrereqs = new ArrayList();

            success = true;
            return success;
        }
    }
}
