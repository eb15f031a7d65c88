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
            bool r = false;

            ArrayList myPrereqs = new ArrayList();

            r = true;
            return r;
        }
    }
}
