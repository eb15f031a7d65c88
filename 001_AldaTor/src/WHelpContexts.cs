/*
 * Loads a list of help contexts from wHelpContexts.xml under \Temporary Folder when constructed,
 * can write the list back to the same file, and opens the help page anchor for a given ID. Load
 * failures are logged and leave the list empty, so every lookup then returns false.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.Data;
using System.Windows.Forms;


namespace AldaTor
{
    public class wHelpContexts
    {
        protected List<wHelpContext> helpContexts = new List<wHelpContext>();
        public wHelpContexts()
        {
            WLog.Step("wHelpContexts.wHelpContexts");

            try
            {
                XmlSerializer mySerializer = new XmlSerializer(typeof(List<wHelpContext>));

                // A leading backslash makes the path relative to the root of the current drive,
                // not the working directory.
                StreamReader mySr = new StreamReader(@"\Temporary Folder\wHelpContexts.xml");
                String myData = mySr.ReadToEnd();
                mySr.Close();
                StringReader myReader = new StringReader(myData);

                XmlReaderSettings mySettings = new XmlReaderSettings();
                // DTDs are ignored and no resolver is set, so no external entities are fetched
                // during deserialization.
                mySettings.DtdProcessing = DtdProcessing.Ignore;
                mySettings.XmlResolver = null;
                helpContexts = (List<wHelpContext>)(mySerializer.Deserialize(XmlReader.Create(myReader, mySettings)));
            }
            catch (Exception ex)
            {
                // Only the inner exception is logged; when it is null the entry carries just the
                // prefix text.
                WLog.Step("Error reading helpContexts.xml: " + ex.InnerException);
            }

            WLog.Step("End wHelpContexts.wHelpContexts");

        }
        public List<wHelpContext> HelpContexts
        {
            get { return helpContexts; }
            set { helpContexts = value; }
        }
        public bool SaveHelpContexts()
        {
            bool r = false;
            WLog.Step("wHelpContexts.SaveHelpContexts");

            try
            {
                XmlSerializer mySerializer = new XmlSerializer(typeof(List<wHelpContext>));

                string PropData = string.Empty;

                StringWriter mySw = new StringWriter();
                // Serializing to a string first means a serialization error stops before
                // File.Create truncates the existing file.
                mySerializer.Serialize(mySw, helpContexts);

                PropData = mySw.ToString();

                mySw.Close();

                using (FileStream fs = File.Create(@"\Temporary Folder\wHelpContexts.xml"))
                {
                    // UTF8Encoding(true) writes a byte order mark ahead of the text.
                    byte[] bytesToWrite = new UTF8Encoding(true).GetBytes(PropData);
                    fs.Write(bytesToWrite, 0, bytesToWrite.Length);
                }
                r = true;

            }
            catch (Exception ex)
            {
                WLog.Step("Error writing helpContexts.xml" + ex.Message);
            }
            WLog.Step("End wHelpContexts.SaveHelpContexts");
            return r;
        }

        public bool ShowContextualHelp(string HelpID)
        {
            bool r = false;
            foreach (wHelpContext helpContext in helpContexts)
            {
                if (helpContext.ID == HelpID)
                {
                    string Start = "file://";
                    string strText = Start + @"/Temporary Folder/" + "" + WProduct.ProductIDs[0].Name + " Help.htm" + @"#" + WProduct.ProductIDs[0].Name + "_";
                    strText = strText + "" + helpContext.NamedDestination;
                    WebBrowser w = new WebBrowser();
                    w.Navigate(strText, true);

                    r = true;
                    break;

                }
            }
            return r;
        }

    }

}
