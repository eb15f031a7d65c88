using System;
using System.IO;

namespace AldaTor
{
    /// <summary>
    /// Keeps the installer of a newer version of the program, found beside the running program,
    /// in the temporary folder, where the next start of the setup picks it up.
    /// </summary>
    public class WApplicationUpgrade
    {
        public string InstallerFileName
        {
            get { return WProduct.ProductIDs[0].Name + ".msi"; }
        }

        public void StoreMSI()
        {
            string source = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, InstallerFileName);
            WLog.Step("StoreMSI " + source);
            if (File.Exists(source))
            {
                WTemporaryFileLocation.CreateLocation();
                File.Copy(source, Path.Combine(WTemporaryFileLocation.Location, InstallerFileName), true);
            }
        }
    }
}
