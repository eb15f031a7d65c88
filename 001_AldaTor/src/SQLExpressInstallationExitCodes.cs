/*
 * Maps an installer exit code to a description string and, for some codes, a rule name, once in
 * the constructor.
 */
using System;

namespace AldaTor
{
    public class SQLExpressInstallationExitCodes
    {
        protected uint code = 9999;
        protected string description = string.Empty;
        protected string rule = string.Empty;

        public SQLExpressInstallationExitCodes(UInt32 ExitCode)
        {
            code = ExitCode;

            // Codes 0, 3010, 0x84C408 and 0x84C40010 set only a description and leave Rule empty.
            // Any code not listed gets "Unknow Exit Code" in both Rule and Description.
            switch (code)
            {
                case 0:
                    description = "Setup completed successfully";
                    break;

                case 3010:
                    description = "Reboot required";
                    break;

                case 0x84C408:
                    description = "Setup was canceled by user";
                    break;

                // These constants exceed int range, which is why code and the constructor
                // parameter are uint.
                case 0x84C40010:
                    description = "A restart is needed";
                    break;

                case 0x84BE024B:
                    rule = "InvokingProcessElevationNotHonored";
                    description = "Returned if the process was not honored, for example if the server needs a restart.";
                    break;

                default:
                    rule = "Unknow Exit Code";
                    description = "Unknow Exit Code";
                    break;
            }
        }

        public uint Code
        {
            get
            {
                return code;
            }
            // Setting Code does not re-run the mapping, so Description and Rule keep the values
            // from the constructor's code.
            set
            {
                code = value;
            }
        }

        public string Description
        {
            get
            {
                return description;
            }
            set
            {
                description = value;
            }
        }

        public string Rule
        {
            get
            {
                return rule;
            }
            set
            {
                rule = value;
            }
        }




    }
}
