/*
 * Builds a machine identifier from WMI and directory queries: the local computer SID, the first
 * processor ID, the first baseboard serial and the C: volume serial, joined without separators and
 * followed by the first product's ID. Each getter logs through WLog and returns an empty string on
 * failure, so a missing part simply drops out. If all four are blank the machine name stands in
 * for them. GetMACAddress follows the same pattern but is not part of the identifier.
 */
using System;
using System.Management;
using System.Security.Cryptography;
using System.Security.Principal;
using System.DirectoryServices;
using System.Linq;

namespace AldaTor
{
    public class WGetMachineInfo
    {
        private String ID = String.Empty;
        public WGetMachineInfo()
        {
            ID = this.GetSID() + this.GetCPUId() + this.GetBaseBoardId() + this.GetVolumeSerial("C");
            // Only taken when every part came back empty or whitespace.
            if (ID.Trim().Length == 0)
            {
                ID += Environment.MachineName;
            }

            // Appended in every case, so the same hardware gives different IDs for different first
            // product IDs.
            this.ID += WProduct.ProductIDs[0].ID;
        }

        public string MachineID
        {
            get
            {
                return this.ID;
            }
        }

        public string GetVolumeSerial(string strDriveLetter)
        {
            WLog.Step("GetVolumeSerial");
            string g = string.Empty;

            try
            {
                // Null or empty defaults to drive C; the letter goes into the WMI object path as
                // deviceid="C:".
                if (strDriveLetter == string.Empty || strDriveLetter == null)
                {
                    strDriveLetter = "C";
                }
                ManagementObject disk =
                    new ManagementObject("win32_logicaldisk.deviceid=\"" + strDriveLetter + ":\"");

                // A lookup failure here, or a missing property below, is logged by the catch and
                // leaves the result empty.
                disk.Get();

                g = disk["VolumeSerialNumber"].ToString();
                WLog.Step("VolumeSerialNumber: " + g);
            }
            catch(Exception e)
            {
                WLog.Step("An Error occurred retrieving the VolumeSerialNumber: " + e.Message + " - " + (e.InnerException == null ? String.Empty : e.InnerException.Message));
            }
            return g;
        }

        public string GetMACAddress()
        {
            WLog.Step("GetMACAddress");
            String MACAddress = String.Empty;
            try
            {
                ManagementClass mc = new ManagementClass("Win32_NetworkAdapter");

                ManagementObjectCollection moc = mc.GetInstances();

                // Keeps the first adapter that reports a MAC; adapters without one throw on
                // ToString of the null value, which the inner catch swallows. Each object is
                // disposed as the loop passes it.
                foreach (ManagementObject mo in moc)
                {
                    if (MACAddress == String.Empty)
                    {
                        try
                        {
                            MACAddress = mo["MacAddress"].ToString();
                        }
                        catch { }
                    }
                    mo.Dispose();
                }
            }
            catch(Exception e)
            {
                WLog.Step("An Error occurred retrieving the MACAddress: " + e.Message + " - " + (e.InnerException == null ? System.String.Empty : e.InnerException.Message));
            }
            WLog.Step("MACAddress: " + MACAddress);
            // Colons are stripped, so 00:1A:2B:3C:4D:5E becomes 001A2B3C4D5E.
            MACAddress = MACAddress.Replace(":", String.Empty);
            return MACAddress;
        }

        public string GetCPUId()
        {
            WLog.Step("GetCPUId");
            String g = String.Empty;
            try
            {
                ManagementClass mc = new ManagementClass("Win32_Processor");

                ManagementObjectCollection myCollection = mc.GetInstances();

                foreach (ManagementObject myObject in myCollection)
                {
                    // Only the first processor with a readable ProcessorID is used; later
                    // processors are ignored.
                    if (g == String.Empty)
                    {
                        try
                        {
                            g = myObject.Properties["ProcessorID"].Value.ToString();
                        }
                        catch (Exception e)
                        {
                            WLog.Step("An Error occurred retrieving the Processor's ProcessorID: " + e.Message + " - " + (e.InnerException == null ? System.String.Empty : e.InnerException.Message));
                        }
                    }
                }
            }
            catch (Exception e)
            {
                WLog.Step("An Error occurred retrieving the Processor's ProcessorID: " + e.Message + " - " + (e.InnerException == null ? System.String.Empty : e.InnerException.Message));
            }
            WLog.Step("Processor.ProcessorID: " + g);
            return g;
        }


        public string GetBaseBoardId()
        {
            WLog.Step("GetBaseBoardId");
            String g = String.Empty;
            try
            {
                ManagementClass mc = new ManagementClass("Win32_BaseBoard");

                ManagementObjectCollection myCollection = mc.GetInstances();

                foreach (ManagementObject myObject in myCollection)
                {
                    // Same first-match rule as GetCPUId, applied to the baseboard SerialNumber.
                    if (g == String.Empty)
                    {
                        try
                        {
                            g = myObject.Properties["SerialNumber"].Value.ToString();
                        }
                        catch (Exception e)
                        {
                            WLog.Step("An Error occurred retrieving the MotherBoard's SerialNumber: " + e.Message + " - " + (e.InnerException == null ? System.String.Empty : e.InnerException.Message));
                        }
                    }
                }
            }
            catch (Exception e)
            {
                WLog.Step("An Error occurred retrieving the MotherBoard's SerialNumber: " + e.Message + " - " + (e.InnerException == null ? System.String.Empty : e.InnerException.Message));
            }
            WLog.Step("Motherboard.SerialNumber: " + g);
            return g;
        }
        public string GetSID()
        {
            WLog.Step("GetLocalComputerSid");
            String SID = String.Empty;
            try
            {
                // Any exception from the lookup, including no entries or a null domain SID, leaves
                // SID empty.
                SecurityIdentifier mySID = GetComputerSID();
                SID = mySID.Value;
            }
            catch(Exception e)
            {
                WLog.Step("An Error occurred retrieving the LocalComputerSid: " + e.Message + " - " + (e.InnerException == null ? System.String.Empty : e.InnerException.Message));
            }
            WLog.Step("LocalComputerSid: " + SID);
            return SID;
        }
        public SecurityIdentifier GetComputerSID()
        {
            // Enumerates the local computer's entries through the WinNT provider, reads the binary
            // objectSID of the first one and keeps only its AccountDomainSid, the domain part
            // without the final relative ID. First throws when there are no entries.
            return new SecurityIdentifier((byte[])new DirectoryEntry(String.Format("WinNT://{0},Computer", Environment.MachineName)).Children.Cast<DirectoryEntry>().First().InvokeGet("objectSID"), 0).AccountDomainSid;
        }
    }
}
