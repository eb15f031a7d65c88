/*
 * Pulls one value out of a semicolon-separated connection string by keyword. The string is stored
 * once at construction, and Section can be called any number of times.
 */
using System;

namespace AldaTor
{
    public class GetCredentialsFromConnectionString
    {
        private string ConnectionString;
        public GetCredentialsFromConnectionString(string ConnectionString)
        {
            this.ConnectionString = ConnectionString;
        }
        public string Section(string SectionName)
        {

            //EXAMPLE OF A CONNECTION STRING
            //Data Source=(local)\\MSSQL;Initial Catalog=AldaTor2008;User ID=<user>;Password=<password>;Connect Timeout=0"
            string SectionValue = string.Empty;
            string[] Sections = ConnectionString.Split(';');
            foreach (string SingleSection in Sections)
            {
                // The keyword is matched case-insensitively anywhere in a segment, and the first
                // matching segment wins; with no match the result is an empty string.
                int KeywordIndex = SingleSection.ToLower().IndexOf(SectionName.ToLower());
                if (KeywordIndex > -1)
                {
                    // Skips the keyword and the one character after it. For "Initial
                    // Catalog=AldaTor2008" and "initial catalog", KeywordIndex is 0, so the value
                    // starts at 16 with length 28 - 15 - 1 = 12, giving "AldaTor2008".
                    SectionValue = SingleSection.Substring(KeywordIndex + SectionName.Length + 1, SingleSection.Length - KeywordIndex - SectionName.Length - 1);
                    break;
                }
            }
            return SectionValue;
        }
    }
}
